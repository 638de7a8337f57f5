namespace LoanCenter.LoanAndShare
{
    partial class frmIncreaseMemberCapital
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIncreaseMemberCapital));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.BTNExit = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.ParentAccountID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KossooratCodeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RowIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KasrCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PickAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtLoanSum = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMaxAmount = new System.Windows.Forms.TextBox();
            this.label1111 = new System.Windows.Forms.Label();
            this.txtCurrentDebtor = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCurrentCapital = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblBankNo = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbVoras = new common.SearchBox();
            this.chkVoras = new System.Windows.Forms.CheckBox();
            this.person = new common.SearchBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbBankAccounts = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.faDate1 = new System.FaDate();
            this.label8 = new System.Windows.Forms.Label();
            this.txtFishNo = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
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
            this.BTNExit.Location = new System.Drawing.Point(444, 423);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(78, 26);
            this.BTNExit.TabIndex = 52;
            this.BTNExit.Text = "بستن";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.UseVisualStyleBackColor = true;
            this.BTNExit.Click += new System.EventHandler(this.BTNExit_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "OK.png");
            this.imageList1.Images.SetKeyName(1, "Delete, Cancel.png");
            this.imageList1.Images.SetKeyName(2, "plus_16.png");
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
            this.btnOK.Location = new System.Drawing.Point(534, 423);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 51;
            this.btnOK.Text = "تایید";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dgv1);
            this.groupBox1.Location = new System.Drawing.Point(12, 215);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(668, 136);
            this.groupBox1.TabIndex = 50;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ليست کدهای کسر سپرده عضو ";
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
            this.PickAmount});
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
            this.dgv1.Size = new System.Drawing.Size(650, 109);
            this.dgv1.TabIndex = 0;
            this.dgv1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellEndEdit);
            this.dgv1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellValueChanged);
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
            // PickAmount
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            this.PickAmount.DefaultCellStyle = dataGridViewCellStyle6;
            this.PickAmount.HeaderText = "مبلغ افزایش سپرده";
            this.PickAmount.MaxInputLength = 15;
            this.PickAmount.Name = "PickAmount";
            this.PickAmount.Width = 160;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.txtLoanSum);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.txtMaxAmount);
            this.groupBox4.Controls.Add(this.label1111);
            this.groupBox4.Controls.Add(this.txtCurrentDebtor);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.txtCurrentCapital);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Location = new System.Drawing.Point(12, 124);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(667, 85);
            this.groupBox4.TabIndex = 49;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "وضعيت سپرده و بدهي";
            // 
            // txtLoanSum
            // 
            this.txtLoanSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLoanSum.BackColor = System.Drawing.Color.Beige;
            this.txtLoanSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLoanSum.Location = new System.Drawing.Point(168, 42);
            this.txtLoanSum.MaxLength = 20;
            this.txtLoanSum.Name = "txtLoanSum";
            this.txtLoanSum.ReadOnly = true;
            this.txtLoanSum.Size = new System.Drawing.Size(205, 22);
            this.txtLoanSum.TabIndex = 2;
            this.txtLoanSum.Text = "0";
            this.txtLoanSum.TextChanged += new System.EventHandler(this.txtLoanSum_TextChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new System.Drawing.Point(168, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(205, 17);
            this.label2.TabIndex = 28;
            this.label2.Text = "جمع وام هاي پرداختي يا در نوبت پرداخت :";
            // 
            // txtMaxAmount
            // 
            this.txtMaxAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaxAmount.BackColor = System.Drawing.Color.Beige;
            this.txtMaxAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMaxAmount.Location = new System.Drawing.Point(6, 42);
            this.txtMaxAmount.MaxLength = 20;
            this.txtMaxAmount.Name = "txtMaxAmount";
            this.txtMaxAmount.ReadOnly = true;
            this.txtMaxAmount.Size = new System.Drawing.Size(156, 22);
            this.txtMaxAmount.TabIndex = 3;
            this.txtMaxAmount.Text = "0";
            this.txtMaxAmount.TextChanged += new System.EventHandler(this.txtMaxAmount_TextChanged);
            // 
            // label1111
            // 
            this.label1111.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1111.Location = new System.Drawing.Point(6, 18);
            this.label1111.Name = "label1111";
            this.label1111.Size = new System.Drawing.Size(152, 17);
            this.label1111.TabIndex = 26;
            this.label1111.Text = " مبلغ کل افزایش سپرده :";
            // 
            // txtCurrentDebtor
            // 
            this.txtCurrentDebtor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCurrentDebtor.BackColor = System.Drawing.Color.Beige;
            this.txtCurrentDebtor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrentDebtor.Location = new System.Drawing.Point(379, 42);
            this.txtCurrentDebtor.MaxLength = 20;
            this.txtCurrentDebtor.Name = "txtCurrentDebtor";
            this.txtCurrentDebtor.ReadOnly = true;
            this.txtCurrentDebtor.Size = new System.Drawing.Size(131, 22);
            this.txtCurrentDebtor.TabIndex = 1;
            this.txtCurrentDebtor.Text = "0";
            this.txtCurrentDebtor.TextChanged += new System.EventHandler(this.txtCurrentDebtor_TextChanged);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(369, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(137, 17);
            this.label6.TabIndex = 24;
            this.label6.Text = "بدهي فعلي :";
            // 
            // txtCurrentCapital
            // 
            this.txtCurrentCapital.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCurrentCapital.BackColor = System.Drawing.Color.Beige;
            this.txtCurrentCapital.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrentCapital.Location = new System.Drawing.Point(516, 42);
            this.txtCurrentCapital.MaxLength = 20;
            this.txtCurrentCapital.Name = "txtCurrentCapital";
            this.txtCurrentCapital.ReadOnly = true;
            this.txtCurrentCapital.Size = new System.Drawing.Size(134, 22);
            this.txtCurrentCapital.TabIndex = 0;
            this.txtCurrentCapital.Text = "0";
            this.txtCurrentCapital.TextChanged += new System.EventHandler(this.txtCurrentCapital_TextChanged);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Location = new System.Drawing.Point(545, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 17);
            this.label5.TabIndex = 22;
            this.label5.Text = "سپرده فعلي :";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.lblBankNo);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cmbVoras);
            this.groupBox3.Controls.Add(this.chkVoras);
            this.groupBox3.Controls.Add(this.person);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Location = new System.Drawing.Point(11, 12);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox3.Size = new System.Drawing.Size(668, 106);
            this.groupBox3.TabIndex = 48;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "اطلاعات پرسنلی";
            // 
            // lblBankNo
            // 
            this.lblBankNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBankNo.Location = new System.Drawing.Point(42, 74);
            this.lblBankNo.Name = "lblBankNo";
            this.lblBankNo.Size = new System.Drawing.Size(199, 17);
            this.lblBankNo.TabIndex = 593;
            this.lblBankNo.Text = "-";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.Location = new System.Drawing.Point(104, 43);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(137, 17);
            this.label9.TabIndex = 592;
            this.label9.Text = "شماره حساب : ";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(584, 71);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 18);
            this.label1.TabIndex = 591;
            this.label1.Text = "ورثه بگير :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbVoras
            // 
            this.cmbVoras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbVoras.BackColor = System.Drawing.Color.White;
            this.cmbVoras.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmbVoras.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbVoras.Location = new System.Drawing.Point(274, 68);
            this.cmbVoras.MainSearchMode = common.DefaultSearchMode.Name;
            this.cmbVoras.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbVoras.MaxItemShow = 0;
            this.cmbVoras.MinCharSearch = 3;
            this.cmbVoras.MinDigitSearch = 8;
            this.cmbVoras.MinimumSize = new System.Drawing.Size(70, 24);
            this.cmbVoras.Name = "cmbVoras";
            this.cmbVoras.ShowItemMode = common.ShowSearchItemMode.CodeAndName;
            this.cmbVoras.Size = new System.Drawing.Size(301, 24);
            this.cmbVoras.TabIndex = 590;
            this.cmbVoras.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.cmbVoras_ItemSelected);
            // 
            // chkVoras
            // 
            this.chkVoras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkVoras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkVoras.Location = new System.Drawing.Point(581, 36);
            this.chkVoras.Name = "chkVoras";
            this.chkVoras.Size = new System.Drawing.Size(68, 18);
            this.chkVoras.TabIndex = 589;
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
            this.person.Location = new System.Drawing.Point(274, 36);
            this.person.MainSearchMode = common.DefaultSearchMode.Name;
            this.person.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.person.MaxItemShow = 0;
            this.person.MinCharSearch = 3;
            this.person.MinDigitSearch = 8;
            this.person.MinimumSize = new System.Drawing.Size(70, 24);
            this.person.Name = "person";
            this.person.ShowItemMode = common.ShowSearchItemMode.CodeAndName;
            this.person.Size = new System.Drawing.Size(301, 24);
            this.person.TabIndex = 0;
            this.person.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.person_ItemSelected);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(470, 17);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 15);
            this.label4.TabIndex = 575;
            this.label4.Text = "نام ونام خانوادگي : ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Location = new System.Drawing.Point(241, 364);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(113, 17);
            this.label7.TabIndex = 59;
            this.label7.Text = "شماره حساب :";
            // 
            // cmbBankAccounts
            // 
            this.cmbBankAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBankAccounts.FormattingEnabled = true;
            this.cmbBankAccounts.Location = new System.Drawing.Point(37, 385);
            this.cmbBankAccounts.Name = "cmbBankAccounts";
            this.cmbBankAccounts.Size = new System.Drawing.Size(314, 22);
            this.cmbBankAccounts.TabIndex = 58;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(426, 364);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 17);
            this.label3.TabIndex = 57;
            this.label3.Text = "تاريخ واريز : ";
            // 
            // faDate1
            // 
            this.faDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.faDate1.BackColor = System.Drawing.Color.White;
            this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDate1.Location = new System.Drawing.Point(380, 385);
            this.faDate1.Margin = new System.Windows.Forms.Padding(0);
            this.faDate1.MaximumSize = new System.Drawing.Size(635, 23);
            this.faDate1.MinimumSize = new System.Drawing.Size(116, 21);
            this.faDate1.Name = "faDate1";
            this.faDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate1.Size = new System.Drawing.Size(135, 23);
            this.faDate1.TabIndex = 55;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.Location = new System.Drawing.Point(587, 364);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 17);
            this.label8.TabIndex = 56;
            this.label8.Text = "شماره فیش :";
            // 
            // txtFishNo
            // 
            this.txtFishNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFishNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFishNo.Location = new System.Drawing.Point(534, 385);
            this.txtFishNo.MaxLength = 20;
            this.txtFishNo.Name = "txtFishNo";
            this.txtFishNo.Size = new System.Drawing.Size(122, 22);
            this.txtFishNo.TabIndex = 54;
            // 
            // frmIncreaseMemberCapital
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(237)))), ((int)(((byte)(225)))));
            this.ClientSize = new System.Drawing.Size(690, 461);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbBankAccounts);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.faDate1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtFishNo);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.KeyPreview = true;
            this.Name = "frmIncreaseMemberCapital";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "افزایش سپرده اعضاء";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button BTNExit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtLoanSum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMaxAmount;
        private System.Windows.Forms.Label label1111;
        private System.Windows.Forms.TextBox txtCurrentDebtor;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCurrentCapital;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblBankNo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label1;
        public common.SearchBox cmbVoras;
        public System.Windows.Forms.CheckBox chkVoras;
        public common.SearchBox person;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.ComboBox cmbBankAccounts;
        private System.Windows.Forms.Label label3;
        public System.FaDate faDate1;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtFishNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParentAccountID;
        private System.Windows.Forms.DataGridViewTextBoxColumn KossooratCodeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountId;
        private System.Windows.Forms.DataGridViewTextBoxColumn RowIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn KasrCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn PickAmount;
    }
}
