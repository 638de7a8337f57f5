/*
 * Loads loans from the database, apart from states 32 and 8, and splits them into two grids: state
 * 1 loans go to dgv1 and every other loaded state goes to dgv2, optionally filtered by the amount
 * type picked in the combo. Rows ticked in dgv1 are accepted to state 2 once their deduction code
 * is found in the person's region, and rows selected in dgv2 are rejected back to state 1; both
 * actions then reload the grids. The IsMenuForGrid1 flag, set by the mouse-down and double-click
 * handlers, tells the shared context-menu handlers which grid's current row to edit, delete or
 * print. An Excel import validates an eight-column sheet in three passes and inserts new state 1
 * loans, and an export writes the state 1 loans of members and heirs to an xlsx file. The totals
 * under the grids are summed from VamRequestList2 in the database, not from the grid rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Common;
using common;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Components.Table;


namespace LoanCenter
{
	/// <summary>
	/// Dockable form holding both grids. Every path that draws a row goes through UpdateGridRow1 or
	/// UpdateGridRow2, so the cell layout is the same whether the row comes from the loan query or
	/// from a LoanClass returned by the edit dialog.
	/// </summary>
	public class frmRequestList : WeifenLuo.WinFormsUI.Docking.DockContent
	{
		/// <summary>
		/// Pairs a personnel code with a heir row so CheckDataSet can test an imported (code, heir
		/// row) pair with one lookup; members are stored with HierRow 0 and heirs with their own
		/// row number.
		/// </summary>
		private class personMember
		{
			public long personCode=0;
			/// <summary>
			/// 0 marks a member rather than a heir; it is compared with the sheet's second column.
			/// </summary>
			public long HierRow=0;
		}
		
		/// <summary>
		/// Set by the mouse-down and double-click handlers before any menu handler runs; true makes
		/// the menu handlers use the current row of dgv1, false the current row of dgv2.
		/// </summary>
		bool IsMenuForGrid1=false;
		/// <summary>
		/// Holds the imported sheet between openFileDialog1_FileOk and CheckDataSet, which removes
		/// blank rows from it in place.
		/// </summary>
		DataSet ds;
        /// <summary>
        /// Keeps ShowAmountSum2 idle while the constructor is still filling the grids; cleared at
        /// the end of the constructor.
        /// </summary>
        bool isFirstTime = true;
        
        #region " Declare Object "
        private System.Windows.Forms.GroupBox RequestedLoanListGB;
        private System.Windows.Forms.GroupBox ConfirmedLoanListGB;
        private System.Windows.Forms.Shape btnReject;
        private System.Windows.Forms.Shape btnAccept;
        private System.Windows.Forms.Label RequestedMembersCount;
        private System.Windows.Forms.Label ConfirmedMembersCount;
        private System.Windows.Forms.Button AddLoan;
        private System.Windows.Forms.ContextMenuStrip gridMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Requested loans, state 1. MultiSelect is off, so selection marks at most one row, while
        /// the IsChecked column marks the rows that accept and bulk delete work on.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv1;
        /// <summary>
        /// Read-only grid of every loaded loan whose state is not 1; it keeps the default
        /// multi-select, and reject acts on all selected rows.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv2;
        private StiReport stiReportCommitment;
        private Label lblRequestSum;
        private Label lblConfirmSum;
        private Label label3;
        private Label label4;
        private Button btnPrint;
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox txtPersonCode;
        private ComboBox cmbVamTypeAmount;
        private Label lbl1;
        private CheckBox chkAll;
        private Button btnSetPrint;
        private Button btnExcel;
        private SaveFileDialog saveFileDialog1;
        private Button btnDeleteZeroVams;
        private Label label2;
        private TextBox txtPersonCode2;
        private Button ImportExcel;
        private Button PatternExcel;
        private OpenFileDialog openFileDialog1;
        private CheckBox chkSelectAll;
        private Button btnDeleteSelectedvams;
        /// <summary>
        /// Path picked in the open dialog; "-" and an empty string are treated as no file chosen.
        /// </summary>
        private string ExcelFile = "";
        /// <summary>
        /// dgv2's columns carry dgv1's names with a trailing "2", which btnReject_Click relies on
        /// when it builds names such as personCode.Name + "2".
        /// </summary>
        private DataGridViewTextBoxColumn loanId2;
        private DataGridViewTextBoxColumn OrderNumber2;
        private DataGridViewTextBoxColumn personCode2;
        private DataGridViewTextBoxColumn FLName2;
        private DataGridViewTextBoxColumn Amount2;
        private DataGridViewTextBoxColumn requestDate2;
        private DataGridViewTextBoxColumn ReqNum2;
        private DataGridViewTextBoxColumn ghestAmount2;
        private DataGridViewTextBoxColumn ghestCount2;
        private DataGridViewCheckBoxColumn HazZamen2;
        private DataGridViewTextBoxColumn RowIndex2;
        private DataGridViewTextBoxColumn VamNumber2;
        private DataGridViewTextBoxColumn MemberNum2;
        private DataGridViewTextBoxColumn GhestCode2;
        private DataGridViewTextBoxColumn YearMonth2;
        private DataGridViewTextBoxColumn RemainSooratHesab2;
        private Button btnNotInRequestButHasNotVam;
        /// <summary>
        /// dgv1's columns; the cells are addressed by these columns' Name values, so renaming a
        /// column in the layout changes every lookup that uses it.
        /// </summary>
        private DataGridViewTextBoxColumn loanId;
        /// <summary>
        /// UpdateGridRow1 sets this to false on every row it fills, so the bool.Parse and (bool)
        /// casts in accept and bulk delete always find a value to read.
        /// </summary>
        private DataGridViewCheckBoxColumn IsChecked;
        private DataGridViewTextBoxColumn ReqNum;
        private DataGridViewTextBoxColumn personCode;
        private DataGridViewTextBoxColumn FLName;
        private DataGridViewTextBoxColumn Amount;
        private DataGridViewTextBoxColumn requestDate;
        private DataGridViewTextBoxColumn OrderNumber;
        private DataGridViewTextBoxColumn ghestAmount;
        private DataGridViewTextBoxColumn ghestCount;
        private DataGridViewCheckBoxColumn HazZamen;
        private DataGridViewTextBoxColumn RowIndex;
        private DataGridViewTextBoxColumn vamNumber;
        private DataGridViewTextBoxColumn MemberNum;
        private DataGridViewTextBoxColumn GhestCode;
        private DataGridViewTextBoxColumn YearMonth;
        /// <summary>
        /// Made visible in the constructor only when AppSetting.LoanCenterID is 2300; hidden for
        /// any other center.
        /// </summary>
        private DataGridViewTextBoxColumn RemainSooratHesab;
        #endregion
        public frmRequestList()
        {
            // Controls must exist before LoadData or FillCombo touch the grids and the combo.
            InitializeComponent();
            // With a single amount type there is nothing to filter, so the grids load now and the
            // "all requests" box is disabled; otherwise the combo is filled with the first type's
            // ID, and loading is left to cmbVamTypeAmount_SelectedIndexChanged, which reloads
            // whenever the selection changes.
            if (Common.LoanManager.UseSingleVamType)
            {
                LoadData();
                chkAll.Enabled = false;
            }
            else
            {
                VamAmountTypeClass.FillCombo(cmbVamTypeAmount, false, Common.LoanManager.VamAmountTypes[0].ID);
            }
            System.Windows.Forms.ToolTip ToolTip1 = new System.Windows.Forms.ToolTip();
            ToolTip1.SetToolTip(this.btnPrint, "چاپ ليست درخواست");
            ToolTip1.SetToolTip(this.btnSetPrint, "تنطيمات چاپ");

            // Cleared only after the first load so ShowAmountSum2 does nothing during
            // construction.
            isFirstTime = false;
            ShowAmountSum();
            if (AppSetting.LoanCenterID == 2300)
                dgv1.Columns[RemainSooratHesab.Name].Visible = true;
            else
                dgv1.Columns[RemainSooratHesab.Name].Visible = false;
        }

		/// <summary>
		/// Rebuilds both grids from scratch and then refreshes the totals; accept, reject, the
		/// combo and the "all" box call it after changing loan states or filters.
		/// </summary>
		private void LoadData()
		{
			dgv1.Rows.Clear();
			dgv2.Rows.Clear();
			LoanManager loanManager = new LoanManager();
			// Loans in states 32 and 8 never reach either grid.
			string where = "(LoanState<>32)AND(LoanState<>8)";
			common.DBAccess DB=common.commonFunction.getDB();
			common.frmProgress frmProgress = new common.frmProgress();
			frmProgress.TopLevel = true;
			frmProgress.Show();
			System.Windows.Forms.Application.DoEvents();
			// This first progress window only covers the query and is closed before any row is
			// added.
			frmProgress.progressBar1.Maximum = 3;
			frmProgress.progressBar1.Value++;
			System.Windows.Forms.Application.DoEvents();
			DataTable dt = loanManager.GetLoansAsDataTable(DB, where);
			frmProgress.progressBar1.Value++;
			frmProgress.Close();
			DB.Clear();
			// A null table leaves both grids empty and skips the totals refresh.
			if (dt == null) return;

            common.frmProgress progress = new common.frmProgress();
			progress.TopLevel = true;
            // One step per row plus one spare, so Value never passes Maximum during the loop.
            progress.progressBar1.Maximum = dt.Rows.Count+1;
			progress.Show();
			System.Windows.Forms.Application.DoEvents();
			foreach (DataRow row in dt.Rows)
			{
                progress.progressBar1.Value++;
				// With several amount types and "all" unticked, a row is kept only when its
				// VamAmountTypeID equals the ID at the combo's selected index in
				// LoanManager.VamAmountTypes, so the combo items must follow that list's order; an
				// unparsable type ID becomes 0.
				if (!LoanManager.UseSingleVamType && !chkAll.Checked)
				{
                    long vamAmountTypeId = 0;
					Int64.TryParse(row["VamAmountTypeID"].ToString(), out vamAmountTypeId);
					if (vamAmountTypeId != Common.LoanManager.VamAmountTypes[cmbVamTypeAmount.SelectedIndex].ID)
						continue;
				}
				// State 1 goes to dgv1; every other state that passed the query goes to dgv2, so
				// dgv2 is not limited to state 2.
				if (int.Parse(row["LoanState"].ToString())==1)
				{
					dgv1.Rows.Add();
					DataGridViewRow dr=dgv1.Rows[dgv1.Rows.Count - 1];
					UpdateGridRow1(row, dr);
				}
				else
				{
					dgv2.Rows.Add();
					DataGridViewRow dr=dgv2.Rows[dgv2.Rows.Count - 1];
					UpdateGridRow2(row, dr);
				}
			}
			ShowAmountSum();
            progress.Close();
        }
		
		/// <summary>
		/// Fills one dgv1 row from a DataRow whose column names match the ones loanToDataRow
		/// creates, so it serves both the loan query and loans returned by frmLoanRequest.
		/// GhestCount must parse as an int and RequestDate as a long, or the call throws and stops
		/// whatever loop is filling the grid.
		/// </summary>
		private void UpdateGridRow1(DataRow loan, DataGridViewRow dr)
		{
            int ghestCount = int.Parse(loan["GhestCount"].ToString());
            if(LoanManager.NahveyeDaryaftKarmozd>0)
            {
                ghestCount = Convert.ToInt32(commonFunction.removeNonNumericChar(ghestCount.ToString()));
                if (ghestCount > 1)
                {
                    int KarmozdFirstGhestCount = (ghestCount - ghestCount % 12) / 12;
                    if (ghestCount % 12 > 0) KarmozdFirstGhestCount += 1;
                }
            }
            dr.Cells[loanId.Name].Value = loan["ID"].ToString();
			dr.Cells[OrderNumber.Name].Value = loan["OrderNumber"].ToString();
			dr.Cells[personCode.Name].Value = loan["PersonnelCode"].ToString();
			dr.Cells[FLName.Name].Value = loan["firstName"]?.ToString() + " " + loan["lastName"]?.ToString();
			dr.Cells[Amount.Name].Value = commonFunction.changeToCurencyText(loan["PaymentAmount"].ToString());
			dr.Cells[requestDate.Name].Value = DateTimeManager.ChangeDate(long.Parse(loan["RequestDate"].ToString()));
            dr.Cells[ReqNum.Name].Value = loan["ReqNum"].ToString();
			dr.Cells[ghestAmount.Name].Value = commonFunction.changeToCurencyText(loan["GhestAmount"].ToString());
			dr.Cells[this.ghestCount.Name].Value = commonFunction.changeToCurencyText(ghestCount.ToString());
			dr.Cells[vamNumber.Name].Value = loan["VamNumber"].ToString();
			// Ticked whenever the guarantor count text is anything other than "0".
			dr.Cells[HazZamen.Name].Value = loan["VamZamenCount"].ToString()!="0";
            dr.Cells[MemberNum.Name].Value = loan["MemberNum"].ToString();
            dr.Cells[GhestCode.Name].Value = loan["GhestCode"].ToString();
            dr.Cells[YearMonth.Name].Value = (loan["YearMonth"]==null)?"":loan["YearMonth"].ToString();
            dr.Cells[IsChecked.Name].Value = false;

            // Remaining statement is debt minus credit, with an unparsable side counted as 0: debt
            // 500 and an empty credit show 500.
            long sumdebt = 0;
            long sumcred = 0;
            long.TryParse(loan["soorathesabdebt"].ToString(), out sumdebt);
            long.TryParse(loan["soorathesabcred"].ToString(), out sumcred);
            dr.Cells[RemainSooratHesab.Name].Value = commonFunction.changeToCurencyText((sumdebt-sumcred).ToString());

            // 1-based position at the moment the row is filled; only ShowAmountSum2 renumbers rows
            // afterwards, so deletions leave gaps until a reload.
            dr.Cells[RowIndex.Name].Value = Convert.ToString(dr.Index + 1);
		}

		/// <summary>
		/// Same cell mapping as UpdateGridRow1, but for dgv2's columns and without the IsChecked
		/// column; when NahveyeDaryaftKarmozd is above 0 the shown installment count has the
		/// commission installments removed.
		/// </summary>
		private void UpdateGridRow2(DataRow loan, DataGridViewRow dr)
		{
            int ghestCount = int.Parse(loan["GhestCount"].ToString());
            if (LoanManager.NahveyeDaryaftKarmozd > 0)
            {
                ghestCount = Convert.ToInt32(commonFunction.removeNonNumericChar(ghestCount.ToString()));
                if (ghestCount > 1)
                {
                    // Commission installments are the count divided by 12, rounded up: 30 gives
                    // (30 − 6) / 12 = 2, the remainder 6 adds 1, so 3 and the grid shows 27; 24
                    // gives 2 with no remainder and shows 22. Counts of 0 or 1 are shown as
                    // stored.
                    int KarmozdFirstGhestCount = (ghestCount - ghestCount % 12) / 12;
                    if (ghestCount % 12 > 0) KarmozdFirstGhestCount += 1;
                    ghestCount -= KarmozdFirstGhestCount;
                }
            }
			dr.Cells[loanId2.Name].Value = loan["ID"].ToString();
			dr.Cells[OrderNumber2.Name].Value = loan["OrderNumber"].ToString();
			dr.Cells[personCode2.Name].Value = loan["PersonnelCode"].ToString();
			dr.Cells[FLName2.Name].Value = loan["firstName"]?.ToString() + " " + loan["lastName"]?.ToString();
			dr.Cells[Amount2.Name].Value = commonFunction.changeToCurencyText(loan["PaymentAmount"].ToString());
			dr.Cells[requestDate2.Name].Value = DateTimeManager.ChangeDate(long.Parse(loan["RequestDate"].ToString()));
            dr.Cells[ReqNum2.Name].Value = loan["ReqNum"].ToString();
			dr.Cells[ghestAmount2.Name].Value = commonFunction.changeToCurencyText(loan["GhestAmount"].ToString());
			dr.Cells[ghestCount2.Name].Value = commonFunction.changeToCurencyText(ghestCount.ToString());
			dr.Cells[VamNumber2.Name].Value = loan["VamNumber"].ToString();
			dr.Cells[HazZamen2.Name].Value = loan["VamZamenCount"].ToString()!="0";
            dr.Cells[MemberNum2.Name].Value = loan["MemberNum"].ToString();
            dr.Cells[GhestCode2.Name].Value = loan["GhestCode"].ToString();
            dr.Cells[YearMonth2.Name].Value = (loan["YearMonth"] == null) ? "" : loan["YearMonth"].ToString();
            long sumdebt = 0;
            long sumcred = 0;
            long.TryParse(loan["soorathesabdebt"].ToString(), out sumdebt);
            long.TryParse(loan["soorathesabcred"].ToString(), out sumcred);
            dr.Cells[RemainSooratHesab2.Name].Value = commonFunction.changeToCurencyText((sumdebt-sumcred).ToString());

            dr.Cells[RowIndex2.Name].Value = Convert.ToString(dr.Index + 1);
            
		}

		
		/// <summary>
		/// Totals are read from VamRequestList2, state 1 for the requested label and state 2 for
		/// the confirmed label, so they ignore the amount-type filter and count state 2 only, not
		/// every row of dgv2. An empty data set shows 0.
		/// </summary>
		private void ShowAmountSum()
		{
			string sql1 = "(LoanState=1)";
			string sql2 = "(LoanState=2)";
			common.DBAccess DB=commonFunction.getDB();
			
			DB.SelectSql="SELECT sum(VamRequestList2.PaymentAmount) sumPaymentAmount FROM VamRequestList2 where "+sql1;
			DataSet ds=DB.GetDataSet();
			
			if (commonFunction.isDataSetEmpty(ds))
				lblRequestSum.Text=commonFunction.changeToCurencyText("0");
			else
				lblRequestSum.Text=commonFunction.changeToCurencyText(ds.Tables[0].Rows[0]["sumPaymentAmount"].ToString());

			DB.SelectSql="SELECT sum(VamRequestList2.PaymentAmount) sumPaymentAmount FROM VamRequestList2 where "+sql2;
			DataSet ds2=DB.GetDataSet();
			
			if (commonFunction.isDataSetEmpty(ds2))
				lblConfirmSum.Text=commonFunction.changeToCurencyText("0");
			else
				lblConfirmSum.Text=commonFunction.changeToCurencyText(ds2.Tables[0].Rows[0]["sumPaymentAmount"].ToString());
		}

		/// <summary>
		/// Grid-based totals: sums each grid's amount cells after removeNonNumericChar strips the
		/// formatting and renumbers the RowIndex columns 1..n on the way. Returns at once while
		/// isFirstTime is set.
		/// </summary>
		private void ShowAmountSum2()
		{
            if (isFirstTime) return;
			long sum=0;
			common.frmProgress progress = new common.frmProgress();
			progress.TopLevel = true;
			progress.Show();
			System.Windows.Forms.Application.DoEvents();
			// One step before the loops plus one per row in each grid gives rows + 1 steps,
			// matching Maximum.
			progress.progressBar1.Maximum = dgv1.Rows.Count + dgv2.Rows.Count+1;
			progress.progressBar1.Value++;
			System.Windows.Forms.Application.DoEvents();
			foreach(DataGridViewRow dr in dgv1.Rows)
			{
				progress.progressBar1.Value++;
				System.Windows.Forms.Application.DoEvents();
				dr.Cells[RowIndex.Name].Value = Convert.ToString(dr.Index + 1);
				sum += Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[Amount.Name].Value.ToString()));
			}
			lblRequestSum.Text = commonFunction.changeToCurencyText(sum.ToString());
			sum = 0;
			foreach(DataGridViewRow dr in dgv2.Rows)
			{
				progress.progressBar1.Value++;
				System.Windows.Forms.Application.DoEvents();
				dr.Cells[RowIndex2.Name].Value = Convert.ToString(dr.Index + 1);
				sum += Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[Amount2.Name].Value.ToString()));
			}
			progress.Close();
			lblConfirmSum.Text = commonFunction.changeToCurencyText(sum.ToString());
		}
 
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Acts only when dgv1 has a selected row, but then processes the rows whose IsChecked box
		/// is ticked, not the selected row. A first pass refuses the whole action if any ticked row
		/// has a zero amount; a second pass checks each ticked row's deduction code and moves it to
		/// state 2.
		/// </summary>
		private void btnAccept_Click(object sender, System.EventArgs e)
		{
			if (dgv1.SelectedRows.Count > 0)
			{
                int rCount = 0;
				for (int rw = 0; rw < dgv1.Rows.Count; rw++)
				{
					DataGridViewRow dr = dgv1.Rows[rw];
					if (!bool.Parse(dr.Cells[IsChecked.Name].Value.ToString()))
						continue;
					// Compares the displayed amount text with "0"; one match is enough to refuse,
					// so the scan stops at the first.
					if (dr.Cells[Amount.Name].Value.ToString().Equals("0"))
					{
						rCount++;
						break;
					}
				}
                if (rCount > 0)
                {
                    common.FarsiMSGBox.Show("با وام هاي داراي مبلغ 0، نمي توانيد موافقت نمائيد");
                    return;
                }
                // One connection is kept open across the loop; the error path disconnects it
                // explicitly.
                common.DBAccess DB=commonFunction.getDB("KossooratCodes");
                DB.KeepConnection = true;
				common.frmProgress progress = new common.frmProgress();
				progress.TopLevel = true;
				progress.Show();
				System.Windows.Forms.Application.DoEvents();
				progress.progressBar1.Maximum = dgv1.Rows.Count + 1;
				progress.progressBar1.Value++;
				System.Windows.Forms.Application.DoEvents();
                bool hasError = false; 
				for (int rw = 0; rw < dgv1.Rows.Count; rw++)
				{
					progress.progressBar1.Value++;
					System.Windows.Forms.Application.DoEvents();
					DataGridViewRow dr = dgv1.Rows[rw];
					if (!bool.Parse(dr.Cells[IsChecked.Name].Value.ToString()))
                        continue;
                    // The DBAccess object is reused for every row, so its condition and buffered
                    // state are cleared before each query.
                    DB.RemoveCondition();
                    DB.Clear();
                    // Both values go through ToSqlNumber, so only a number or NULL reaches the
                    // SQL. The deduction code must exist in KossooratCodes for the region given by
                    // AreaCodeID in the person's Personnel record.
                    DB.SelectSql = "select code from  KossooratCodes where RegionId in(select AreaCodeID from Personnel where PersonnelCode="+ToSqlNumber(dr.Cells[personCode.Name].Value)+") and Code="+ToSqlNumber(dr.Cells[GhestCode.Name].Value);
                    int ghestCodeCount = DB.GetDataSet().Tables[0].Rows.Count;
                    // The first row that fails stops the loop: ticked rows before it have already
                    // been set to state 2 in the database, the grids are not reloaded, and the
                    // message names the deduction code and personnel code.
                    if (ghestCodeCount <= 0)
                    {
                        hasError = true;
                        progress.Close();
                        common.FarsiMSGBox.Show("کد کسر وام " + dr.Cells[GhestCode.Name].Value.ToString() + " برای عضو با کد پرسنلی " + dr.Cells[personCode.Name].Value.ToString() + " در منطقه اش تعریف نشده است." + Environment.NewLine + "درخواست را با کد کسر جدید ویرایش و جایگزین کنید یا کد کسر را در منطقه این عضو تعریف کنید.");
                        DB.DisConnect();
                        break;
                    }
					// Logged before the update, with the personnel code and the digits of the
					// amount as numbers; both must convert to long.
					common.EventsLogManager.SaveEvent(new common.EventsLogClass("درخواست وام", "موافقت با درخواست وام " + dr.Cells[FLName.Name].Value.ToString(), Convert.ToInt64(dr.Cells[personCode.Name].Value.ToString()), Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[Amount.Name].Value.ToString())), common.EventLogOperation.Edit));

					DB.RemoveCondition();
					DB.ResetFieldCount();
					DB.SetTableName("vams");
					DB.SetCondition("ID=" + dr.Cells[loanId.Name].Value.ToString());
					// State 2 means confirmed; the grids show the move only after LoadData.
					DB.AddInteger("LoanState", 2);
					DB.Update();
					DB.Clear();
				}
                // Reload, which also refreshes the totals, happens only when every ticked row
                // passed.
                if(!hasError)
				    LoadData();
				progress.Close();
			}
		}

		/// <summary>
		/// Moves every selected dgv2 row back to state 1, logging each, then reloads both grids.
		/// Each row opens its own DBAccess bound to vams rather than sharing one connection.
		/// </summary>
		private void btnReject_Click(object sender, System.EventArgs e)
		{
			if (dgv2.SelectedRows.Count <= 0) return;
			common.frmProgress progress = new common.frmProgress();
			progress.TopLevel = true;
			progress.Show();
			System.Windows.Forms.Application.DoEvents();
			progress.progressBar1.Maximum = dgv2.Rows.Count + 1;
			progress.progressBar1.Value++;
			System.Windows.Forms.Application.DoEvents();
				
			for (int rw = 0; rw < dgv2.Rows.Count; rw++)
			{
				progress.progressBar1.Value++;
				System.Windows.Forms.Application.DoEvents();
				DataGridViewRow dr = dgv2.Rows[rw];
				if (!dr.Selected)
					continue;
				// Names built by appending "2" resolve to dgv2's FLName2, personCode2 and Amount2
				// columns.
				common.EventsLogManager.SaveEvent(new common.EventsLogClass("درخواست وام", "عدم موافقت با درخواست وام و خروج از ليست " + dr.Cells[FLName.Name + "2"].Value.ToString(), Convert.ToInt64(dr.Cells[personCode.Name + "2"].Value.ToString()), Convert.ToInt64(commonFunction.removeNonNumericChar(dr.Cells[Amount.Name + "2"].Value.ToString())), common.EventLogOperation.Edit));

				common.DBAccess DB=commonFunction.getDB("vams");
				DB.SetCondition("ID=" + dr.Cells[loanId.Name + "2"].Value.ToString());
				DB.AddInteger("LoanState", 1);
				DB.Update();
				DB.Clear();
			}
			LoadData();
			progress.Close();
		}

		/// <summary>
		/// Builds a one-row DataRow carrying the column names UpdateGridRow1 and UpdateGridRow2
		/// read, so a LoanClass returned by frmLoanRequest can be drawn into a grid without
		/// querying again. The row comes from NewRow and is never added to its table, which is
		/// enough for reading its fields. Columns added by name alone hold strings, so each
		/// property is stored as text.
		/// </summary>
		private DataRow loanToDataRow(Common.LoanClass loan)
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("DocId");
			dt.Columns.Add("FinishDate");
			dt.Columns.Add("firstName");
			dt.Columns.Add("lastName");
			dt.Columns.Add("GhestAmount");
			dt.Columns.Add("GhestCode");
			dt.Columns.Add("GhestCount");
			dt.Columns.Add("HeirId");
			dt.Columns.Add("HeirRow");
			dt.Columns.Add("ID");
			dt.Columns.Add("KarmozdAmount");
			dt.Columns.Add("KarmozdDivision");
			dt.Columns.Add("KarmozdWayBankMarkazi");
			dt.Columns.Add("LastGhestAmount");
			dt.Columns.Add("LastGhestMonth");
			dt.Columns.Add("LastGhestYear");
			dt.Columns.Add("MemberAccountId");
			dt.Columns.Add("MemberID");
			dt.Columns.Add("MemberNum");
			dt.Columns.Add("OrderNumber");
			dt.Columns.Add("ParentVamId");
			dt.Columns.Add("PayDate");
			dt.Columns.Add("PaymentAmount");
			dt.Columns.Add("PayMonth");
			dt.Columns.Add("PersonnelCode");
			dt.Columns.Add("RemainAmount");
			dt.Columns.Add("ReqNum");
			dt.Columns.Add("RequestAmount");
			dt.Columns.Add("RequestDate");
			dt.Columns.Add("soorathesabcred");
			dt.Columns.Add("soorathesabdebt");
			dt.Columns.Add("state");
			dt.Columns.Add("TransferToCapitalAmount");
			dt.Columns.Add("VamAmountTypeID");
			dt.Columns.Add("VamNumber");
			dt.Columns.Add("YearMonth");
			dt.Columns.Add("VamZamenCount");
            
			DataRow dr = dt.NewRow();
			dr["DocId"] = loan.DocId;
			dr["FinishDate"] = loan.FinishDate;
			dr["firstName"] = loan.firstName;
			dr["lastName"] = loan.lastName;
			dr["GhestAmount"] = loan.GhestAmount;
			dr["GhestCode"] = loan.GhestCode;
			dr["GhestCount"] = loan.GhestCount;
			dr["HeirId"] = loan.HeirId;
			dr["HeirRow"] = loan.HeirRow;
			dr["ID"] = loan.ID;
			dr["KarmozdAmount"] = loan.KarmozdAmount;
			dr["KarmozdDivision"] = loan.KarmozdDivision;
			dr["KarmozdWayBankMarkazi"] = loan.KarmozdWayBankMarkazi;
			dr["LastGhestAmount"] = loan.LastGhestAmount;
			dr["LastGhestMonth"] = loan.LastGhestMonth;
			dr["LastGhestYear"] = loan.LastGhestYear;
			dr["MemberAccountId"] = loan.MemberAccountId;
			dr["MemberID"] = loan.MemberID;
			dr["MemberNum"] = loan.MemberNum;
			dr["OrderNumber"] = loan.OrderNumber;
			dr["ParentVamId"] = loan.ParentVamId;
			dr["PayDate"] = loan.PayDate;
			dr["PaymentAmount"] = loan.PaymentAmount;
			dr["PayMonth"] = loan.PayMonth;
			// The class's PersonCode property feeds the PersonnelCode column that the grid methods
			// read.
			dr["PersonnelCode"] = loan.PersonCode;
			dr["RemainAmount"] = loan.RemainAmount;
			dr["ReqNum"] = loan.ReqNum;
			dr["RequestAmount"] = loan.RequestAmount;
			dr["RequestDate"] = loan.RequestDate;
			dr["soorathesabcred"] = loan.soorathesabcred;
			dr["soorathesabdebt"] = loan.soorathesabdebt;
			dr["state"] = loan.state;
			dr["TransferToCapitalAmount"] = loan.TransferToCapitalAmount;
			dr["VamAmountTypeID"] = loan.VamAmountTypeID;
			dr["VamNumber"] = loan.VamNumber;
			dr["YearMonth"] = loan.YearMonth;
			// Guarantor count is the length of zamenHa, or 0 when it is null, so HazZamen stays
			// unticked for loans without guarantors.
			if(loan.zamenHa==null)
				dr["VamZamenCount"] = 0;
			else
				dr["VamZamenCount"] = loan.zamenHa.Length;
			return dr;
		}
				
		/// <summary>
		/// Opens frmLoanRequest(-1) modally to enter a new request. On NEXT_STATE the returned loan
		/// is matched by ID against dgv1 while every row is deselected; a new loan is appended and
		/// selected, an existing one is redrawn in place and focused on its personnel code. The row
		/// always lands in dgv1, whatever its state or amount type, and the totals are reread from
		/// the database.
		/// </summary>
		private void AddLoan_Click(object sender, System.EventArgs e)
		{
            frmLoanRequest frm = new frmLoanRequest(-1);
			frm.ShowDialog();
			if (frm.winState == vars.NEXT_STATE)
			{
				int index=-1;
				foreach (DataGridViewRow dr in dgv1.Rows)
				{
					if (dr.Cells[loanId.Name].Value.ToString().Equals(frm.CurrentLoan.ID.ToString()))
					{
						index=dr.Index;
					}
					dr.Selected = false;
				}
				if (index < 0)
				{
					dgv1.Rows.Add();
					DataGridViewRow dr=dgv1.Rows[dgv1.Rows.Count - 1];
					UpdateGridRow1(loanToDataRow(frm.CurrentLoan), dr);
					dr.Selected = true;
                    try
                    {
                        // Column index 2 is ReqNum; the hidden loanId column at index 0 cannot
                        // become the current cell. Any failure here is ignored.
                        dgv1.CurrentCell = dgv1.Rows[dgv1.Rows.Count - 1].Cells[2];
                    }catch{}
				}
				else
				{
					UpdateGridRow1(loanToDataRow(frm.CurrentLoan), dgv1.Rows[index]);
					gotoCell(dgv1, index, personCode.Name);
				}
				ShowAmountSum();
			}
		}

		/// <summary>
		/// Right button only: makes the clicked row current so the menu handlers act on it, shows
		/// the menu and flags dgv1. A header click has RowIndex -1, throws inside the try and
		/// leaves the previous current row. ContextMenuStrip.Show returns without waiting, so the
		/// flag is set before any item can be clicked.
		/// </summary>
		private void dgv1_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
				return;
            try
            {
                dgv1.CurrentCell = dgv1.Rows[e.RowIndex].Cells[2];
            }catch{}
			gridMenu.Show(Cursor.Position);
			this.IsMenuForGrid1 = true;
		}

		/// <summary>
		/// Same as the dgv1 handler, but targets dgv2 and clears the flag.
		/// </summary>
		private void dgv2_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
				return;
			try
            {
                dgv2.CurrentCell = dgv2.Rows[e.RowIndex].Cells[2];
            }catch{}
			gridMenu.Show(Cursor.Position);
			IsMenuForGrid1 = false;
		}

		/// <summary>
		/// Double-click goes through the edit menu path; the flag is set first because
		/// mnuEdit_Click reads it.
		/// </summary>
		private void dgv1_CellContentDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			IsMenuForGrid1 = true;
			mnuEdit_Click(sender, e);
		}

		private void dgv2_CellContentDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			IsMenuForGrid1 = false;
			mnuEdit_Click(sender, e);
		}

		/// <summary>
		/// Opens frmLoanRequest for the current row's loan ID in the flagged grid, with the person
		/// field disabled so the loan cannot be moved to another person; on NEXT_STATE the row is
		/// redrawn in place from the returned loan. With no current row, CurrentRow is null and the
		/// call throws.
		/// </summary>
		private void mnuEdit_Click(object sender, System.EventArgs e)
		{
			if (IsMenuForGrid1)
			{
                frmLoanRequest frm = new frmLoanRequest(Convert.ToInt64(dgv1.CurrentRow.Cells[loanId.Name].Value.ToString()));
                frm.person.Enabled = false;
				frm.ShowDialog();
				if (frm.winState == vars.NEXT_STATE)
				{
					UpdateGridRow1(loanToDataRow(frm.CurrentLoan), dgv1.CurrentRow);
				}
			}
			else
			{
                frmLoanRequest frm = new frmLoanRequest(Convert.ToInt64(dgv2.CurrentRow.Cells[loanId2.Name].Value.ToString()));
                frm.person.Enabled = false;
				frm.ShowDialog();
				if (frm.winState == vars.NEXT_STATE)
				{
					UpdateGridRow2(loanToDataRow(frm.CurrentLoan), dgv2.CurrentRow);
				}
			}
			// Totals are reread from the database even when the dialog was cancelled.
			ShowAmountSum();
		}

		/// <summary>
		/// After a confirmation, deletes the vams record with the current row's ID in the flagged
		/// grid and removes that grid row; the totals and RowIndex numbers are not recalculated.
		/// </summary>
		private void mnuDelete_Click(object sender, System.EventArgs e)
		{
			if (common.FarsiMSGBox.Show("آيا از حذف درخواست مطمئن هستيد؟", "", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes) return;
			if (IsMenuForGrid1)
			{
				common.DBAccess DB=commonFunction.getDB("Vams");
				DB.SetCondition("id=" + dgv1.CurrentRow.Cells[loanId.Name].Value.ToString());
				DB.Delete();
				dgv1.Rows.RemoveAt(dgv1.CurrentRow.Index);
                DB.Clear();
			}
			else
			{
				common.DBAccess DB=commonFunction.getDB("Vams");
				DB.SetCondition("id=" + dgv2.CurrentRow.Cells[loanId2.Name].Value.ToString());
				DB.Delete();
				dgv2.Rows.RemoveAt(dgv2.CurrentRow.Index);
                DB.Clear();
			}
		}

		/// <summary>
		/// Reads the personnel code and loan ID from the flagged grid's current row, loads that
		/// member and prints the commitment form for the loan. The personnel code must parse as a
		/// long.
		/// </summary>
		private void mnuPrint_Click(object sender, System.EventArgs e)
		{
			LoanManager loanManager = new LoanManager();
			string personCode="";
			long loanId=0;
			if (IsMenuForGrid1)
			{
				personCode = dgv1.CurrentRow.Cells[this.personCode.Name ].Value.ToString();
                loanId = Convert.ToInt64(dgv1.CurrentRow.Cells[this.loanId.Name].Value.ToString());
			}
			else
			{
				personCode = dgv2.CurrentRow.Cells[this.personCode2.Name ].Value.ToString();
                loanId = Convert.ToInt64(dgv2.CurrentRow.Cells[this.loanId2.Name].Value.ToString());
			}
			PrintFrom(loanManager.GetMember(Convert.ToInt64(personCode)), loanId);
		}

		/// <summary>
		/// Scans the member's loans for the ID; if several match, the last one wins, and nothing is
		/// printed when none does.
		/// </summary>
		private void PrintFrom(Common.MemberClass CurrentMember, long vamId)
		{
			LoanManager loanManager = new LoanManager();
			RegionClass baseRegion = Regions.GetBaseRegion();
			Common.LoanClass CurrentLoan = null;
			foreach (LoanClass loan in CurrentMember.loans)
            {
                if (loan.ID == vamId)
				{
					CurrentLoan = loan;
				}
			}
			if (CurrentLoan != null)
			{
				loanManager.PrintTaahodForm(CurrentLoan);
			}
		}

		/// <summary>
		/// Flips the stored bool when the IsChecked cell is clicked; header clicks (RowIndex -1)
		/// are ignored. It relies on the cell holding a bool, which UpdateGridRow1 guarantees.
		/// </summary>
		private void dgv1_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == this.IsChecked.Index)
			{
				if (e.RowIndex == -1) return;
				dgv1.Rows[e.RowIndex].Cells[IsChecked.Name].Value = !(bool)dgv1.Rows[e.RowIndex].Cells[IsChecked.Name].Value;
			}
		}

        /// <summary>
        /// Click handler of btnPrint. Copies dgv1 into a throwaway grid, skipping rows whose Amount
        /// text is "0", loads saved print options for that grid when their file exists, and prints
        /// it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            PrintedOption op = null;
            DataGridView dgTemp = new DataGridView();
            if (dgTemp.Columns.Count == 0)
            {
                foreach (DataGridViewColumn col in dgv1.Columns)
                {
                    dgTemp.Columns.Add(col.Clone() as DataGridViewColumn);
                }
            }
            dgTemp.Rows.Clear();
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                if (dgv1.Rows[i].Cells["Amount"].Value.ToString() != "0")
                {
                    // Clone copies the row's layout but not its values, so the values are copied
                    // cell by cell by position, which needs the cloned columns in the same order
                    // as dgv1's.
                    DataGridViewRow row = (DataGridViewRow)dgv1.Rows[i].Clone();
                    int newIndex = 0;
                    foreach (DataGridViewCell cell in dgv1.Rows[i].Cells)
                    {
                        row.Cells[newIndex].Value = cell.Value;    
                        newIndex++;
                    }
                    dgTemp.Rows.Add(row);
                }
            }
            // When no options file exists, op stays null and the printer is told so through the
            // last argument.
            if(File.Exists(PrintManagment.GetPrintOptionFileName(this,dgTemp, null)))
            {
                op = PrintManagment.GetPrintedOptions(PrintManagment.GetPrintOptionFileName(this, dgTemp, null));
            }

            PrintDataGridView printer = new PrintDataGridView();
            printer.print(dgTemp, this, op, op == null);
            dgTemp = null;
        }

        /// <summary>
        /// Moves the current cell and focus; an index past the last row returns early, and any
        /// other failure, such as a negative index or a hidden column, is ignored.
        /// </summary>
        private void gotoCell(DataGridView dgv, int rowInd, string cellName)
        {
            if (rowInd > dgv.Rows.Count - 1) return;
            try
            {
                dgv.CurrentCell = dgv.Rows[rowInd].Cells[cellName];
                dgv.Focus();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Selects and focuses the first dgv1 row whose personnel code equals the trimmed search
        /// text exactly; no match changes nothing.
        /// </summary>
        private void SearchPersonCode()
        {
            foreach (DataGridViewRow dr in dgv1.Rows)
            {
                if (dr.Cells[personCode.Name].Value.ToString().Equals(txtPersonCode.Text.Trim()))
                {
                    gotoCell(dgv1, dr.Index, personCode.Name);
                    dr.Selected = true;
                    break;
                }
            }
        }
        private void SearchPersonCode2()
        {
            foreach (DataGridViewRow dr in dgv2.Rows)
            {
                if (dr.Cells[personCode2.Name].Value.ToString().Equals(txtPersonCode2.Text.Trim()))
                {
                    gotoCell(dgv2, dr.Index, personCode2.Name);
                    dr.Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Searches automatically only once the text reaches 8 characters; Enter searches at any
        /// length.
        /// </summary>
        private void txtPersonCode_TextChanged(object sender, EventArgs e)
        {
            if (txtPersonCode.Text.Length < 8) return;
            SearchPersonCode();
        }

        private void txtPersonCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SearchPersonCode();
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

		/// <summary>
		/// KeyPreview is on, so the form sees keys before its controls; handling is passed to
		/// CF.HandleKeyDown.
		/// </summary>
		private void frmRequestList_KeyDown(object sender, KeyEventArgs e)
		{
			string kk=e.KeyCode.ToString().ToUpper();
			CF.HandleKeyDown(this, sender, e);
		}

        /// <summary>
        /// Ticking "all" disables the amount-type label and combo and reloads without the filter;
        /// unticking reloads with it.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            lbl1.Enabled = !chkAll.Checked;
            cmbVamTypeAmount.Enabled = !chkAll.Checked;
            LoadData();
        }

        private void cmbVamTypeAmount_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Opens frmGetPrintOption for this form and dgv1.
        /// </summary>
        private void btnSetPrint_Click(object sender, EventArgs e)
        {
            frmGetPrintOption fPopt = new frmGetPrintOption(this,dgv1);
            fPopt.ShowDialog();
        }

        /// <summary>
        /// Runs the export query before showing the save dialog, so cancelling still costs the
        /// query. The first half takes member loans through Member.PersonelCode; the second takes
        /// heir loans through Heir.ParentPersonnelCode and shows the heir number as the membership
        /// number. The left join to VamZamen with GROUP BY counts guarantors per loan, 0 when there
        /// are none, and the payable column is PaymentAmount minus KarmozdAmount.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Year is YearMonth / 100000 and month is the remainder / 1000: 140203512 gives year
            // 1402, remainder 3512, month 3, matching the layout CheckDataSet writes for a
            // three-digit deduction code.
            string query = @"select vams.VamNumber as 'شماره وام',member.PersonelCode as 'کد پرسنلی',Personnel.FirstName as 'نام',Personnel.LastName as 'نام خانوادگی',
       Vams.PaymentAmount as 'مبلغ وام', (Vams.PaymentAmount-vams.KarmozdAmount) as 'مبلغ قابل پرداخت',Vams.RequestDate as 'تاریخ درخواست',vams.GhestAmount as 'مبلغ قسط',
       Vams.GhestCount as 'تعداد قسط' ,vams.OrderNumber as 'نوبت در لیست',Member.MemberNum as 'شماره عضویت' , count (VamZamen.ZamenPersonCode) as 'تعداد ضامن',Personnel.AcountNum as 'شماره حساب',vams.GhestCode as 'کدکسر',vams.YearMonth/100000 as 'سال',(vams.YearMonth - (vams.YearMonth/100000 * 100000))/1000  as 'ماه'

from vams inner join Member on vams.memberid=Member.ID inner join 
      Personnel on member.PersonelCode=Personnel.PersonnelCode left join VamZamen on Vams.ID=VamZamen.VamId 
where LoanState=1 
group by vams.VamNumber,member.PersonelCode,Personnel.FirstName,Personnel.LastName,Vams.PaymentAmount,Vams.RequestDate,vams.GhestAmount,
       Vams.GhestCount ,vams.OrderNumber,Member.MemberNum,Personnel.AcountNum, vams.GhestCode,vams.KarmozdAmount,vams.YearMonth ";
            // UNION, not UNION ALL, so identical rows from the two halves appear once.
            query += " union select vams.VamNumber as 'شماره وام',Heir.ParentPersonnelCode as 'کد پرسنلی',Personnel.FirstName as 'نام',Personnel.LastName as 'نام خانوادگی',";
            query += @"
       Vams.PaymentAmount as 'مبلغ وام', (Vams.PaymentAmount-vams.KarmozdAmount) as 'مبلغ قابل پرداخت',Vams.RequestDate as 'تاریخ درخواست',vams.GhestAmount as 'مبلغ قسط',
       Vams.GhestCount as 'تعداد قسط' ,vams.OrderNumber as 'نوبت در لیست',Heir.HeirNum as 'شماره عضویت' , count (VamZamen.ZamenPersonCode) as 'تعداد ضامن',Personnel.AcountNum as 'شماره حساب',vams.GhestCode as 'کدکسر',vams.YearMonth/100000 as 'سال',(vams.YearMonth - (vams.YearMonth/100000 * 100000))/1000  as 'ماه'
from vams inner join Heir on vams.HeirId=Heir.ID inner join 
      Personnel on Heir.ParentPersonnelCode=Personnel.PersonnelCode left join VamZamen on Vams.ID=VamZamen.VamId 
where LoanState=1 
group by vams.VamNumber,Heir.ParentPersonnelCode,Personnel.FirstName,Personnel.LastName,Vams.PaymentAmount,Vams.RequestDate,vams.GhestAmount,
       Vams.GhestCount ,vams.OrderNumber,Heir.HeirNum ,Personnel.AcountNum, vams.GhestCode,vams.KarmozdAmount,vams.YearMonth ";
            
            common.DBAccess DB = commonFunction.getDB();
            DB.SelectSql = query;
            DataSet ds = DB.GetDataSet();
            
            saveFileDialog1.Filter = "Excel File(xlsx)|*.xlsx";
            DialogResult r = saveFileDialog1.ShowDialog();
            // Cancelling the dialog returns without writing; an empty file name shows a message
            // and returns.
            if (r == DialogResult.OK)
            {

                if (saveFileDialog1.FileName == "")
                {
                    common.FarsiMSGBox.Show("نام فایل را وارد کنید. سپس دکمه تایید را بزنید");
                    return;
                }
            }
            else
                return;

            // The progress window steps through without doing any work and closes before the
            // export starts.
            common.frmProgress progress = new common.frmProgress();
            progress.progressBar1.Maximum = 4;
            progress.progressBar1.Minimum = 0;
            progress.Show();
            System.Windows.Forms.Application.DoEvents();
            progress.progressBar1.Value++;
            progress.progressBar1.Value++;
            System.Windows.Forms.Application.DoEvents();
            progress.progressBar1.Value++;
            progress.Close();
            System.Windows.Forms.Application.DoEvents();

            CF A = new CF();
            // Writes the table to a sheet named "LoanRequest" and opens the file through explorer
            // only when the save reports success.
            bool result = A.SaveToExcelFileUsingOpenXml(ds.Tables[0],saveFileDialog1.FileName,"LoanRequest",true);
            if (result)
            {
                System.Diagnostics.Process.Start("explorer.exe", saveFileDialog1.FileName);
            }


         }

        /// <summary>
        /// After a confirmation, deletes in one statement every state 1 loan whose PaymentAmount
        /// and GhestAmount are both 0, then removes the dgv1 rows whose amount text is "0" without
        /// reloading.
        /// </summary>
        private void btnDeleteZeroVams_Click(object sender, EventArgs e)
        {
            if(common.FarsiMSGBox.Show("آیا از حذف وام هایی که در صف وام های درخواست شده هستند و مبلغ وام آنها صفر است مطمئن هستید؟", "هشدار", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO) == DialogResult.Yes)
            {
                common.DBAccess DB = commonFunction.getDB();
                DB.ExecuteSQL("delete from vams where PaymentAmount=0 and LoanState=1 and GhestAmount=0");
                DB.Clear();

                common.frmProgress progress = new common.frmProgress();
                progress.TopLevel = true;
                progress.Show();
                System.Windows.Forms.Application.DoEvents();
                progress.progressBar1.Maximum = dgv1.Rows.Count;
                int rCount = dgv1.Rows.Count;
                int rw = 0;
                // The index advances only when a row is kept, because RemoveAt shifts the next row
                // into the same index: rows A(0), B(0), C(5) remove A, then B (now at 0), then
                // keep C.
                while (rw<rCount)
                {
                    System.Windows.Forms.Application.DoEvents();
                    progress.progressBar1.Value++;
                    DataGridViewRow dr = dgv1.Rows[rw];
                    if (dr.Cells["Amount"].Value.ToString() == "0")
                    {
                        dgv1.Rows.RemoveAt(rw);
                        rCount--;
                    }
                    else
                        rw++;
                }
                System.Windows.Forms.Application.DoEvents();
                progress.Close();
            }
        }

        /// <summary>
        /// dgv2's search runs automatically at 8 characters; this box has no Enter handler.
        /// </summary>
        private void txtPersonCode2_TextChanged(object sender, EventArgs e)
        {
            if (txtPersonCode2.Text.Length < 8) return;
            SearchPersonCode2();
        }

        /// <summary>
        /// Only shows the dialog; the import itself runs in openFileDialog1_FileOk, which fires
        /// only when the user confirms a file.
        /// </summary>
        private void ImportExcel_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "excelFile|*.xlsx";
            openFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Opens AddRequestList.png from the install folder to show the sample layout of the import
        /// sheet.
        /// </summary>
        private void PatternExcel_Click(object sender, EventArgs e)
        {
            string path = commonFunction.getInstallPath();
            System.Diagnostics.Process.Start("explorer", path + @"\AddRequestList.png");
        }

        /// <summary>
        /// Reads the chosen xlsx, copies its table into ds and hands it to CheckDataSet; the form
        /// closes only when the import succeeds. A read exception shows a message and stops.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (openFileDialog1.FileName.Length > 0)
            {
                ExcelFile = openFileDialog1.FileName;
                if (ExcelFile.Equals("-") || ExcelFile.Equals(""))
                {
                    ImportExcel.Focus();
                    common.FarsiMSGBox.Show("فايل اکسل انتخاب نشده است");
                }
                else if (!File.Exists(ExcelFile))
                {
                    ImportExcel.Focus();
                    common.FarsiMSGBox.Show("فايل اکسل انتخاب شده، وجود ندارد");
                }
                else
                {

                    try
                    {
                        DataTable dt = new CF().GetExcelFileUsingOpenXml(ExcelFile);
                        if (dt != null)
                        {
                            ds = new DataSet();
                            ds.Tables.Add(dt.Copy());
                        }
                    }
                    catch
                    {
                        common.FarsiMSGBox.Show("فايل انتخاب شده نامعتبر است");
                        return;
                    }

                    if (!CheckDataSet(ref ds)) return;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Turns a cell into an SQL number: the parsed long's canonical text, or "NULL" for null or
        /// non-integer input. " 0012" gives "12"; "12a" gives NULL, and a comparison with NULL in a
        /// WHERE clause matches no rows.
        /// </summary>
        private static string ToSqlNumber(object value)
        {
            long number;
            if (value != null && long.TryParse(value.ToString(), out number))
                return number.ToString();
            return "NULL";
        }

        /// <summary>
        /// Validates the sheet and inserts new loans, returning false with a message at the first
        /// problem and true after the inserts. The eight columns are personnel code, heir row (0
        /// for a member), loan amount, a second amount subtracted from it to give KarmozdAmount,
        /// installment amount, deduction code, year and month. Blank rows are removed from ds in
        /// place, then three passes follow: membership lookup, format checks, inserts.
        /// </summary>
        private bool CheckDataSet(ref DataSet ds)
        {
            // Rejects a missing or empty table and any column count other than eight.
            if (commonFunction.isDataSetEmpty(ds))
            {
                common.FarsiMSGBox.Show("فايل انتخاب شده خالي است");
                return false;
            }
            else if (ds.Tables[0].Rows.Count < 1)
            {
                common.FarsiMSGBox.Show("فايل انتخاب شده خالي است");
                return false;
            }
            else if (ds.Tables[0].Columns.Count != 8)
            {
                common.FarsiMSGBox.Show("ساختار فايل (تعداد ستونها) نامعتبر است");
                return false;
            }

            // Drops rows whose every cell is empty; walking backwards keeps RemoveAt from shifting
            // unchecked rows under the index. A row with any non-empty cell is kept.
            for (int ii = ds.Tables[0].Rows.Count-1; ii >=0; ii--)
            {
                DataRow dr = ds.Tables[0].Rows[ii];
                bool[] rR = new bool[ds.Tables[0].Columns.Count];
                for (int j = 0; j < ds.Tables[0].Columns.Count; j++) rR[j] = false;
                for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
                {
                    if (dr[i] == null) rR[i] = true;
                    else if (dr[i].ToString().Equals("")) rR[i] = true;
                }
                bool shodeh = true;
                for (int i = 0; i < ds.Tables[0].Columns.Count; i++) if (!rR[i]) shodeh = false;
                if (shodeh)
                {
                    ds.Tables[0].Rows.RemoveAt(ii);
                }
                
            }
            // A sheet made only of blank rows is rejected here.
            if (ds.Tables[0].Rows.Count == 0)
            {
                common.FarsiMSGBox.Show("فايل انتخاب شده خالي است");
                return false;
            }



            // Deduction codes of type Ghest; both code checks in the second pass search this list.
            Common.KossooratCodes Kcode = new Common.KossooratCodes();
            List<Common.KossooratCodes> kCodes = Kcode.GetKossooratCodes(KossooratType.Ghest);
            common.DBAccess DB=commonFunction.getDB();
            // One connection serves all three passes; every failure path after this clears and
            // disconnects it.
            DB.KeepConnection = true;
            DB.SetTableName("Member");
            long[] personCodes=DB.GetLongArray("PersonelCode");
            List<personMember> personCodes2 = new List<personMember>();
            List<long> ccCodes = new List<long>();
            // Members enter the lookup list with heir row 0.
            foreach (long l in personCodes)
            {
                personMember pm = new personMember();
                pm.personCode = l;
                pm.HierRow = 0;
                personCodes2.Add(pm);
            }
            // Heirs enter keyed by parent personnel code and heir row, so one person can appear
            // once as a member and again for each heir row.
            DB.SetTableName("Heir");
            DB.SetSelectFields("ParentPersonnelCode,HeirRow");
            DataSet ds2=DB.GetDataSet();
            if(!commonFunction.isDataSetEmpty(ds2))
            {
                foreach(DataRow dd in ds2.Tables[0].Rows)
                {
                    personMember pm = new personMember();
                    pm.personCode = Int64.Parse(dd[0].ToString());
                    pm.HierRow = Int64.Parse(dd[1].ToString());
                    personCodes2.Add(pm);
                }
            }

            string rStr = "";
            common.frmProgress progress = common.frmProgress.ShowProgress("در حال بررسی عضویت افراد...", ds.Tables[0].Rows.Count);
            long rowInd = 1;
            string prstr = "";
            Int64 le=0;
            
            // First pass: each row must match a Member (heir row "0" or blank) or a Heir record in
            // the database. Misses are gathered and reported together, with a line break after
            // every sixth code. A non-numeric code becomes NULL through ToSqlNumber, matches
            // nothing and is reported here, before the format checks run.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                progress.Increase();
                System.Windows.Forms.Application.DoEvents();
                DB.RemoveCondition();
                DB.ResetFieldCount();
                if (dr[1].ToString() == "0" || dr[1].ToString() == "")
                    DB.SelectSql = "select * from Member where PersonelCode= " + ToSqlNumber(dr[0]);
                else
                    DB.SelectSql = "select * from Heir where ParentPersonnelCode= " + ToSqlNumber(dr[0]) + " AND HeirRow=" + ToSqlNumber(dr[1]);
                DataSet dss = DB.GetDataSet();
                if (dss.Tables[0].Rows.Count <= 0)
                {
                    if (prstr == "")
                        prstr = dr[0].ToString();
                    else
                        prstr += "," + dr[0].ToString();
                    le++;
                    if (le % 6 == 0)
                        prstr += "\n";
                }
            }
            progress.Close();
            

            if (prstr != "")
            {
                DB.Clear();
                DB.DisConnect();
                common.FarsiMSGBox.Show("کد(های) پرسنلی " + prstr + " عضو صندوق نمی باشد");
                return false;
            }

            
            
            // Second pass: format and range checks; the first failure stops with a 1-based row
            // number counted after the blank rows were removed.
            progress = common.frmProgress.ShowProgress("در حال بررسی فایل اکسل...", ds.Tables[0].Rows.Count);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                progress.Increase();
                System.Windows.Forms.Application.DoEvents();
                int kasr5 = 0;
                bool kasr5Ok = int.TryParse(dr[5].ToString(), out kasr5);
                // An unparsable deduction code skips the lookup here (index 0) and is rejected by
                // the numeric check further down.
                int index = kasr5Ok ? kCodes.FindIndex(x => x.Code == kasr5) : 0;
                if (index < 0)
                {
                    progress.Close();
                    DB.Clear();
                    DB.DisConnect();
                    common.FarsiMSGBox.Show("کد کسر " + kasr5.ToString() + " در سیستم تعریف نشده است.");
                    return false;
                }

                if (kasr5Ok)
                    ccCodes.Add(kasr5);

                
                long pc0 = 0;
                long hr1 = 0;
                // Cross-checks against the preloaded list only when both columns parse; misses go
                // to rStr and are reported after the loop, cut to 100 characters.
                if (long.TryParse(dr[0].ToString(), out pc0) && long.TryParse(dr[1].ToString(), out hr1))
                {
                    int ind = personCodes2.FindIndex(y => y.personCode == pc0 && y.HierRow == hr1);
                    if (ind < 0)
                    {
                        if (rStr == "")
                            rStr = dr[0].ToString();
                        else
                            rStr += "," + dr[0].ToString();
                    }
                }
                Int64 vPer = 0;
                try
                {
                    vPer = Convert.ToInt64(dr[0].ToString());
                    if (vPer <= 0)
                    {
                        progress.Close();
                        DB.Clear();
                        DB.DisConnect();
                        common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " کد پرسنلي بايد عددي بزرگتر از 0 باشد");
                        return false;
                    }
                }
                catch
                {
                    progress.Close();
                    DB.Clear();
                    DB.DisConnect();
                    common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " کد پرسنلي بايد عددي بزرگتر از 0 باشد");
                    return false;
                }

                // The heir row must be an integer from 0 to 10; a blank cell is rejected here even
                // though the first pass treated blank as a member.
                if (dr[1] != null)
                {
                    if (!dr[1].ToString().Equals(""))
                    {
                        int vHirrow = 0;
                        if (!int.TryParse(dr[1].ToString(), out vHirrow))
                        {
                            progress.Close();
                            DB.Clear();
                            DB.DisConnect();
                            common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " رديف ورثه را بصورت عددي وارد نمائيد");
                            return false;
                        }
                        if (vHirrow < 0 || vHirrow > 10)
                        {
                            progress.Close();
                            DB.Clear();
                            DB.DisConnect();
                            common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " رديف ورثه بايد عددي از 0 تا 10 باشد");
                            return false;
                        }
                    }
                    else
                    {
                        progress.Close();
                        DB.Clear();
                        DB.DisConnect();
                        common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " رديف ورثه را بصورت عددي وارد نمائيد");
                        return false;
                    }
                }

                // The three amount columns must be present; each is then parsed below and must be
                // greater than 0.
                if (dr[2] == null)
                {
                    progress.Close();
                    DB.Clear();
                    DB.DisConnect();
                    common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " مبلغ وام وارد نشده است");
                    return false;
                }
                else if (dr[2].ToString().Equals(""))
                {
                    progress.Close();
                    DB.Clear();
                    DB.DisConnect();
                    common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " مبلغ وام وارد نشده است");
                    return false;
                }
                if (dr[3] == null)
                {
                    progress.Close();
                    DB.Clear();
                    DB.DisConnect();
                    common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " مبلغ قابل برداشت وارد نشده است");
                    return false;
                }
                else if (dr[3].ToString().Equals(""))
                {
                    progress.Close();
                    DB.Clear();
                    DB.DisConnect();
                    common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " مبلغ قابل برداشت وارد نشده است");
                    return false;
                }
                if (dr[4] == null)
                {
                    progress.Close();
                    DB.Clear();
                    DB.DisConnect();
                    common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " مبلغ قسط وارد نشده است");
                    return false;
                }
                else if (dr[4].ToString().Equals(""))
                {
                    progress.Close();
                    DB.Clear();
                    DB.DisConnect();
                    common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " مبلغ قسط وارد نشده است");
                    return false;
                }
                try
                {
                    long v2 = Convert.ToInt64(dr[2].ToString());
                    if (v2 <= 0)
                    {
                        progress.Close();
                        DB.Clear();
                        DB.DisConnect();
                        common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " مبلغ وام بايد عددي بزرگتر از 0 باشد");
                        return false;
                    }
                }
                catch
                {
                    progress.Close();
                    DB.Clear();
                    DB.DisConnect();
                    common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " مبلغ وام بايد عددي بزرگتر از 0 باشد");
                    return false;
                }
                try
                {
                    long v3 = Convert.ToInt64(dr[3].ToString());
                    if (v3 <= 0)
                    {
                        progress.Close();
                        DB.Clear();
                        DB.DisConnect();
                        common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " مبلغ قابل پرداخت بايد عددي بزرگتر از 0 باشد");
                        return false;
                    }
                }
                catch
                {
                    progress.Close();
                    DB.Clear();
                    DB.DisConnect();
                    common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " مبلغ قابل پرداخت بايد عددي بزرگتر از 0 باشد");
                    return false;
                }
                try
                {
                    long v4 = Convert.ToInt64(dr[4].ToString());
                    if (v4 <= 0)
                    {
                        progress.Close();
                        DB.Clear();
                        DB.DisConnect();
                        common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " مبلغ قسط بايد عددي بزرگتر از 0 باشد");
                        return false;
                    }
                }
                catch
                {
                    progress.Close();
                    DB.Clear();
                    DB.DisConnect();
                    common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " مبلغ قسط بايد عددي بزرگتر از 0 باشد");
                    return false;
                }
                // The deduction code must be a positive number and, checked just below, one of the
                // Ghest codes in kCodes.
                try
                {
                    long v5 = Convert.ToInt64(dr[5].ToString());
                    if (v5 <= 0)
                    {
                        progress.Close();
                        DB.Clear();
                        DB.DisConnect();
                        common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " کد کسر پاره سهام بايد عددي بزرگتر از 0 باشد");
                        return false;
                    }
                }
                catch
                {
                    progress.Close();
                    DB.Clear();
                    DB.DisConnect();
                    common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " کد کسر پاره سهام بايد عددي بزرگتر از 0 باشد");
                    return false;
                }
                long KasrCode = 0;
                try
                {
                    KasrCode = Convert.ToInt64(dr[5].ToString());
                    int index2 = kCodes.FindIndex(a => a.Code == KasrCode);
                    if (index2 < 0)
                    {
                        progress.Close();
                        DB.Clear();
                        DB.DisConnect();
                        common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " کد کسر سپرده مربوط به منطقه انتخاب شده نمی باشد");
                        return false;
                    }
                }
                catch
                {
                    progress.Close();
                    DB.Clear();
                    DB.DisConnect();
                    common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " کد کسر سپرده مربوط به منطقه انتخاب شده نمی باشد");
                    return false;
                }
                // Year must be 0 or 1390–1450; TryParse turns unparsable text into 0, so it counts
                // as no year.
                int vYear = 0;
                try
                {
                    Int32.TryParse(dr[6].ToString(), out vYear);
                    if (vYear != 0 && (vYear < 1390 || vYear > 1450))
                    {
                        progress.Close();
                        DB.Clear();
                        DB.DisConnect();
                        common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " سال بایستی یا صفر باشد و یا عددی بین 1390 تا 1450 باشد.");
                        return false;
                    }
                }
                catch
                {
                    progress.Close();
                    DB.Clear();
                    DB.DisConnect();
                    common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " سال بایستی یا صفر باشد و یا عددی بین 1390 تا 1450 باشد.");
                    return false;
                }

                // Month must be 0–12, and unparsable text also becomes 0.
                int vMonth = 0;
                try
                {
                    Int32.TryParse(dr[7].ToString(), out vMonth);
                    if (vMonth < 0 || vMonth > 12)
                    {
                        progress.Close();
                        DB.Clear();
                        DB.DisConnect();
                        common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " ماه بایستی یا صفر باشد و یا عددی بین 1 تا 12 باشد.");
                        return false;
                    }
                }
                catch
                {
                    progress.Close();
                    DB.Clear();
                    DB.DisConnect();
                    common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + " ماه بایستی یا صفر باشد و یا عددی بین 1 تا 12 باشد.");
                    return false;
                }

                // Year and month must both be zero or both non-zero: 1402 with month 0 is
                // rejected.
                if (!((vYear == 0 && vMonth == 0) ||
                    (vYear != 0 && vMonth != 0)))
                {
                    progress.Close();
                    DB.Clear();
                    DB.DisConnect();
                    common.FarsiMSGBox.Show("در رکورد شماره " + rowInd.ToString() + "ماه و سال یا بایستی صفر باشند یا ماه و سال معتبر وارد کنید.");
                    return false;
                }

                // Any failure returns, so this count always matches the position among the
                // non-blank rows.
                rowInd++;
            }
            progress.Close();
            if (rStr != "")
            {
                DB.Clear();
                DB.DisConnect();
                if (rStr.Length > 100)
                    rStr = rStr.Substring(0, 100);
                common.FarsiMSGBox.Show("کدهای پرسنلی زیر عضو صندوق نمی باشند" + Environment.NewLine + rStr);
                return false;
            }



            // Third pass: inserts each row unless a loan with the same amount, deduction code and
            // owner already exists in state 1, 4 or 2, so importing the same sheet again adds
            // nothing twice. Blank heir rows were rejected above, so here "0" alone marks a
            // member.
            progress = common.frmProgress.ShowProgress("در حال ثبت فایل اکسل...", ds.Tables[0].Rows.Count);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                progress.Increase();
                System.Windows.Forms.Application.DoEvents();
                DB.RemoveCondition();
                DB.ResetFieldCount();
                if (dr[1].ToString() == "0" || dr[1].ToString() == "")
                    DB.SelectSql = "select * from Member where PersonelCode= " + ToSqlNumber(dr[0]);
                else
                    DB.SelectSql = "select * from Heir where ParentPersonnelCode= " + ToSqlNumber(dr[0]) + " AND HeirRow=" + ToSqlNumber(dr[1]);
                DataSet dss = DB.GetDataSet();
                DB.RemoveCondition();
                DB.ResetFieldCount();
                // The owner column is MemberId for a member and HeirId for a heir, using the ID
                // from the lookup just above, which the first pass guarantees returns a row.
                if (dr[1].ToString() == "0")
                    DB.SelectSql = "select * from vams where paymentamount=" + ToSqlNumber(dr[2]) + " and ghestCode= " + ToSqlNumber(dr[5]) + " and Memberid=" + ToSqlNumber(dss.Tables[0].Rows[0]["ID"]) + " and loanstate in (" + 1.ToString() + "," + 4.ToString() + "," + 2.ToString() + ")";
                else
                    DB.SelectSql = "select * from vams where paymentamount=" + ToSqlNumber(dr[2]) + " and ghestCode= " + ToSqlNumber(dr[5]) + " and HeirId=" + ToSqlNumber(dss.Tables[0].Rows[0]["ID"]) + " and loanstate in (" + 1.ToString() + "," + 4.ToString() + "," + 2.ToString() + ")";
                DataSet ccc = DB.GetDataSet();
                if (ccc.Tables[0].Rows.Count <= 0)
                {
                    DB.RemoveCondition();
                    DB.ResetFieldCount();
                    // Loan numbers continue the current year's series: the year of a RequestDate
                    // is the value with its last four digits dropped (14020315 gives 1402) and is
                    // compared with the first four digits of today's date. With no loan that year
                    // the series starts at year × 100000 + 1, 140200001; otherwise it is the
                    // maximum plus one. It is recomputed per row, so each insert sees the previous
                    // one.
                    DB.SelectSql = "select isnull(MAX(VamNumber),0) as properVamNumber from Vams where (RequestDate-(RequestDate%10000))/10000="+System.DateTimeManager.GetNowDateLong().ToString().Substring(0,4).ToString();
                    DataSet dsVamNumber=DB.GetDataSet();
                    Int64 properVamNumber = 0;
                    if (!commonFunction.isDataSetEmpty(ds))
                        Int64.TryParse(dsVamNumber.Tables[0].Rows[0]["properVamNumber"].ToString(), out properVamNumber);
                    if (properVamNumber > 0)
                    {
                        properVamNumber += 1;
                    }
                    else {
                        properVamNumber = long.Parse(DateTimeManager.GetNowDateLong().ToString().Substring(0, 4)) * 100000 + 1;
                    }
                    int v3 = 0;
                    Int32.TryParse(dr[6].ToString(), out v3);
                    int v4 = 0;
                    Int32.TryParse(dr[7].ToString(), out v4);
                    int yearMonthGhestCode = 0;
                    // YearMonth is set only when year and month are both non-zero: year digits,
                    // two-digit month and deduction code text are joined, so 1402, 3 and 512 give
                    // 140203512; the result must fit an int.
                    if (v3 != 0 && v4 != 0)
                        yearMonthGhestCode = Int32.Parse(v3.ToString() + ((v4 > 0 && v4 < 10) ? "0" + v4.ToString() : v4.ToString()) + dr[5].ToString());
                    DB.RemoveCondition();
                    DB.ResetFieldCount();
                    DB.SetTableName("vams");
                    // ID and OrderNumber are fetched before the field list is reset for the
                    // insert.
                    Int64 Id = DB.GetProperValue("ID");
                    Int64 OrderNumber = DB.GetProperValue("OrderNumber");
                    DB.RemoveCondition();
                    DB.ResetFieldCount();
                    DB.AddLong("ID", Id);
                    if (dr[1].ToString() == "0")
                    {
                        DB.AddLong("MemberId", long.Parse(dss.Tables[0].Rows[0]["ID"].ToString()));
                    }
                    else
                    {
                        DB.AddLong("HeirID", long.Parse(dss.Tables[0].Rows[0]["ID"].ToString()));
                    }
                    DB.AddString("ReqNum", "");
                    DB.AddLong("RequestDate", DateTimeManager.GetNowDateLong());
                    DB.AddLong("RequestAmount", long.Parse(dr[2].ToString()));
                    // New loans start in state 1, with RemainAmount equal to the loan amount and
                    // the last-installment fields at 0.
                    DB.AddInteger("LoanState", 1);
                    DB.AddLong("OrderNumber", OrderNumber);
                    DB.AddLong("PaymentAmount", long.Parse(dr[2].ToString()));
                    DB.AddLong("RemainAmount", long.Parse(dr[2].ToString()));
                    DB.AddInteger("GhestCode", int.Parse(dr[5].ToString()));
                    DB.AddLong("GhestAmount", long.Parse(dr[4].ToString()));
                    // Integer division: 1,000,000 / 300,000 gives 3 installments. The second pass
                    // guarantees the installment amount is above 0.
                    DB.AddLong("GhestCount", long.Parse(dr[2].ToString()) / long.Parse(dr[4].ToString()));
                    DB.AddInteger("LastGhestYear", 0);
                    DB.AddInteger("LastGhestMonth", 0);
                    DB.AddLong("LastGhestAmount", 0);
                    DB.AddInteger("FinishDate", 0);
                    DB.AddLong("PayDate", DateTimeManager.GetNowDateLong());
                    // 1,000,000 with a second amount of 950,000 gives KarmozdAmount 50,000.
                    DB.AddLong("KarmozdAmount", long.Parse(dr[2].ToString()) - long.Parse(dr[3].ToString()));
                    DB.AddLong("TransferToCapitalAmount", 0);
                    DB.AddLong("VamNumber", properVamNumber);
                    if (yearMonthGhestCode > 0)
                        DB.AddInteger("YearMonth", yearMonthGhestCode);
                    DB.Insert();
                }
            }
            progress.Close();
            DB.Clear();
            DB.DisConnect();
            return true;
        }

        /// <summary>
        /// Ticks or unticks IsChecked on every dgv1 row to match the box.
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSelectAll.Checked)
            {
                foreach(DataGridViewRow r in dgv1.Rows)
                {
                    r.Cells[IsChecked.Name].Value = true;
                }
            }
            else
            {
                foreach (DataGridViewRow r in dgv1.Rows)
                {
                    r.Cells[IsChecked.Name].Value = false;
                }
            }
        }

        /// <summary>
        /// Deletes every ticked dgv1 loan after checking that at least one is ticked and asking for
        /// confirmation, then reloads using the constructor's steps, rereads the totals and clears
        /// the select-all box.
        /// </summary>
        private void btnDeleteSelectedvams_Click(object sender, EventArgs e)
        {
            bool anySelected = false;

            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                if ((bool)dgv1.Rows[i].Cells[IsChecked.Name].Value == true)
                {
                    anySelected = true;
                    break;
                }
            }

            if (!anySelected)
            {
                FarsiMSGBox.Show("ابتدا باید یک یا چند درخواست را انتخاب کنید سپس اقدام نمایید.");
                
                return;
            }

            if (common.FarsiMSGBox.Show("آيا از حذف درخواست مطمئن هستيد؟", "", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes) return;

            common.frmProgress progress = common.frmProgress.ShowProgress("در حال حذف درخواست ها...", dgv1.Rows.Count);
            DBAccess DB=commonFunction.getDB("Vams");
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                progress.Increase(); System.Windows.Forms.Application.DoEvents();
                if ((bool)dgv1.Rows[i].Cells[IsChecked.Name].Value == true)
                {
                    DataGridViewRow dr = dgv1.Rows[i];
                    
                    DB.SetCondition("id=" + dr.Cells[loanId.Name].Value.ToString());
                    DB.Delete();
                   
                }                
            }
            progress.Close();
            DB.Clear();


            // Same reload branch as the constructor: direct load for a single amount type,
            // otherwise the combo is refilled.
            if (Common.LoanManager.UseSingleVamType)
            {
                LoadData();
                chkAll.Enabled = false;
            }
            else
            {
                VamAmountTypeClass.FillCombo(cmbVamTypeAmount, false, Common.LoanManager.VamAmountTypes[0].ID);
            }
            

            ToolTip ToolTip1 = new System.Windows.Forms.ToolTip();
            ToolTip1.SetToolTip(this.btnPrint, "چاپ ليست درخواست");
            ToolTip1.SetToolTip(this.btnSetPrint, "تنطيمات چاپ");

            isFirstTime = false;
            ShowAmountSum();

            // Unticking select-all fires chkSelectAll_CheckedChanged only when the box was ticked,
            // and that handler unticks every row.
            chkSelectAll.Checked = false;
        }

        private void dgv1_ColumnSortModeChanged(object sender, DataGridViewColumnEventArgs e)
        {
            
        }

        private void dgv1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            
        }

        /// <summary>
        /// Opens frmAddToVamRequestList modally and closes this form when it returns NEXT_STATE;
        /// the grids are not refreshed.
        /// </summary>
        private void btnNotInRequestButHasNotVam_Click(object sender, EventArgs e)
        {
            frmAddToVamRequestList f = new frmAddToVamRequestList();
            f.ShowDialog();
            if(f.winState==vars.NEXT_STATE)
                this.Close();
        }

        /// <summary>
        /// Releases the components container, which owns the context menu and image list, before
        /// the base form's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. dgv1 has MultiSelect off and columns ordered
        /// loanId, IsChecked, ReqNum and so on, which is why index 2 is used as a visible current
        /// cell; dgv2 is read-only with default multi-select; btnPrint's Click goes to
        /// button1_Click, the open dialog's FileOk starts the import, and KeyPreview sends keys to
        /// the form first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRequestList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.RequestedLoanListGB = new System.Windows.Forms.GroupBox();
            this.btnNotInRequestButHasNotVam = new System.Windows.Forms.Button();
            this.btnDeleteSelectedvams = new System.Windows.Forms.Button();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnSetPrint = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.loanId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ReqNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.personCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FLName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.requestDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ghestAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ghestCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HazZamen = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RowIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vamNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MemberNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GhestCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YearMonth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemainSooratHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddLoan = new System.Windows.Forms.Button();
            this.gridMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.ConfirmedLoanListGB = new System.Windows.Forms.GroupBox();
            this.dgv2 = new System.Windows.Forms.DataGridView();
            this.loanId2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderNumber2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.personCode2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FLName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.requestDate2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReqNum2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ghestAmount2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ghestCount2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HazZamen2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RowIndex2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VamNumber2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MemberNum2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GhestCode2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YearMonth2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemainSooratHesab2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnReject = new System.Windows.Forms.Shape();
            this.btnAccept = new System.Windows.Forms.Shape();
            this.RequestedMembersCount = new System.Windows.Forms.Label();
            this.ConfirmedMembersCount = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.stiReportCommitment = new Stimulsoft.Report.StiReport();
            this.lblRequestSum = new System.Windows.Forms.Label();
            this.lblConfirmSum = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPersonCode = new System.Windows.Forms.TextBox();
            this.cmbVamTypeAmount = new System.Windows.Forms.ComboBox();
            this.lbl1 = new System.Windows.Forms.Label();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.btnDeleteZeroVams = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPersonCode2 = new System.Windows.Forms.TextBox();
            this.ImportExcel = new System.Windows.Forms.Button();
            this.PatternExcel = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.RequestedLoanListGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.gridMenu.SuspendLayout();
            this.ConfirmedLoanListGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAccept)).BeginInit();
            this.SuspendLayout();
            // 
            // RequestedLoanListGB
            // 
            this.RequestedLoanListGB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.RequestedLoanListGB.Controls.Add(this.btnNotInRequestButHasNotVam);
            this.RequestedLoanListGB.Controls.Add(this.btnDeleteSelectedvams);
            this.RequestedLoanListGB.Controls.Add(this.chkSelectAll);
            this.RequestedLoanListGB.Controls.Add(this.btnExcel);
            this.RequestedLoanListGB.Controls.Add(this.btnSetPrint);
            this.RequestedLoanListGB.Controls.Add(this.btnPrint);
            this.RequestedLoanListGB.Controls.Add(this.dgv1);
            this.RequestedLoanListGB.Controls.Add(this.AddLoan);
            this.RequestedLoanListGB.Location = new System.Drawing.Point(310, 74);
            this.RequestedLoanListGB.Name = "RequestedLoanListGB";
            this.RequestedLoanListGB.Padding = new System.Windows.Forms.Padding(8, 10, 8, 8);
            this.RequestedLoanListGB.Size = new System.Drawing.Size(592, 368);
            this.RequestedLoanListGB.TabIndex = 0;
            this.RequestedLoanListGB.TabStop = false;
            this.RequestedLoanListGB.Text = "وام های درخواست شده";
            // 
            // btnNotInRequestButHasNotVam
            // 
            this.btnNotInRequestButHasNotVam.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnNotInRequestButHasNotVam.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNotInRequestButHasNotVam.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnNotInRequestButHasNotVam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNotInRequestButHasNotVam.Image = global::LoanCenter.Properties.Resources.ViewN;
            this.btnNotInRequestButHasNotVam.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNotInRequestButHasNotVam.Location = new System.Drawing.Point(131, 32);
            this.btnNotInRequestButHasNotVam.Name = "btnNotInRequestButHasNotVam";
            this.btnNotInRequestButHasNotVam.Size = new System.Drawing.Size(181, 24);
            this.btnNotInRequestButHasNotVam.TabIndex = 62;
            this.btnNotInRequestButHasNotVam.Text = "افرادی که در لیست نیستند";
            this.btnNotInRequestButHasNotVam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNotInRequestButHasNotVam.UseVisualStyleBackColor = true;
            this.btnNotInRequestButHasNotVam.Click += new System.EventHandler(this.btnNotInRequestButHasNotVam_Click);
            // 
            // btnDeleteSelectedvams
            // 
            this.btnDeleteSelectedvams.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnDeleteSelectedvams.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteSelectedvams.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnDeleteSelectedvams.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteSelectedvams.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.btnDeleteSelectedvams.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteSelectedvams.Location = new System.Drawing.Point(11, 32);
            this.btnDeleteSelectedvams.Name = "btnDeleteSelectedvams";
            this.btnDeleteSelectedvams.Size = new System.Drawing.Size(114, 24);
            this.btnDeleteSelectedvams.TabIndex = 61;
            this.btnDeleteSelectedvams.Text = "حذف منتخب ها";
            this.btnDeleteSelectedvams.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteSelectedvams.UseVisualStyleBackColor = true;
            this.btnDeleteSelectedvams.Click += new System.EventHandler(this.btnDeleteSelectedvams_Click);
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSelectAll.Location = new System.Drawing.Point(487, 35);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(83, 19);
            this.chkSelectAll.TabIndex = 52;
            this.chkSelectAll.Text = "انتخاب همه";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // btnExcel
            // 
            this.btnExcel.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnExcel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExcel.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcel.Image = global::LoanCenter.Properties.Resources.Excel2_16;
            this.btnExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExcel.Location = new System.Drawing.Point(177, 0);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(24, 23);
            this.btnExcel.TabIndex = 5;
            this.btnExcel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnSetPrint
            // 
            this.btnSetPrint.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnSetPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSetPrint.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnSetPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetPrint.Image = global::LoanCenter.Properties.Resources.Change_16;
            this.btnSetPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetPrint.Location = new System.Drawing.Point(150, 0);
            this.btnSetPrint.Name = "btnSetPrint";
            this.btnSetPrint.Size = new System.Drawing.Size(24, 23);
            this.btnSetPrint.TabIndex = 4;
            this.btnSetPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetPrint.UseVisualStyleBackColor = true;
            this.btnSetPrint.Click += new System.EventHandler(this.btnSetPrint_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPrint.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.Location = new System.Drawing.Point(123, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(24, 23);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.button1_Click);
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            this.dgv1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.loanId,
            this.IsChecked,
            this.ReqNum,
            this.personCode,
            this.FLName,
            this.Amount,
            this.requestDate,
            this.OrderNumber,
            this.ghestAmount,
            this.ghestCount,
            this.HazZamen,
            this.RowIndex,
            this.vamNumber,
            this.MemberNum,
            this.GhestCode,
            this.YearMonth,
            this.RemainSooratHesab});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.GridColor = System.Drawing.Color.Gray;
            this.dgv1.Location = new System.Drawing.Point(11, 62);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 51;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(569, 295);
            this.dgv1.TabIndex = 2;
            this.dgv1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellContentClick);
            this.dgv1.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellContentDoubleClick);
            this.dgv1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv1_CellMouseDown);
            this.dgv1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv1_ColumnHeaderMouseClick);
            this.dgv1.ColumnSortModeChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgv1_ColumnSortModeChanged);
            // 
            // loanId
            // 
            this.loanId.HeaderText = "loanId";
            this.loanId.MinimumWidth = 6;
            this.loanId.Name = "loanId";
            this.loanId.ReadOnly = true;
            this.loanId.Visible = false;
            this.loanId.Width = 125;
            // 
            // IsChecked
            // 
            this.IsChecked.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IsChecked.HeaderText = "انتخاب";
            this.IsChecked.MinimumWidth = 6;
            this.IsChecked.Name = "IsChecked";
            this.IsChecked.Width = 45;
            // 
            // ReqNum
            // 
            this.ReqNum.HeaderText = "شماره درخواست";
            this.ReqNum.MinimumWidth = 6;
            this.ReqNum.Name = "ReqNum";
            this.ReqNum.ReadOnly = true;
            this.ReqNum.Width = 80;
            // 
            // personCode
            // 
            this.personCode.HeaderText = "کد پرسنلي";
            this.personCode.MinimumWidth = 6;
            this.personCode.Name = "personCode";
            this.personCode.ReadOnly = true;
            this.personCode.Width = 75;
            // 
            // FLName
            // 
            this.FLName.HeaderText = "نام و نام خانوادگي";
            this.FLName.MinimumWidth = 6;
            this.FLName.Name = "FLName";
            this.FLName.ReadOnly = true;
            this.FLName.Width = 120;
            // 
            // Amount
            // 
            this.Amount.HeaderText = "مبلغ وام";
            this.Amount.MinimumWidth = 6;
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            this.Amount.Width = 125;
            // 
            // requestDate
            // 
            this.requestDate.HeaderText = "تاريخ درخواست";
            this.requestDate.MinimumWidth = 6;
            this.requestDate.Name = "requestDate";
            this.requestDate.ReadOnly = true;
            this.requestDate.Width = 80;
            // 
            // OrderNumber
            // 
            this.OrderNumber.HeaderText = "شماره وام";
            this.OrderNumber.MinimumWidth = 6;
            this.OrderNumber.Name = "OrderNumber";
            this.OrderNumber.ReadOnly = true;
            this.OrderNumber.Width = 70;
            // 
            // ghestAmount
            // 
            this.ghestAmount.HeaderText = "مبلغ قسط";
            this.ghestAmount.MinimumWidth = 6;
            this.ghestAmount.Name = "ghestAmount";
            this.ghestAmount.ReadOnly = true;
            this.ghestAmount.Width = 125;
            // 
            // ghestCount
            // 
            this.ghestCount.HeaderText = "تعداد اقساط";
            this.ghestCount.MinimumWidth = 6;
            this.ghestCount.Name = "ghestCount";
            this.ghestCount.ReadOnly = true;
            this.ghestCount.Width = 125;
            // 
            // HazZamen
            // 
            this.HazZamen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HazZamen.HeaderText = "ضامن دارد";
            this.HazZamen.MinimumWidth = 6;
            this.HazZamen.Name = "HazZamen";
            this.HazZamen.ReadOnly = true;
            this.HazZamen.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.HazZamen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.HazZamen.Width = 90;
            // 
            // RowIndex
            // 
            this.RowIndex.HeaderText = "نوبت در ليست";
            this.RowIndex.MinimumWidth = 6;
            this.RowIndex.Name = "RowIndex";
            this.RowIndex.ReadOnly = true;
            this.RowIndex.Width = 125;
            // 
            // vamNumber
            // 
            this.vamNumber.HeaderText = "شماره وام";
            this.vamNumber.MinimumWidth = 6;
            this.vamNumber.Name = "vamNumber";
            this.vamNumber.ReadOnly = true;
            this.vamNumber.Width = 125;
            // 
            // MemberNum
            // 
            this.MemberNum.HeaderText = "شماره عضویت";
            this.MemberNum.MinimumWidth = 6;
            this.MemberNum.Name = "MemberNum";
            this.MemberNum.ReadOnly = true;
            this.MemberNum.Width = 125;
            // 
            // GhestCode
            // 
            this.GhestCode.HeaderText = "کد کسر";
            this.GhestCode.MinimumWidth = 6;
            this.GhestCode.Name = "GhestCode";
            this.GhestCode.ReadOnly = true;
            this.GhestCode.Width = 50;
            // 
            // YearMonth
            // 
            this.YearMonth.HeaderText = "ماه و سال و کد کسر";
            this.YearMonth.MinimumWidth = 6;
            this.YearMonth.Name = "YearMonth";
            this.YearMonth.ReadOnly = true;
            this.YearMonth.Width = 125;
            // 
            // RemainSooratHesab
            // 
            this.RemainSooratHesab.HeaderText = "مانده صورتحساب";
            this.RemainSooratHesab.MinimumWidth = 6;
            this.RemainSooratHesab.Name = "RemainSooratHesab";
            this.RemainSooratHesab.ReadOnly = true;
            this.RemainSooratHesab.Width = 125;
            // 
            // AddLoan
            // 
            this.AddLoan.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.AddLoan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.AddLoan.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.AddLoan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AddLoan.Image = global::LoanCenter.Properties.Resources.plus_16;
            this.AddLoan.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.AddLoan.Location = new System.Drawing.Point(8, 0);
            this.AddLoan.Name = "AddLoan";
            this.AddLoan.Size = new System.Drawing.Size(112, 24);
            this.AddLoan.TabIndex = 1;
            this.AddLoan.Text = "درخواست جديد";
            this.AddLoan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AddLoan.UseVisualStyleBackColor = true;
            this.AddLoan.Click += new System.EventHandler(this.AddLoan_Click);
            // 
            // gridMenu
            // 
            this.gridMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.gridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEdit,
            this.mnuDelete,
            this.toolStripSeparator1,
            this.mnuPrint});
            this.gridMenu.Name = "GridEdit";
            this.gridMenu.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gridMenu.Size = new System.Drawing.Size(166, 82);
            // 
            // mnuEdit
            // 
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(165, 24);
            this.mnuEdit.Text = "ویرایش";
            this.mnuEdit.Click += new System.EventHandler(this.mnuEdit_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(165, 24);
            this.mnuDelete.Text = "حذف";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(162, 6);
            // 
            // mnuPrint
            // 
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(165, 24);
            this.mnuPrint.Text = "چاپ فرم تعهد";
            this.mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);
            // 
            // ConfirmedLoanListGB
            // 
            this.ConfirmedLoanListGB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ConfirmedLoanListGB.Controls.Add(this.dgv2);
            this.ConfirmedLoanListGB.Location = new System.Drawing.Point(6, 70);
            this.ConfirmedLoanListGB.Name = "ConfirmedLoanListGB";
            this.ConfirmedLoanListGB.Padding = new System.Windows.Forms.Padding(8, 10, 8, 8);
            this.ConfirmedLoanListGB.Size = new System.Drawing.Size(235, 368);
            this.ConfirmedLoanListGB.TabIndex = 3;
            this.ConfirmedLoanListGB.TabStop = false;
            this.ConfirmedLoanListGB.Text = "لیست وام های تائید شده";
            // 
            // dgv2
            // 
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.AllowUserToDeleteRows = false;
            this.dgv2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv2.BackgroundColor = System.Drawing.Color.White;
            this.dgv2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.loanId2,
            this.OrderNumber2,
            this.personCode2,
            this.FLName2,
            this.Amount2,
            this.requestDate2,
            this.ReqNum2,
            this.ghestAmount2,
            this.ghestCount2,
            this.HazZamen2,
            this.RowIndex2,
            this.VamNumber2,
            this.MemberNum2,
            this.GhestCode2,
            this.YearMonth2,
            this.RemainSooratHesab2});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgv2.EnableHeadersVisualStyles = false;
            this.dgv2.GridColor = System.Drawing.Color.Gray;
            this.dgv2.Location = new System.Drawing.Point(10, 19);
            this.dgv2.Name = "dgv2";
            this.dgv2.ReadOnly = true;
            this.dgv2.RowHeadersVisible = false;
            this.dgv2.RowHeadersWidth = 51;
            this.dgv2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv2.Size = new System.Drawing.Size(214, 338);
            this.dgv2.TabIndex = 3;
            this.dgv2.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv2_CellContentDoubleClick);
            this.dgv2.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv2_CellMouseDown);
            // 
            // loanId2
            // 
            this.loanId2.HeaderText = "loanId2";
            this.loanId2.MinimumWidth = 6;
            this.loanId2.Name = "loanId2";
            this.loanId2.ReadOnly = true;
            this.loanId2.Visible = false;
            this.loanId2.Width = 125;
            // 
            // OrderNumber2
            // 
            this.OrderNumber2.HeaderText = "شماره وام";
            this.OrderNumber2.MinimumWidth = 6;
            this.OrderNumber2.Name = "OrderNumber2";
            this.OrderNumber2.ReadOnly = true;
            this.OrderNumber2.Width = 70;
            // 
            // personCode2
            // 
            this.personCode2.HeaderText = "کد پرسنلي";
            this.personCode2.MinimumWidth = 6;
            this.personCode2.Name = "personCode2";
            this.personCode2.ReadOnly = true;
            this.personCode2.Width = 75;
            // 
            // FLName2
            // 
            this.FLName2.HeaderText = "نام ونام خانوادگي";
            this.FLName2.MinimumWidth = 6;
            this.FLName2.Name = "FLName2";
            this.FLName2.ReadOnly = true;
            this.FLName2.Width = 120;
            // 
            // Amount2
            // 
            this.Amount2.HeaderText = "مبلغ وام";
            this.Amount2.MinimumWidth = 6;
            this.Amount2.Name = "Amount2";
            this.Amount2.ReadOnly = true;
            this.Amount2.Width = 125;
            // 
            // requestDate2
            // 
            this.requestDate2.HeaderText = "تاريخ درخواست";
            this.requestDate2.MinimumWidth = 6;
            this.requestDate2.Name = "requestDate2";
            this.requestDate2.ReadOnly = true;
            this.requestDate2.Width = 80;
            // 
            // ReqNum2
            // 
            this.ReqNum2.HeaderText = "شماره درخواست";
            this.ReqNum2.MinimumWidth = 6;
            this.ReqNum2.Name = "ReqNum2";
            this.ReqNum2.ReadOnly = true;
            this.ReqNum2.Width = 125;
            // 
            // ghestAmount2
            // 
            this.ghestAmount2.HeaderText = "مبلغ قسط";
            this.ghestAmount2.MinimumWidth = 6;
            this.ghestAmount2.Name = "ghestAmount2";
            this.ghestAmount2.ReadOnly = true;
            this.ghestAmount2.Width = 125;
            // 
            // ghestCount2
            // 
            this.ghestCount2.HeaderText = "تعداد اقساط";
            this.ghestCount2.MinimumWidth = 6;
            this.ghestCount2.Name = "ghestCount2";
            this.ghestCount2.ReadOnly = true;
            this.ghestCount2.Width = 125;
            // 
            // HazZamen2
            // 
            this.HazZamen2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HazZamen2.HeaderText = "ضامن دارد";
            this.HazZamen2.MinimumWidth = 6;
            this.HazZamen2.Name = "HazZamen2";
            this.HazZamen2.ReadOnly = true;
            this.HazZamen2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.HazZamen2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.HazZamen2.Width = 90;
            // 
            // RowIndex2
            // 
            this.RowIndex2.HeaderText = "نوبت در ليست";
            this.RowIndex2.MinimumWidth = 6;
            this.RowIndex2.Name = "RowIndex2";
            this.RowIndex2.ReadOnly = true;
            this.RowIndex2.Width = 125;
            // 
            // VamNumber2
            // 
            this.VamNumber2.HeaderText = "شماره وام";
            this.VamNumber2.MinimumWidth = 6;
            this.VamNumber2.Name = "VamNumber2";
            this.VamNumber2.ReadOnly = true;
            this.VamNumber2.Width = 125;
            // 
            // MemberNum2
            // 
            this.MemberNum2.HeaderText = "شماره عضویت";
            this.MemberNum2.MinimumWidth = 6;
            this.MemberNum2.Name = "MemberNum2";
            this.MemberNum2.ReadOnly = true;
            this.MemberNum2.Width = 125;
            // 
            // GhestCode2
            // 
            this.GhestCode2.HeaderText = "کد کسر";
            this.GhestCode2.MinimumWidth = 6;
            this.GhestCode2.Name = "GhestCode2";
            this.GhestCode2.ReadOnly = true;
            this.GhestCode2.Width = 50;
            // 
            // YearMonth2
            // 
            this.YearMonth2.HeaderText = "ماه و سال";
            this.YearMonth2.MinimumWidth = 6;
            this.YearMonth2.Name = "YearMonth2";
            this.YearMonth2.ReadOnly = true;
            this.YearMonth2.Width = 80;
            // 
            // RemainSooratHesab2
            // 
            this.RemainSooratHesab2.HeaderText = "مانده صورتحساب";
            this.RemainSooratHesab2.MinimumWidth = 6;
            this.RemainSooratHesab2.Name = "RemainSooratHesab2";
            this.RemainSooratHesab2.ReadOnly = true;
            this.RemainSooratHesab2.Width = 125;
            // 
            // btnReject
            // 
            this.btnReject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReject.Fill.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.btnReject.Fill.Color2 = System.Drawing.Color.LightSkyBlue;
            this.btnReject.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnReject.ForeColor = System.Drawing.Color.Black;
            this.btnReject.Location = new System.Drawing.Point(247, 252);
            this.btnReject.Name = "btnReject";
            this.btnReject.ShapeStyle = ((System.Windows.Forms.ShapeStyle)(9));
            this.btnReject.Size = new System.Drawing.Size(57, 43);
            this.btnReject.TabIndex = 3;
            this.btnReject.Text = "برگشت";
            this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccept.Fill.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.btnAccept.Fill.Color2 = System.Drawing.Color.LightSkyBlue;
            this.btnAccept.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAccept.ForeColor = System.Drawing.Color.Black;
            this.btnAccept.Location = new System.Drawing.Point(247, 190);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Rotation = 180F;
            this.btnAccept.ShapeStyle = ((System.Windows.Forms.ShapeStyle)(9));
            this.btnAccept.Size = new System.Drawing.Size(57, 43);
            this.btnAccept.TabIndex = 2;
            this.btnAccept.Text = "تائید";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // RequestedMembersCount
            // 
            this.RequestedMembersCount.AutoSize = true;
            this.RequestedMembersCount.ForeColor = System.Drawing.Color.Black;
            this.RequestedMembersCount.Location = new System.Drawing.Point(210, 556);
            this.RequestedMembersCount.Name = "RequestedMembersCount";
            this.RequestedMembersCount.Size = new System.Drawing.Size(0, 18);
            this.RequestedMembersCount.TabIndex = 5;
            // 
            // ConfirmedMembersCount
            // 
            this.ConfirmedMembersCount.AutoSize = true;
            this.ConfirmedMembersCount.ForeColor = System.Drawing.Color.Black;
            this.ConfirmedMembersCount.Location = new System.Drawing.Point(646, 556);
            this.ConfirmedMembersCount.Name = "ConfirmedMembersCount";
            this.ConfirmedMembersCount.Size = new System.Drawing.Size(0, 18);
            this.ConfirmedMembersCount.TabIndex = 7;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnClose.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.ImageKey = "Delete, Cancel.png";
            this.btnClose.ImageList = this.imageList1;
            this.btnClose.Location = new System.Drawing.Point(811, 465);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 29);
            this.btnClose.TabIndex = 31;
            this.btnClose.Text = "بستن";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "vista-backup-icon.jpg");
            this.imageList1.Images.SetKeyName(1, "OK.png");
            this.imageList1.Images.SetKeyName(2, "View.png");
            this.imageList1.Images.SetKeyName(3, "Delete, Cancel.png");
            // 
            // stiReportCommitment
            // 
            this.stiReportCommitment.EngineVersion = Stimulsoft.Report.Engine.StiEngineVersion.EngineV2;
            this.stiReportCommitment.ReferencedAssemblies = new string[] {
        "System.Dll",
        "System.Drawing.Dll",
        "System.Windows.Forms.Dll",
        "System.Data.Dll",
        "System.Xml.Dll",
        "Stimulsoft.Controls.Dll",
        "Stimulsoft.Base.Dll",
        "Stimulsoft.Report.Dll"};
            this.stiReportCommitment.ReportAlias = "Report";
            this.stiReportCommitment.ReportGuid = "e8e26a0bca504530b911a060687df14c";
            this.stiReportCommitment.ReportName = "Report";
            this.stiReportCommitment.ReportSource = null;
            this.stiReportCommitment.ReportUnit = Stimulsoft.Report.StiReportUnitType.Inches;
            this.stiReportCommitment.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;
            this.stiReportCommitment.UseProgressInThread = false;
            // 
            // lblRequestSum
            // 
            this.lblRequestSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRequestSum.Location = new System.Drawing.Point(539, 445);
            this.lblRequestSum.Name = "lblRequestSum";
            this.lblRequestSum.Size = new System.Drawing.Size(184, 17);
            this.lblRequestSum.TabIndex = 32;
            this.lblRequestSum.Text = "0";
            this.lblRequestSum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblConfirmSum
            // 
            this.lblConfirmSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConfirmSum.Location = new System.Drawing.Point(180, 445);
            this.lblConfirmSum.Name = "lblConfirmSum";
            this.lblConfirmSum.Size = new System.Drawing.Size(167, 17);
            this.lblConfirmSum.TabIndex = 33;
            this.lblConfirmSum.Text = "0";
            this.lblConfirmSum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(344, 445);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(172, 17);
            this.label3.TabIndex = 34;
            this.label3.Text = "جمع کل وام هاي تائيد شده : ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(729, 445);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(160, 17);
            this.label4.TabIndex = 35;
            this.label4.Text = "جمع کل وام هاي درخواستي :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(779, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 17);
            this.label1.TabIndex = 46;
            this.label1.Text = "جستجو با کد پرسنلي";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // txtPersonCode
            // 
            this.txtPersonCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPersonCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPersonCode.Location = new System.Drawing.Point(650, 42);
            this.txtPersonCode.Name = "txtPersonCode";
            this.txtPersonCode.Size = new System.Drawing.Size(126, 26);
            this.txtPersonCode.TabIndex = 45;
            this.txtPersonCode.TextChanged += new System.EventHandler(this.txtPersonCode_TextChanged);
            this.txtPersonCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPersonCode_KeyDown);
            // 
            // cmbVamTypeAmount
            // 
            this.cmbVamTypeAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbVamTypeAmount.FormattingEnabled = true;
            this.cmbVamTypeAmount.Location = new System.Drawing.Point(238, 14);
            this.cmbVamTypeAmount.Name = "cmbVamTypeAmount";
            this.cmbVamTypeAmount.Size = new System.Drawing.Size(196, 26);
            this.cmbVamTypeAmount.TabIndex = 51;
            this.cmbVamTypeAmount.SelectedIndexChanged += new System.EventHandler(this.cmbVamTypeAmount_SelectedIndexChanged);
            // 
            // lbl1
            // 
            this.lbl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lbl1.Location = new System.Drawing.Point(439, 16);
            this.lbl1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(153, 16);
            this.lbl1.TabIndex = 52;
            this.lbl1.Text = "نوع وام پرداختی از نظر مقدار : ";
            this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkAll
            // 
            this.chkAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkAll.Location = new System.Drawing.Point(108, 17);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(124, 19);
            this.chkAll.TabIndex = 53;
            this.chkAll.Text = "کل درخواست ها";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // btnDeleteZeroVams
            // 
            this.btnDeleteZeroVams.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteZeroVams.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnDeleteZeroVams.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteZeroVams.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnDeleteZeroVams.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteZeroVams.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.btnDeleteZeroVams.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteZeroVams.Location = new System.Drawing.Point(650, 12);
            this.btnDeleteZeroVams.Name = "btnDeleteZeroVams";
            this.btnDeleteZeroVams.Size = new System.Drawing.Size(225, 24);
            this.btnDeleteZeroVams.TabIndex = 56;
            this.btnDeleteZeroVams.Text = "حذف درخواست های با مبلغ وام صفر";
            this.btnDeleteZeroVams.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteZeroVams.UseVisualStyleBackColor = true;
            this.btnDeleteZeroVams.Click += new System.EventHandler(this.btnDeleteZeroVams_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(107, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 17);
            this.label2.TabIndex = 58;
            this.label2.Text = "جستجو با کد پرسنلي";
            // 
            // txtPersonCode2
            // 
            this.txtPersonCode2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPersonCode2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPersonCode2.Location = new System.Drawing.Point(-25, 45);
            this.txtPersonCode2.Name = "txtPersonCode2";
            this.txtPersonCode2.Size = new System.Drawing.Size(126, 26);
            this.txtPersonCode2.TabIndex = 57;
            this.txtPersonCode2.TextChanged += new System.EventHandler(this.txtPersonCode2_TextChanged);
            // 
            // ImportExcel
            // 
            this.ImportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ImportExcel.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.ImportExcel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ImportExcel.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ImportExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ImportExcel.Image = global::LoanCenter.Properties.Resources.Excel_16;
            this.ImportExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ImportExcel.Location = new System.Drawing.Point(472, 40);
            this.ImportExcel.Name = "ImportExcel";
            this.ImportExcel.Size = new System.Drawing.Size(102, 24);
            this.ImportExcel.TabIndex = 59;
            this.ImportExcel.Text = "دریافت اکسل";
            this.ImportExcel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ImportExcel.UseVisualStyleBackColor = true;
            this.ImportExcel.Click += new System.EventHandler(this.ImportExcel_Click);
            // 
            // PatternExcel
            // 
            this.PatternExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PatternExcel.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.PatternExcel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PatternExcel.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.PatternExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PatternExcel.Image = global::LoanCenter.Properties.Resources.Excel_16;
            this.PatternExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PatternExcel.Location = new System.Drawing.Point(580, 40);
            this.PatternExcel.Name = "PatternExcel";
            this.PatternExcel.Size = new System.Drawing.Size(63, 24);
            this.PatternExcel.TabIndex = 60;
            this.PatternExcel.Text = "نمونه";
            this.PatternExcel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PatternExcel.UseVisualStyleBackColor = true;
            this.PatternExcel.Click += new System.EventHandler(this.PatternExcel_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // frmRequestList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(909, 501);
            this.Controls.Add(this.PatternExcel);
            this.Controls.Add(this.ImportExcel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPersonCode2);
            this.Controls.Add(this.btnDeleteZeroVams);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.cmbVamTypeAmount);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.RequestedMembersCount);
            this.Controls.Add(this.lblRequestSum);
            this.Controls.Add(this.txtPersonCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ConfirmedMembersCount);
            this.Controls.Add(this.lblConfirmSum);
            this.Controls.Add(this.ConfirmedLoanListGB);
            this.Controls.Add(this.RequestedLoanListGB);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnReject);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(684, 539);
            this.Name = "frmRequestList";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "درخواست  وام";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRequestList_KeyDown);
            this.RequestedLoanListGB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.gridMenu.ResumeLayout(false);
            this.ConfirmedLoanListGB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAccept)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
