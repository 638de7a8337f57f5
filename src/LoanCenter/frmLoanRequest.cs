/*
 * Builds, edits and saves a loan request for either a member or, when chkVoras is checked, an heir
 * of a member. Picking a person or heir loads CurrentMember or CurrentHeir and the list of share
 * codes, then calls LoadData, which fills the read-only financial fields and, for an existing
 * loan, the loan fields and guarantor grid. The amount fields drive each other through TextChanged
 * handlers: request amount, then payable amount, then ghest count and ghest amount, then karmozd;
 * IsInGhestAmountChange and IsInGhestCountChange stop the count and amount handlers from feeding
 * each other in a loop. isFirstTime2 and DoContinue switch loading off while combos are reset or
 * after the user declines a new request. btnOk_Click runs IsDataEntryValid, writes the Vams row
 * and its VamZamen rows in SaveRequest, optionally prints, and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using common;
using Common;
using AccountingEngin;
using basicTable;
using LoanCenter.sms;
using LoanCenter.Properties;


namespace LoanCenter
{
    public partial class frmLoanRequest : DockContent
    {
        /// <summary>
        /// Copied from the loan being edited, once in the constructor and again in LoadData when
        /// that loan is found among the open loans.
        /// </summary>
        public long _VamNumber = 0;
        /// <summary>
        /// Starts as CANCEL_STATE and becomes NEXT_STATE only in btnOk_Click after a save, so a
        /// caller can tell whether a request was stored before the form closed.
        /// </summary>
        public int winState = vars.CANCEL_STATE;
        /// <summary>
        /// Id given to the constructor; zero or less means a new request. LoadData uses it to pick
        /// the open loan to show and to decide whether to warn about requests that already exist.
        /// </summary>
        public long _LoanId = 0;
        /// <summary>
        /// Null for a new request. SaveRequest inserts when it is null and updates otherwise, then
        /// replaces it with the row read back from the database, which PrintFrom hands to the print
        /// call.
        /// </summary>
        public LoanClass CurrentLoan = null;
        /// <summary>
        /// Set by the selection handlers when chkVoras is unchecked; LoadData and
        /// cmbGhestCode_SelectedIndexChanged read its loans and figures without a null check.
        /// </summary>
        MemberClass CurrentMember = null;
        /// <summary>
        /// Heir counterpart of CurrentMember, set by the selection handlers when chkVoras is
        /// checked; the handlers null both before loading one of them.
        /// </summary>
        HeirClass CurrentHeir = null;
        /// <summary>
        /// Stays -1 until LoadData copies the region of the selected member or heir; LoadGhestCodes
        /// and the average calculation both depend on it.
        /// </summary>
        long regionId = -1;
        /// <summary>
        /// While true, LoadData and the selection handlers return at once, so combo resets made in
        /// code do not start a reload. It starts true so events raised while the constructor builds
        /// the controls load nothing, and the constructor clears it after setting the default date.
        /// </summary>
        bool isFirstTime2 = true;
        /// <summary>
        /// Set to false when the user refuses a further request for someone who already has open
        /// ones; after that every loading handler returns while the form closes.
        /// </summary>
        bool DoContinue = true;
        /// <summary>
        /// "yes" until the user has once confirmed the warning about existing requests; then "no",
        /// so later reloads of the same form do not ask again.
        /// </summary>
        string yesORno = "yes";
        /// <summary>
        /// Codes shown in the debt warning of IsDataEntryValid; LoadData clears it on each reload.
        /// </summary>
        List<int> kasrCodesWithRemainDebtor = new List<int>();
        /// <summary>
        /// True while txtGhestAmount_TextChanged writes txtGhestCount. The count handler sees it
        /// and only recomputes karmozd instead of writing the ghest amount back.
        /// </summary>
        bool IsInGhestAmountChange = false;
        /// <summary>
        /// Mirror guard: true while txtGhestCount_TextChanged writes txtGhestAmount, so the amount
        /// handler skips its own count calculation.
        /// </summary>
        bool IsInGhestCountChange = false;
        /// <summary>
        /// Holds the new row id after SaveRequest inserts; an update leaves it at -1.
        /// </summary>
        public long vamId = -1;
        /// <summary>
        /// Zero means capital is summed over all creditor accounts. Otherwise it is the account
        /// matching the code picked in cmbPersonParehSahamCode, and LoadData passes it to the
        /// balance manager so only that account counts.
        /// </summary>
        long currentCreditorAccId = 0;

        public frmLoanRequest(long LoanID)
        {
            // Stored before the controls are built, so it is already in place for any handler
            // raised while InitializeComponent runs.
            _LoanId = LoanID;
            InitializeComponent();
            // Today's date is the default request date; an edited loan replaces it in LoadData.
            faDate1.SetDate(System.DateTimeManager.GetNowDateLong());
            isFirstTime2 = false;
            
            if (!Common.LoanManager.UseSingleVamType)
            {
                Common.VamAmountTypeClass.FillCombo(cmbGhestCode, false, -1);
            }
            // The person search source must be filled before the loan's person code can be
            // selected in it below.
            FillPersonCombo();
            if (LoanID > 0)
            {
                LoanManager lm = new Common.LoanManager();
                common.DBAccess DB = common.commonFunction.getDB();
                // Precondition: LoanID must match a Vams row, because the first element of the
                // result is taken without a check.
                LoanClass c = lm.GetLoans(DB, "(Id=" + LoanID + ")")[0];
                _VamNumber = c.VamNumber;
                DB.Clear();
                DB.DisConnect();
                // The person is selected before the heir branch because that branch checks
                // chkVoras, whose CheckedChanged handler resets person.SelectedValue to -1 and
                // refills the search source with persons that have heirs.
                person.SelectedValue = c.PersonCode;
                if (c.HeirId > 0)
                {
                    chkVoras.Checked = true;
                    // Selects the person again, since checking chkVoras just above cleared the
                    // earlier selection.
                    person.SelectedValue = c.PersonCode;
                    HeirClass heir = lm.GetHeir(c.HeirId);
                    cmbVoras.SelectedValue = heir.HeirRow;
                }
                // Recomputes the ghest amount and karmozd from the count that the loading filled
                // in.
                txtGhestCount_TextChanged(null, null);
            }
            
            // The option in chkBelaAvaz is offered only when NahveyeDaryaftKarmozd is not 1. In
            // mode 1 the vam and karmozd count boxes are shown instead, and SaveRequest also does
            // not write BelaAvaz in that mode.
            chkBelaAvaz.Visible = true;
            if (LoanManager.NahveyeDaryaftKarmozd == 1)
            {
                lblKarmozdPart.Visible = true;
                lblVamPart.Visible = true;
                txtVamGhestCountPart.Visible = true;
                txtKarmozdGhestCountPart.Visible = true;
                chkBelaAvaz.Visible = false;
            }

            ((Control)person).Focus();
        }

        private void FillPersonCombo()
        {
            // In heir mode the search lists persons that have heirs. Otherwise it is the member
            // search limited to personnel codes found in the Member table.
            common.SearchFormItems item = CF.GetMemberSearchSetting();
            if (chkVoras.Checked)
                item = CF.GetAllPersonsHasHeirSearchSetting();
            else
                item.baseCondition = "(PersonnelCode IN (SELECT PersonelCode FROM Member))";

            // Opens a connection through getDB for the search box; frmLoanRequest_FormClosed
            // clears and disconnects person.db.
            person.FillFromDb(common.commonFunction.getDB(), item);
        }

        private void ShowVoras()
        {
            // Clears the heir list and selection first, so unchecking chkVoras also leaves no
            // stale heir.
            cmbVoras.Clear();
            cmbVoras.SelectedValue = -1;
            if (!chkVoras.Checked)
                return;

            common.DBAccess DB = common.commonFunction.getDB("Heir");

            // Single quotes in the code are doubled so it can sit inside the N'...' literal; for
            // example O'X becomes O''X. A null code becomes an empty literal.
            string cond = "(ParentPersonnelCode=N'" + (person.SelectedItem.Code ?? "").Replace("'", "''") + "')";
            DB.SetCondition(cond);
            DataSet DS = DB.GetDataSet();
            DB.Clear();
            DB.DisConnect();

            if (common.commonFunction.isDataSetEmpty(DS))
                return;

            foreach (DataRow d in DS.Tables[0].Rows)
            {
                // Each heir is added with HeirRow as both id and code and "[Relation]First Last"
                // as its title; the selection handlers later read that id as the heir row.
                cmbVoras.AddItem(Convert.ToInt32(d["HeirRow"].ToString()), "[" + d["Relation"].ToString() + "]" + d["FirstName"].ToString() + " " + d["LastName"].ToString(), d["HeirRow"].ToString());
            }
            // When exactly one heir exists it is selected at once, so a lone heir needs no manual
            // pick before person_ItemSelected continues.
            if (cmbVoras.Items.Rows.Count == 1)
            {
                cmbVoras.SelectedValue = Convert.ToInt64(cmbVoras.Items.Rows[0]["ID"].ToString());
            }
        }

        private void LoadGhestCodes()
        {
            // Codes are rebuilt on every load because they depend on regionId, which changes with
            // the selected person.
            cmbGhestCode.Items.Clear();

            List<long> codes = CF.GetGhestCodes(regionId);
            if (codes != null)
            {
                foreach (long l in codes)
                    cmbGhestCode.Items.Add(l.ToString());
            }
            // A single code is selected automatically. Setting SelectedIndex on the just-cleared
            // list raises cmbGhestCode_SelectedIndexChanged, which fills the debt and ghest fields
            // for that code.
            if (cmbGhestCode.Items.Count == 1)
                cmbGhestCode.SelectedIndex = 0;
        }

        private void LoadData()
        {
            // Three gates: loading was cancelled, the form is resetting its combos, or no person
            // is selected. Past them, CurrentHeir (heir mode) or CurrentMember must be set,
            // because both are dereferenced without a check.
            if (!DoContinue)
                return;

            if (isFirstTime2)
                return;

            if (person.SelectedItem.ID <= 0)
                return;

            // در صورت جدید نبودن بايد اطلاعات وام مربوطه جهت نمايش لود شود
            frmProgress frm = new frmProgress();
            // Six steps match the progressBar1.Value++ calls below; DoEvents after each keeps the
            // progress form painted.
            frm.progressBar1.Maximum = 6;
            frm.label1.Text = "در حال دریافت اطلاعات ...";
            frm.progressBar1.Value = 0;
            frm.Show();

            txtLoansCount.Text = "0";
            txtCurrentDebtor.Text = "0";
            txtCurrentGhest.Text = "0";

            BalanceManager bManager = new BalanceManager(AppSetting.LoanCenterID);
            LoanManager lm = new LoanManager();

            frm.progressBar1.Value++;
            Application.DoEvents();

            LoanClass[] t = null;
            // OK is enabled again on every reload and disabled only when the selected heir has no
            // accounts.
            btnOK.Enabled = true;
            AllVorasDebt.Text = "0";

            {
                // اطلاعات مربوط به عضو انتخاب شده وام جدید یا وام باقي مانده عضو انتخاب شده را بارگذاري مي کند
                if (chkVoras.Checked)
                {
                    t = CurrentHeir.loans;
                    regionId = CurrentHeir.regionId;

                    // Adds up the debt of every heir returned for the same parent personnel code;
                    // IsDataEntryValid later compares it with LoanMaxAmount.
                    HeirClass[] childHeirs = lm.GetHeirsMember(CurrentHeir.ParentPersonnelCode);
                    long vorasDebt = 0;

                    if (childHeirs != null)
                    {
                        foreach (HeirClass child in childHeirs)
                        {
                            if (child.loans == null)
                                continue;
                            foreach (LoanClass l in child.loans)
                            {
                                // Only loans in Payed state add their RemainAmount to that debt.
                                if (l.state != LoanState.Payed)
                                    continue;
                                vorasDebt += l.RemainAmount;
                            }
                        }
                    }

                    AllVorasDebt.Text = commonFunction.changeToCurencyText(vorasDebt.ToString());

                    // An heir with no accounts cannot submit. The progress form is hidden while
                    // the message shows and then shown again so it does not cover the message box.
                    if (CurrentHeir.Accounts.Length == 0)
                    {
                        btnOK.Enabled = false;
                        frm.Visible = false;
                        Application.DoEvents();
                        FarsiMSGBox.Show("ورثه بگير انتخاب شده عضو صندوق نمي باشد");

                        frm.Visible = true;
                        Application.DoEvents();
                    }

                    // اطلاعات مربوط به عضو انتخاب شده وام جدید یا وام باقي مانده عضو انتخاب شده را بارگذاري مي کند
                    txtNetHokm.Text = commonFunction.changeToCurencyText(CurrentHeir.NetPay.ToString());
                    // For an heir both the net-hokm and net-payment boxes show NetPay; a member
                    // uses SumTotal and NetPayments.
                    txtNetPayment.Text = commonFunction.changeToCurencyText(CurrentHeir.NetPay.ToString());
                    // Seeds the maximum ghest total used by button1_Click with the net payment.
                    txtMaxGhestSum.Value = CurrentHeir.NetPay;
                    txtAvordehAvalieh.Text = commonFunction.changeToCurencyText(CurrentHeir.AvordehAvalieh.ToString());
                    txtMemberNum.Text = CurrentHeir.HeirNum;
                }
                else
                {
                    t = CurrentMember.loans;
                    regionId = CurrentMember.regionId;

                    // اطلاعات مربوط به عضو انتخاب شده وام جدید یا وام باقي مانده عضو انتخاب شده را بارگذاري مي کند
                    txtNetHokm.Text = commonFunction.changeToCurencyText(CurrentMember.SumTotal.ToString());
                    txtNetPayment.Text = commonFunction.changeToCurencyText(CurrentMember.NetPayments.ToString());
                    txtMaxGhestSum.Value = CurrentMember.NetPayments;
                    txtAvordehAvalieh.Text = commonFunction.changeToCurencyText(CurrentMember.AvordehAvalieh.ToString());
                    txtMemberNum.Text = CurrentMember.MemberNum;
                }

                frm.progressBar1.Value++;
                Application.DoEvents();

                kasrCodesWithRemainDebtor.Clear();

                long GhestCount = 0;

                // With no single account chosen, the capital covers all creditor accounts of the
                // member or heir; otherwise only currentCreditorAccId counts. The result goes into
                // txtCapitalAmount despite its local name.
                if (currentCreditorAccId == 0)
                    GhestCount = bManager.GetRemainCreditorMemberAccounts(CurrentMember, CurrentHeir);
                else
                    GhestCount = bManager.GetRemainCreditorMemberAccounts(CurrentMember, CurrentHeir, currentCreditorAccId);
                

                LoadGhestCodes();
                // Writing the capital raises txtCapitalAmount_TextChanged, so in single-type mode
                // the request, payable, count and karmozd fields are all recomputed from it.
                txtCapitalAmount.Text = commonFunction.changeToCurencyText(GhestCount.ToString());

                // Cleared so a new request is assumed unless the loop below finds the loan named
                // by _LoanId.
                CurrentLoan = null;
                common.DBAccess VamDB = common.commonFunction.getDB("Vams");
                // Takes the OrderNumber value proposed by DBAccess for Vams as the default; an
                // edited loan's own number replaces it below.
                txtOrderNumber.Text = VamDB.GetProperValue("OrderNumber").ToString();
                VamDB.Clear();
                VamDB.DisConnect();

                {

                    // The amount-type list is refilled only when its count differs from the
                    // configured list, so an existing selection survives reloads.
                    if (cmbVamTypeAmount.Items.Count != LoanManager.VamAmountTypes.Count)
                    {
                        Common.VamAmountTypeClass.FillCombo(cmbVamTypeAmount, false, -1);
                    }
                }


            }

            frm.progressBar1.Value++;
            Application.DoEvents();

            //------------------------------------------------------------------
            
            bool ishitAgain = false;
            if (t != null)
            {
                // Counts this person's loans that are neither Finished nor Payed, whatever their
                // exact state.
                int loanCountCanceled = 0;
                foreach (LoanClass l in t)
                {
                    if (l.state == LoanState.Finished || l.state == LoanState.Payed)
                        continue;
                    loanCountCanceled++;
                }
                // The warning is shown only for a new request (_LoanId <= 0) and only until the
                // user has answered Yes once in this form.
                if (loanCountCanceled>0)
                if (_LoanId <= 0)
                    if (yesORno == "yes")
                    {
                        frm.Visible = false;
                        Application.DoEvents();
                        if (FarsiMSGBox.Show(commonFunction.getFarsiText(loanCountCanceled.ToString()) + " درخواست وام برای این عضو موجود است. \nآیا می خواهید درخواست جدید ثبت شود.", "هشدار", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.YES) == DialogResult.No)
                        {
                            frm.Close();
                            // Answering No stops all further loading and closes the form; return
                            // skips the rest of this method.
                            DoContinue = false;
                            Close();
                            return;
                        }
                        frm.Visible = true;
                        Application.DoEvents();
                        yesORno = "no";
                    }
                frm.progressBar1.Value++;
                Application.DoEvents();

                // Looks for the loan being edited among the loans not in Finished or Payed state.
                // A loan in either state is not loaded here, so CurrentLoan stays null for it.
                foreach (LoanClass l in t)
                {
                    if (l.state == LoanState.Finished || l.state == LoanState.Payed)
                        continue;
                    if (l.ID != _LoanId)
                        continue;

                    // اطلاعات مربوط به وام باقی مانده درخواست برای نمایش و ویرایش
                    CurrentLoan = l;
                    chkBelaAvaz.Checked = l.BelaAvaz != 0;

                    if (l.OrderNumber > 0)
                    {
                        txtOrderNumber.Text = l.OrderNumber.ToString();
                    }

                    transferToCapitalAmount.Value = 0;
                    if (l.TransferToCapitalAmount > 0)
                    {
                        transferToCapitalAmount.Value = l.TransferToCapitalAmount;
                    }

                    if (l.PaymentAmount > 0)
                    {
                        long tt = 0;
                        // Rounds the stored payment up to a whole thousand: 1,234,500 becomes
                        // 1,235,000, while 2,000,000 stays. Writing txtPayAbleAmount raises its
                        // handler, which recomputes count and karmozd before the stored count and
                        // amount below overwrite them.
                        if(l.PaymentAmount/1000*1000 ==l.PaymentAmount)
                            tt = l.PaymentAmount;
                        else
                            tt = (l.PaymentAmount/1000)*1000+1000;
                        txtPayAbleAmount.Text = commonFunction.changeToCurencyText(tt.ToString());
                        ishitAgain = true;
                    }
                    if (l.GhestCount > 0)
                    {
                        txtGhestCount.Text = commonFunction.changeToCurencyText(l.GhestCount.ToString());
                    }
                    if (l.GhestAmount > 0)
                    {
                        txtGhestAmount.Text = commonFunction.changeToCurencyText(l.GhestAmount.ToString());
                    }
                    if (l.YearMonth > 0)
                    {
                        // YearMonth is read as four year digits followed by two month digits, so
                        // 140203 gives year "1402" and month 3.
                        string year = l.YearMonth.ToString().Substring(0, 4);
                        cmbYear.SelectedItem = year;
                        string month = l.YearMonth.ToString().Substring(4, 2);
                        cmbMonth.SelectedItem = CF.GetMonthName(Int32.Parse(month));
                    }
                    // In karmozd mode 1 the stored karmozd is zeroed on the loaded object before
                    // it is shown.
                    if (LoanManager.NahveyeDaryaftKarmozd == 1)
                    {
                        l.KarmozdAmount = 0;
                    }
                    KarmozdAmpunt.Value = l.KarmozdAmount;

                    // كد كسر در سيستم حقوق و دستمزد
                    bool hit = false;
                    // The loan's ghest code is selected only if the region's list contains it. If
                    // not, an empty entry is inserted at the top and nothing is selected, so
                    // IsDataEntryValid asks for a code.
                    for (int ii = 0; ii < cmbGhestCode.Items.Count; ii++)
                        if (cmbGhestCode.Items[ii].ToString() == l.GhestCode.ToString())
                        {
                            hit = true;
                            break;
                        }
                    if (hit)
                        cmbGhestCode.Text = l.GhestCode.ToString();
                    else
                        cmbGhestCode.Items.Insert(0, "");

                    // شماره درخواست
                    txtReqNum.Text = l.ReqNum;

                    // شماره وام
                    txtVamNumber.Text = l.VamNumber.ToString();

                    // تاريخ درخواست 
                    faDate1.SetDate(l.RequestDate);
                    if (!(LoanManager.UseSingleVamType))
                    {

                        if (cmbVamTypeAmount.Items.Count != LoanManager.VamAmountTypes.Count)
                        {
                            Common.VamAmountTypeClass.FillCombo(cmbGhestCode, false, -1);
                        }
                        // Selects the amount type whose ID matches the loan. A change of index
                        // raises cmbVamTypeAmount_SelectedIndexChanged, which rewrites the request
                        // amount, payable amount and ghest count with that type's defaults.
                        for (int ii = 0; ii < LoanManager.VamAmountTypes.Count; ii++)
                        {
                            if (LoanManager.VamAmountTypes[ii].ID == l.VamAmountTypeID)
                            {
                                cmbVamTypeAmount.SelectedIndex = ii;
                            }
                        }
                    }
                    // LoadZamen reads CurrentLoan, so it must run after CurrentLoan is set above.
                    LoadZamen();

                    _VamNumber = l.VamNumber;
                }
            }
            //------------------------------------------------------------------

            frm.progressBar1.Value++;
            Application.DoEvents();

            // Two items means the leading catch-all entry plus one code, so that code is chosen.
            // This raises cmbPersonParehSahamCode_SelectedIndexChanged, which calls LoadData
            // again. The nested call finds index 1 already set and does not raise the handler a
            // second time.
            if (cmbPersonParehSahamCode.Items.Count == 2) cmbPersonParehSahamCode.SelectedIndex = 1;
            frm.Close();
        }
        private void LoadZamen()
        {
            // The grid is rebuilt from CurrentLoan.zamenHa; a null list leaves it empty.
            dgv1.Rows.Clear();
            if (CurrentLoan.zamenHa == null)
                return;
            foreach (ZamenClass z in CurrentLoan.zamenHa)
            {
                AddZamen(z.PersonCode, z.firstName +" "+ z.lastName, z.ChequeSerialNo, z.ChequeAmount, z.SafteSerialNo, z.SafteAmount, z.Comment);
            }
        }
        #region Control Event

        private void BTNExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LoanSuretyGV_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the delete image column removes a row. The remaining rows are renumbered 1..n
            // in rowIndex; alternate row colours set by AddZamen are not recomputed.
            if (e.ColumnIndex == btnDelete.Index)
            {
                dgv1.Rows.RemoveAt(e.RowIndex);
                foreach (DataGridViewRow row in dgv1.Rows)
                {
                    row.Cells[rowIndex.Name].Value = (Convert.ToString(row.Index + 1));
                }
            }
        }

        private void btnAddZamen_Click(object sender, EventArgs e)
        {
            // The guarantor can be any person, not only a member; nothing happens unless the
            // picker closes with NEXT_STATE.
            frmSelectItemFromDB frmSI = new frmSelectItemFromDB(CF.GetAllPersonsSearchSetting());
            frmSI.ShowDialog();
            if (frmSI.winState == vars.NEXT_STATE)
            {
                ItemBaseClass item = frmSI.getSelectedItem();
                common.DBAccess DB = common.commonFunction.getDB("Vams");
                // Finds Payed loans where the chosen person is already a guarantor. The person id
                // is joined straight into the SQL.
                DB.SelectSql = "select * from Vams where id in(select vamid from VamZamen where ZamenPersonCode=" +
                    item.ID.ToString()+ ") and LoanState=" + ((int)LoanState.Payed).ToString();
                DataSet DS = DB.GetDataSet();
                DB.Clear();
                DB.DisConnect();
                if (!common.commonFunction.isDataSetEmpty(DS))
                {
                    int zamenCount = 0;
                    long zemanetAmount = 0;
                    foreach (DataRow r in DS.Tables[0].Rows)
                    {
                        zamenCount++;
                        zemanetAmount += long.Parse(r["PaymentAmount"].ToString());
                    }
                    // The user is asked only when those loans sum above zero. Example: two loans
                    // of 50,000,000 and 30,000,000 with a payable of 20,000,000 show 2 loans,
                    // 80,000,000 now and 100,000,000 with this loan. No cancels the add.
                    if (zemanetAmount>0)
                        if (FarsiMSGBox.Show(" تعداد وام هایی که این ضامن ضمانت کرده  " + common.commonFunction.getFarsiText(zamenCount.ToString()) +
                            " وام  و به مبلغ "+common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(zemanetAmount.ToString())) 
                            +"  ریال است. \n با ضمانت این وام مجموع مبالغ ضمانت شده این ضامن به " +
                            common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((zemanetAmount +long.Parse(common.commonFunction.removeNonNumericChar(txtPayAbleAmount.Text))).ToString()))+
                            " ریال می رسد. \nآیا می خواهید این ضامن این وام را هم ضمانت کند؟", "اطلاع", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.YES) == DialogResult.No)

                        return;
                }
                // Cheque, safte and comment start empty; the grid edits on enter, so the user
                // types them in.
                AddZamen(item.ID, item.Title, "", "", "", "", "");

            }
        }
        public void AddZamen(long personCode, string personName, string chequeSerialNo, string chequeAmount, string safteSerialNo, string safteAmount, string comment)
        {
            // Appends a row and fills it through the column names. Odd row indices get the
            // alternate colour and rowIndex holds the 1-based position, so the second row shows
            // "2".
            dgv1.Rows.Add();
            DataGridViewRow row = dgv1.Rows[dgv1.Rows.Count - 1];
            if (row.Index % 2 == 1)
                row.DefaultCellStyle.BackColor = Settings.Default.GridAlternateColor;
            row.Cells[rowIndex.Name].Value = (Convert.ToString(row.Index + 1));
            row.Cells[PersonCode.Name].Value = personCode.ToString();
            row.Cells[FLName.Name].Value = personName;
            row.Cells[ChequeSerialNo.Name].Value = chequeSerialNo;
            row.Cells[ChequeAmount.Name].Value = chequeAmount;
            row.Cells[SafteSerialNo.Name].Value = safteSerialNo;
            row.Cells[SafteAmount.Name].Value = safteAmount;
            row.Cells[Comment.Name].Value = comment;


            row.Cells[btnDelete.Name].ToolTipText = "حذف";
        }
        #endregion

        //--------------------------------------------------------------------------------

        private void txtRequestAmount_TextChanged(object sender, EventArgs e)
        {
            // Request amount text was just reformatted as currency. The payable amount derives
            // from it as the smallest of the capital-based limit, LoanMaxAmount and the request,
            // rounded up to a thousand.
            CF.repairTextBoxToCurency(txtRequestAmount);

            long selfAmount = 0;
            long vamAmount = 0;
            long maxVam = 0;
            long rVam = 0;
            if (!txtAvordehAvalieh.Text.Equals(""))
                Int64.TryParse(commonFunction.removeNonNumericChar(txtAvordehAvalieh.Text), out selfAmount);
            if (!txtCapitalAmount.Text.Equals(""))
                Int64.TryParse(commonFunction.removeNonNumericChar(txtCapitalAmount.Text), out vamAmount);

            // With a second factor and a known initial contribution, the contribution is weighted
            // by SarmayeZarib2 and the rest of the capital by SarmayeZarib. Example: capital
            // 100,000,000, contribution 20,000,000, factors 2 and 3 give 80M×2 + 20M×3 =
            // 220,000,000.
            if (LoanManager.SarmayeZarib2 > 0 && selfAmount > 0)
                vamAmount = (long)(((decimal)(vamAmount - selfAmount) * LoanManager.SarmayeZarib) + (((decimal)selfAmount) * LoanManager.SarmayeZarib2));
            else
                vamAmount = (long)(((decimal)vamAmount) * LoanManager.SarmayeZarib);

            maxVam = LoanManager.LoanMaxAmount;
            // An empty request leaves rVam at 0, so the result and the payable amount become 0.
            if (!txtRequestAmount.Text.Equals(""))
                rVam = Convert.ToInt64(commonFunction.removeNonNumericChar(txtRequestAmount.Text));
            // Continuing the example: 220M capped by a maximum of 150M, then by a request of 120M,
            // leaves 120,000,000.
            long result = vamAmount;
            if (result > maxVam)
                result = maxVam;
            if (result > rVam)
                result = rVam;

            long ghestoom;
            // Rounds up to the next thousand: 120,000,500 becomes 120,001,000, an exact thousand
            // stays.
            if (result / 1000L * 1000L == result)
                ghestoom = result;
            else
                ghestoom = result / 1000L * 1000L + 1000L;
            // A wait of 1 to 12 months adds the pareh-sahm amount times SarmayeZarib for each
            // month, then truncates to whole millions. Example: 500,000 × 2 = 1,000,000, times 3
            // months plus 120,250,000 gives 123,250,000, stored as 123,000,000. Other wait values
            // use the rounded amount as is.
            if (WaitMonth.Value > 0 && WaitMonth.Value <= 12)
            {
                long capital = 0;
                if (txtParesahm.Text != "")
                    long.TryParse(commonFunction.removeNonNumericChar(txtParesahm.Text), out capital);
                capital = (long)((decimal)capital * LoanManager.SarmayeZarib);
                capital = capital * WaitMonth.Value + ghestoom;
                capital = (capital / 1000000L) * 1000000L;
                txtPayAbleAmount.Text = commonFunction.changeToCurencyText(capital.ToString());
            }
            else
                txtPayAbleAmount.Text = commonFunction.changeToCurencyText(ghestoom.ToString());
        }

        private void txtPayAbleAmount_TextChanged(object sender, EventArgs e)
        {
            // The payable amount sets the count through LoanManager.GetGhestCount. The count
            // handler is then called directly, because assigning unchanged text raises no
            // TextChanged and the ghest amount must still be recomputed.
            CF.repairTextBoxToCurency(txtPayAbleAmount);
            LoanManager lm = new LoanManager();

            long vamAmount = 0;
            if (!txtPayAbleAmount.Text.Equals(""))
                vamAmount = Convert.ToInt64(commonFunction.removeNonNumericChar(txtPayAbleAmount.Text));

            txtGhestCount.Text = commonFunction.changeToCurencyText(lm.GetGhestCount(vamAmount).ToString());
            txtGhestCount_TextChanged(sender, e);

            // Karmozd runs last so it sees the count and ghest amount just derived.
            CalculateKarmozdAmount();
        }

        private void CalculateKarmozdAmount()
        {
            // In mode 1 the stored karmozd stays 0. The display shows the total from
            // LoanManager.CalcVamKarmozd for the amount, the karmozd split, the ghest amount, the
            // fee and the request date, and is made read-only.
            if (LoanManager.NahveyeDaryaftKarmozd == 1)
            {
                KarmozdAmpunt.Value = 0;

                long vamAmount = 0;
                string sameText;
                sameText = commonFunction.removeNonNumericChar(txtPayAbleAmount.Text);
                Int64.TryParse(sameText, out vamAmount);
                int karmozdPart = GetKarmozdDivision();
                long ghestAmount = Convert.ToInt64(commonFunction.removeNonNumericChar(txtGhestAmount.Text));

                double karmozd1;
                karmozd1 = LoanManager.LoanFee;
                List<KarmozdSalhayeAti> salheyeAti = new List<KarmozdSalhayeAti>();
                KarmozdSalhayeAti salhe = new KarmozdSalhayeAti();
                long salheVam = 0;
                LoanManager.CalcVamKarmozd(vamAmount, karmozdPart, ghestAmount, karmozd1, faDate1.GetDateLong(), ref salheVam, ref salhe, ref salheyeAti);
                KarmozdAmpuntDiplay.Value = salheVam;
                KarmozdAmpuntDiplay.ReadOnly = true;
            }
            else
            {
                KarmozdAmpuntDiplay.ReadOnly = false;
                long vamAmount = 0;
                string sameText;
                sameText = commonFunction.removeNonNumericChar(txtPayAbleAmount.Text);
                Int64.TryParse(sameText, out vamAmount);

                // Default karmozd is payable amount times LoanFee, for example 100,000,000 × 0.04
                // = 4,000,000.
                long result = CF.GetLongValue(vamAmount * LoanManager.LoanFee);

                int gAmount = 0;

                sameText = commonFunction.removeNonNumericChar(txtGhestCount.Text);
                int.TryParse(sameText, out gAmount);

                // Calculation mode 1 scales the fee by (count + 1) / 24 and rounds to the nearest
                // thousand, with 500 going up. Example: 0.04 × 100,000,000 × 12 / 24 = 2,000,000
                // for 11 ghests; 2,000,499 would become 2,000,000 and 2,000,500 would become
                // 2,001,000.
                if (LoanManager.NahveyeMohasebeyeKarmozd == 1)
                {
                    result = CF.GetLongValue((LoanManager.LoanFee * vamAmount * (gAmount + 1)) / 24);
                    if (result % 1000 < 500)
                        result = (result - (result % 1000));
                    else
                        result = result  - (result % 1000) + 1000;
                }

                // Both boxes get the result. Editing the display later copies it back through
                // KarmozdAmpuntDiplay_ValueChanged, while KarmozdAmpunt is what SaveRequest
                // stores.
                KarmozdAmpunt.Value = result;
                KarmozdAmpuntDiplay.Value = result;
            }
        }

        private void txtGhestAmount_TextChanged(object sender, EventArgs e)
        {
            CF.repairTextBoxToCurency(txtGhestAmount);

            // A write from the count handler must not derive the count again, or each handler
            // would keep rewriting the other.
            if (IsInGhestCountChange)
                return;

            IsInGhestAmountChange = true;

            long vamAmount = 0;
            long ghestAmount = 0;
            if (!txtPayAbleAmount.Text.Equals(""))
                vamAmount = Convert.ToInt64(commonFunction.removeNonNumericChar(txtPayAbleAmount.Text));
            if (!txtGhestAmount.Text.Equals(""))
                ghestAmount = Convert.ToInt64(commonFunction.removeNonNumericChar(txtGhestAmount.Text));

            // A missing payable or ghest amount sets the count to 0 instead of dividing by zero.
            if (vamAmount == 0 || ghestAmount == 0)
            {
                txtGhestCount.Text = "0";
                IsInGhestAmountChange = false;
                return;
            }

            // Mode 1 adds one extra ghest for every block of up to 11. Example: payable 1,200,000
            // and ghest 100,000: one full block of 11 leaves 100,000, which makes a second block
            // of 1, so 12 + 2 blocks = 14.
            if (LoanManager.NahveyeDaryaftKarmozd == 1)
            {
                long tmp = vamAmount;
                int firstFor11 = 0;
                int countGhest = 0;
                while (tmp >= 11 * ghestAmount)
                {
                    countGhest++;
                    firstFor11 += 11;
                    tmp -= 11 * ghestAmount;
                }
                if (tmp > 0)
                {
                    countGhest++;
                    while (tmp > 0)
                    {
                        firstFor11++;
                        if (tmp >= ghestAmount)
                            tmp -= ghestAmount;
                        else
                            tmp = 0;
                    }
                }
                firstFor11 += countGhest;

                txtGhestCount.Text = commonFunction.changeToCurencyText(firstFor11.ToString());
            }
            else
            {
                // Otherwise the count is the payable divided by the ghest amount, rounded up:
                // 1,050,000 / 100,000 gives 11, 1,000,000 / 100,000 gives 10.
                long gCount = vamAmount /  ghestAmount;
                if (gCount * ghestAmount == vamAmount)
                {
                    txtGhestCount.Text = commonFunction.changeToCurencyText(gCount.ToString());

                }
                else
                {
                    gCount = gCount + 1;
                    txtGhestCount.Text = commonFunction.changeToCurencyText(gCount.ToString());
                }
            }        

            IsInGhestAmountChange = false;
        }

        private int GetAddedGhestToKarmozd(int c)
        {
            // Returns 0 in karmozd mode 1; otherwise the count divided by 11 rounded up, so 22
            // gives 2 and 23 gives 3.
            if (LoanManager.NahveyeDaryaftKarmozd == 1)
                return 0; 
            int n = (int)((c-c%11)/11);
            if (c%11>0)
                n++;
            return n;
        }

        /// <summary>
        /// throw when ChangeText
        /// </summary>

        private void txtGhestCount_TextChanged(object sender, EventArgs e)
        {
            // An empty count is ignored. GetKarmozdDivision runs before the guard so the vam and
            // karmozd part boxes follow every count change.
            if (txtGhestCount.Text.Length <= 0)
                return;

            int a = GetKarmozdDivision();

            CF.repairTextBoxToCurency(txtGhestCount);

            // When the count was written by the amount handler, only karmozd is refreshed and the
            // ghest amount is left as typed.
            if (IsInGhestAmountChange)
            {
                CalculateKarmozdAmount();
                return;
            }

            IsInGhestCountChange = true;

            long vamAmount = 0;
            long ghestCount = 0;
            if (!txtPayAbleAmount.Text.Equals(""))
                vamAmount = Convert.ToInt64(commonFunction.removeNonNumericChar(txtPayAbleAmount.Text));
            if (!txtGhestCount.Text.Equals(""))
                ghestCount = Convert.ToInt64(commonFunction.removeNonNumericChar(txtGhestCount.Text));

            if (LoanManager.NahveyeDaryaftKarmozd == 1)
            {
                // In mode 1 the payable is spread over the vam part only. Example: 24 ghests gives
                // a karmozd part of 2, so the amount is divided by 22.
                ghestCount = Convert.ToInt64(commonFunction.removeNonNumericChar(txtVamGhestCountPart.Text));
            }

            if (vamAmount == 0 || ghestCount == 0)
            {
                txtGhestAmount.Text = "0";
                CalculateKarmozdAmount();
                IsInGhestCountChange = false;
                return;
            }

            // A payable below the count gives a quotient of 0, and the ghest amount field is then
            // left unchanged.
            long ghestAmount = vamAmount / ghestCount;
            long ghestAmount1 = ghestAmount;
            if (ghestAmount == 0)
            {
                IsInGhestCountChange = false;
                return;
            }
            // Rounds the ghest amount up to a whole thousand: 1,000,000 / 3 = 333,333 becomes
            // 334,000, while 500,000 stays.
            double rem = ghestAmount % 1000;
            if (rem > 0)
            {
                ghestAmount = ghestAmount + 1000;
            }
            ghestAmount /= 1000;
            ghestAmount *= 1000;
            ghestAmount1 /= 1000;
            ghestAmount1 *= 1000;
            if( ghestAmount<ghestAmount1)
                ghestAmount+=1000;
            txtGhestAmount.Text = commonFunction.changeToCurencyText(ghestAmount.ToString());

            IsInGhestCountChange = false;
            CalculateKarmozdAmount();
        }

        private bool IsDataEntryValid()
        {
            string result;
            // Checks run in order; the first hard failure focuses the field, shows a message and
            // returns false. Several later checks are only warnings that continue when the user
            // answers Yes.
            if (person.SelectedItem.ID <= 0)
            {
                ((Control)person).Focus();
                FarsiMSGBox.Show("درخواست کننده انتخاب نشده است");
                return false;
            }

            if (chkVoras.Checked)
            {
                if(cmbVoras.SelectedItem.ID <= 0)
                {
                    ((Control)cmbVoras).Focus();
                    FarsiMSGBox.Show("ورثه بگير را انتخاب نمائيد");
                    return false;
                }
            }
            //-------------------
            if (txtRequestAmount.Text.Trim().Equals(""))
            {
                // An empty request amount is stored as 0 instead of stopping the save.
                txtRequestAmount.Text = "0";
            }
            if (!faDate1.IsValidDate())
            {
                ((Control)faDate1).Focus();
                FarsiMSGBox.Show("تاريخ انتخاب شده معتبر نمي باشد");
                return false;
            }
            if (!(LoanManager.UseSingleVamType))
            {
                if (cmbVamTypeAmount.SelectedIndex == -1)
                {
                    cmbVamTypeAmount.Focus();
                    FarsiMSGBox.Show("نوع وام از نظر مبلغ انتخاب نشده است");
                    return false;
                }
                // Capital plus the transfer to capital must reach the chosen type's MinCapital.
                // For example 40,000,000 + 5,000,000 fails against 50,000,000.
                if (Convert.ToInt64(commonFunction.removeNonNumericChar(txtCapitalAmount.Text)) + transferToCapitalAmount.Value < LoanManager.VamAmountTypes[cmbVamTypeAmount.SelectedIndex].MinCapital)
                {
                    result = "میزان سرمايه از حداقل مورد نياز براي اين نوع وام کمتر است";
                    result += "\nحداقل مفدار سرمايه براي وام " + commonFunction.changeToCurencyText(LoanManager.VamAmountTypes[cmbVamTypeAmount.SelectedIndex].VamAmount.ToString()) + " ريالي مبلغ " + commonFunction.changeToCurencyText(LoanManager.VamAmountTypes[cmbVamTypeAmount.SelectedIndex].MinCapital.ToString()) + " مي باشد";
                    FarsiMSGBox.Show(result);
                    return false;
                }
            }
            if (txtReqNum.Text.Trim() == string.Empty)
            {
                txtReqNum.Focus();
                if (FarsiMSGBox.Show("شماره درخواست وارد نشده است\nآيا مي خواهيد ادامه دهيد؟", "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.YES) != DialogResult.Yes)
                    return false;

            }

            if (txtGhestCount.Text.Length <= 0)
            {
                txtGhestCount.Focus();
                FarsiMSGBox.Show("تعداد اقساط را وارد کنید");
                return false;
            }
            if (LoanManager.NahveyeDaryaftKarmozd == 1)
            {
                // In karmozd mode 1 at least two ghests are needed, one of them for karmozd.
                if (int.Parse(txtGhestCount.Text) <=1)
                {
                    txtGhestCount.Focus();
                    FarsiMSGBox.Show("تعداد اقساط باید از 1 قسط بیشتر باشد");
                    return false;
                }
            }
            if (Convert.ToInt64(commonFunction.removeNonNumericChar(txtPayAbleAmount.Text)) > LoanManager.LoanMaxAmount)
            {
                txtPayAbleAmount.Focus();
                FarsiMSGBox.Show("مبلغ وام بيشتر از حداکثر مبلغ مجاز وام است");
                return false;
            }

            if (chkVoras.Checked)
            {
                long vorasDebt = Convert.ToInt64(commonFunction.removeNonNumericChar(AllVorasDebt.Text));
                if (vorasDebt > 0)
                {
                    // For an heir, the payable plus the other heirs' debt above LoanMaxAmount only
                    // warns, with No as the default button.
                    if (Convert.ToInt64(commonFunction.removeNonNumericChar(txtPayAbleAmount.Text)) + vorasDebt > LoanManager.LoanMaxAmount)
                    {
                        txtPayAbleAmount.Focus();
                        result = "مبلغ وام بعلاوه بدهي ساير وراث، بيشتر از حداکثر مبلغ مجاز وام است";
                        result += "\nآيا مي خواهيد درخواست را ثبت کنيد؟";
                        if (FarsiMSGBox.Show(result, "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                            return false;
                    }
                }
            }

            // An existing debt needs one confirmation. When debt plus the new payable also exceeds
            // LoanMaxAmount, a second confirmation lists both figures and their total.
            if (Convert.ToInt64(commonFunction.removeNonNumericChar(txtCurrentDebtor.Text)) > 0)
            {
                string codes = "";
                foreach (int ii in kasrCodesWithRemainDebtor)
                    codes += ii.ToString() + ",";
                // Drops the trailing comma, so "3,5," becomes "3,5"; with no codes the text stays
                // empty.
                if (kasrCodesWithRemainDebtor.Count >= 1)
                    codes = codes.Substring(0, codes.Length - 1);
                result = "فرد مورد نظر برای کد(های) کسر زیر دارای بدهي مي باشد\n" + commonFunction.getFarsiText(codes) + "\nآيا مي خواهيد درخواست را ثبت کنيد؟";
                if (FarsiMSGBox.Show(result, "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) == DialogResult.Yes)
                {
                    long currentDebt = Convert.ToInt64(commonFunction.removeNonNumericChar(txtCurrentDebtor.Text));
                    long loanAmount = Convert.ToInt64(commonFunction.removeNonNumericChar(txtPayAbleAmount.Text));
                    if (currentDebt + loanAmount > LoanManager.LoanMaxAmount)
                    {
                        result = "مجموع وام و بدهي اين فرد، بيشتر از حد مجاز وام است";
                        result += "\nميزان بدهي : " + commonFunction.changeToCurencyText(currentDebt.ToString()) + "";
                        result += "\nمبلغ وام : " + commonFunction.changeToCurencyText(loanAmount.ToString()) + "";
                        result += "\nمجموع وام و بدهي : " + commonFunction.changeToCurencyText(Convert.ToString(currentDebt + loanAmount)) + "";
                        result += "\nحداکثر مبلغ مجاز وام : " + commonFunction.changeToCurencyText(LoanManager.LoanMaxAmount.ToString()) + "";
                        result += "\nآيا مي خواهيد درخواست را ثبت کنيد؟";
                        if (FarsiMSGBox.Show(result, "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                        {
                            return false;
                        }
                    }
                }
                else
                    return false;
            }
            if ((cmbGhestCode.SelectedIndex == -1) || (cmbGhestCode.Text == ""))
            {
                cmbGhestCode.Focus();
                FarsiMSGBox.Show("کد کسر در سيستم حقوق را انتخاب نمائيد");
                return false;
            }
            // The new ghest plus the ghests already being paid is compared with the net payment; a
            // larger sum only warns.
            long tt;
            tt = Convert.ToInt64(commonFunction.removeNonNumericChar(txtGhestAmount.Text));
            tt += Convert.ToInt64(commonFunction.removeNonNumericChar(txtCurrentGhest.Text));

            //-------------------------
            long netPay = Convert.ToInt64(commonFunction.removeNonNumericChar(txtNetPayment.Text));
            if (netPay < tt)
            {
                result = "خالص پرداختي اين فرد، کمتر از مجموع مبلغ اقساط است";
                result += "\nآيا مي خواهيد درخواست را ثبت کنيد؟";
                if (FarsiMSGBox.Show(result, "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                {
                    return false;
                }
            }
            //---------------------------
            BalanceManager bManager = new BalanceManager(AppSetting.LoanCenterID);

            // Capital is recomputed here across all creditor accounts, whatever account
            // cmbPersonParehSahamCode selected, and must not be below the initial contribution.
            long capital = bManager.GetRemainCreditorMemberAccounts(CurrentMember, CurrentHeir);

            long av = long.Parse(commonFunction.removeNonNumericChar(txtAvordehAvalieh.Text));

            if (capital < av)
            {
                FarsiMSGBox.Show("مبلغ آورده اولیه نباید از مانده سرمایه و سپرده که " + commonFunction.changeToCurencyText(capital.ToString()) + " است بیشتر باشد.");
                return false;
            }

            //------------------------
            if ((WaitMonth.Value < 0)||(WaitMonth.Value >12))
            {
                FarsiMSGBox.Show("مدت انتظار عددی بین 0 تا 12 است ");
                return false;
            }

            return true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            //--------------------------------------------------------------------------------
            // تاييد از جانب پرسنل منابع انساني جهت صحت اطلاعات درخواستي وام
            if (!IsDataEntryValid())
                return;

            // The save comes before printing because PrintFrom prints the CurrentLoan that
            // SaveRequest reads back from the database.
            SaveRequest();

            if (IsPrintRequ.Checked)
            {
                PrintFrom();
            }

            // Marks success for the caller only after the save has run.
            this.winState = vars.NEXT_STATE;
            Close();


        }

        private void PrintFrom()
        {
            LoanManager lm = new LoanManager();
            // CurrentLoan must be the saved loan; btnOk_Click calls this only after SaveRequest.
            lm.PrintTaahodForm(CurrentLoan);
        }

        public int GetKarmozdDivision()
        {
            // Outside karmozd mode 1 there is no split and 0 is returned.
            if (!(LoanManager.NahveyeDaryaftKarmozd == 1))
                return 0;

            int n = Convert.ToInt32(commonFunction.removeNonNumericChar(txtGhestCount.Text));
            // A single ghest shows 1 in both part boxes and returns 1.
            if(n==1)
            {
                txtVamGhestCountPart.Text = "1";
                txtKarmozdGhestCountPart.Text = "1";
                return 1;
            }
            // Otherwise one karmozd ghest per started block of 12, with the rest as vam ghests: 24
            // gives 2 and 22, 25 gives 3 and 22, 12 gives 1 and 11. Both boxes are written here,
            // and txtGhestCount_TextChanged reads the vam part.
            int m = (int)((n - (n%12) )/ 12);
            if (n % 12 > 0)
                m++;
            txtVamGhestCountPart.Text = Convert.ToString(n - m);
            txtKarmozdGhestCountPart.Text = m.ToString();
            return m;
        }

        /// <summary>
        /// ثبت درخواست وام
        /// </summary>
        private void SaveRequest()
        {
           
            common.DBAccess DB = common.commonFunction.getDB("Vams");
            // Exactly one owner column is filled: HeirID for an heir loan, MemberID otherwise,
            // with the other set to NULL.
            if (chkVoras.Checked)
            {
                DB.AddNull("MemberID");
                DB.AddLong("HeirID", CurrentHeir.HeirId);
            }
            else
            {
                DB.AddLong("MemberID", CurrentMember.MemberId);
                DB.AddNull("HeirID");


            }
            DB.AddString("ReqNum", txtReqNum.Text.Trim());
            DB.AddLong("RequestDate", faDate1.GetDateLong());
            DB.AddLong("RequestAmount", Convert.ToInt64(commonFunction.removeNonNumericChar(txtRequestAmount.Text)));
            long payAbleAmount = Convert.ToInt64(commonFunction.removeNonNumericChar(txtPayAbleAmount.Text));

            int ghestCount = Convert.ToInt32(commonFunction.removeNonNumericChar(txtGhestCount.Text));

            int karmozdPart = GetKarmozdDivision();

            long karmozdAmpunt = KarmozdAmpunt.Value;

            List<KarmozdSalhayeAti> salheyeAti = new List<KarmozdSalhayeAti>();
            long ghestAmount = Convert.ToInt64(commonFunction.removeNonNumericChar(txtGhestAmount.Text));

            KarmozdSalhayeAti salhe = new KarmozdSalhayeAti();
            long salheVam = 0;
            // Karmozd for later years is computed only in mode 1 with more than 12 ghests.
            // Otherwise salheVam and salhe.amount stay 0 and KarmozdSalhayeAti is stored as 0.
            if (LoanManager.NahveyeDaryaftKarmozd == 1 && ghestCount > 12)
            {
                double karmozd1;
                karmozd1 = LoanManager.LoanFee;
                LoanManager.CalcVamKarmozd(payAbleAmount, karmozdPart, ghestAmount, karmozd1, faDate1.GetDateLong(), ref salheVam, ref salhe, ref salheyeAti);
            }
			
			// The order number is fetched again at save time and written on both insert and
			// update, so it replaces the value that was shown.
			txtOrderNumber.Text = DB.GetProperValue("OrderNumber").ToString();
            DB.AddLong("OrderNumber", Convert.ToInt64(txtOrderNumber.Text));

            DB.AddLong("PaymentAmount", payAbleAmount);
            // A new or edited request starts with its remaining amount equal to the payable
            // amount.
            DB.AddLong("RemainAmount", Convert.ToInt64(commonFunction.removeNonNumericChar(txtPayAbleAmount.Text)));
            DB.AddLong("GhestAmount", ghestAmount);

            DB.AddLong("GhestCount", ghestCount);
            DB.AddLong("KarmozdAmount", karmozdAmpunt);
            DB.AddLong("KarmozdSalhayeAti", salheVam-salhe.amount);
            DB.AddDouble("KarmozdFee", LoanManager.LoanFee*1000);
            DB.AddDouble("KarmozdDivision", karmozdPart);
            // Last-ghest fields and FinishDate start at 0, and PayDate is set to the request date.
            DB.AddLong("LastGhestYear", 0);
            DB.AddLong("LastGhestMonth", 0);
            DB.AddLong("LastGhestAmount", 0);
            DB.AddLong("FinishDate", 0);
            DB.AddLong("SendToCenterState", 1);
            DB.AddLong("PayDate", faDate1.GetDateLong());

            // سال و ماه کسر سهام
            string yearMonth = "";
            // YearMonth is written only when both a year and a month other than the empty first
            // entry are picked; otherwise 0 is stored.
            if(cmbYear.SelectedIndex > 0 && cmbMonth.SelectedIndex>0)
            {
                yearMonth = cmbYear.SelectedItem.ToString();
                if (cmbMonth.SelectedIndex >= 0)
                    yearMonth += Common.CF.GetMonthNumber(cmbMonth.SelectedItem.ToString()) + Convert.ToInt64(cmbGhestCode.Text).ToString();
            }
            if (yearMonth != "")
                DB.AddInteger("YearMonth", Int32.Parse(yearMonth));
            else
                DB.AddInteger("YearMonth", 0);


            DB.AddLong("Vamnumber", long.Parse(txtVamNumber.Text));
            if (!(LoanManager.UseSingleVamType))
            {
                DB.AddLong("VamAmountTypeID", Common.LoanManager.VamAmountTypes[cmbVamTypeAmount.SelectedIndex].ID);
            }
            else
                DB.AddNull("VamAmountTypeID");
            DB.AddLong("TransferToCapitalAmount", transferToCapitalAmount.Value);
            // When chkBelaAvaz is checked in karmozd mode 1, no BelaAvaz value is written at all,
            // so an update keeps the stored value.
            if (chkBelaAvaz.Checked)
            {
                if(!(Common.LoanManager.NahveyeDaryaftKarmozd == 1))
                    DB.AddInteger("BelaAvaz", 1);
            }
            else
                DB.AddInteger("BelaAvaz", 0);
            long mID = -1;
            // A new request gets a fresh ID and LoanState 1 and is logged as New; an existing one
            // is updated by ID and logged as Edit. Both write GhestCode from the combo text.
            if (CurrentLoan == null)
            {
                mID = DB.GetProperValue("ID");
                DB.AddLong("ID", mID);
                DB.AddInteger("LoanState", 1);
                DB.AddLong("GhestCode", Convert.ToInt64(cmbGhestCode.Text));
                DB.Insert();

                vamId = mID;

                common.EventsLogManager.SaveEvent(new common.EventsLogClass("وام", "ثبت درخواست وام " + (chkVoras.Checked ? cmbVoras.SelectedItem.Title : person.SelectedItem.Title),
                                mID, Convert.ToInt64(txtOrderNumber.Text), common.EventLogOperation.New));
            }


            else
            {
                mID = CurrentLoan.ID;
                DB.SetCondition("ID=" + mID.ToString());
                DB.AddLong("GhestCode", Convert.ToInt64(cmbGhestCode.Text));
                DB.Update();

                common.EventsLogManager.SaveEvent(new common.EventsLogClass("وام", "تغيير درخواست وام " + (chkVoras.Checked ? cmbVoras.SelectedItem.Title : person.SelectedItem.Title),
                          mID, Convert.ToInt64(txtOrderNumber.Text), common.EventLogOperation.Edit));
            }


            // The same DBAccess is switched to VamZamen. All guarantor rows of the loan are
            // deleted and rewritten from the grid, so the grid is the full list and removed rows
            // disappear.
            DB.SetTableName("VamZamen");
            DB.SetCondition("vamId=" + mID.ToString());
            DB.Delete();
            DB.RemoveCondition();

            foreach (DataGridViewRow row in dgv1.Rows)
            {
                // Field lists are reset for each row so one insert does not carry the previous
                // row's fields.
                DB.ResetFieldCount();
                DB.AddLong("vamId", mID);
                DB.AddString("ZamenPersonCode",row.Cells[PersonCode.Name].Value.ToString());
                DB.AddString("ChequeSerialNo", row.Cells[ChequeSerialNo.Name].Value.ToString());
                DB.AddString("ChequeAmount", row.Cells[ChequeAmount.Name].Value.ToString());
                DB.AddString("SafteSerialNo", row.Cells[SafteSerialNo.Name].Value.ToString());
                DB.AddString("SafteAmount", row.Cells[SafteAmount.Name].Value.ToString());
                DB.AddString("Comment", row.Cells[Comment.Name].Value.ToString());
                DB.Insert();
            }
            LoanManager lm = new LoanManager();
            // Reads the saved loan back into CurrentLoan for printing, then releases the
            // connection.
            CurrentLoan = lm.GetLoans(DB, "(Id=" + mID.ToString() + ")")[0];
            DB.Clear();
            DB.DisConnect();
            //------------------------------------------------------------------------------
        }

        private void calculateVamAmount()
        {
            // Only single-type mode derives the request from capital; otherwise the amount type
            // sets it.
            if(LoanManager.UseSingleVamType)
            {
                long balanceAmount = Convert.ToInt64(commonFunction.removeNonNumericChar(txtCapitalAmount.Text));
                long avordehAvalieh = Convert.ToInt64(commonFunction.removeNonNumericChar(txtAvordehAvalieh.Text));


                // With a second factor the initial contribution is taken out of the balance and
                // weighted separately. Example: capital 100,000,000, contribution 20,000,000,
                // transfer 10,000,000, factors 2 and 3 give (10M + 80M) × 2 + 20M × 3 =
                // 240,000,000. When SarmayeZarib2 is 0 the contribution term adds nothing.
                if (LoanManager.SarmayeZarib2 > 0)
                    balanceAmount = balanceAmount - avordehAvalieh; 

                decimal amountToAdd = transferToCapitalAmount.Value + balanceAmount;
                decimal vamAmount = amountToAdd * LoanManager.SarmayeZarib + (decimal)avordehAvalieh * LoanManager.SarmayeZarib2;

                long vamAmount1 = (long)vamAmount;
                // Truncated to a whole number; writing the request raises its handler, which sets
                // the payable amount.
                txtRequestAmount.Text = Convert.ToString(vamAmount1);
            }
        }

        private void txtCapitalAmount_TextChanged(object sender, EventArgs e)
        {
            calculateVamAmount();
        }

        private void btnLoansList_Click(object sender, EventArgs e)
        {
            // Nothing happens without a person, or in heir mode without a heir.
            if (person.SelectedItem.ID > 0)
            {
                if(chkVoras.Checked)
                    if(cmbVoras.SelectedItem.ID<=0)
                        return;

                frmLoanPayed frmLP = new frmLoanPayed();
                // Presetting the list form's filters is wrapped in try so a failure there still
                // opens the form unfiltered.
                try
                {
                    frmLP.chkVoras.Checked = chkVoras.Checked;
                    frmLP.person.SelectedValue = person.SelectedItem.ID;
                    frmLP.cmbVoras.SelectedValue = cmbVoras.SelectedItem.ID;
                    frmLP.cmbLoanState.SelectedIndex = 1;
                }
                catch
                { }
                frmLP.ShowDialog();
            }
        }

        private void person_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            if (chkVoras.Checked)
            {
                // The heir list is rebuilt with isFirstTime2 set, so selections made by ShowVoras
                // do not start their own load.
                isFirstTime2 = true;
                ShowVoras();
                isFirstTime2 = false;
            }

            if (!DoContinue)
                return;
            if (isFirstTime2)
                return;

            //-------------------------
            if (person.SelectedItem.ID <= 0)
                return;
            cmbPersonParehSahamCode.Items.Clear();
            //-------------------------
            LoanManager lm = new LoanManager();

            CurrentMember = null;
            CurrentHeir = null;
            if (chkVoras.Checked)
            {
         
                // In heir mode nothing loads until a heir is chosen; ShowVoras already picked it
                // if there is only one.
                if (cmbVoras.SelectedItem.ID <= 0)
                    return;
                int heirRow = (int)cmbVoras.SelectedItem.ID;
                CurrentHeir = lm.GetHeir(Convert.ToInt64(person.SelectedItem.Code), heirRow);
                // The share-code list starts with a catch-all entry, followed by the codes of
                // accounts whose IsGhest is 0.
                cmbPersonParehSahamCode.Items.Add("همه موارد");
                foreach (HeirAccountsClass h in CurrentHeir.Accounts)
                {
                    if (h.IsGhest == 0)
                    {
                        cmbPersonParehSahamCode.Items.Add(h.KasrCode);
                    }
                }
            }
            else
            {
                CurrentMember = lm.GetMember(Convert.ToInt64(person.SelectedItem.Code));
                cmbPersonParehSahamCode.Items.Add("همه موارد");
                foreach (MemberAccountsClass h in CurrentMember.Accounts)
                {
                    if (h.IsGhest == 0)
                        cmbPersonParehSahamCode.Items.Add(h.KasrCode);
                }
            }

            // Loads the figures, moves focus to the date and rebuilds the loan number from year,
            // month and order number.
            LoadData();
            ((Control)faDate1).Focus();
            calcuteVamNumber();
        }

        private void frmLoanRequest_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the connection that FillPersonCombo opened for the person search.
            if (person.db != null)
            {
                person.db.Clear();
                person.db.DisConnect();
            }
        }

        /// <summary>
        /// محاسبه تعداد قسط   // در صورت وارد کردن قبلی حداکثر جمع اقساط
        /// </summary>        
        private void button1_Click(object sender, EventArgs e)
        {
            long curentAmount = 0;
            if (!txtPayAbleAmount.Text.Equals(""))
                curentAmount = Convert.ToInt64(commonFunction.removeNonNumericChar(txtPayAbleAmount.Text));

            // Requires a maximum ghest total and a payable amount before anything is computed.
            if (txtMaxGhestSum.Value == 0)
            {
                txtMaxGhestSum.Focus();
                FarsiMSGBox.Show("حداکثر ميزان جمع اقساط را وارد کنيد");
                return;
            }
            if (curentAmount == 0)
            {
                txtPayAbleAmount.Focus();
                FarsiMSGBox.Show("مبلغ پرداختي وام را مشخص نمائيد");
                return;
            }
            //--------------------------
            long ghestAmount = 0;
            if (!txtGhestAmount.Text.Equals(""))
                ghestAmount = Convert.ToInt64(commonFunction.removeNonNumericChar(txtGhestAmount.Text));
            long currentGhest = 0;
            if (!txtCurrentGhest.Text.Equals(""))
                currentGhest = Convert.ToInt64(commonFunction.removeNonNumericChar(txtCurrentGhest.Text));

            {
                // When the new ghest plus current ghests already stay under the maximum, the count
                // is left alone.
                if ((ghestAmount + currentGhest) < txtMaxGhestSum.Value)
                    return;
                if (currentGhest >= txtMaxGhestSum.Value)
                {
                    txtGhestCount.Text = curentAmount.ToString();
                }
                else
                {
                    // Otherwise the count is the payable divided by the room left under the
                    // maximum. Setting it raises the count handler, which refreshes the ghest
                    // amount. If the sum is still not below the maximum, one more ghest is added.
                    // Example: payable 10,000,000, max 2,000,000, current 1,000,000: 10 ghests of
                    // 1,000,000 reach the limit, so 11.
                    long n = CF.GetLongValue(curentAmount / (txtMaxGhestSum.Value - currentGhest));
                    txtGhestCount.Text = n.ToString();
                    ghestAmount = Convert.ToInt64(commonFunction.removeNonNumericChar(txtGhestAmount.Text));
                    if ((ghestAmount + currentGhest) < txtMaxGhestSum.Value)
                        return;
                    txtGhestCount.Text = Convert.ToString(n + 1);
                }
            }


        }

        private void chkVoras_CheckedChanged(object sender, EventArgs e)
        {
            // isFirstTime2 covers the reset of both selections and the refill of the person
            // source, so those changes start no load.
            isFirstTime2 = true;
            cmbVoras.SelectedValue = -1;
            person.SelectedValue = -1;
            cmbVoras.Enabled = chkVoras.Checked;
            label1.Enabled = chkVoras.Checked;

            FillPersonCombo();

            isFirstTime2 = false;
            if (!DoContinue)
                return;
            if (isFirstTime2)
                return;
            // The rest loads only if a person is still selected after the reset, and mirrors
            // person_ItemSelected.
            if (person.SelectedItem.ID <= 0)
                return;

            cmbPersonParehSahamCode.Items.Clear();
            LoanManager lm = new LoanManager();

            CurrentMember = null;
            CurrentHeir = null;
            if (chkVoras.Checked)
            {

                if (cmbVoras.SelectedItem.ID <= 0)
                    return;

                int heirRow = (int)cmbVoras.SelectedItem.ID;
                CurrentHeir = lm.GetHeir(Convert.ToInt64(person.SelectedItem.Code), heirRow);
                cmbPersonParehSahamCode.Items.Add("همه موارد");
                foreach (HeirAccountsClass h in CurrentHeir.Accounts)
                {
                    if (h.IsGhest == 0)
                        cmbPersonParehSahamCode.Items.Add(h.KasrCode);
                }
            }
            else
            {
                CurrentMember = lm.GetMember(Convert.ToInt64(person.SelectedItem.Code));
                cmbPersonParehSahamCode.Items.Add("همه موارد");
                foreach (MemberAccountsClass h in CurrentMember.Accounts)
                {
                    if (h.IsGhest == 0)
                        cmbPersonParehSahamCode.Items.Add(h.KasrCode);
                }
            }
            // Choosing the catch-all entry raises the share-code handler, which itself calls
            // LoadData, before the explicit LoadData below runs.
            cmbPersonParehSahamCode.SelectedIndex = 0;
            LoadData();
        }

        private void cmbVoras_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            // Same gates as LoadData; the heir's figures load only when both a person and a heir
            // are selected.
            if (!DoContinue)
                return;
            if (isFirstTime2)
                return;
            if (person.SelectedItem.ID <= 0)
                return;

            cmbPersonParehSahamCode.Items.Clear();
            LoanManager lm = new LoanManager();

            CurrentMember = null;
            CurrentHeir = null;
            if (chkVoras.Checked)
            {
                if (cmbVoras.SelectedItem.ID <= 0)
                    return;

                int heirRow = (int)cmbVoras.SelectedItem.ID;
                CurrentHeir = lm.GetHeir(Convert.ToInt64(person.SelectedItem.Code), heirRow);
                cmbPersonParehSahamCode.Items.Add("همه موارد");
                foreach (HeirAccountsClass h in CurrentHeir.Accounts)
                {
                    if (h.IsGhest == 0)
                        cmbPersonParehSahamCode.Items.Add(h.KasrCode);
                }
            }
            else
            {
                CurrentMember = lm.GetMember(Convert.ToInt64(person.SelectedItem.Code));
                cmbPersonParehSahamCode.Items.Add("همه موارد");
                foreach (MemberAccountsClass h in CurrentMember.Accounts)
                {
                    if (h.IsGhest == 0)
                        cmbPersonParehSahamCode.Items.Add(h.KasrCode);
                }
            }
            // As in chkVoras_CheckedChanged, selecting index 0 triggers one load through the
            // share-code handler before this one; the loan number is then rebuilt.
            cmbPersonParehSahamCode.SelectedIndex = 0;
            LoadData();
            calcuteVamNumber();
        }

        private void frmLoanRequest_Load(object sender, EventArgs e)
        {
            // Keeps the heir search enabled only while chkVoras is checked.
            cmbVoras.Enabled = chkVoras.Checked;
            label1.Enabled = chkVoras.Checked;
        }

        private void frmLoanRequest_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void txtNetHokm_TextChanged(object sender, EventArgs e)
        {

        }

        private void cmbVamTypeAmount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A chosen amount type sets request, payable and count in that order. Each write runs
            // its own chain, so the type's count replaces the count computed from the payable
            // amount.
            if (cmbVamTypeAmount.SelectedIndex >= 0)
            {
                txtRequestAmount.Text = Common.LoanManager.VamAmountTypes[cmbVamTypeAmount.SelectedIndex].VamAmount.ToString();
                txtPayAbleAmount.Text = Common.LoanManager.VamAmountTypes[cmbVamTypeAmount.SelectedIndex].VamAmount.ToString();
                txtGhestCount.Text = Common.LoanManager.VamAmountTypes[cmbVamTypeAmount.SelectedIndex].GhestCount.ToString();
            }
        }

        private void transferToCapitalAmount_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // The transfer to capital feeds calculateVamAmount, so changing it recomputes the
            // request amount.
            calculateVamAmount();
        }

        private void calcuteVamNumber()
        {
            // Defaults come from the fiscal year start, read as yyyymm digits; an explicit year or
            // month (index above the empty first entry) replaces them. Example: start 14020101, no
            // picks and order 57 give "14020157".
            long yearMonth = FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId);
            string mm = yearMonth.ToString().Substring(4,2);
            string yy = yearMonth.ToString().Substring(0, 4);

            if (cmbYear.SelectedIndex > 0)
                yy = cmbYear.SelectedItem.ToString();
            if (cmbMonth.SelectedIndex > 0 )
                mm = CF.GetMonthNumber(cmbMonth.SelectedItem.ToString());

            txtVamNumber.Text = yy + mm + txtOrderNumber.Text;

        }

        private void calcuteVamNumber(common.DBAccess VamDb,long curDate)
        {
            
        }

        private void faDate1_DateChanged(object sender, EventArgs e)
        {
           
        }

        private void LoanInfoes_Enter(object sender, EventArgs e)
        {

        }

        private void cmbPersonParehSahamCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler is switched off entirely for that LoanCenterID.
            if (AppSetting.LoanCenterID == 1917)
                return;

            if (!DoContinue)
                return;
            if (isFirstTime2)
                return;
            if (person.SelectedItem.ID <= 0)
                return;



            //-------------------------
            LoanManager lm = new LoanManager();

            CurrentMember = null;
            CurrentHeir = null;
            // Starting at 0 means the catch-all entry, whose text matches no KasrCode, leaves
            // capital over all accounts. txtParesahm then keeps its previous text.
            currentCreditorAccId = 0;
            if (chkVoras.Checked)
            {
                if (cmbVoras.SelectedItem.ID <= 0)
                    return;

                int heirRow = (int)cmbVoras.SelectedItem.ID;
                CurrentHeir = lm.GetHeir(Convert.ToInt64(person.SelectedItem.Code), heirRow);
                foreach (HeirAccountsClass h in CurrentHeir.Accounts)
                {
                    // The first account whose code text equals the selection supplies the account
                    // id and the ShredShareAmount shown as pareh-sahm.
                    if (h.KasrCode.ToString() == cmbPersonParehSahamCode.Text)
                    {
                        currentCreditorAccId = h.AccountID;
                        txtParesahm.Text = commonFunction.changeToCurencyText(h.ShredShareAmount.ToString());
                        break;
                    }
                }
            }
            else
            {
                CurrentMember = lm.GetMember(Convert.ToInt64(person.SelectedItem.Code));
                foreach (MemberAccountsClass h in CurrentMember.Accounts)
                {
                    if (h.KasrCode.ToString() == cmbPersonParehSahamCode.Text)
                    {
                        currentCreditorAccId = h.AccountID;
                        txtParesahm.Text = commonFunction.changeToCurencyText(h.ShredShareAmount.ToString());
                        break;
                    }
                }
            }
            // Reloads with the chosen account so LoadData's capital covers only that account.
            LoadData();
        }

        private void txtPayAbleAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                // KeyValue 48 is the 0 key, so Ctrl+0 appends three zeros to non-empty text: "12"
                // becomes "12000". Enter moves on to the ghest count.
                if (e.KeyValue == 48)
                {
                    if (txtPayAbleAmount.Text != "")
                    {
                        txtPayAbleAmount.Text += "000";
                    }
                }
            }
            
            if(e.KeyCode == Keys.Return)
                txtGhestCount.Focus();
        }

        private void txtGhestAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                // Same Ctrl+0 shortcut for the ghest amount; appending raises its TextChanged,
                // which derives the count again.
                if (e.KeyValue == 48)
                {
                    if (txtGhestAmount.Text != "")
                    {
                        txtGhestAmount.Text += "000";
                    }
                }
            }
        }

        private void KarmozdAmpuntDiplay_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // Outside karmozd mode 1 the editable display is the source, and its value is copied
            // to KarmozdAmpunt, which SaveRequest stores.
            if (!(LoanManager.NahveyeDaryaftKarmozd == 1))
                KarmozdAmpunt.Value = KarmozdAmpuntDiplay.Value;
        }

        private void person_KeyDown(object sender, KeyEventArgs e)
        {
            // The Enter handlers form a keyboard path: person, date; request number, payable
            // amount, ghest count, year, month, add-guarantor button.
            if (e.KeyCode == Keys.Return)
                faDate1.Focus();
        }       

        private void txtRequestAmount_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void txtReqNum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtPayAbleAmount.Focus();
        }

        private void txtGhestCount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                cmbYear.Focus();
        }

        private void cmbYear_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                cmbMonth.Focus();
        }

        private void cmbMonth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnAddZamen.Focus();
        }

        private void cmbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Year and month feed the loan number, so either change rebuilds it.
            calcuteVamNumber();
        }

        private void cmbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            calcuteVamNumber();
        }

        private void cmbGhestCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // بدهکاری،مانده سپرده و جمع اقساط باقیمانده و آخرین تاریخ تسویه کسر انتخاب شده را بدست آورده و در ان فیلدها نمایش می دهد

            txtLoansCount.Text = "0";
            // Fields are zeroed before the early returns, so a blank or non-positive code leaves
            // zeros; txtLastDate is not cleared here.
            txtCurrentDebtor.Text = "0";
            txtCurrentGhest.Text = "0";

            LoanClass[] t = null;
            int heirRow = 0;
            if (chkVoras.Checked)
            {
                // Requires CurrentHeir in heir mode and CurrentMember otherwise; heirRow stays 0
                // for a member and picks the member query below.
                t = CurrentHeir.loans;
                heirRow = CurrentHeir.HeirRow;
            }
            else
                t = CurrentMember.loans;

            int ghestCode = 0;
            if (cmbGhestCode.Text == "")
                return;
            int.TryParse(cmbGhestCode.Text, out ghestCode);
            if (ghestCode <= 0)
                return;

            common.DBAccess DB = common.commonFunction.getDB();

            long remain = 0;

            long start = FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId);
            long end = FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId);

            long personCode = 0;
            long.TryParse(person.SelectedItem.Code, out personCode);

            string sql="";
            // Remaining debt is the sum of debtor minus creditor over the accounts tied to this
            // code, counting only documents dated within the current fiscal year.
            if (heirRow <= 0)
                sql = "select SUM(debtor-creditor) remain from docFormals where accountId in (select MemberAcountIDs.AccountID from MemberAcountIDs inner join KossooratCodes on MemberAcountIDs.KossoratCodeID=KossooratCodes.ID \r\n" +
                    "where KossooratCodes.code=" + ghestCode + " and MemberAcountIDs.PersonelCode=" + personCode + ") and (issueDate>=" +start+")AND(issueDate<="+end+")";
            else
                sql = "select SUM(debtor-creditor) remain from docFormals where accountId in (select HeirAcountIDs.AccountID from HeirAcountIDs inner join KossooratCodes on HeirAcountIDs.KossoratCodeID=KossooratCodes.ID \r\n" +
                    "where KossooratCodes.code=" + ghestCode + " and HeirAcountIDs.HeirPersCode=" + personCode + " and HeirAcountIDs.HeirRow="+heirRow+") and (issueDate>=" + start + ")AND(issueDate<=" + end + ")";
            
            DB.SelectSql = sql;

            DataSet dsT = DB.GetDataSet();
            DB.DisConnect();

            if(!commonFunction.isDataSetEmpty(dsT))
            {               
               // SUM over no rows yields a database null, whose text is empty, so remain then
               // stays 0.
               if(dsT.Tables[0].Rows[0]!=null)
                if (dsT.Tables[0].Rows[0]["remain"] != null)
                    if(dsT.Tables[0].Rows[0]["remain"].ToString()!="")
                        remain = long.Parse(dsT.Tables[0].Rows[0]["remain"].ToString());
            }
            long ghestAmount = 0;
            long ghestCount = 0;
            long endLastDate = -1;
            if (t != null)
            {
                foreach (LoanClass l in t)
                {
                    // Loans that are Payed, or past SendToCenter with something left, count toward
                    // the loan count and current ghest total for this code. Other Finished loans
                    // with this code supply the latest FinishDate.
                    if (l.state == LoanState.Payed || (l.state > LoanState.SendToCenter && l.RemainAmount > 0))
                    {
                        if (l.GhestCode == ghestCode)
                        {
                            ghestCount++;
                            ghestAmount += l.GhestAmount;
                        }
                    }
                    else
                        if (l.state == LoanState.Finished || (l.state > LoanState.SendToCenter && l.RemainAmount > 0))
                        {
                            if (l.GhestCode == ghestCode)
                            {
                                if (l.FinishDate > endLastDate)
                                {
                                    endLastDate = l.FinishDate;
                                }
                            }
                        }
                }
            }
            txtLoansCount.Text = ghestCount.ToString();
            txtCurrentDebtor.Text = commonFunction.changeToCurencyText(remain.ToString());
            txtCurrentGhest.Text = commonFunction.changeToCurencyText(ghestAmount.ToString());
            // Any remaining debt marks the code as unsettled; otherwise the latest finish date is
            // shown, or "-" when there is none.
            if (remain > 0)
            {
                txtLastDate.Text = "تسويه نشده";
            }
            else
            {
                if (endLastDate > 0)
                {
                    txtLastDate.Text = System.DateTimeManager.ChangeDate(endLastDate);
                }
                else
                {
                    txtLastDate.Text = "-";
                }
            }
        }

        private void btnCalculateBaseOnAverage_Click(object sender, EventArgs e)
        {
            long memberCode = 0;
            long.TryParse(person.SelectedItem.Code, out memberCode);
            // Needs a selected person whose code parses as a number above zero.
            if (memberCode <= 0)
            {
                FarsiMSGBox.Show("عضو را انتخاب کنید.");
                cmbPersonParehSahamCode.Focus();
                return;
            }

            long sloosNum;
            string sloosCode = cmbPersonParehSahamCode.Text;
            // The catch-all entry stands for a fixed code list in that region, and otherwise for
            // every code in the combo joined by commas, for example "3,5". A single entry must
            // parse as a number.
            if (sloosCode.Contains("همه موارد"))
            {
                if (regionId == 1646)
                    sloosCode = "2,4";
                else
                {
                    sloosCode = "";

                    for (int i = 0; i < cmbPersonParehSahamCode.Items.Count; i++)
                    {
                        string tmpStr = cmbPersonParehSahamCode.Items[i].ToString();

                        if (tmpStr.Trim() == "" || tmpStr.Trim() == "همه موارد")
                            continue;
                        if (sloosCode == "")
                            sloosCode = tmpStr.Trim();
                        else
                            sloosCode = sloosCode + "," + tmpStr.Trim();
                    }
                }
            }
            else
                if (!long.TryParse(sloosCode.Trim(), out sloosNum))
                {
                    FarsiMSGBox.Show("کد کسر پاره سهام را انتخاب کنید.");
                    cmbPersonParehSahamCode.Focus();
                    return;
                }
            // The averaging range defaults to the fiscal year start through today; cancelling
            // stops here.
            frmSelectDate frm2 = new frmSelectDate();
            frm2.faDate1.SetDate(FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId));
            frm2.faDate2.SetDate(DateTimeManager.GetDateLong(DateTime.Now));
            frm2.ShowDialog();
            if (frm2.FormResult == FormResultTypes.Cancel)
                return;

            long dateStart = frm2.faDate1.GetDateLong();
            long dateEnd = frm2.faDate2.GetDateLong();

            string sql = "";
            string sql2 = "";

            // Excludes postings from documents of the three listed fiscal-year DocType values so
            // those entries do not count as balance changes.
            string conditionFiscalYears = " and docformals.docFormalId not in (select docFormalId from docFormals inner join docMiddles on docFormals.docMiddleId=docMiddles.docMiddleId inner join " +
                                                    "docRows on docRows.docRowId=docMiddles.docRowId inner join " +
                                                    "docs on docs.docId=docRows.docId where docs.DocType in (N'CreateNewFiscalYear',N'CloseFiscalYearDoc',N'CloseFiscalYearTemporaryDoc'))";




            // sql sums creditor minus debtor per issueDate inside the range. sql2 gives the
            // balance before the range start. Outside that region both also require the code's
            // region to match the person's AreaCodeID.
            if (regionId == 1646)
            {
                sql = "select sum (amount) amount, issueDate from (select (creditor-debtor) amount, issueDate from docformals \r\n" +
                "where accountid in (select MemberAcountIDs.accountid \r\n" +
                "                    from MemberAcountIDs inner join KossooratCodes on " +
                            "      MemberAcountIDs.KossoratCodeID=KossooratCodes.ID inner join " +
                            "     Personnel p on p.PersonnelCode=MemberAcountIDs.PersonelCode\r\n" +
                "                    where MemberAcountIDs.PersonelCode=" + memberCode + " and KossooratCodes.Code in (" + sloosCode + ") )" + conditionFiscalYears + "\r\n"+
                "      and docformals.issueDate>=" + dateStart.ToString() + " and docformals.issueDate<=" + dateEnd.ToString() + ") rr"+
                " group by issueDate\r\n" +
                "order by issueDate";

                sql2 = "select (sum(creditor)-sum(debtor)) amount from docformals \r\n" +
                "where accountid in (select MemberAcountIDs.accountid \r\n"+
                "                    from MemberAcountIDs inner join KossooratCodes on " +
                            "      MemberAcountIDs.KossoratCodeID=KossooratCodes.ID inner join " +
                            "     Personnel p on p.PersonnelCode=MemberAcountIDs.PersonelCode\r\n" +
                "                    where MemberAcountIDs.PersonelCode=" + memberCode + " and KossooratCodes.Code in (" + sloosCode + ") )" + conditionFiscalYears + "\r\n"+
                "      and docformals.issueDate<" + dateStart + "";
            }
            else
            {
                sql = "select sum (amount) amount, issueDate from (select (creditor-debtor) amount, issueDate from docformals \r\n" +
                "where accountid in (select MemberAcountIDs.accountid \r\n" +
                "                    from MemberAcountIDs inner join KossooratCodes on " +
                            "      MemberAcountIDs.KossoratCodeID=KossooratCodes.ID inner join " +
                            "     Personnel p on p.PersonnelCode=MemberAcountIDs.PersonelCode\r\n" +
                "                    where MemberAcountIDs.PersonelCode=" + memberCode + " and KossooratCodes.Code in (" + sloosCode + ") and KossooratCodes.RegionId=p.AreaCodeID)" + conditionFiscalYears + "\r\n" +
                "      and docformals.issueDate>=" + dateStart.ToString() + " and docformals.issueDate<=" + dateEnd.ToString() + ") rr" +
                " group by issueDate\r\n" +
                "order by issueDate";

                sql2 = "select (sum(creditor)-sum(debtor)) amount from docformals \r\n" +
                "where accountid in (select MemberAcountIDs.accountid \r\n" +
                "                    from MemberAcountIDs inner join KossooratCodes on " +
                            "      MemberAcountIDs.KossoratCodeID=KossooratCodes.ID inner join " +
                            "     Personnel p on p.PersonnelCode=MemberAcountIDs.PersonelCode\r\n" +
                "                    where MemberAcountIDs.PersonelCode=" + memberCode + " and KossooratCodes.Code in (" + sloosCode + ") and KossooratCodes.RegionId=p.AreaCodeID)" + conditionFiscalYears + "\r\n" +
                "      and docformals.issueDate<" + dateStart + "";
            }

            common.DBAccess DB = common.commonFunction.getDB();
            // KeepConnection lets both queries run over one connection; the resets clear state
            // left by the first query.
            DB.KeepConnection = true;
            DB.SelectSql = sql;
            DataSet dsT = DB.GetDataSet();
            DB.ResetFieldCount();
            DB.RemoveCondition();
            DB.RemoveOrderBy();
            DB.SelectSql = sql2;
            DataSet dsT2 = DB.GetDataSet();
            DB.DisConnect();

            if (commonFunction.isDataSetEmpty(dsT) && commonFunction.isDataSetEmpty(dsT2))
            {
                FarsiMSGBox.Show("گردش حساب برای این عضو موجود نیست.");
                return;
            }

            decimal result = 0;
            decimal ghestAmount = 0;
            long totalDay = 0;
            long dateStart1 = 0;
            long fromLastDateToDateStart = 0;
            long dateStartTmp;
            // The balance before the range becomes the starting amount when that result has rows.
            if (!commonFunction.isDataSetEmpty(dsT2))
            {
                DataRow dr2 = dsT2.Tables[0].Rows[0];
                dateStart1 = dateStart;
                if (dr2["amount"] != null)
                    if (dr2["amount"].ToString() != "")
                        ghestAmount = long.Parse(dr2["amount"].ToString());
            }
            string result1 = "";
            // With no movement in the range the average equals the opening balance: 5,000,000 over
            // any number of days gives 5,000,000.
            if (commonFunction.isDataSetEmpty(dsT))
            {
                if (!commonFunction.isDataSetEmpty(dsT2))
                {
                    fromLastDateToDateStart = DateTimeManager.GetDateDiff(dateStart, dateEnd);

                    DataRow dr2 = dsT2.Tables[0].Rows[0];
                    if (dr2["amount"] != null)
                        if (dr2["amount"].ToString() != "")
                            ghestAmount = long.Parse(dr2["amount"].ToString());
                    result += (decimal)ghestAmount * fromLastDateToDateStart;

                    if (fromLastDateToDateStart != 0)
                        result1 = commonFunction.changeToCurencyText(((long)(result / fromLastDateToDateStart)).ToString());

                }
            }
            else if (dsT.Tables[0].Rows.Count == 1)
            {
                if (!commonFunction.isDataSetEmpty(dsT2))
                {
                    fromLastDateToDateStart = DateTimeManager.GetDateDiff(dateStart, dateEnd);

                    DataRow dr = dsT.Tables[0].Rows[0];

                    if (dr["amount"] != null)
                        if (dr["amount"].ToString() != "")
                            ghestAmount = long.Parse(dr["amount"].ToString());

                    result += (decimal)ghestAmount * fromLastDateToDateStart;

                    if (fromLastDateToDateStart != 0)
                        result1 = commonFunction.changeToCurencyText(((long)(result / fromLastDateToDateStart)).ToString());

                }
            }
            else
            {
                // With several dates, the running sum of daily amounts is multiplied by the day
                // gap before each next date and by the gap to the range end, then divided by the
                // total days. Example: amounts 100 then 50 with gaps of 10 and 20 days give
                // (150×10 + 150×20) / 30 = 150.
                long issuDate = 0;
                dateStartTmp = long.Parse(dsT.Tables[0].Rows[0]["issueDate"].ToString());
                ghestAmount = long.Parse(dsT.Tables[0].Rows[0]["amount"].ToString());
                for (int i = 1; i < dsT.Tables[0].Rows.Count; i++)
                {
                    DataRow dr = dsT.Tables[0].Rows[i];
                    issuDate = long.Parse(dr["issueDate"].ToString());
                    fromLastDateToDateStart = DateTimeManager.GetDateDiff(issuDate, dateStartTmp);
                    ghestAmount += long.Parse(dr["amount"].ToString());
                    result += (decimal)ghestAmount * fromLastDateToDateStart;
                    totalDay += fromLastDateToDateStart;
                    dateStartTmp = issuDate;
                }
                if (issuDate < dateEnd)
                {
                    fromLastDateToDateStart = DateTimeManager.GetDateDiff(issuDate, dateEnd);
                    result += (decimal)ghestAmount * fromLastDateToDateStart;
                    totalDay += fromLastDateToDateStart;
                }
                decimal result2 = 0;
                if (totalDay > 0)
                    result2 = (decimal)(long)(result / (decimal)totalDay);
                result1 = commonFunction.changeToCurencyText(result2.ToString());
            }

            // An empty or zero average shows a message. On Yes the average replaces the capital,
            // which recomputes the request amount through txtCapitalAmount_TextChanged.
            if (result1.Length > 0 && result1 != "0")
            {
                DialogResult dlgR = FarsiMSGBox.Show("مبلغ میانگین سپرده(سرمایه) این عضو برابر است با " + result1 + "   " + Environment.NewLine + 
                    "آیا می خواهید این مبلغ پایه محاسبه مبلغ وام پرداختی قرار گیرد؟ " , 
                    "اطلاعات", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.YES);
                if (dlgR == DialogResult.Yes)
                    txtCapitalAmount.Text = result1;
            }
            else
            {
                FarsiMSGBox.Show("برای این عضو در این بازه تاریخ میانگین سپرده(سرمایه) موجود نیست");
            }
        }

        private void WaitMonth_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // The wait period only enters the payable formula, so the request handler is run
            // again.
            txtRequestAmount_TextChanged(null, null);
        }
    }
}
