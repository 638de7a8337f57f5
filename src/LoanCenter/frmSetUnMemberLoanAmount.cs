/*
 * Records an outstanding loan balance for a manually created person and posts a matching
 * accounting document. Selecting a person in the search box runs LoadData, which loads the member
 * into CurrentMember, lists that member's loans in the Payed state and fills the deduction-code
 * list for the member's region. The register button validates the inputs, asks for confirmation,
 * finds or creates the member's loan account for the chosen code, saves a two-row balanced
 * document for the remaining amount, and inserts a Vams row that points at that document.
 * CurrentMember is shared between LoadData and Repeal_Click, so a person must be selected before
 * registering.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AccountingEngin;
using common;
using Common;
using LoanCenter.Models;
using WeifenLuo.WinFormsUI.Docking;

#endregion

namespace LoanCenter
{
    public class frmSetUnMemberLoanAmount : DockContent
    {
        private GroupBox groupBox3;
        private Button Repeal;
        private Timer timer1;
        private Button BTNExit;
        private ImageList imageList1;
        private Label label4;
        private GroupBox groupBox1;
        private DataGridView dgv1;
        private SearchBox person;
        private GroupBox groupBox2;
        private NumberBox numGhest;
        private Label label3;
        private NumberBox numRemain;
        private Label label2;
        private NumberBox numVam;
        private Label label1;
        public FaDate faDate1;
        private Label label5;
        private DataGridViewTextBoxColumn VamId;
        private DataGridViewTextBoxColumn rowIndex;
        private DataGridViewTextBoxColumn amount;
        private DataGridViewTextBoxColumn ghestAmount;
        private DataGridViewTextBoxColumn remain;
        private Label lblComment;
        private Label label6;
        private ComboBox cmbKasrCode;
        /// <summary>
        /// Stays null until LoadData runs for a selected person. Repeal_Click reads it only after
        /// IsDataEntryValid has confirmed that a person is selected.
        /// </summary>
        private MemberClass CurrentMember = null;
        private IContainer components = null;

        public frmSetUnMemberLoanAmount()
        {
            InitializeComponent();
            // The search box is filled using the search setting for manually created members.
            person.FillFromDb(commonFunction.getDB(), CF.GetManuallyCreatedMemberSearchSetting());
            // The document date defaults to today.
            faDate1.SetDate(DateTimeManager.GetNowDateLong());
        }

        private void PersonnelCode_ItemSelected(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which focuses the offending control
        /// where there is one and shows a message. The fiscal-year and date checks come before the
        /// person and amount checks, and the result is true only when every check passes.
        /// </summary>
        private bool IsDataEntryValid()
        {
            if (FiscalYears.isFiscalYearClosed(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId))
            {
                FarsiMSGBox.Show("سال مالي بسته شده است");
                return false;
            }
            if (!faDate1.IsValidDate())
            {
                faDate1.Focus();
                FarsiMSGBox.Show("تاريخ انتخاب شده نامعتبر است");
                return false;
            }
            if (!FiscalYears.isInFiscalYear(faDate1.GetDateLong(), AccountingVariables.FiscalYearId))
            {
                faDate1.Focus();
                FarsiMSGBox.Show("تاريخ انتخاب شده در محدوده سال مالي نمي باشد");
                return false;
            }

            #region check DaftarElectronic Setting

            var db = commonFunction.getDB("DaftarElectronicSetting");
            var model = new DaftarElectronicSettingModel();
            DaftarElectronicSettingModel.Item Item = model.GetDaftarElectronicSetting(db, AccountingVariables.FiscalYearId);
            // The settings connection is used for this single read and is disconnected straight
            // away.
            db.DisConnect();
            // A ToDate of zero or less means no electronic-ledger cutoff is applied. Otherwise the
            // document date must be strictly later, so a date equal to ToDate is rejected.
            if (Item.ToDate > 0)
            {
                long Date = faDate1.GetDateLong();
                if (!(Date > Item.ToDate))
                {
                    FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + DateTimeManager.ChangeDate(Item.ToDate) +
                                     " می باشد" + Environment.NewLine + "تاریخ سند نمی تواند کوچکتر یا مساوی با این تاریخ باشد");
                    return false;
                }
            }

            #endregion
 

            if (!(person.SelectedItem.ID > 0))
            {
                person.Focus();
                FarsiMSGBox.Show("کارمند را انتخاب نمائيد");
                return false;
            }
            if (!(numVam.Value > 0))
            {
                numVam.Focus();
                FarsiMSGBox.Show("مبلغ کل وام را وارد نمائيد");
                return false;
            }
            // The remaining amount may equal the total. For example, with a total of 1,000,000, a
            // remaining amount of 1,000,000 passes and 1,200,000 is rejected.
            if (numVam.Value < numRemain.Value)
            {
                numRemain.Focus();
                FarsiMSGBox.Show("مبلغ مانده نمي تواند بيشتر از کل وام باشد");
                return false;
            }
            if (!(numGhest.Value > 0))
            {
                numGhest.Focus();
                FarsiMSGBox.Show("مبلغ قسط را وارد نمائيد");
                return false;
            }
            // The combo is a drop-down list filled by LoadData, so non-empty text is one of the
            // loaded codes. Repeal_Click parses that text as an int.
            if (cmbKasrCode.Text.Trim().Length <= 0)
            {
                cmbKasrCode.Focus();
                FarsiMSGBox.Show("کد کسر وام را انتخاب کنید.");
                return false;
            }
            return true;
        }

        private void Repeal_Click(object sender, EventArgs e)
        {
            if (!IsDataEntryValid())
                return;

            int KasrCode = int.Parse(cmbKasrCode.Text);

            var KossoratCode = new KossooratCodes();
            // Looks up the deduction code for the member's region. Its accountId and ID are passed
            // in if a member account has to be created.
            KossooratCodes Kossoorat =
                KossoratCode.GetKossooratCodes(KasrCode, CurrentMember.regionId);

            var accountId = (long) 0;
            // Searches the member's accounts for one with the chosen code. If several match, the
            // last one wins, and zero means none was found.
            foreach (MemberAccountsClass obj in CurrentMember.Accounts)
            {
                if (obj.KasrCode == KasrCode)
                    accountId = obj.AccountID;
            }
            // This connection is used both for creating the account and for the Vams insert
            // further down.
            var db = commonFunction.getDB();

            if (FarsiMSGBox.Show(lblComment.Text + "\nآيا از ثبت مانده وام مطمئن هستيد؟",
                                 "",
                                 FarsiMSGBoxButtons.YES_NO,
                                 FarsiMSGBoxDefaultButtons.NO) == DialogResult.Yes)
            {
                // The account is created only after the user confirms, so answering No leaves
                // nothing behind.
                if (!(accountId > 0))
                {
                    accountId =
                        LoanManager.CreateMemberAccount(
                            CurrentMember.PersonCode, CurrentMember.MemberId,
                            0, 0, KasrCode, CurrentMember.firstName + " " + CurrentMember.lastName,
                            Kossoorat.accountId,
                            Kossoorat.ID, "LoanAccount", db, false);
                }
                // The worker may have no connection of its own, in which case it is given a fresh
                // one here.
                var docWorker = new DocWorker();
                if (docWorker.db == null)
                    docWorker.db = commonFunction.getDB();
                var docClass = new docClass();
                docClass.attachment = "";
                docClass.debtorSum = (decimal) numRemain.Value;
                docClass.creditorSum = (decimal) numRemain.Value;
                docClass.docId = -1;
                // Takes the next document number for the loan center and the current fiscal year.
                docClass.docNo = docWorker.getProperDocNo(AppSetting.LoanCenterID,
                                                          AccountingVariables.FiscalYearId);
                docClass.docType = AccountingVariables.DocType_SetUnMemberLoanAmountAndCapitalAmount;
                docClass.fiscalYearId = AccountingVariables.FiscalYearId;
                docClass.isFinalized = false;
                docClass.isManual = true;
                docClass.issueDate = faDate1.GetDateLong();
                docClass.orgId = AppSetting.LoanCenterID;
                docClass.signer1 = AccountingVariables.signer1;
                docClass.signer2 = AccountingVariables.signer2;
                docClass.signer3 = AccountingVariables.signer3;
                docClass.signer4 = AccountingVariables.signer4;
                docClass.signer5 = AccountingVariables.signer5;
                docClass.title = AccountingVariables.DocTitle_SetUnMemberLoanAmountAndCapitalAmount + " برای " + CurrentMember.firstName + " " + CurrentMember.lastName;

                // Numbers the two document rows as 0 and 1.
                long rowNumber = 0;

                docRowClass[] docRows = null;
                var docRows2 = new docRowClass[1];
                docRows2[0] = new docRowClass();

                // The two rows carry the same remaining amount with opposite boolean flags, which
                // puts them on opposite sides. That keeps the document balanced and in line with
                // debtorSum and creditorSum. docRows2 is reused as a one-element carrier for each
                // row, and docRows starts as null before the first merge.
                docRows2[0] = docWorker.createDocRow(docClass.orgId, accountId, true, (decimal)numRemain.Value, docClass.issueDate, rowNumber, null, "");
                docRows = docWorker.MergDocRows(docRows, docRows2, false);
                rowNumber++;
                docRows2[0] = docWorker.createDocRow(docClass.orgId, AccountingVariables.BedehiNamoshakhasAccountId, false, (decimal)numRemain.Value, docClass.issueDate, rowNumber, null, "");
                docRows = docWorker.MergDocRows(docRows, docRows2, false);

                docClass.docRows = docRows;
                // The returned docClass supplies the docId written into the Vams row and the docNo
                // shown in the final message.
                docClass = docWorker.SaveDoc(docClass);
                if (docWorker.db != null)
                    docWorker.db.Clear();
                // Clears conditions, field counts and ordering left on the shared connection by
                // earlier calls before the insert is built.
                db.RemoveCondition();
                db.ResetFieldCount();
                db.RemoveOrderBy();
                db.SetTableName("Vams");
                db.AddLong("MemberID", CurrentMember.MemberId);
                db.AddString("ReqNum", "");
                db.AddLong("RequestDate", faDate1.GetDateLong());
                db.AddLong("RequestAmount", (long)numVam.Value);
                db.AddLong("OrderNumber", 0);
                db.AddLong("PaymentAmount", (long)numVam.Value);
                db.AddLong("RemainAmount", (long)numRemain.Value);
                db.AddLong("GhestAmount", (long)numGhest.Value);
                // Uses integer division, so the fractional part is dropped. For example, 1,000,000
                // divided by 300,000 stores 3. numGhest was already checked to be positive.
                db.AddLong("GhestCount", (long)numRemain.Value / (long)numGhest.Value);
                db.AddLong("LastGhestYear", 0);
                db.AddLong("KarmozdAmount", 0);
                db.AddLong("LastGhestMonth", 0);
                db.AddLong("LastGhestAmount", 0);
                db.AddLong("FinishDate", 0);
                db.AddLong("docId", docClass.docId);
                db.AddLong("PayDate", faDate1.GetDateLong());
                var studyId = (long) -1;
                // The new ID becomes both the row key and the reference stored in the event log.
                studyId = db.GetProperValue("ID");
                db.AddLong("ID", studyId);
                // The Payed state makes the new loan appear in the grid when LoadData reloads it.
                db.AddInteger("LoanState", (int)Common.LoanState.Payed);
                db.AddLong("GhestCode", KasrCode);
                db.Insert();
                db.Clear();

                EventsLogManager.SaveEvent(new EventsLogClass("وام", "ثبت مانده وام براي افراد متفرقه " + CurrentMember.firstName + " " + CurrentMember.lastName, studyId, CurrentMember.PersonCode, EventLogOperation.Insert));

                // Reloads the member, the grid and the code list. This also clears the current
                // code selection.
                LoadData();

                FarsiMSGBox.Show("با موفقيت ثبت گرديد\nسند شماره : " + docClass.docNo);
            }
        }

        private void BTNExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Does nothing unless a person is selected. Otherwise it fetches the member by the
        /// selected code converted to long, then rebuilds the grid from loans in the Payed state
        /// only, with row numbers starting at 1. Finally it refills the combo with the Ghest-type
        /// deduction codes for the member's region.
        /// </summary>
        private void LoadData()
        {
            if (!(person.SelectedItem.ID > 0))
                return;
            var loanManager = new LoanManager();
            CurrentMember = loanManager.GetMember(Convert.ToInt64(person.SelectedItem.Code));

            dgv1.Rows.Clear();
            if (CurrentMember.loans != null)
                foreach (LoanClass l in CurrentMember.loans)
                {
                    if (l.state != LoanState.Payed)
                        continue;
                    dgv1.Rows.Add();
                    // The row just added is always the last one, so it is picked by Count - 1.
                    DataGridViewRow r = dgv1.Rows[dgv1.Rows.Count - 1];
                    r.Cells[VamId.Name].Value = l.ID.ToString();
                    r.Cells[rowIndex.Name].Value = Convert.ToString(r.Index + 1);
                    r.Cells[amount.Name].Value = commonFunction.changeToCurencyText(l.PaymentAmount.ToString());
                    r.Cells[remain.Name].Value = commonFunction.changeToCurencyText(l.RemainAmount.ToString());
                    r.Cells[ghestAmount.Name].Value = commonFunction.changeToCurencyText(l.GhestAmount.ToString());
                }

            cmbKasrCode.Items.Clear();

            var KossoratCode = new KossooratCodes();
            var KossoratCodeList = KossoratCode.GetKossooratCodes(KossooratType.Ghest, CurrentMember.regionId);
            foreach (KossooratCodes additionObj in KossoratCodeList)
            {
                cmbKasrCode.Items.Add(additionObj.Code);
            }
        }

        private void person_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            if (!(person.SelectedItem.ID > 0))
                return;
            LoadData();
        }

        /// <summary>
        /// Clears the search box's connection when the form closes.
        /// </summary>
        private void frmChangeGhestAmount_FormClosed(object sender,
                                                     FormClosedEventArgs e)
        {
            if (person.db != null)
                person.db.Clear();
        }



        /// <summary>
        /// Because KeyPreview is on, the form sees keys before its controls do and forwards them to
        /// the shared handler.
        /// </summary>
        private void frmSetUnMemberLoanAmount_KeyDown(object sender, KeyEventArgs e)
        {
            Common.CF.HandleKeyDown(this, sender, e);
        }

        /// <summary>
        /// Disposes the designer components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and connects the handlers for person selection, the two buttons, form
        /// closing and key presses.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(frmSetUnMemberLoanAmount));
            var headerCellStyle = new DataGridViewCellStyle();
            var defaultCellStyle = new DataGridViewCellStyle();
            groupBox3 = new GroupBox();
            person = new SearchBox();
            label4 = new Label();
            Repeal = new Button();
            imageList1 = new ImageList(components);
            timer1 = new Timer(components);
            BTNExit = new Button();
            groupBox1 = new GroupBox();
            dgv1 = new DataGridView();
            VamId = new DataGridViewTextBoxColumn();
            rowIndex = new DataGridViewTextBoxColumn();
            amount = new DataGridViewTextBoxColumn();
            ghestAmount = new DataGridViewTextBoxColumn();
            remain = new DataGridViewTextBoxColumn();
            groupBox2 = new GroupBox();
            lblComment = new Label();
            label5 = new Label();
            faDate1 = new FaDate();
            numGhest = new NumberBox();
            label3 = new Label();
            numRemain = new NumberBox();
            label2 = new Label();
            numVam = new NumberBox();
            label1 = new Label();
            label6 = new Label();
            cmbKasrCode = new ComboBox();
            groupBox3.SuspendLayout();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)dgv1).BeginInit();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox3
            // 
            groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            groupBox3.Controls.Add(person);
            groupBox3.Controls.Add(label4);
            groupBox3.Location = new Point(11, 12);
            groupBox3.Margin = new Padding(2, 3, 2, 3);
            groupBox3.Name = "groupBox3";
            groupBox3.Padding = new Padding(2, 3, 2, 3);
            groupBox3.RightToLeft = RightToLeft.Yes;
            groupBox3.Size = new Size(615, 86);
            groupBox3.TabIndex = 0;
            groupBox3.TabStop = false;
            groupBox3.Text = "اطلاعات پرسنلی";
            // 
            // person
            // 
            person.BackColor = Color.White;
            person.BorderStyle = BorderStyle.FixedSingle;
            person.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 178);
            person.Location = new Point(297, 40);
            person.MainSearchMode = DefaultSearchMode.Name;
            person.Margin = new Padding(3, 4, 3, 4);
            person.MaxItemShow = 0;
            person.MinCharSearch = 3;
            person.MinDigitSearch = 8;
            person.MinimumSize = new Size(70, 24);
            person.Name = "person";
            person.ShowItemMode = ShowSearchItemMode.CodeAndName;
            person.Size = new Size(301, 24);
            person.TabIndex = 0;
            person.ItemSelected += new SearchBox.ItemSelectedCompletedEventHandler(person_ItemSelected);
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label4.Location = new Point(493, 19);
            label4.Margin = new Padding(2, 0, 2, 0);
            label4.Name = "label4";
            label4.Size = new Size(108, 15);
            label4.TabIndex = 579;
            label4.Text = "نام ونام خانوادگي : ";
            label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Repeal
            // 
            Repeal.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Repeal.BackColor = Properties.Settings.Default.ButtonLowBackColor;
            Repeal.DataBindings.Add(new Binding("BackColor", Properties.Settings.Default, "ButtonLowBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            Repeal.FlatStyle = FlatStyle.Flat;
            Repeal.ImageAlign = ContentAlignment.MiddleLeft;
            Repeal.ImageKey = "OK.png";
            Repeal.ImageList = imageList1;
            Repeal.Location = new Point(21, 128);
            Repeal.Name = "Repeal";
            Repeal.Size = new Size(129, 31);
            Repeal.TabIndex = 3;
            Repeal.Text = "افزودن به ليست";
            Repeal.TextAlign = ContentAlignment.MiddleRight;
            Repeal.UseVisualStyleBackColor = true;
            Repeal.Click += new EventHandler(Repeal_Click);
            // 
            // imageList1
            // 
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "vista-backup-icon.jpg");
            imageList1.Images.SetKeyName(1, "OK.png");
            imageList1.Images.SetKeyName(2, "View.png");
            imageList1.Images.SetKeyName(3, "Delete, Cancel.png");
            // 
            // BTNExit
            // 
            BTNExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BTNExit.BackColor = Properties.Settings.Default.ButtonLowBackColor;
            BTNExit.DataBindings.Add(new Binding("BackColor", Properties.Settings.Default, "ButtonLowBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            BTNExit.FlatStyle = FlatStyle.Flat;
            BTNExit.ImageAlign = ContentAlignment.MiddleLeft;
            BTNExit.ImageKey = "Delete, Cancel.png";
            BTNExit.ImageList = imageList1;
            BTNExit.Location = new Point(533, 546);
            BTNExit.Name = "BTNExit";
            BTNExit.Size = new Size(82, 31);
            BTNExit.TabIndex = 3;
            BTNExit.Text = "بستن";
            BTNExit.TextAlign = ContentAlignment.MiddleRight;
            BTNExit.UseVisualStyleBackColor = true;
            BTNExit.Click += new EventHandler(BTNExit_Click);
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            groupBox1.Controls.Add(dgv1);
            groupBox1.Location = new Point(12, 104);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(614, 256);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "ليست وام هاي تسويه نشده";
            // 
            // dgv1
            // 
            dgv1.AllowUserToAddRows = false;
            dgv1.AllowUserToDeleteRows = false;
            dgv1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dgv1.BackgroundColor = Color.White;
            dgv1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = Color.FromArgb(170, 186, 213);
            headerCellStyle.Font = new Font("Tahoma", 9F);
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.Padding = new Padding(0, 2, 0, 2);
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            dgv1.ColumnHeadersDefaultCellStyle = headerCellStyle;
            dgv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv1.Columns.AddRange(new DataGridViewColumn[] { VamId, rowIndex, amount, ghestAmount, remain });
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Tahoma", 9F);
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = Color.FromArgb(244, 232, 197);
            defaultCellStyle.SelectionForeColor = Color.Black;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgv1.DefaultCellStyle = defaultCellStyle;
            dgv1.EnableHeadersVisualStyles = false;
            dgv1.Location = new Point(6, 20);
            dgv1.MultiSelect = false;
            dgv1.Name = "dgv1";
            dgv1.RowHeadersVisible = false;
            dgv1.Size = new Size(597, 230);
            dgv1.TabIndex = 0;
            // 
            // VamId
            // 
            VamId.HeaderText = "VamId";
            VamId.Name = "VamId";
            VamId.Visible = false;
            // 
            // rowIndex
            // 
            rowIndex.HeaderText = "رديف";
            rowIndex.Name = "rowIndex";
            rowIndex.ReadOnly = true;
            rowIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            rowIndex.Width = 50;
            // 
            // amount
            // 
            amount.HeaderText = "مبلغ وام";
            amount.Name = "amount";
            amount.ReadOnly = true;
            amount.SortMode = DataGridViewColumnSortMode.NotSortable;
            amount.Width = 120;
            // 
            // ghestAmount
            // 
            ghestAmount.FillWeight = 120F;
            ghestAmount.HeaderText = "مبلغ قسط فعلي";
            ghestAmount.Name = "ghestAmount";
            ghestAmount.ReadOnly = true;
            ghestAmount.Width = 130;
            // 
            // remain
            // 
            remain.HeaderText = "مانده";
            remain.Name = "remain";
            remain.ReadOnly = true;
            remain.SortMode = DataGridViewColumnSortMode.NotSortable;
            remain.Width = 110;
            // 
            // groupBox2
            // 
            groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            groupBox2.Controls.Add(cmbKasrCode);
            groupBox2.Controls.Add(label6);
            groupBox2.Controls.Add(lblComment);
            groupBox2.Controls.Add(label5);
            groupBox2.Controls.Add(faDate1);
            groupBox2.Controls.Add(numGhest);
            groupBox2.Controls.Add(label3);
            groupBox2.Controls.Add(numRemain);
            groupBox2.Controls.Add(label2);
            groupBox2.Controls.Add(numVam);
            groupBox2.Controls.Add(label1);
            groupBox2.Controls.Add(Repeal);
            groupBox2.Location = new Point(11, 366);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(615, 174);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "تنظيم مبلغ وام جديد";
            // 
            // lblComment
            // 
            lblComment.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblComment.ForeColor = Color.Blue;
            lblComment.Location = new Point(21, 24);
            lblComment.Margin = new Padding(2, 0, 2, 0);
            lblComment.Name = "lblComment";
            lblComment.Size = new Size(311, 62);
            lblComment.TabIndex = 587;
            lblComment.Text = "توجه داشته باشيد که در صورت ثبت اين وام، هيچ راهي براي حذف يا ويرايش آن وجود ندارد";
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label5.Location = new Point(514, 136);
            label5.Margin = new Padding(2, 0, 2, 0);
            label5.Name = "label5";
            label5.Size = new Size(75, 15);
            label5.TabIndex = 586;
            label5.Text = "تاريخ سند :";
            label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // faDate1
            // 
            faDate1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            faDate1.BackColor = Color.White;
            faDate1.BorderStyle = BorderStyle.FixedSingle;
            faDate1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            faDate1.Location = new Point(361, 136);
            faDate1.Margin = new Padding(0);
            faDate1.MaximumSize = new Size(635, 23);
            faDate1.MinimumSize = new Size(116, 21);
            faDate1.Name = "faDate1";
            faDate1.RightToLeft = RightToLeft.Yes;
            faDate1.Size = new Size(148, 23);
            faDate1.TabIndex = 585;
            // 
            // numGhest
            // 
            numGhest.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            numGhest.BackColor = SystemColors.Window;
            numGhest.BorderStyle = BorderStyle.FixedSingle;
            numGhest.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 178);
            numGhest.Location = new Point(361, 80);
            numGhest.MaxLength = 32767;
            numGhest.Name = "numGhest";
            numGhest.ReadOnly = false;
            numGhest.ShowZeroValue = false;
            numGhest.Size = new Size(148, 22);
            numGhest.TabIndex = 2;
            numGhest.TextAlign = HorizontalAlignment.Left;
            numGhest.UseAsCurrency = true;
            numGhest.Value = 0;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label3.Location = new Point(514, 83);
            label3.Margin = new Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.Size = new Size(75, 15);
            label3.TabIndex = 584;
            label3.Text = "مبلغ قسط :";
            label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // numRemain
            // 
            numRemain.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            numRemain.BackColor = SystemColors.Window;
            numRemain.BorderStyle = BorderStyle.FixedSingle;
            numRemain.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 178);
            numRemain.Location = new Point(361, 52);
            numRemain.MaxLength = 32767;
            numRemain.Name = "numRemain";
            numRemain.ReadOnly = false;
            numRemain.ShowZeroValue = false;
            numRemain.Size = new Size(148, 22);
            numRemain.TabIndex = 1;
            numRemain.TextAlign = HorizontalAlignment.Left;
            numRemain.UseAsCurrency = true;
            numRemain.Value = 0;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label2.Location = new Point(514, 55);
            label2.Margin = new Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new Size(75, 15);
            label2.TabIndex = 582;
            label2.Text = "مانده : ";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // numVam
            // 
            numVam.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            numVam.BackColor = SystemColors.Window;
            numVam.BorderStyle = BorderStyle.FixedSingle;
            numVam.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 178);
            numVam.Location = new Point(361, 24);
            numVam.MaxLength = 32767;
            numVam.Name = "numVam";
            numVam.ReadOnly = false;
            numVam.ShowZeroValue = false;
            numVam.Size = new Size(148, 22);
            numVam.TabIndex = 0;
            numVam.TextAlign = HorizontalAlignment.Left;
            numVam.UseAsCurrency = true;
            numVam.Value = 0;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label1.Location = new Point(514, 24);
            label1.Margin = new Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new Size(75, 15);
            label1.TabIndex = 580;
            label1.Text = "مبلغ وام :";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label6.Location = new Point(514, 107);
            label6.Margin = new Padding(2, 0, 2, 0);
            label6.Name = "label6";
            label6.Size = new Size(75, 15);
            label6.TabIndex = 588;
            label6.Text = "کد کسر :";
            label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbKasrCode
            // 
            cmbKasrCode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmbKasrCode.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbKasrCode.FormattingEnabled = true;
            cmbKasrCode.Location = new Point(362, 107);
            cmbKasrCode.Name = "cmbKasrCode";
            cmbKasrCode.Size = new Size(147, 22);
            cmbKasrCode.Sorted = true;
            cmbKasrCode.TabIndex = 589;
            // 
            // frmSetUnMemberLoanAmount
            // 
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Properties.Settings.Default.FormBackColor;
            ClientSize = new Size(640, 589);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(BTNExit);
            Controls.Add(groupBox3);
            DataBindings.Add(new Binding("BackColor", Properties.Settings.Default, "FormBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            Font = Properties.Settings.Default.GlobalFont;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            KeyPreview = true;
            Name = "frmSetUnMemberLoanAmount";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = Properties.Settings.Default.GlobalStartPsition;
            Text = "ثبت بدهي افراد متفرقه";
            FormClosed += new FormClosedEventHandler(frmChangeGhestAmount_FormClosed);
            KeyDown += new KeyEventHandler(frmSetUnMemberLoanAmount_KeyDown);
            groupBox3.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            ((ISupportInitialize)dgv1).EndInit();
            groupBox2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
