/*
 * Lets an operator change the share-instalment amount attached to each deduction code of one
 * member or, when chkVoras is checked, of one heir under a parent personnel code. Choosing a
 * person, or a heir in heir mode, runs LoadData. LoadData lists every parSaham deduction code of
 * that person's region in dgv1, with the current amount from any matching account. LoadData also
 * stores the loaded person in CurrentMember or CurrentHeir, which the save and delete handlers
 * read. Confirming runs IsDataEntryValid and then two passes over the rows. The first pass sets
 * each new amount, creating an account where none exists. The second writes a Form3 row carrying
 * the account balance, after which the change is logged and the grid reloaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using LoanCenter.Properties;
using Common;
using common;
using AccountingEngin;
using WeifenLuo.WinFormsUI.Docking;
namespace LoanCenter
{
    public class frmChangePareSaham : DockContent
    {
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Timer timer1;
        private Label label9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button BTNExit;
        private Label label4;
        private System.ComponentModel.IContainer components = null;
        private ImageList imageList1;
        /// <summary>
        /// Lists members, or in heir mode persons that have heirs; the selected item's Code is
        /// parsed as a long personnel code by LoadData.
        /// </summary>
        public SearchBox person;
        /// <summary>
        /// Read-only; filled once by the constructor from Member.ShredShareAmountMin and used as
        /// the lower bound for every positive new amount.
        /// </summary>
        private NumberBox txtMinAmount;
        /// <summary>
        /// Read-only net pay of the loaded member or heir; the sum of all positive new amounts may
        /// not exceed it.
        /// </summary>
        private NumberBox txtNetPayment;
        private GroupBox groupBox1;
        private Label label6;
        /// <summary>
        /// Holds the heirs of the selected person; each item's ID is the heir's HeirRow.
        /// </summary>
        public SearchBox cmbVoras;
        /// <summary>
        /// Switches every handler between member mode and heir mode.
        /// </summary>
        public CheckBox chkVoras;
        private GroupBox groupBox4;
        /// <summary>
        /// One row per deduction code; the hidden AccountId column holds 0 when the person has no
        /// account for that code yet, which decides whether saving creates one.
        /// </summary>
        public DataGridView dgv1;
        private DataGridViewTextBoxColumn ParentAccountID;
        private DataGridViewTextBoxColumn KossooratCodeID;
        private DataGridViewTextBoxColumn AccountId;
        private DataGridViewTextBoxColumn RowIndex;
        private DataGridViewTextBoxColumn KasrCode;
        private DataGridViewTextBoxColumn OldParehSahmAmount;
        private DataGridViewTextBoxColumn NewParehSahmAmount;
        private DataGridViewImageColumn btnDelete;
        /// <summary>
        /// While true, LoadData returns at once; handlers set it around programmatic selection
        /// changes so events raised by those changes do not load a half-reset state, and it starts
        /// true so nothing loads during InitializeComponent.
        /// </summary>
        private bool isFirstTime2 = true;
        /// <summary>
        /// Starts as CANCEL_STATE and is set to NEXT_STATE only after a save completes.
        /// </summary>
        public int winState = vars.CANCEL_STATE;


        /// <summary>
        /// Set by LoadData for the current mode and left null when nothing is loaded; Repeal_Click
        /// and the delete handler use the one matching chkVoras.
        /// </summary>
        private MemberClass CurrentMember = null;
        private HeirClass CurrentHeir = null;

        /// <summary>
        /// InitializeComponent runs before the flag is cleared, so events raised while building
        /// controls cannot reach LoadData.
        /// </summary>
        public frmChangePareSaham()
        {
            InitializeComponent();
            isFirstTime2 = false;
            FillPersonCombo();
            txtMinAmount.Value = Member.ShredShareAmountMin;
        }
        /// <summary>
        /// In heir mode the member search setting is replaced entirely; in member mode it is
        /// narrowed to personnel codes present in the Member table.
        /// </summary>
        private void FillPersonCombo()
        {
            SearchFormItems si = CF.GetMemberSearchSetting();


            if (chkVoras.Checked)
                si = CF.GetAllPersonsHasHeirSearchSetting();
            else
                si.baseCondition = "(PersonnelCode IN (SELECT PersonelCode FROM Member))";
            person.FillFromDb(commonFunction.getDB(), si);

        }
        /// <summary>
        /// Rebuilds the heir list for the selected person; in member mode it only clears the list.
        /// Each heir is shown as "[relation]first last" with its HeirRow as ID.
        /// </summary>
        private void ShowVoras()
        {
            if (person.SelectedItem.ID <= 0) return;
            cmbVoras.Clear();
            cmbVoras.SelectedValue = -1;

            if (!chkVoras.Checked) return;

            DBAccess db = commonFunction.getDB("Heir");
            // Doubling single quotes keeps the code valid inside the N'...' literal of the
            // condition, e.g. a'b becomes a''b.
            string code = (person.SelectedItem.Code + "").Replace("'", "''");
            string cond = "(ParentPersonnelCode=N'" + code + "')";
            db.SetCondition(cond);
            DataSet ds = db.GetDataSet();
            db.Clear();
            if (commonFunction.isDataSetEmpty(ds)) return;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                cmbVoras.AddItem(Convert.ToInt32(row["HeirRow"].ToString()), "[" + row["Relation"].ToString() + "]" + row["FirstName"].ToString() + " " + row["LastName"].ToString(), row["HeirRow"].ToString());
            }
            // With exactly one heir it is preselected so the operator need not pick it.
            if (cmbVoras.Items.Rows.Count == 1)
            {
                cmbVoras.SelectedValue = Convert.ToInt64(cmbVoras.Items.Rows[0]["ID"].ToString());
            }
        }

        /// <summary>
        /// Clears and refills dgv1 for the selected member or heir; returns with an empty grid when
        /// no person, or in heir mode no heir, is selected.
        /// </summary>
        private void LoadData()
        {
            if (isFirstTime2) return;
            CurrentMember = null;
            CurrentHeir = null;
            if (person.SelectedItem.ID <= 0) return;
            LoanManager monager = new LoanManager();
            int heirRow = 0;

            // OK is re-enabled on every load; only a heir without accounts disables it again
            // below.
            btnOK.Enabled = true;
            dgv1.Rows.Clear();
            if (chkVoras.Checked)
            {
                if (cmbVoras.SelectedItem.ID <= 0) return;
                heirRow = (int)cmbVoras.SelectedItem.ID;
                CurrentHeir = monager.GetHeir(Convert.ToInt64(person.SelectedItem.Code), heirRow);
                // The heir's codes are still listed, but OK stays disabled so nothing can be saved
                // for a non-member heir.
                if (CurrentHeir.Accounts.Length == 0)
                {
                    btnOK.Enabled = false;
                    FarsiMSGBox.Show("ورثه بگير انتخاب شده عضو صندوق نمي باشد");
                }
                txtNetPayment.Value = CurrentHeir.NetPay;
                KossooratCodes kc = new KossooratCodes();
                // Example: codes 10, 20, 30 with the heir holding an account only for 20 give rows
                // 1 to 3 where only row 2 has a non-zero AccountId and a current amount; rows 1
                // and 3 take ParentAccountID from the code's accountId.
                List<KossooratCodes> ls = kc.GetKossooratCodes(KossooratType.parSaham, CurrentHeir.regionId);
                for (int i = 0; i < ls.Count; i++)
                {
                    dgv1.Rows.Add();
                    var Row = dgv1.Rows[dgv1.Rows.Count - 1];
                    Row.Cells[RowIndex.Name].Value = Row.Index + 1;
                    Row.Cells[NewParehSahmAmount.Name].Value = 0;
                    Row.Cells[OldParehSahmAmount.Name].Value = 0;
                    bool l = false;
                    // The first account whose KasrCode matches the code fills the row; later
                    // matches are ignored.
                    for (int j = 0; j < CurrentHeir.Accounts.Length; j++)
                    {
                        if (CurrentHeir.Accounts[j].KasrCode == ls[i].Code)
                        {
                            Row.Cells[AccountId.Name].Value = CurrentHeir.Accounts[j].AccountID;
                            Row.Cells[KasrCode.Name].Value = CurrentHeir.Accounts[j].KasrCode;
                            Row.Cells[ParentAccountID.Name].Value = CurrentHeir.Accounts[j].ParentAccountID;
                            Row.Cells[OldParehSahmAmount.Name].Value = commonFunction.changeToCurencyText(CurrentHeir.Accounts[j].ShredShareAmount.ToString());
                            Row.Cells[KossooratCodeID.Name].Value = ls[i].ID;
                            l = true;
                            break;
                        }
                    }
                    if (!l)
                    {
                        Row.Cells[AccountId.Name].Value = 0;
                        Row.Cells[KasrCode.Name].Value = ls[i].Code;
                        Row.Cells[ParentAccountID.Name].Value = ls[i].accountId;
                        Row.Cells[KossooratCodeID.Name].Value = ls[i].ID;
                    }
                }
            }
            else
            {
                // Member mode mirrors the heir branch, using the member's net payments, region and
                // accounts.
                CurrentMember = monager.GetMember(Convert.ToInt64(person.SelectedItem.Code));
                txtNetPayment.Value = CurrentMember.NetPayments;
                KossooratCodes kc = new KossooratCodes();
                List<KossooratCodes> ls = kc.GetKossooratCodes(KossooratType.parSaham, CurrentMember.regionId);
                for (int i = 0; i < ls.Count; i++)
                {
                    dgv1.Rows.Add();
                    var Row = dgv1.Rows[dgv1.Rows.Count - 1];
                    Row.Cells[RowIndex.Name].Value = Row.Index + 1;
                    Row.Cells[NewParehSahmAmount.Name].Value = 0;
                    Row.Cells[OldParehSahmAmount.Name].Value = 0;
                    bool l = false;
                    for (int j = 0; j < CurrentMember.Accounts.Length; j++)
                    {
                        if (CurrentMember.Accounts[j].KasrCode == ls[i].Code)
                        {
                            Row.Cells[AccountId.Name].Value = CurrentMember.Accounts[j].AccountID;
                            Row.Cells[KasrCode.Name].Value = CurrentMember.Accounts[j].KasrCode;
                            Row.Cells[ParentAccountID.Name].Value = CurrentMember.Accounts[j].ParentAccountID;
                            Row.Cells[OldParehSahmAmount.Name].Value = commonFunction.changeToCurencyText(CurrentMember.Accounts[j].ShredShareAmount.ToString());
                            Row.Cells[KossooratCodeID.Name].Value = ls[i].ID;
                            l = true;
                            break;
                        }
                    }
                    if (!l)
                    {
                        Row.Cells[AccountId.Name].Value = 0;
                        Row.Cells[KasrCode.Name].Value = ls[i].Code;
                        Row.Cells[ParentAccountID.Name].Value = ls[i].accountId;
                        Row.Cells[KossooratCodeID.Name].Value = ls[i].ID;
                    }
                }
            }
        }

        /// <summary>
        /// Checks run in order: rows exist, a person (and in heir mode a heir) is chosen, each
        /// positive amount reaches the minimum, at least one amount is positive, and their sum fits
        /// net pay. Example: minimum 100,000 and net pay 400,000 with entries 0, 200,000, 300,000
        /// fails on the total of 500,000.
        /// </summary>
        bool IsDataEntryValid()
        {
            if (dgv1.RowCount <= 0)
            {
                person.Focus();
                FarsiMSGBox.Show("ردیفی برای کد های کسر سرمایه موجود نیست");
                return false;
            }
            if (person.SelectedItem.ID <= 0)
            {
                person.Focus();
                FarsiMSGBox.Show("کارمند را انتخاب نمائيد");
                return false;
            }

            if (chkVoras.Checked)
            {
                if (cmbVoras.SelectedItem.ID <= 0)
                {
                    cmbVoras.Focus();
                    FarsiMSGBox.Show("ورثه بگير را انتخاب نمائيد");
                    return false;
                }
            }

            bool flag = false;
            long total = 0;
            foreach (DataGridViewRow item in dgv1.Rows)
            {
                long v = 0;
                // A cell that does not parse leaves v at 0, so that row counts as unchanged rather
                // than as an error.
                long.TryParse(commonFunction.removeNonNumericChar(item.Cells[NewParehSahmAmount.Name].Value.ToString()), out v);

                if (v > 0)
                {
                    flag = true;
                    total += v;

                    if (v < txtMinAmount.Value && v > 0)
                    {
                        dgv1.Focus();
                        item.Cells[NewParehSahmAmount.Name].Selected = true;
                        FarsiMSGBox.Show("مقدار تعیین شده از حداقل ممکن کمتر است");
                        return false;
                    }
                }
            }
            if (!flag)
            {
                // With no positive amount the first row's new-amount cell is highlighted for
                // entry.
                dgv1.Rows[0].Cells[NewParehSahmAmount.Name].Selected = true;

                FarsiMSGBox.Show("مبلغی را به عنوان مبلغ جدید پاره سهام وارد کنید");
                return false;
            }
            if (total > txtNetPayment.Value)
            {
                dgv1.Focus();
                FarsiMSGBox.Show("(مجموع)مقدار تعیین شده از خالص دریافتی شخص بیشتر است");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Pass one sets deduction values, pass two writes Form3 rows; pass two depends on pass one
        /// writing new account IDs back into the grid. Old and new totals feed the event log.
        /// Example: rows old 100,000 new 150,000 and old 200,000 new 0 give 300,000 old and 350,000
        /// new.
        /// </summary>
        private void Repeal_Click(object sender, EventArgs e)
        {
            if (!IsDataEntryValid())
                return;

            long parehSahmJadid = 0;
            long parehSahmQadim = 0;
            DBAccess cdb = commonFunction.getDB("Member");
            // One connection is kept open for all calls of both passes and released by cdb.Clear
            // near the end.
            cdb.KeepConnection = true;

            // The bar runs from 1 to 3, advancing once after each pass.
            frmProgress fp = new frmProgress();
            fp.progressBar1.Minimum = 0;
            fp.progressBar1.Maximum = 3;
            fp.progressBar1.Value = 1;
            fp.Show();
            Application.DoEvents();


            foreach (DataGridViewRow item in dgv1.Rows)
            {
                long v = 0;
                long.TryParse(commonFunction.removeNonNumericChar(item.Cells[NewParehSahmAmount.Name].Value.ToString()), out v);
                if (v > 0)
                {
                    // cdb is shared by every call, so leftover condition, ordering and field count
                    // from the previous row are cleared first.
                    cdb.RemoveCondition();
                    cdb.RemoveOrderBy();
                    cdb.ResetFieldCount();

                    parehSahmJadid += v;
                    parehSahmQadim += Int64.Parse(commonFunction.removeNonNumericChar(item.Cells[OldParehSahmAmount.Name].Value.ToString()));
                    if (chkVoras.Checked)
                    {
                        if (Int64.Parse(item.Cells[AccountId.Name].Value.ToString()) > 0)
                            LoanManager.CreateAndSetValueDeductionCodeID(0, CurrentHeir.HeirId, CurrentHeir.HeirRow, Int32.Parse(item.Cells["KasrCode"].Value.ToString()),
                                Int64.Parse(item.Cells["KossooratCodeID"].Value.ToString()), v, cdb);
                        else
                        {
                            // With no account for this code yet, a capital account is created
                            // under the row's parent account before the value is set on it.
                            long ID = LoanManager.CreateMemberAccount(CurrentHeir.ParentPersonnelCode, 0, CurrentHeir.HeirId, CurrentHeir.HeirRow,
                                Int32.Parse(item.Cells["KasrCode"].Value.ToString()), CurrentHeir.firstName + " " + CurrentHeir.lastName,
                                Int64.Parse(item.Cells["ParentAccountID"].Value.ToString()), Int64.Parse(item.Cells["KossooratCodeID"].Value.ToString()), "CapitalAccount", cdb, true);
                            // A failed account creation closes the form; rows handled earlier in
                            // this pass keep what was already written.
                            if (!(ID > 0))
                            {
                                cdb.Clear();
                                this.Close();
                                return;
                            }
                            LoanManager.CreateAndSetValueDeductionCodeID(0, CurrentHeir.HeirId, CurrentHeir.HeirRow, Int32.Parse(item.Cells["KasrCode"].Value.ToString()),
                                Int64.Parse(item.Cells["KossooratCodeID"].Value.ToString()), v, cdb);
                            // Storing the new ID lets pass two read the balance of the account
                            // just created.
                            item.Cells[AccountId.Name].Value = ID;
                        }
                    }
                    else
                    {
                        if (Int64.Parse(item.Cells[AccountId.Name].Value.ToString()) > 0)
                            LoanManager.CreateAndSetValueDeductionCodeID(CurrentMember.MemberId, 0, 0, Int32.Parse(item.Cells["KasrCode"].Value.ToString()),
                                Int64.Parse(item.Cells["KossooratCodeID"].Value.ToString()), v, cdb);
                        else
                        {
                            long ID = LoanManager.CreateMemberAccount(CurrentMember.PersonCode, CurrentMember.MemberId, 0, 0,
                              Int32.Parse(item.Cells["KasrCode"].Value.ToString()), CurrentMember.firstName + " " + CurrentMember.lastName,
                              Int64.Parse(item.Cells["ParentAccountID"].Value.ToString()), Int64.Parse(item.Cells["KossooratCodeID"].Value.ToString()),
                              "CapitalAccount", cdb, true);
                            if (!(ID > 0))
                            {
                                cdb.Clear();
                                this.Close();
                                return;
                            }

                            LoanManager.CreateAndSetValueDeductionCodeID(CurrentMember.MemberId, 0, 0, Int32.Parse(item.Cells["KasrCode"].Value.ToString()),
                                Int64.Parse(item.Cells["KossooratCodeID"].Value.ToString()), v, cdb);
                            item.Cells[AccountId.Name].Value = ID;
                        }
                    }
                }
                else
                {
                    // Unchanged rows add their current amount to both totals, so the logged totals
                    // cover all rows.
                    parehSahmQadim += Int64.Parse(commonFunction.removeNonNumericChar(item.Cells[OldParehSahmAmount.Name].Value.ToString()));
                    parehSahmJadid += Int64.Parse(commonFunction.removeNonNumericChar(item.Cells[OldParehSahmAmount.Name].Value.ToString()));
                }
            }

            fp.progressBar1.Value += 1;
            Application.DoEvents();

            // Pass two handles only rows with a positive new amount and writes one Form3 row per
            // row.
            foreach (DataGridViewRow item in dgv1.Rows)
            {
                long v = 0;
                long.TryParse(commonFunction.removeNonNumericChar(item.Cells[NewParehSahmAmount.Name].Value.ToString()), out v);
                if (v > 0)
                {
                    cdb.RemoveCondition();
                    cdb.RemoveOrderBy();
                    cdb.ResetFieldCount();

                    BalanceManager bm = new BalanceManager(AppSetting.LoanCenterID);
                    AccountBalanceClass abc = null;
                    // Only the creditor remainder is used as the balance here, for both balance
                    // arguments of the Form3 row.
                    abc = bm.getAccountBalance(Int64.Parse(item.Cells[AccountId.Name].Value.ToString()), AccountingVariables.FiscalYearId, true, cdb);
                    long mande = 0;
                    if (abc != null)
                        mande = (long)abc.creditorRemain;

                    Form3Manager fm3 = new Form3Manager();
                    Form3Class f3 = null;
                    // Member mode passes -1 as heir ID; heir mode uses the parent personnel code
                    // with the heir's HeirRow.
                    int heirID = -1;
                    long pcode = -1;
                    long ekc = -1;
                    if (chkVoras.Checked)
                    {
                        pcode = CurrentHeir.ParentPersonnelCode;
                        heirID = CurrentHeir.HeirRow;
                        ekc = Int64.Parse(item.Cells[KasrCode.Name].Value.ToString());
                    }
                    else
                    {
                        pcode = CurrentMember.PersonCode;
                        ekc = Int64.Parse(item.Cells[KasrCode.Name].Value.ToString());
                    }
                    long oldParehsahm = 0;
                    Int64.TryParse(commonFunction.removeNonNumericChar(item.Cells[OldParehSahmAmount.Name].Value.ToString()),out oldParehsahm);
                    f3 = fm3.GetForm3Row(pcode, heirID, ekc);
                    Form3ActionType act = Form3ActionType.Edit;
                    // A row with no previous amount always gets Create, after removing any
                    // existing Form3 row for the same person, heir and code; otherwise Edit,
                    // unless the existing row is a Create, which stays Create.
                    if (oldParehsahm==0)
                    {
                        if (f3 != null)
                            fm3.DeleteForm3(pcode, heirID, ekc, false);
                        act = Form3ActionType.Create;
                    }
                    else
                    {
                        if (f3 != null)
                            if (f3.Action == Form3ActionType.Create)
                                act = Form3ActionType.Create;
                    }
                    fm3.CreateNewRow(pcode, ekc, act, v, mande, mande, heirID, -1, AppSetting.CurentMonth, Form3Operations.ChangePareSaham, -1);
                }
            }
            fp.progressBar1.Value += 1;
            Application.DoEvents();
            cdb.Clear();
            // The log title names the heir in heir mode, otherwise the person.
            EventsLogManager.SaveEvent(new EventsLogClass("عضويت", "تغيير مبلغ پاره سهام " + (chkVoras.Checked ? cmbVoras.SelectedItem.Title : person.SelectedItem.Title), parehSahmQadim, parehSahmJadid, EventLogOperation.Edit));
            fp.Close();

            FarsiMSGBox.Show("تغییر پاره سهام با موفقیت اعمال شد");
            winState = vars.NEXT_STATE;
            // Reloading shows the saved amounts as current and the created accounts' IDs, so a
            // second save edits rather than creates.
            LoadData();
        }
        private void BTNExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// In heir mode LoadData is held off while ShowVoras resets the heir selection, then runs
        /// once for the new state.
        /// </summary>
        private void person_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            if (chkVoras.Checked)
            {
                isFirstTime2 = true;
                ShowVoras();
                isFirstTime2 = false;
            }
            LoadData();
        }

        /// <summary>
        /// Releases the database object held by the person search box.
        /// </summary>
        private void frmChangePareSaham_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (person.db != null)
                person.db.Clear();
        }

        /// <summary>
        /// The heir box is usable only in heir mode.
        /// </summary>
        private void frmChangePareSaham_Load(object sender, EventArgs e)
        {
            cmbVoras.Enabled = chkVoras.Checked;
        }

        /// <summary>
        /// Both selections are cleared and the person list refilled for the new mode with loading
        /// suppressed, then LoadData runs once.
        /// </summary>
        private void chkVoras_CheckedChanged(object sender, EventArgs e)
        {
            isFirstTime2 = true;
            cmbVoras.SelectedValue = -1;
            person.SelectedValue = -1;
            cmbVoras.Enabled = chkVoras.Checked;
            FillPersonCombo();
            isFirstTime2 = false;
            LoadData();
        }

        private void cmbVoras_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            LoadData();
        }

        #region Key Handlers

        /// <summary>
        /// KeyPreview is set, so the form sees keys before its controls; handling is delegated to
        /// CF.HandleKeyDown.
        /// </summary>
        private void frmChangePareSaham_KeyDown(object sender, KeyEventArgs e)
        {
            string key = e.KeyCode.ToString().ToUpper();

            CF.HandleKeyDown(this, sender, e);
        }

        #endregion

        /// <summary>
        /// The delete icon zeroes the row's share amount in MemberHeirDeductionsCodes for the
        /// loaded heir or member; the account itself stays. A non-zero balance, creditor minus
        /// debtor, first asks for confirmation with No as default, e.g. creditor 500 and debtor 500
        /// give 0 and no prompt.
        /// </summary>
        private void dgv1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == btnDelete.Index)
            {
                DBAccess cdb = commonFunction.getDB();
                BalanceManager bm = new BalanceManager(AppSetting.LoanCenterID);
                AccountBalanceClass abc = null;
                abc = bm.getAccountBalance(Convert.ToInt64(dgv1.Rows[e.RowIndex].Cells[AccountId.Name].Value.ToString()), AccountingVariables.FiscalYearId, true, cdb);
                long mande = 0;
                if (abc != null)
                    mande = (long)abc.creditorRemain - (long)abc.debtorRemain;
                if (mande != 0)
                {
                    DialogResult drs = FarsiMSGBox.Show("صورتحساب این کد کسر داری مانده می باشد آیا از حذف آن مطمئن هستید؟",
                    "هشدار", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO);

                    if (drs == DialogResult.No)
                    {
                        // Declining closes the connection and leaves the row untouched.
                        cdb.DisConnect();
                        return;
                    }
                }
                cdb.RemoveCondition();
                cdb.ResetFieldCount();
                long deductionCode = Convert.ToInt64(dgv1.Rows[e.RowIndex].Cells[KasrCode.Name].Value);
                if (chkVoras.Checked)
                    cdb.ExecuteSQL("update MemberHeirDeductionsCodes set ShredShareAmount=0 where HeirId=" + CurrentHeir.HeirId + " AND DeductionsCodeID=" + deductionCode);

                else
                    cdb.ExecuteSQL("update MemberHeirDeductionsCodes set ShredShareAmount=0 where memberId=" + CurrentMember.MemberId + " AND DeductionsCodeID=" + deductionCode);

                cdb.DisConnect();
                // Reloading shows the zeroed amount as the row's current value.
                LoadData();
            }
        }
        /// <summary>
        /// An edited new amount is stripped to digits and reformatted as currency text; validation
        /// and saving strip non-numeric characters again before parsing.
        /// </summary>
        private void dgv1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex == NewParehSahmAmount.Index)
            {
                DataGridViewRow row = dgv1.Rows[e.RowIndex];
                row.Cells[NewParehSahmAmount.Name].Value = commonFunction.removeNonNumericChar(row.Cells[NewParehSahmAmount.Name].Value.ToString());
                row.Cells[NewParehSahmAmount.Name].Value = commonFunction.changeToCurencyText(row.Cells[NewParehSahmAmount.Name].Value.ToString());
            }


        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container holding the image list and timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangePareSaham));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtMinAmount = new common.NumberBox();
            this.txtNetPayment = new common.NumberBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbVoras = new common.SearchBox();
            this.chkVoras = new System.Windows.Forms.CheckBox();
            this.person = new common.SearchBox();
            this.label4 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.ParentAccountID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KossooratCodeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RowIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KasrCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OldParehSahmAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NewParehSahmAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.BTNExit = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtMinAmount);
            this.groupBox2.Controls.Add(this.txtNetPayment);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Location = new System.Drawing.Point(17, 139);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox2.Size = new System.Drawing.Size(544, 62);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "مشخصات مالی";
            // 
            // txtMinAmount
            // 
            this.txtMinAmount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtMinAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMinAmount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtMinAmount.Location = new System.Drawing.Point(291, 21);
            this.txtMinAmount.MaxLength = 32767;
            this.txtMinAmount.Name = "txtMinAmount";
            this.txtMinAmount.ReadOnly = true;
            this.txtMinAmount.ShowZeroValue = false;
            this.txtMinAmount.Size = new System.Drawing.Size(129, 22);
            this.txtMinAmount.TabIndex = 2;
            this.txtMinAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMinAmount.UseAsCurrency = true;
            this.txtMinAmount.Value = ((long)(0));
            // 
            // txtNetPayment
            // 
            this.txtNetPayment.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNetPayment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNetPayment.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtNetPayment.Location = new System.Drawing.Point(28, 21);
            this.txtNetPayment.MaxLength = 32767;
            this.txtNetPayment.Name = "txtNetPayment";
            this.txtNetPayment.ReadOnly = true;
            this.txtNetPayment.ShowZeroValue = false;
            this.txtNetPayment.Size = new System.Drawing.Size(127, 22);
            this.txtNetPayment.TabIndex = 3;
            this.txtNetPayment.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNetPayment.UseAsCurrency = true;
            this.txtNetPayment.Value = ((long)(0));
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label5.Location = new System.Drawing.Point(160, 26);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 27;
            this.label5.Text = "خالص دريافتي:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(426, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(95, 14);
            this.label9.TabIndex = 18;
            this.label9.Text = "حداقل پاره سهم:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.cmbVoras);
            this.groupBox3.Controls.Add(this.chkVoras);
            this.groupBox3.Controls.Add(this.person);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Location = new System.Drawing.Point(17, 20);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox3.Size = new System.Drawing.Size(544, 113);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "اطلاعات پرسنلی";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(444, 79);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 18);
            this.label6.TabIndex = 588;
            this.label6.Text = "ورثه بگير :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbVoras
            // 
            this.cmbVoras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbVoras.BackColor = System.Drawing.Color.White;
            this.cmbVoras.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmbVoras.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbVoras.Location = new System.Drawing.Point(134, 76);
            this.cmbVoras.MainSearchMode = common.DefaultSearchMode.Code;
            this.cmbVoras.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbVoras.MaxItemShow = 0;
            this.cmbVoras.MinCharSearch = 3;
            this.cmbVoras.MinDigitSearch = 8;
            this.cmbVoras.MinimumSize = new System.Drawing.Size(70, 24);
            this.cmbVoras.Name = "cmbVoras";
            this.cmbVoras.ShowItemMode = common.ShowSearchItemMode.Title;
            this.cmbVoras.Size = new System.Drawing.Size(301, 24);
            this.cmbVoras.TabIndex = 587;
            this.cmbVoras.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.cmbVoras_ItemSelected);
            // 
            // chkVoras
            // 
            this.chkVoras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkVoras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkVoras.Location = new System.Drawing.Point(441, 44);
            this.chkVoras.Name = "chkVoras";
            this.chkVoras.Size = new System.Drawing.Size(68, 18);
            this.chkVoras.TabIndex = 586;
            this.chkVoras.Text = "وراث";
            this.chkVoras.UseVisualStyleBackColor = true;
            this.chkVoras.CheckedChanged += new System.EventHandler(this.chkVoras_CheckedChanged);
            // 
            // person
            // 
            this.person.BackColor = System.Drawing.Color.White;
            this.person.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.person.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.person.Location = new System.Drawing.Point(134, 44);
            this.person.MainSearchMode = common.DefaultSearchMode.Code;
            this.person.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.person.MaxItemShow = 0;
            this.person.MinCharSearch = 3;
            this.person.MinDigitSearch = 8;
            this.person.MinimumSize = new System.Drawing.Size(70, 24);
            this.person.Name = "person";
            this.person.ShowItemMode = common.ShowSearchItemMode.Title;
            this.person.Size = new System.Drawing.Size(301, 24);
            this.person.TabIndex = 0;
            this.person.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.person_ItemSelected);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(330, 23);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 15);
            this.label4.TabIndex = 577;
            this.label4.Text = "نام ونام خانوادگي : ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(567, 408);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.dgv1);
            this.groupBox4.Location = new System.Drawing.Point(15, 207);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(546, 185);
            this.groupBox4.TabIndex = 51;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "ليست کدهای کسر سپرده عضو ";
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Lavender;
            this.dgv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            this.dgv1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ParentAccountID,
            this.KossooratCodeID,
            this.AccountId,
            this.RowIndex,
            this.KasrCode,
            this.OldParehSahmAmount,
            this.NewParehSahmAmount,
            this.btnDelete});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new System.Drawing.Point(10, 21);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.Size = new System.Drawing.Size(528, 158);
            this.dgv1.TabIndex = 0;
            this.dgv1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellContentClick);
            this.dgv1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellEndEdit);
            // 
            // ParentAccountID
            // 
            this.ParentAccountID.HeaderText = "ParentAccountID";
            this.ParentAccountID.Name = "ParentAccountID";
            this.ParentAccountID.Visible = false;
            // 
            // KossooratCodeID
            // 
            this.KossooratCodeID.HeaderText = "KossooratCodeID";
            this.KossooratCodeID.Name = "KossooratCodeID";
            this.KossooratCodeID.Visible = false;
            // 
            // AccountId
            // 
            this.AccountId.HeaderText = "AccountId";
            this.AccountId.Name = "AccountId";
            this.AccountId.Visible = false;
            // 
            // RowIndex
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.RowIndex.DefaultCellStyle = dataGridViewCellStyle4;
            this.RowIndex.HeaderText = "رديف";
            this.RowIndex.Name = "RowIndex";
            this.RowIndex.ReadOnly = true;
            this.RowIndex.Width = 60;
            // 
            // KasrCode
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.KasrCode.DefaultCellStyle = dataGridViewCellStyle5;
            this.KasrCode.HeaderText = "کد کسر";
            this.KasrCode.Name = "KasrCode";
            this.KasrCode.ReadOnly = true;
            // 
            // OldParehSahmAmount
            // 
            this.OldParehSahmAmount.HeaderText = "مبلغ فعلی پاره سهم";
            this.OldParehSahmAmount.MaxInputLength = 15;
            this.OldParehSahmAmount.Name = "OldParehSahmAmount";
            this.OldParehSahmAmount.ReadOnly = true;
            this.OldParehSahmAmount.Width = 160;
            // 
            // NewParehSahmAmount
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            this.NewParehSahmAmount.DefaultCellStyle = dataGridViewCellStyle6;
            this.NewParehSahmAmount.HeaderText = "مبلغ جدید پاره سهم";
            this.NewParehSahmAmount.MaxInputLength = 15;
            this.NewParehSahmAmount.Name = "NewParehSahmAmount";
            this.NewParehSahmAmount.Width = 160;
            // 
            // btnDelete
            // 
            this.btnDelete.HeaderText = "";
            this.btnDelete.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.btnDelete.Width = 25;
            // 
            // BTNExit
            // 
            this.BTNExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTNExit.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.BTNExit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.BTNExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTNExit.ImageKey = "Delete, Cancel.png";
            this.BTNExit.ImageList = this.imageList1;
            this.BTNExit.Location = new System.Drawing.Point(399, 426);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(81, 31);
            this.BTNExit.TabIndex = 3;
            this.BTNExit.Text = "بستن";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.UseVisualStyleBackColor = true;
            this.BTNExit.Click += new System.EventHandler(this.BTNExit_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnOK.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.ImageKey = "OK.png";
            this.btnOK.ImageList = this.imageList1;
            this.btnOK.Location = new System.Drawing.Point(486, 426);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 31);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "تائید";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.Repeal_Click);
            // 
            // frmChangePareSaham
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(602, 471);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.btnOK);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmChangePareSaham";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = global::LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            this.Text = "تغییر پاره سهم انفرادی";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmChangePareSaham_FormClosed);
            this.Load += new System.EventHandler(this.frmChangePareSaham_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmChangePareSaham_KeyDown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }

}
