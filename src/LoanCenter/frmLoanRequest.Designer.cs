namespace LoanCenter
{
    partial class frmLoanRequest
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLoanRequest));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnLoansList = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label18 = new System.Windows.Forms.Label();
            this.AllVorasDebt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbVoras = new common.SearchBox();
            this.chkVoras = new System.Windows.Forms.CheckBox();
            this.person = new common.SearchBox();
            this.txtNetPayment = new System.Windows.Forms.TextBox();
            this.txtNetHokm = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtParesahm = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cmbPersonParehSahamCode = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtLastDate = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtCapitalAmount = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtCurrentGhest = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCurrentDebtor = new System.Windows.Forms.TextBox();
            this.txtLoansCount = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LoanInfoes = new System.Windows.Forms.GroupBox();
            this.WaitMonth = new common.NumberBox();
            this.label31 = new System.Windows.Forms.Label();
            this.chkBelaAvaz = new System.Windows.Forms.CheckBox();
            this.KarmozdAmpuntDiplay = new common.NumberBox();
            this.lblKarmozdPart = new System.Windows.Forms.Label();
            this.lblVamPart = new System.Windows.Forms.Label();
            this.txtMaxGhestSum = new common.NumberBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtKarmozdGhestCountPart = new System.Windows.Forms.TextBox();
            this.txtVamGhestCountPart = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.cmbMonth = new System.Windows.Forms.ComboBox();
            this.cmbYear = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtAvordehAvalieh = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtMemberNum = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtVamNumber = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.KarmozdAmpunt = new common.NumberBox();
            this.cmbVamTypeAmount = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.transferToCapitalAmount = new common.NumberBox();
            this.button1 = new System.Windows.Forms.Button();
            this.cmbGhestCode = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.faDate1 = new System.FaDate();
            this.label4 = new System.Windows.Forms.Label();
            this.txtOrderNumber = new System.Windows.Forms.TextBox();
            this.lblGhestCo = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPayAbleAmount = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtGhestCount = new System.Windows.Forms.TextBox();
            this.txtGhestAmount = new System.Windows.Forms.TextBox();
            this.txtRequestAmount = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.BTNExit = new System.Windows.Forms.Button();
            this.IsPrintRequ = new System.Windows.Forms.CheckBox();
            this.txtReqNum = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnAddZamen = new System.Windows.Forms.Button();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.btnDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.rowIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PersonCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FLName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChequeSerialNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChequeAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SafteSerialNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SafteAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stiReportCommitment = new Stimulsoft.Report.StiReport();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnCalculateBaseOnAverage = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.LoanInfoes.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.btnLoansList);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.AllVorasDebt);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cmbVoras);
            this.groupBox3.Controls.Add(this.chkVoras);
            this.groupBox3.Controls.Add(this.person);
            this.groupBox3.Controls.Add(this.txtNetPayment);
            this.groupBox3.Controls.Add(this.txtNetHokm);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Location = new System.Drawing.Point(10, 12);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox3.Size = new System.Drawing.Size(858, 107);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "اطلاعات پرسنلی درخواست کننده";
            // 
            // btnLoansList
            // 
            this.btnLoansList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoansList.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnLoansList.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnLoansList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoansList.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnLoansList.ImageList = this.imageList1;
            this.btnLoansList.Location = new System.Drawing.Point(48, 73);
            this.btnLoansList.Name = "btnLoansList";
            this.btnLoansList.Size = new System.Drawing.Size(56, 27);
            this.btnLoansList.TabIndex = 594;
            this.btnLoansList.TabStop = false;
            this.btnLoansList.Text = "وام ها";
            this.btnLoansList.UseVisualStyleBackColor = true;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "vista-backup-icon.jpg");
            this.imageList1.Images.SetKeyName(1, "OK.png");
            this.imageList1.Images.SetKeyName(2, "View.png");
            this.imageList1.Images.SetKeyName(3, "Delete, Cancel.png");
            this.imageList1.Images.SetKeyName(4, "Change-16.png");
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label18.Location = new System.Drawing.Point(65, 14);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(112, 18);
            this.label18.TabIndex = 593;
            this.label18.Text = "بدهي ساير وراث :";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label18.UseMnemonic = false;
            // 
            // AllVorasDebt
            // 
            this.AllVorasDebt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AllVorasDebt.BackColor = System.Drawing.Color.Beige;
            this.AllVorasDebt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AllVorasDebt.Location = new System.Drawing.Point(48, 39);
            this.AllVorasDebt.Name = "AllVorasDebt";
            this.AllVorasDebt.ReadOnly = true;
            this.AllVorasDebt.Size = new System.Drawing.Size(126, 26);
            this.AllVorasDebt.TabIndex = 592;
            this.AllVorasDebt.TabStop = false;
            this.AllVorasDebt.Text = "0";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(764, 77);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 18);
            this.label1.TabIndex = 591;
            this.label1.Text = "ورثه بگير :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.UseMnemonic = false;
            // 
            // cmbVoras
            // 
            this.cmbVoras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbVoras.BackColor = System.Drawing.Color.White;
            this.cmbVoras.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmbVoras.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbVoras.Location = new System.Drawing.Point(454, 74);
            this.cmbVoras.MainSearchMode = common.DefaultSearchMode.Title;
            this.cmbVoras.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbVoras.MaxItemShow = 0;
            this.cmbVoras.MinCharSearch = 3;
            this.cmbVoras.MinDigitSearch = 8;
            this.cmbVoras.MinimumSize = new System.Drawing.Size(70, 24);
            this.cmbVoras.Name = "cmbVoras";
            this.cmbVoras.ShowItemMode = common.ShowSearchItemMode.CodeAndTitle;
            this.cmbVoras.Size = new System.Drawing.Size(301, 26);
            this.cmbVoras.TabIndex = 590;
            this.cmbVoras.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.cmbVoras_ItemSelected);
            // 
            // chkVoras
            // 
            this.chkVoras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkVoras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkVoras.Location = new System.Drawing.Point(761, 42);
            this.chkVoras.Name = "chkVoras";
            this.chkVoras.Size = new System.Drawing.Size(68, 18);
            this.chkVoras.TabIndex = 589;
            this.chkVoras.TabStop = false;
            this.chkVoras.Text = "وراث";
            this.chkVoras.UseVisualStyleBackColor = true;
            this.chkVoras.CheckedChanged += new System.EventHandler(this.chkVoras_CheckedChanged);
            // 
            // person
            // 
            this.person.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.person.BackColor = System.Drawing.Color.White;
            this.person.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.person.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.person.Location = new System.Drawing.Point(454, 39);
            this.person.MainSearchMode = common.DefaultSearchMode.Title;
            this.person.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.person.MaxItemShow = 0;
            this.person.MinCharSearch = 3;
            this.person.MinDigitSearch = 8;
            this.person.MinimumSize = new System.Drawing.Size(70, 24);
            this.person.Name = "person";
            this.person.ShowItemMode = common.ShowSearchItemMode.CodeAndTitle;
            this.person.Size = new System.Drawing.Size(301, 26);
            this.person.TabIndex = 1;
            this.person.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.person_ItemSelected);
            this.person.KeyDown += new System.Windows.Forms.KeyEventHandler(this.person_KeyDown);
            // 
            // txtNetPayment
            // 
            this.txtNetPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNetPayment.BackColor = System.Drawing.Color.Beige;
            this.txtNetPayment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNetPayment.Location = new System.Drawing.Point(180, 39);
            this.txtNetPayment.Name = "txtNetPayment";
            this.txtNetPayment.ReadOnly = true;
            this.txtNetPayment.Size = new System.Drawing.Size(126, 26);
            this.txtNetPayment.TabIndex = 55;
            this.txtNetPayment.TabStop = false;
            // 
            // txtNetHokm
            // 
            this.txtNetHokm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNetHokm.BackColor = System.Drawing.Color.Beige;
            this.txtNetHokm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNetHokm.Location = new System.Drawing.Point(312, 39);
            this.txtNetHokm.Name = "txtNetHokm";
            this.txtNetHokm.ReadOnly = true;
            this.txtNetHokm.Size = new System.Drawing.Size(126, 26);
            this.txtNetHokm.TabIndex = 51;
            this.txtNetHokm.TabStop = false;
            this.txtNetHokm.TextChanged += new System.EventHandler(this.txtNetHokm_TextChanged);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label6.Location = new System.Drawing.Point(206, 17);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(103, 15);
            this.label6.TabIndex = 3;
            this.label6.Text = "خالص دريافتي :";
            this.label6.UseMnemonic = false;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label5.Location = new System.Drawing.Point(339, 17);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(103, 15);
            this.label5.TabIndex = 2;
            this.label5.Text = "خالص حکم :";
            this.label5.UseMnemonic = false;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label14.Location = new System.Drawing.Point(644, 17);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(113, 15);
            this.label14.TabIndex = 0;
            this.label14.Text = "نام و نام خانوادگي : ";
            this.label14.UseMnemonic = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.txtParesahm);
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Controls.Add(this.cmbPersonParehSahamCode);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.txtLastDate);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.txtCapitalAmount);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.txtCurrentGhest);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.txtCurrentDebtor);
            this.groupBox2.Controls.Add(this.txtLoansCount);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(10, 141);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox2.Size = new System.Drawing.Size(855, 73);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "مشخصات مالی فرد انتخاب شده";
            // 
            // txtParesahm
            // 
            this.txtParesahm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtParesahm.BackColor = System.Drawing.Color.Beige;
            this.txtParesahm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtParesahm.Location = new System.Drawing.Point(509, 45);
            this.txtParesahm.Name = "txtParesahm";
            this.txtParesahm.ReadOnly = true;
            this.txtParesahm.Size = new System.Drawing.Size(91, 26);
            this.txtParesahm.TabIndex = 180;
            this.txtParesahm.TabStop = false;
            // 
            // label30
            // 
            this.label30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label30.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label30.Location = new System.Drawing.Point(509, 23);
            this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(94, 19);
            this.label30.TabIndex = 17;
            this.label30.Text = "مبلغ پاره سهم :";
            this.label30.UseMnemonic = false;
            // 
            // cmbPersonParehSahamCode
            // 
            this.cmbPersonParehSahamCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPersonParehSahamCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPersonParehSahamCode.FormattingEnabled = true;
            this.cmbPersonParehSahamCode.Location = new System.Drawing.Point(607, 45);
            this.cmbPersonParehSahamCode.Name = "cmbPersonParehSahamCode";
            this.cmbPersonParehSahamCode.Size = new System.Drawing.Size(101, 26);
            this.cmbPersonParehSahamCode.TabIndex = 160;
            this.cmbPersonParehSahamCode.TabStop = false;
            this.cmbPersonParehSahamCode.SelectedIndexChanged += new System.EventHandler(this.cmbPersonParehSahamCode_SelectedIndexChanged);
            // 
            // label25
            // 
            this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label25.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label25.Location = new System.Drawing.Point(607, 22);
            this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(101, 15);
            this.label25.TabIndex = 15;
            this.label25.Text = "کد کسر پاره سهام :";
            this.label25.UseMnemonic = false;
            // 
            // txtLastDate
            // 
            this.txtLastDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLastDate.BackColor = System.Drawing.Color.Beige;
            this.txtLastDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLastDate.Location = new System.Drawing.Point(17, 45);
            this.txtLastDate.Name = "txtLastDate";
            this.txtLastDate.ReadOnly = true;
            this.txtLastDate.Size = new System.Drawing.Size(107, 26);
            this.txtLastDate.TabIndex = 1900;
            this.txtLastDate.TabStop = false;
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label17.Location = new System.Drawing.Point(8, 23);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(119, 15);
            this.label17.TabIndex = 14;
            this.label17.Text = "تاريخ تسويه آخرين وام :";
            this.label17.UseMnemonic = false;
            // 
            // txtCapitalAmount
            // 
            this.txtCapitalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCapitalAmount.BackColor = System.Drawing.Color.Beige;
            this.txtCapitalAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCapitalAmount.Location = new System.Drawing.Point(714, 44);
            this.txtCapitalAmount.Name = "txtCapitalAmount";
            this.txtCapitalAmount.ReadOnly = true;
            this.txtCapitalAmount.Size = new System.Drawing.Size(126, 26);
            this.txtCapitalAmount.TabIndex = 1160;
            this.txtCapitalAmount.TabStop = false;
            this.txtCapitalAmount.TextChanged += new System.EventHandler(this.txtCapitalAmount_TextChanged);
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label13.Location = new System.Drawing.Point(715, 22);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(129, 15);
            this.label13.TabIndex = 12;
            this.label13.Text = "مبلغ سپرده :";
            this.label13.UseMnemonic = false;
            // 
            // txtCurrentGhest
            // 
            this.txtCurrentGhest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCurrentGhest.BackColor = System.Drawing.Color.Beige;
            this.txtCurrentGhest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrentGhest.Location = new System.Drawing.Point(130, 45);
            this.txtCurrentGhest.Name = "txtCurrentGhest";
            this.txtCurrentGhest.ReadOnly = true;
            this.txtCurrentGhest.Size = new System.Drawing.Size(107, 26);
            this.txtCurrentGhest.TabIndex = 98;
            this.txtCurrentGhest.TabStop = false;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label7.Location = new System.Drawing.Point(130, 23);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 15);
            this.label7.TabIndex = 10;
            this.label7.Text = "جمع اقساط فعلي :";
            this.label7.UseMnemonic = false;
            // 
            // txtCurrentDebtor
            // 
            this.txtCurrentDebtor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCurrentDebtor.BackColor = System.Drawing.Color.Beige;
            this.txtCurrentDebtor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrentDebtor.Location = new System.Drawing.Point(243, 45);
            this.txtCurrentDebtor.Name = "txtCurrentDebtor";
            this.txtCurrentDebtor.ReadOnly = true;
            this.txtCurrentDebtor.Size = new System.Drawing.Size(126, 26);
            this.txtCurrentDebtor.TabIndex = 99;
            this.txtCurrentDebtor.TabStop = false;
            // 
            // txtLoansCount
            // 
            this.txtLoansCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLoansCount.BackColor = System.Drawing.Color.Beige;
            this.txtLoansCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLoansCount.Location = new System.Drawing.Point(376, 45);
            this.txtLoansCount.Name = "txtLoansCount";
            this.txtLoansCount.ReadOnly = true;
            this.txtLoansCount.Size = new System.Drawing.Size(126, 26);
            this.txtLoansCount.TabIndex = 90;
            this.txtLoansCount.TabStop = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new System.Drawing.Point(269, 23);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 15);
            this.label2.TabIndex = 7;
            this.label2.Text = "بدهي فعلي :";
            this.label2.UseMnemonic = false;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label3.Location = new System.Drawing.Point(376, 23);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(129, 15);
            this.label3.TabIndex = 6;
            this.label3.Text = "تعداد وام تسويه نشده : ";
            this.label3.UseMnemonic = false;
            // 
            // LoanInfoes
            // 
            this.LoanInfoes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LoanInfoes.Controls.Add(this.WaitMonth);
            this.LoanInfoes.Controls.Add(this.label31);
            this.LoanInfoes.Controls.Add(this.chkBelaAvaz);
            this.LoanInfoes.Controls.Add(this.KarmozdAmpuntDiplay);
            this.LoanInfoes.Controls.Add(this.lblKarmozdPart);
            this.LoanInfoes.Controls.Add(this.lblVamPart);
            this.LoanInfoes.Controls.Add(this.txtMaxGhestSum);
            this.LoanInfoes.Controls.Add(this.label16);
            this.LoanInfoes.Controls.Add(this.txtKarmozdGhestCountPart);
            this.LoanInfoes.Controls.Add(this.txtVamGhestCountPart);
            this.LoanInfoes.Controls.Add(this.label29);
            this.LoanInfoes.Controls.Add(this.label28);
            this.LoanInfoes.Controls.Add(this.cmbMonth);
            this.LoanInfoes.Controls.Add(this.cmbYear);
            this.LoanInfoes.Controls.Add(this.label27);
            this.LoanInfoes.Controls.Add(this.label26);
            this.LoanInfoes.Controls.Add(this.txtAvordehAvalieh);
            this.LoanInfoes.Controls.Add(this.label24);
            this.LoanInfoes.Controls.Add(this.txtMemberNum);
            this.LoanInfoes.Controls.Add(this.label23);
            this.LoanInfoes.Controls.Add(this.txtVamNumber);
            this.LoanInfoes.Controls.Add(this.label22);
            this.LoanInfoes.Controls.Add(this.label21);
            this.LoanInfoes.Controls.Add(this.KarmozdAmpunt);
            this.LoanInfoes.Controls.Add(this.cmbVamTypeAmount);
            this.LoanInfoes.Controls.Add(this.label20);
            this.LoanInfoes.Controls.Add(this.label19);
            this.LoanInfoes.Controls.Add(this.transferToCapitalAmount);
            this.LoanInfoes.Controls.Add(this.button1);
            this.LoanInfoes.Controls.Add(this.cmbGhestCode);
            this.LoanInfoes.Controls.Add(this.label15);
            this.LoanInfoes.Controls.Add(this.label10);
            this.LoanInfoes.Controls.Add(this.faDate1);
            this.LoanInfoes.Controls.Add(this.label4);
            this.LoanInfoes.Controls.Add(this.txtOrderNumber);
            this.LoanInfoes.Controls.Add(this.lblGhestCo);
            this.LoanInfoes.Controls.Add(this.label12);
            this.LoanInfoes.Controls.Add(this.label11);
            this.LoanInfoes.Controls.Add(this.txtPayAbleAmount);
            this.LoanInfoes.Controls.Add(this.label9);
            this.LoanInfoes.Controls.Add(this.txtGhestCount);
            this.LoanInfoes.Controls.Add(this.txtGhestAmount);
            this.LoanInfoes.Controls.Add(this.txtRequestAmount);
            this.LoanInfoes.Controls.Add(this.label8);
            this.LoanInfoes.Controls.Add(this.BTNExit);
            this.LoanInfoes.Controls.Add(this.IsPrintRequ);
            this.LoanInfoes.Controls.Add(this.txtReqNum);
            this.LoanInfoes.Controls.Add(this.btnOK);
            this.LoanInfoes.Controls.Add(this.groupBox4);
            this.LoanInfoes.Location = new System.Drawing.Point(10, 220);
            this.LoanInfoes.Name = "LoanInfoes";
            this.LoanInfoes.Size = new System.Drawing.Size(858, 535);
            this.LoanInfoes.TabIndex = 90;
            this.LoanInfoes.TabStop = false;
            this.LoanInfoes.Text = "مشخصات وام درخواستي";
            this.LoanInfoes.Enter += new System.EventHandler(this.LoanInfoes_Enter);
            // 
            // WaitMonth
            // 
            this.WaitMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.WaitMonth.BackColor = System.Drawing.SystemColors.Window;
            this.WaitMonth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.WaitMonth.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.WaitMonth.Location = new System.Drawing.Point(594, 276);
            this.WaitMonth.MaxLength = 32767;
            this.WaitMonth.Name = "WaitMonth";
            this.WaitMonth.ReadOnly = false;
            this.WaitMonth.ShowZeroValue = false;
            this.WaitMonth.Size = new System.Drawing.Size(125, 26);
            this.WaitMonth.TabIndex = 459;
            this.WaitMonth.TabStop = false;
            this.WaitMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.WaitMonth.UseAsCurrency = true;
            this.WaitMonth.Value = ((long)(0));
            this.WaitMonth.ValueChanged += new common.NumberBox.ValueChangedCompletedEventHandler(this.WaitMonth_ValueChanged);
            // 
            // label31
            // 
            this.label31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label31.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label31.Location = new System.Drawing.Point(728, 280);
            this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(116, 15);
            this.label31.TabIndex = 458;
            this.label31.Text = "مدت انتظار به ماه :";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label31.UseMnemonic = false;
            // 
            // chkBelaAvaz
            // 
            this.chkBelaAvaz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkBelaAvaz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkBelaAvaz.Location = new System.Drawing.Point(17, 491);
            this.chkBelaAvaz.Name = "chkBelaAvaz";
            this.chkBelaAvaz.Size = new System.Drawing.Size(446, 37);
            this.chkBelaAvaz.TabIndex = 457;
            this.chkBelaAvaz.TabStop = false;
            this.chkBelaAvaz.Text = "آیا می خواهید این وام بلا عوض باشد و کارمزد و فرم 3 نداشته باشد و  فقط مبلغ قابل پرداخت معتبر باشد";
            this.chkBelaAvaz.UseMnemonic = false;
            this.chkBelaAvaz.UseVisualStyleBackColor = true;
            // 
            // KarmozdAmpuntDiplay
            // 
            this.KarmozdAmpuntDiplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.KarmozdAmpuntDiplay.BackColor = System.Drawing.SystemColors.Window;
            this.KarmozdAmpuntDiplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.KarmozdAmpuntDiplay.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KarmozdAmpuntDiplay.Location = new System.Drawing.Point(594, 144);
            this.KarmozdAmpuntDiplay.MaxLength = 15;
            this.KarmozdAmpuntDiplay.Name = "KarmozdAmpuntDiplay";
            this.KarmozdAmpuntDiplay.ReadOnly = false;
            this.KarmozdAmpuntDiplay.ShowZeroValue = false;
            this.KarmozdAmpuntDiplay.Size = new System.Drawing.Size(125, 26);
            this.KarmozdAmpuntDiplay.TabIndex = 67;
            this.KarmozdAmpuntDiplay.TabStop = false;
            this.KarmozdAmpuntDiplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.KarmozdAmpuntDiplay.UseAsCurrency = true;
            this.KarmozdAmpuntDiplay.Value = ((long)(0));
            this.KarmozdAmpuntDiplay.ValueChanged += new common.NumberBox.ValueChangedCompletedEventHandler(this.KarmozdAmpuntDiplay_ValueChanged);
            // 
            // lblKarmozdPart
            // 
            this.lblKarmozdPart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblKarmozdPart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblKarmozdPart.Location = new System.Drawing.Point(501, 95);
            this.lblKarmozdPart.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblKarmozdPart.Name = "lblKarmozdPart";
            this.lblKarmozdPart.Size = new System.Drawing.Size(42, 17);
            this.lblKarmozdPart.TabIndex = 66;
            this.lblKarmozdPart.Text = "کارمزد:";
            this.lblKarmozdPart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblKarmozdPart.Visible = false;
            // 
            // lblVamPart
            // 
            this.lblVamPart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVamPart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblVamPart.Location = new System.Drawing.Point(561, 96);
            this.lblVamPart.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblVamPart.Name = "lblVamPart";
            this.lblVamPart.Size = new System.Drawing.Size(30, 17);
            this.lblVamPart.TabIndex = 65;
            this.lblVamPart.Text = "وام:";
            this.lblVamPart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVamPart.Visible = false;
            // 
            // txtMaxGhestSum
            // 
            this.txtMaxGhestSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaxGhestSum.BackColor = System.Drawing.SystemColors.Window;
            this.txtMaxGhestSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMaxGhestSum.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtMaxGhestSum.Location = new System.Drawing.Point(314, 283);
            this.txtMaxGhestSum.MaxLength = 32767;
            this.txtMaxGhestSum.Name = "txtMaxGhestSum";
            this.txtMaxGhestSum.ReadOnly = false;
            this.txtMaxGhestSum.ShowZeroValue = false;
            this.txtMaxGhestSum.Size = new System.Drawing.Size(125, 26);
            this.txtMaxGhestSum.TabIndex = 138;
            this.txtMaxGhestSum.TabStop = false;
            this.txtMaxGhestSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMaxGhestSum.UseAsCurrency = true;
            this.txtMaxGhestSum.Value = ((long)(0));
            this.txtMaxGhestSum.Visible = false;
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label16.Location = new System.Drawing.Point(444, 283);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(116, 15);
            this.label16.TabIndex = 14;
            this.label16.Text = "حداکثر جمع اقساط :";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label16.UseMnemonic = false;
            this.label16.Visible = false;
            // 
            // txtKarmozdGhestCountPart
            // 
            this.txtKarmozdGhestCountPart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKarmozdGhestCountPart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKarmozdGhestCountPart.Enabled = false;
            this.txtKarmozdGhestCountPart.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtKarmozdGhestCountPart.Location = new System.Drawing.Point(494, 115);
            this.txtKarmozdGhestCountPart.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtKarmozdGhestCountPart.Name = "txtKarmozdGhestCountPart";
            this.txtKarmozdGhestCountPart.Size = new System.Drawing.Size(46, 26);
            this.txtKarmozdGhestCountPart.TabIndex = 64;
            this.txtKarmozdGhestCountPart.TabStop = false;
            this.txtKarmozdGhestCountPart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtKarmozdGhestCountPart.Visible = false;
            // 
            // txtVamGhestCountPart
            // 
            this.txtVamGhestCountPart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVamGhestCountPart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVamGhestCountPart.Enabled = false;
            this.txtVamGhestCountPart.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtVamGhestCountPart.Location = new System.Drawing.Point(544, 115);
            this.txtVamGhestCountPart.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtVamGhestCountPart.Name = "txtVamGhestCountPart";
            this.txtVamGhestCountPart.Size = new System.Drawing.Size(46, 26);
            this.txtVamGhestCountPart.TabIndex = 63;
            this.txtVamGhestCountPart.TabStop = false;
            this.txtVamGhestCountPart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtVamGhestCountPart.Visible = false;
            // 
            // label29
            // 
            this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label29.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label29.Location = new System.Drawing.Point(16, 116);
            this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(127, 21);
            this.label29.TabIndex = 62;
            this.label29.Text = "CTRL + 0 = 000";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label29.UseMnemonic = false;
            // 
            // label28
            // 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label28.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label28.Location = new System.Drawing.Point(16, 84);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(127, 21);
            this.label28.TabIndex = 61;
            this.label28.Text = "CTRL + 0 = 000";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label28.UseMnemonic = false;
            // 
            // cmbMonth
            // 
            this.cmbMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonth.FormattingEnabled = true;
            this.cmbMonth.Items.AddRange(new object[] {
            "",
            "فروردين",
            "ارديبهشت",
            "خرداد",
            "تير",
            "مرداد",
            "شهريور",
            "مهر",
            "آبان",
            "آذر",
            "دي",
            "بهمن",
            "اسفند"});
            this.cmbMonth.Location = new System.Drawing.Point(594, 242);
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Size = new System.Drawing.Size(125, 26);
            this.cmbMonth.TabIndex = 10;
            this.cmbMonth.SelectedIndexChanged += new System.EventHandler(this.cmbMonth_SelectedIndexChanged);
            this.cmbMonth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbMonth_KeyDown);
            // 
            // cmbYear
            // 
            this.cmbYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYear.FormattingEnabled = true;
            this.cmbYear.Items.AddRange(new object[] {
            "",
            "1399",
            "1400",
            "1401",
            "1402",
            "1403",
            "1404",
            "1405",
            "1406",
            "1407"});
            this.cmbYear.Location = new System.Drawing.Point(594, 209);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new System.Drawing.Size(125, 26);
            this.cmbYear.TabIndex = 9;
            this.cmbYear.SelectedIndexChanged += new System.EventHandler(this.cmbYear_SelectedIndexChanged);
            this.cmbYear.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbYear_KeyDown);
            // 
            // label27
            // 
            this.label27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label27.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label27.Location = new System.Drawing.Point(724, 245);
            this.label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(116, 15);
            this.label27.TabIndex = 58;
            this.label27.Text = "ماه پرداخت : ";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label27.UseMnemonic = false;
            // 
            // label26
            // 
            this.label26.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label26.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label26.Location = new System.Drawing.Point(723, 216);
            this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(116, 15);
            this.label26.TabIndex = 57;
            this.label26.Text = "سال پرداخت : ";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label26.UseMnemonic = false;
            // 
            // txtAvordehAvalieh
            // 
            this.txtAvordehAvalieh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAvordehAvalieh.BackColor = System.Drawing.Color.White;
            this.txtAvordehAvalieh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAvordehAvalieh.Enabled = false;
            this.txtAvordehAvalieh.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAvordehAvalieh.Location = new System.Drawing.Point(594, 178);
            this.txtAvordehAvalieh.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtAvordehAvalieh.Name = "txtAvordehAvalieh";
            this.txtAvordehAvalieh.Size = new System.Drawing.Size(125, 26);
            this.txtAvordehAvalieh.TabIndex = 56;
            this.txtAvordehAvalieh.TabStop = false;
            // 
            // label24
            // 
            this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label24.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label24.Location = new System.Drawing.Point(723, 180);
            this.label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(116, 15);
            this.label24.TabIndex = 55;
            this.label24.Text = "آورده اولیه : ";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label24.UseMnemonic = false;
            // 
            // txtMemberNum
            // 
            this.txtMemberNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMemberNum.BackColor = System.Drawing.Color.White;
            this.txtMemberNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMemberNum.Enabled = false;
            this.txtMemberNum.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMemberNum.Location = new System.Drawing.Point(156, 242);
            this.txtMemberNum.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtMemberNum.Name = "txtMemberNum";
            this.txtMemberNum.Size = new System.Drawing.Size(125, 26);
            this.txtMemberNum.TabIndex = 54;
            this.txtMemberNum.TabStop = false;
            // 
            // label23
            // 
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label23.Location = new System.Drawing.Point(286, 242);
            this.label23.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(96, 16);
            this.label23.TabIndex = 53;
            this.label23.Text = "شماره عضویت";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label23.UseMnemonic = false;
            // 
            // txtVamNumber
            // 
            this.txtVamNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVamNumber.BackColor = System.Drawing.Color.White;
            this.txtVamNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVamNumber.Enabled = false;
            this.txtVamNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtVamNumber.Location = new System.Drawing.Point(156, 207);
            this.txtVamNumber.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtVamNumber.Name = "txtVamNumber";
            this.txtVamNumber.Size = new System.Drawing.Size(125, 26);
            this.txtVamNumber.TabIndex = 52;
            this.txtVamNumber.TabStop = false;
            // 
            // label22
            // 
            this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label22.Location = new System.Drawing.Point(286, 207);
            this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(196, 16);
            this.label22.TabIndex = 51;
            this.label22.Text = "شماره وام";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label22.UseMnemonic = false;
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label21.Location = new System.Drawing.Point(724, 150);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(116, 15);
            this.label21.TabIndex = 50;
            this.label21.Text = "مبلغ کارمزد : ";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label21.UseMnemonic = false;
            // 
            // KarmozdAmpunt
            // 
            this.KarmozdAmpunt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.KarmozdAmpunt.BackColor = System.Drawing.SystemColors.Window;
            this.KarmozdAmpunt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.KarmozdAmpunt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KarmozdAmpunt.Location = new System.Drawing.Point(463, 143);
            this.KarmozdAmpunt.MaxLength = 15;
            this.KarmozdAmpunt.Name = "KarmozdAmpunt";
            this.KarmozdAmpunt.ReadOnly = false;
            this.KarmozdAmpunt.ShowZeroValue = false;
            this.KarmozdAmpunt.Size = new System.Drawing.Size(125, 26);
            this.KarmozdAmpunt.TabIndex = 49;
            this.KarmozdAmpunt.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.KarmozdAmpunt.UseAsCurrency = true;
            this.KarmozdAmpunt.Value = ((long)(0));
            this.KarmozdAmpunt.Visible = false;
            // 
            // cmbVamTypeAmount
            // 
            this.cmbVamTypeAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbVamTypeAmount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVamTypeAmount.FormattingEnabled = true;
            this.cmbVamTypeAmount.Location = new System.Drawing.Point(85, 24);
            this.cmbVamTypeAmount.Name = "cmbVamTypeAmount";
            this.cmbVamTypeAmount.Size = new System.Drawing.Size(196, 26);
            this.cmbVamTypeAmount.TabIndex = 47;
            this.cmbVamTypeAmount.TabStop = false;
            this.cmbVamTypeAmount.SelectedIndexChanged += new System.EventHandler(this.cmbVamTypeAmount_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label20.Location = new System.Drawing.Point(286, 27);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(196, 16);
            this.label20.TabIndex = 48;
            this.label20.Text = "نوع وام پرداختی از نظر مقدار : ";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label20.UseMnemonic = false;
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label19.Location = new System.Drawing.Point(286, 150);
            this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(196, 16);
            this.label19.TabIndex = 46;
            this.label19.Text = "مبلغ کسر از وام جهت تکمیل سرمایه :";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label19.UseMnemonic = false;
            // 
            // transferToCapitalAmount
            // 
            this.transferToCapitalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.transferToCapitalAmount.BackColor = System.Drawing.SystemColors.Window;
            this.transferToCapitalAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.transferToCapitalAmount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.transferToCapitalAmount.Location = new System.Drawing.Point(156, 144);
            this.transferToCapitalAmount.MaxLength = 32767;
            this.transferToCapitalAmount.Name = "transferToCapitalAmount";
            this.transferToCapitalAmount.ReadOnly = false;
            this.transferToCapitalAmount.ShowZeroValue = true;
            this.transferToCapitalAmount.Size = new System.Drawing.Size(125, 26);
            this.transferToCapitalAmount.TabIndex = 45;
            this.transferToCapitalAmount.TabStop = false;
            this.transferToCapitalAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.transferToCapitalAmount.UseAsCurrency = true;
            this.transferToCapitalAmount.Value = ((long)(0));
            this.transferToCapitalAmount.ValueChanged += new common.NumberBox.ValueChangedCompletedEventHandler(this.transferToCapitalAmount_ValueChanged);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.button1.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.ImageKey = "Change-16.png";
            this.button1.ImageList = this.imageList1;
            this.button1.Location = new System.Drawing.Point(376, 234);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(147, 24);
            this.button1.TabIndex = 44;
            this.button1.TabStop = false;
            this.button1.Text = "محاسبه تعداد قسط";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseMnemonic = false;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // cmbGhestCode
            // 
            this.cmbGhestCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbGhestCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGhestCode.FormattingEnabled = true;
            this.cmbGhestCode.Location = new System.Drawing.Point(156, 176);
            this.cmbGhestCode.Name = "cmbGhestCode";
            this.cmbGhestCode.Size = new System.Drawing.Size(125, 26);
            this.cmbGhestCode.TabIndex = 102;
            this.cmbGhestCode.TabStop = false;
            this.cmbGhestCode.SelectedIndexChanged += new System.EventHandler(this.cmbGhestCode_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label15.Location = new System.Drawing.Point(286, 178);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(196, 16);
            this.label15.TabIndex = 43;
            this.label15.Text = "کد کسر در سيستم حقوق :";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label15.UseMnemonic = false;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label10.Location = new System.Drawing.Point(724, 27);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 16);
            this.label10.TabIndex = 42;
            this.label10.Text = "تاريخ درخواست :";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label10.UseMnemonic = false;
            // 
            // faDate1
            // 
            this.faDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.faDate1.BackColor = System.Drawing.Color.White;
            this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDate1.Location = new System.Drawing.Point(594, 23);
            this.faDate1.Margin = new System.Windows.Forms.Padding(0);
            this.faDate1.MaximumSize = new System.Drawing.Size(635, 23);
            this.faDate1.MinimumSize = new System.Drawing.Size(116, 21);
            this.faDate1.Name = "faDate1";
            this.faDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate1.Size = new System.Drawing.Size(125, 23);
            this.faDate1.TabIndex = 0;
            this.faDate1.DateChanged += new System.FaDate.DateChangedCompletedEventHandler(this.faDate1_DateChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label4.Location = new System.Drawing.Point(286, 52);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(196, 16);
            this.label4.TabIndex = 40;
            this.label4.Text = "شماره نوبت :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.UseMnemonic = false;
            // 
            // txtOrderNumber
            // 
            this.txtOrderNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrderNumber.BackColor = System.Drawing.Color.Beige;
            this.txtOrderNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrderNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtOrderNumber.Location = new System.Drawing.Point(156, 52);
            this.txtOrderNumber.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtOrderNumber.Name = "txtOrderNumber";
            this.txtOrderNumber.ReadOnly = true;
            this.txtOrderNumber.Size = new System.Drawing.Size(125, 26);
            this.txtOrderNumber.TabIndex = 6;
            this.txtOrderNumber.TabStop = false;
            // 
            // lblGhestCo
            // 
            this.lblGhestCo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGhestCo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblGhestCo.Location = new System.Drawing.Point(723, 116);
            this.lblGhestCo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblGhestCo.Name = "lblGhestCo";
            this.lblGhestCo.Size = new System.Drawing.Size(120, 16);
            this.lblGhestCo.TabIndex = 38;
            this.lblGhestCo.Text = "تعداد اقساط :";
            this.lblGhestCo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGhestCo.UseMnemonic = false;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label12.Location = new System.Drawing.Point(286, 115);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(196, 16);
            this.label12.TabIndex = 37;
            this.label12.Text = "مبلغ قسط :";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label12.UseMnemonic = false;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label11.Location = new System.Drawing.Point(286, 83);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(196, 16);
            this.label11.TabIndex = 36;
            this.label11.Text = "مبلغ قابل پرداخت :";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label11.UseMnemonic = false;
            // 
            // txtPayAbleAmount
            // 
            this.txtPayAbleAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPayAbleAmount.BackColor = System.Drawing.Color.LightPink;
            this.txtPayAbleAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPayAbleAmount.Location = new System.Drawing.Point(156, 83);
            this.txtPayAbleAmount.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtPayAbleAmount.MaxLength = 45;
            this.txtPayAbleAmount.Name = "txtPayAbleAmount";
            this.txtPayAbleAmount.Size = new System.Drawing.Size(125, 26);
            this.txtPayAbleAmount.TabIndex = 7;
            this.txtPayAbleAmount.TextChanged += new System.EventHandler(this.txtPayAbleAmount_TextChanged);
            this.txtPayAbleAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPayAbleAmount_KeyDown);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label9.Location = new System.Drawing.Point(723, 84);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 16);
            this.label9.TabIndex = 34;
            this.label9.Text = "مبلغ وام درخواستي :";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label9.UseMnemonic = false;
            // 
            // txtGhestCount
            // 
            this.txtGhestCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGhestCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGhestCount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGhestCount.Location = new System.Drawing.Point(594, 115);
            this.txtGhestCount.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtGhestCount.Name = "txtGhestCount";
            this.txtGhestCount.Size = new System.Drawing.Size(125, 26);
            this.txtGhestCount.TabIndex = 8;
            this.txtGhestCount.TextChanged += new System.EventHandler(this.txtGhestCount_TextChanged);
            this.txtGhestCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGhestCount_KeyDown);
            // 
            // txtGhestAmount
            // 
            this.txtGhestAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGhestAmount.BackColor = System.Drawing.Color.White;
            this.txtGhestAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGhestAmount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGhestAmount.Location = new System.Drawing.Point(156, 110);
            this.txtGhestAmount.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtGhestAmount.Name = "txtGhestAmount";
            this.txtGhestAmount.Size = new System.Drawing.Size(125, 26);
            this.txtGhestAmount.TabIndex = 456;
            this.txtGhestAmount.TabStop = false;
            this.txtGhestAmount.TextChanged += new System.EventHandler(this.txtGhestAmount_TextChanged);
            this.txtGhestAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGhestAmount_KeyDown);
            // 
            // txtRequestAmount
            // 
            this.txtRequestAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRequestAmount.BackColor = System.Drawing.SystemColors.Window;
            this.txtRequestAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRequestAmount.Location = new System.Drawing.Point(594, 83);
            this.txtRequestAmount.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtRequestAmount.MaxLength = 45;
            this.txtRequestAmount.Name = "txtRequestAmount";
            this.txtRequestAmount.ReadOnly = true;
            this.txtRequestAmount.Size = new System.Drawing.Size(125, 26);
            this.txtRequestAmount.TabIndex = 100;
            this.txtRequestAmount.TabStop = false;
            this.txtRequestAmount.TextChanged += new System.EventHandler(this.txtRequestAmount_TextChanged);
            this.txtRequestAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRequestAmount_KeyDown);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label8.Location = new System.Drawing.Point(723, 53);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 16);
            this.label8.TabIndex = 32;
            this.label8.Text = "شماره درخواست :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label8.UseMnemonic = false;
            // 
            // BTNExit
            // 
            this.BTNExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTNExit.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.BTNExit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.BTNExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTNExit.ImageKey = "Delete, Cancel.png";
            this.BTNExit.ImageList = this.imageList1;
            this.BTNExit.Location = new System.Drawing.Point(673, 492);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(77, 30);
            this.BTNExit.TabIndex = 80;
            this.BTNExit.TabStop = false;
            this.BTNExit.Text = "بستن";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.UseMnemonic = false;
            this.BTNExit.UseVisualStyleBackColor = true;
            this.BTNExit.Click += new System.EventHandler(this.BTNExit_Click);
            // 
            // IsPrintRequ
            // 
            this.IsPrintRequ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.IsPrintRequ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IsPrintRequ.Location = new System.Drawing.Point(480, 492);
            this.IsPrintRequ.Name = "IsPrintRequ";
            this.IsPrintRequ.Size = new System.Drawing.Size(151, 35);
            this.IsPrintRequ.TabIndex = 80;
            this.IsPrintRequ.TabStop = false;
            this.IsPrintRequ.Text = "در هنگام ثبت، فرم درخواست چاپ شود";
            this.IsPrintRequ.UseMnemonic = false;
            this.IsPrintRequ.UseVisualStyleBackColor = true;
            // 
            // txtReqNum
            // 
            this.txtReqNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReqNum.BackColor = System.Drawing.SystemColors.Window;
            this.txtReqNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReqNum.Location = new System.Drawing.Point(594, 52);
            this.txtReqNum.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtReqNum.MaxLength = 45;
            this.txtReqNum.Name = "txtReqNum";
            this.txtReqNum.Size = new System.Drawing.Size(125, 26);
            this.txtReqNum.TabIndex = 6;
            this.txtReqNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtReqNum_KeyDown);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnOK.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.ImageKey = "OK.png";
            this.btnOK.ImageList = this.imageList1;
            this.btnOK.Location = new System.Drawing.Point(756, 492);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(77, 30);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "تائيد";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseMnemonic = false;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.btnAddZamen);
            this.groupBox4.Controls.Add(this.dgv1);
            this.groupBox4.Location = new System.Drawing.Point(8, 314);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(8, 10, 8, 8);
            this.groupBox4.Size = new System.Drawing.Size(833, 174);
            this.groupBox4.TabIndex = 91;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "مشخصات ضامن ها";
            // 
            // btnAddZamen
            // 
            this.btnAddZamen.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnAddZamen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAddZamen.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnAddZamen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddZamen.Image = global::LoanCenter.Properties.Resources.plus_16;
            this.btnAddZamen.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddZamen.Location = new System.Drawing.Point(9, 0);
            this.btnAddZamen.Name = "btnAddZamen";
            this.btnAddZamen.Size = new System.Drawing.Size(103, 24);
            this.btnAddZamen.TabIndex = 11;
            this.btnAddZamen.Text = "افزودن ضامن";
            this.btnAddZamen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddZamen.UseMnemonic = false;
            this.btnAddZamen.UseVisualStyleBackColor = true;
            this.btnAddZamen.Click += new System.EventHandler(this.btnAddZamen_Click);
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeColumns = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.BackgroundColor = System.Drawing.SystemColors.Window;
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
            this.dgv1.ColumnHeadersHeight = 29;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.btnDelete,
            this.rowIndex,
            this.PersonCode,
            this.FLName,
            this.ChequeSerialNo,
            this.ChequeAmount,
            this.SafteSerialNo,
            this.SafteAmount,
            this.Comment});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new System.Drawing.Point(8, 28);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgv1.Size = new System.Drawing.Size(817, 139);
            this.dgv1.TabIndex = 101;
            this.dgv1.TabStop = false;
            this.dgv1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.LoanSuretyGV_CellContentClick);
            // 
            // btnDelete
            // 
            this.btnDelete.HeaderText = "";
            this.btnDelete.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.btnDelete.MinimumWidth = 6;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Width = 25;
            // 
            // rowIndex
            // 
            this.rowIndex.HeaderText = "رديف";
            this.rowIndex.MinimumWidth = 6;
            this.rowIndex.Name = "rowIndex";
            this.rowIndex.ReadOnly = true;
            this.rowIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.rowIndex.Width = 40;
            // 
            // PersonCode
            // 
            this.PersonCode.HeaderText = "کد پرسنلي";
            this.PersonCode.MinimumWidth = 6;
            this.PersonCode.Name = "PersonCode";
            this.PersonCode.ReadOnly = true;
            this.PersonCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PersonCode.Width = 90;
            // 
            // FLName
            // 
            this.FLName.HeaderText = "نام و نام خانوادگي";
            this.FLName.MinimumWidth = 6;
            this.FLName.Name = "FLName";
            this.FLName.ReadOnly = true;
            this.FLName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FLName.Width = 150;
            // 
            // ChequeSerialNo
            // 
            this.ChequeSerialNo.HeaderText = "مشخصات چک(ها)";
            this.ChequeSerialNo.MinimumWidth = 6;
            this.ChequeSerialNo.Name = "ChequeSerialNo";
            this.ChequeSerialNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ChequeSerialNo.Width = 120;
            // 
            // ChequeAmount
            // 
            this.ChequeAmount.HeaderText = "مبلغ چک(ها)";
            this.ChequeAmount.MinimumWidth = 6;
            this.ChequeAmount.Name = "ChequeAmount";
            this.ChequeAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ChequeAmount.Width = 125;
            // 
            // SafteSerialNo
            // 
            this.SafteSerialNo.HeaderText = "شماره سفته(ها)";
            this.SafteSerialNo.MinimumWidth = 6;
            this.SafteSerialNo.Name = "SafteSerialNo";
            this.SafteSerialNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SafteSerialNo.Width = 125;
            // 
            // SafteAmount
            // 
            this.SafteAmount.HeaderText = "مبلغ سفته (ها)";
            this.SafteAmount.MinimumWidth = 6;
            this.SafteAmount.Name = "SafteAmount";
            this.SafteAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SafteAmount.Width = 125;
            // 
            // Comment
            // 
            this.Comment.HeaderText = "توضيحات";
            this.Comment.MinimumWidth = 6;
            this.Comment.Name = "Comment";
            this.Comment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Comment.Width = 125;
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
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.dataGridViewImageColumn1.MinimumWidth = 6;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Width = 25;
            // 
            // btnCalculateBaseOnAverage
            // 
            this.btnCalculateBaseOnAverage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCalculateBaseOnAverage.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnCalculateBaseOnAverage.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnCalculateBaseOnAverage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCalculateBaseOnAverage.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnCalculateBaseOnAverage.ImageList = this.imageList1;
            this.btnCalculateBaseOnAverage.Location = new System.Drawing.Point(370, 125);
            this.btnCalculateBaseOnAverage.Name = "btnCalculateBaseOnAverage";
            this.btnCalculateBaseOnAverage.Size = new System.Drawing.Size(300, 27);
            this.btnCalculateBaseOnAverage.TabIndex = 1903;
            this.btnCalculateBaseOnAverage.TabStop = false;
            this.btnCalculateBaseOnAverage.Text = "محاسبه  مبلغ قابل پرداخت بر اساس میانگین حساب";
            this.btnCalculateBaseOnAverage.UseVisualStyleBackColor = true;
            this.btnCalculateBaseOnAverage.Click += new System.EventHandler(this.btnCalculateBaseOnAverage_Click);
            // 
            // frmLoanRequest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(879, 767);
            this.Controls.Add(this.btnCalculateBaseOnAverage);
            this.Controls.Add(this.LoanInfoes);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.DataBindings.Add(new System.Windows.Forms.Binding("ShowInTaskbar", global::LoanCenter.Properties.Settings.Default, "GlobalShowTaskbar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(655, 616);
            this.Name = "frmLoanRequest";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = global::LoanCenter.Properties.Settings.Default.GlobalShowTaskbar;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = global::LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            this.Text = "درخواست وام";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLoanRequest_FormClosed);
            this.Load += new System.EventHandler(this.frmLoanRequest_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmLoanRequest_KeyDown);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.LoanInfoes.ResumeLayout(false);
            this.LoanInfoes.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox LoanInfoes;
        private System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.DataGridView dgv1;
        public System.Windows.Forms.TextBox txtGhestCount;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox IsPrintRequ;
        private System.Windows.Forms.Button BTNExit;
        private Stimulsoft.Report.StiReport stiReportCommitment;
        public System.Windows.Forms.TextBox txtGhestAmount;
        private System.Windows.Forms.TextBox txtNetPayment;
        private System.Windows.Forms.TextBox txtNetHokm;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCurrentDebtor;
        private System.Windows.Forms.TextBox txtLoansCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCurrentGhest;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox txtPayAbleAmount;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox txtRequestAmount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtOrderNumber;
        private System.Windows.Forms.Label lblGhestCo;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Label label10;
        public System.FaDate faDate1;
        private System.Windows.Forms.TextBox txtCapitalAmount;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.ComboBox cmbGhestCode;
        public common.SearchBox person;
        private System.Windows.Forms.DataGridViewImageColumn btnDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn rowIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn PersonCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn FLName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChequeSerialNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChequeAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SafteSerialNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn SafteAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Comment;
        private System.Windows.Forms.Label label16;
        private common.NumberBox txtMaxGhestSum;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        public common.SearchBox cmbVoras;
        private System.Windows.Forms.TextBox txtLastDate;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox AllVorasDebt;
        private System.Windows.Forms.Label label19;
        private common.NumberBox transferToCapitalAmount;
        private System.Windows.Forms.ComboBox cmbVamTypeAmount;
        private System.Windows.Forms.Label label20;
        public System.Windows.Forms.CheckBox chkVoras;
        public System.Windows.Forms.TextBox txtReqNum;
        private System.Windows.Forms.Label label21;
        private common.NumberBox KarmozdAmpunt;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtVamNumber;
        private System.Windows.Forms.TextBox txtMemberNum;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtAvordehAvalieh;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btnLoansList;
        private System.Windows.Forms.ComboBox cmbPersonParehSahamCode;
        private System.Windows.Forms.Label label25;
        public System.Windows.Forms.ComboBox cmbMonth;
        public System.Windows.Forms.ComboBox cmbYear;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtParesahm;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lblKarmozdPart;
        private System.Windows.Forms.Label lblVamPart;
        public System.Windows.Forms.TextBox txtKarmozdGhestCountPart;
        public System.Windows.Forms.TextBox txtVamGhestCountPart;
        private common.NumberBox KarmozdAmpuntDiplay;
        private System.Windows.Forms.Button btnAddZamen;
        private System.Windows.Forms.CheckBox chkBelaAvaz;
        private System.Windows.Forms.Button btnCalculateBaseOnAverage;
        private common.NumberBox WaitMonth;
        private System.Windows.Forms.Label label31;
    }
}
