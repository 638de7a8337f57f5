namespace LoanCenter
{
    partial class frmTransferDebtorToOther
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTransferDebtorToOther));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numkarmozdDestinationAmount = new common.NumberBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbkarmozdKasrCodeDestination = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbVoras2 = new common.SearchBox();
            this.chkVoras2 = new System.Windows.Forms.CheckBox();
            this.numGhestAmount = new common.NumberBox();
            this.DebtorPerson = new common.SearchBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbKasrCode = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.faDate1 = new System.FaDate();
            this.label2 = new System.Windows.Forms.Label();
            this.label1111 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numkarmozdSourceAmount = new common.NumberBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbkarmozdKasrCodeSource = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbVoras = new common.SearchBox();
            this.chkVoras = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCurrentCapital = new common.NumberBox();
            this.person = new common.SearchBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.BTNExit = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.VamId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rowIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ghestAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vamNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GhestCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KarmozdWayBankMarkazi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KarmozdWayBankMarkaziTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.numkarmozdDestinationAmount);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.cmbkarmozdKasrCodeDestination);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.cmbVoras2);
            this.groupBox2.Controls.Add(this.chkVoras2);
            this.groupBox2.Controls.Add(this.numGhestAmount);
            this.groupBox2.Controls.Add(this.DebtorPerson);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.cmbKasrCode);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.faDate1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1111);
            this.groupBox2.Location = new System.Drawing.Point(11, 343);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox2.Size = new System.Drawing.Size(865, 162);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "مشخصات متعهد پرداخت بدهي";
            // 
            // numkarmozdDestinationAmount
            // 
            this.numkarmozdDestinationAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numkarmozdDestinationAmount.BackColor = System.Drawing.SystemColors.Window;
            this.numkarmozdDestinationAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numkarmozdDestinationAmount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.numkarmozdDestinationAmount.Location = new System.Drawing.Point(463, 127);
            this.numkarmozdDestinationAmount.MaxLength = 32767;
            this.numkarmozdDestinationAmount.Name = "numkarmozdDestinationAmount";
            this.numkarmozdDestinationAmount.ReadOnly = false;
            this.numkarmozdDestinationAmount.ShowZeroValue = false;
            this.numkarmozdDestinationAmount.Size = new System.Drawing.Size(160, 22);
            this.numkarmozdDestinationAmount.TabIndex = 598;
            this.numkarmozdDestinationAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.numkarmozdDestinationAmount.UseAsCurrency = true;
            this.numkarmozdDestinationAmount.Value = ((long)(0));
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.Location = new System.Drawing.Point(488, 104);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(122, 20);
            this.label9.TabIndex = 597;
            this.label9.Text = "مبلغ کارمزد انتقالی :";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.Location = new System.Drawing.Point(693, 104);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 20);
            this.label8.TabIndex = 596;
            this.label8.Text = "کد کسر کارمزد :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbkarmozdKasrCodeDestination
            // 
            this.cmbkarmozdKasrCodeDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbkarmozdKasrCodeDestination.FormattingEnabled = true;
            this.cmbkarmozdKasrCodeDestination.Location = new System.Drawing.Point(629, 127);
            this.cmbkarmozdKasrCodeDestination.Name = "cmbkarmozdKasrCodeDestination";
            this.cmbkarmozdKasrCodeDestination.Size = new System.Drawing.Size(160, 22);
            this.cmbkarmozdKasrCodeDestination.TabIndex = 595;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.Location = new System.Drawing.Point(792, 70);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 18);
            this.label12.TabIndex = 594;
            this.label12.Text = "ورثه بگير : ";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label12.Click += new System.EventHandler(this.label12_Click);
            // 
            // cmbVoras2
            // 
            this.cmbVoras2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbVoras2.BackColor = System.Drawing.Color.White;
            this.cmbVoras2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmbVoras2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbVoras2.Location = new System.Drawing.Point(488, 70);
            this.cmbVoras2.MainSearchMode = ((common.DefaultSearchMode)(1));
            this.cmbVoras2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbVoras2.MaxItemShow = 0;
            this.cmbVoras2.MinCharSearch = 3;
            this.cmbVoras2.MinDigitSearch = 8;
            this.cmbVoras2.MinimumSize = new System.Drawing.Size(70, 24);
            this.cmbVoras2.Name = "cmbVoras2";
            this.cmbVoras2.ShowItemMode = ((common.ShowSearchItemMode)(3));
            this.cmbVoras2.Size = new System.Drawing.Size(301, 24);
            this.cmbVoras2.TabIndex = 593;
            this.cmbVoras2.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.cmbVoras2_ItemSelected);
            // 
            // chkVoras2
            // 
            this.chkVoras2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkVoras2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkVoras2.Location = new System.Drawing.Point(794, 38);
            this.chkVoras2.Name = "chkVoras2";
            this.chkVoras2.Size = new System.Drawing.Size(55, 18);
            this.chkVoras2.TabIndex = 592;
            this.chkVoras2.Text = "وراث";
            this.chkVoras2.UseVisualStyleBackColor = true;
            this.chkVoras2.CheckedChanged += new System.EventHandler(this.chkVoras2_CheckedChanged);
            // 
            // numGhestAmount
            // 
            this.numGhestAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numGhestAmount.BackColor = System.Drawing.SystemColors.Window;
            this.numGhestAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numGhestAmount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.numGhestAmount.Location = new System.Drawing.Point(64, 61);
            this.numGhestAmount.MaxLength = 32767;
            this.numGhestAmount.Name = "numGhestAmount";
            this.numGhestAmount.ReadOnly = false;
            this.numGhestAmount.ShowZeroValue = false;
            this.numGhestAmount.Size = new System.Drawing.Size(160, 22);
            this.numGhestAmount.TabIndex = 3;
            this.numGhestAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.numGhestAmount.UseAsCurrency = true;
            this.numGhestAmount.Value = ((long)(0));
            this.numGhestAmount.ValueChanged += new common.NumberBox.ValueChangedCompletedEventHandler(this.numGhestAmount_ValueChanged);
            // 
            // DebtorPerson
            // 
            this.DebtorPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DebtorPerson.BackColor = System.Drawing.Color.White;
            this.DebtorPerson.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DebtorPerson.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.DebtorPerson.Location = new System.Drawing.Point(488, 38);
            this.DebtorPerson.MainSearchMode = ((common.DefaultSearchMode)(1));
            this.DebtorPerson.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DebtorPerson.MaxItemShow = 0;
            this.DebtorPerson.MinCharSearch = 3;
            this.DebtorPerson.MinDigitSearch = 8;
            this.DebtorPerson.MinimumSize = new System.Drawing.Size(70, 24);
            this.DebtorPerson.Name = "DebtorPerson";
            this.DebtorPerson.ShowItemMode = ((common.ShowSearchItemMode)(3));
            this.DebtorPerson.Size = new System.Drawing.Size(301, 24);
            this.DebtorPerson.TabIndex = 0;
            this.DebtorPerson.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.DebtorPerson_ItemSelected);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Location = new System.Drawing.Point(226, 38);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(140, 17);
            this.label7.TabIndex = 29;
            this.label7.Text = "کد کسر در سيستم حقوق :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbKasrCode
            // 
            this.cmbKasrCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKasrCode.FormattingEnabled = true;
            this.cmbKasrCode.Location = new System.Drawing.Point(63, 34);
            this.cmbKasrCode.Name = "cmbKasrCode";
            this.cmbKasrCode.Size = new System.Drawing.Size(160, 22);
            this.cmbKasrCode.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(227, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 17);
            this.label3.TabIndex = 27;
            this.label3.Text = "تاريخ انتقال :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // faDate1
            // 
            this.faDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.faDate1.BackColor = System.Drawing.Color.White;
            this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDate1.Location = new System.Drawing.Point(64, 92);
            this.faDate1.Margin = new System.Windows.Forms.Padding(0);
            this.faDate1.MaximumSize = new System.Drawing.Size(635, 23);
            this.faDate1.MinimumSize = new System.Drawing.Size(116, 21);
            this.faDate1.Name = "faDate1";
            this.faDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate1.Size = new System.Drawing.Size(160, 23);
            this.faDate1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(629, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(163, 17);
            this.label2.TabIndex = 23;
            this.label2.Tag = "";
            this.label2.Text = "نام ونام خانوادگي : ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // label1111
            // 
            this.label1111.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1111.Location = new System.Drawing.Point(227, 66);
            this.label1111.Name = "label1111";
            this.label1111.Size = new System.Drawing.Size(132, 17);
            this.label1111.TabIndex = 20;
            this.label1111.Text = "مبلغ قسط اختصاص يافته :";
            this.label1111.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label1111.Click += new System.EventHandler(this.label1111_Click);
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
            // checkBox1
            // 
            this.checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox1.Location = new System.Drawing.Point(419, 517);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(243, 19);
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "با انتقال بدهي به اين فرد موافق هستم";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.numkarmozdSourceAmount);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.cmbkarmozdKasrCodeSource);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cmbVoras);
            this.groupBox3.Controls.Add(this.chkVoras);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.txtCurrentCapital);
            this.groupBox3.Controls.Add(this.person);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Location = new System.Drawing.Point(10, 12);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox3.Size = new System.Drawing.Size(865, 103);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "اطلاعات پرسنلی عضو بدهکار";
            // 
            // numkarmozdSourceAmount
            // 
            this.numkarmozdSourceAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numkarmozdSourceAmount.BackColor = System.Drawing.SystemColors.Window;
            this.numkarmozdSourceAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numkarmozdSourceAmount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.numkarmozdSourceAmount.Location = new System.Drawing.Point(30, 73);
            this.numkarmozdSourceAmount.MaxLength = 32767;
            this.numkarmozdSourceAmount.Name = "numkarmozdSourceAmount";
            this.numkarmozdSourceAmount.ReadOnly = true;
            this.numkarmozdSourceAmount.ShowZeroValue = false;
            this.numkarmozdSourceAmount.Size = new System.Drawing.Size(160, 22);
            this.numkarmozdSourceAmount.TabIndex = 600;
            this.numkarmozdSourceAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.numkarmozdSourceAmount.UseAsCurrency = true;
            this.numkarmozdSourceAmount.Value = ((long)(0));
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.Location = new System.Drawing.Point(196, 75);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(122, 20);
            this.label10.TabIndex = 599;
            this.label10.Text = "مانده کارمزد  :";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(104, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 20);
            this.label6.TabIndex = 593;
            this.label6.Text = "کد کسر کارمزد :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbkarmozdKasrCodeSource
            // 
            this.cmbkarmozdKasrCodeSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbkarmozdKasrCodeSource.FormattingEnabled = true;
            this.cmbkarmozdKasrCodeSource.Location = new System.Drawing.Point(30, 40);
            this.cmbkarmozdKasrCodeSource.Name = "cmbkarmozdKasrCodeSource";
            this.cmbkarmozdKasrCodeSource.Size = new System.Drawing.Size(160, 22);
            this.cmbkarmozdKasrCodeSource.TabIndex = 592;
            this.cmbkarmozdKasrCodeSource.SelectedIndexChanged += new System.EventHandler(this.cmbkarmozdKasrCodeSource_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(783, 71);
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
            this.cmbVoras.Location = new System.Drawing.Point(473, 68);
            this.cmbVoras.MainSearchMode = ((common.DefaultSearchMode)(1));
            this.cmbVoras.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbVoras.MaxItemShow = 0;
            this.cmbVoras.MinCharSearch = 3;
            this.cmbVoras.MinDigitSearch = 8;
            this.cmbVoras.MinimumSize = new System.Drawing.Size(70, 24);
            this.cmbVoras.Name = "cmbVoras";
            this.cmbVoras.ShowItemMode = ((common.ShowSearchItemMode)(3));
            this.cmbVoras.Size = new System.Drawing.Size(301, 24);
            this.cmbVoras.TabIndex = 590;
            this.cmbVoras.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.cmbVoras_ItemSelected);
            // 
            // chkVoras
            // 
            this.chkVoras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkVoras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkVoras.Location = new System.Drawing.Point(780, 36);
            this.chkVoras.Name = "chkVoras";
            this.chkVoras.Size = new System.Drawing.Size(68, 18);
            this.chkVoras.TabIndex = 589;
            this.chkVoras.Text = "وراث";
            this.chkVoras.UseVisualStyleBackColor = true;
            this.chkVoras.CheckedChanged += new System.EventHandler(this.chkVoras_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Location = new System.Drawing.Point(302, 18);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(108, 15);
            this.label5.TabIndex = 579;
            this.label5.Text = "کل سپرده فعلي :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCurrentCapital
            // 
            this.txtCurrentCapital.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCurrentCapital.BackColor = System.Drawing.SystemColors.Window;
            this.txtCurrentCapital.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrentCapital.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtCurrentCapital.Location = new System.Drawing.Point(247, 40);
            this.txtCurrentCapital.MaxLength = 32767;
            this.txtCurrentCapital.Name = "txtCurrentCapital";
            this.txtCurrentCapital.ReadOnly = true;
            this.txtCurrentCapital.ShowZeroValue = false;
            this.txtCurrentCapital.Size = new System.Drawing.Size(160, 22);
            this.txtCurrentCapital.TabIndex = 578;
            this.txtCurrentCapital.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCurrentCapital.UseAsCurrency = true;
            this.txtCurrentCapital.Value = ((long)(0));
            // 
            // person
            // 
            this.person.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.person.BackColor = System.Drawing.Color.White;
            this.person.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.person.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.person.Location = new System.Drawing.Point(473, 36);
            this.person.MainSearchMode = ((common.DefaultSearchMode)(1));
            this.person.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.person.MaxItemShow = 0;
            this.person.MinCharSearch = 3;
            this.person.MinDigitSearch = 8;
            this.person.MinimumSize = new System.Drawing.Size(70, 24);
            this.person.Name = "person";
            this.person.ShowItemMode = ((common.ShowSearchItemMode)(3));
            this.person.Size = new System.Drawing.Size(301, 24);
            this.person.TabIndex = 0;
            this.person.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.person_ItemSelected);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(669, 17);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 15);
            this.label4.TabIndex = 575;
            this.label4.Text = "نام ونام خانوادگي : ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dgv1);
            this.groupBox1.Location = new System.Drawing.Point(10, 121);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(865, 216);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ليست وام هاي تسويه نشده";
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.VamId,
            this.rowIndex,
            this.IsChecked,
            this.amount,
            this.remain,
            this.payAmount,
            this.ghestAmount,
            this.vamNo,
            this.GhestCode,
            this.KarmozdWayBankMarkazi,
            this.KarmozdWayBankMarkaziTitle,
            this.DocID});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new System.Drawing.Point(6, 20);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.Size = new System.Drawing.Size(848, 187);
            this.dgv1.TabIndex = 0;
            this.dgv1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellValueChanged);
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
            this.BTNExit.Location = new System.Drawing.Point(704, 511);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(68, 30);
            this.BTNExit.TabIndex = 6;
            this.BTNExit.Text = "بستن";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.UseVisualStyleBackColor = true;
            this.BTNExit.Click += new System.EventHandler(this.btnExit_Click);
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
            this.btnOK.Location = new System.Drawing.Point(778, 511);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(68, 30);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "ثبت";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // VamId
            // 
            this.VamId.HeaderText = "VamId";
            this.VamId.Name = "VamId";
            this.VamId.Visible = false;
            // 
            // rowIndex
            // 
            this.rowIndex.HeaderText = "رديف";
            this.rowIndex.Name = "rowIndex";
            this.rowIndex.ReadOnly = true;
            this.rowIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.rowIndex.Width = 50;
            // 
            // IsChecked
            // 
            this.IsChecked.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IsChecked.HeaderText = "";
            this.IsChecked.Name = "IsChecked";
            this.IsChecked.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.IsChecked.Width = 25;
            // 
            // amount
            // 
            this.amount.HeaderText = "مبلغ وام";
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            this.amount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.amount.Width = 120;
            // 
            // remain
            // 
            this.remain.HeaderText = "مانده";
            this.remain.Name = "remain";
            this.remain.ReadOnly = true;
            this.remain.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.remain.Width = 110;
            // 
            // payAmount
            // 
            dataGridViewCellStyle3.NullValue = null;
            this.payAmount.DefaultCellStyle = dataGridViewCellStyle3;
            this.payAmount.HeaderText = "مبلغ انتقالي";
            this.payAmount.Name = "payAmount";
            this.payAmount.Width = 130;
            // 
            // ghestAmount
            // 
            this.ghestAmount.HeaderText = "مبلغ قسط";
            this.ghestAmount.Name = "ghestAmount";
            this.ghestAmount.ReadOnly = true;
            this.ghestAmount.Width = 110;
            // 
            // vamNo
            // 
            this.vamNo.HeaderText = "شماره وام";
            this.vamNo.Name = "vamNo";
            this.vamNo.ReadOnly = true;
            // 
            // GhestCode
            // 
            this.GhestCode.HeaderText = "کد کسر";
            this.GhestCode.Name = "GhestCode";
            this.GhestCode.ReadOnly = true;
            this.GhestCode.Width = 80;
            // 
            // KarmozdWayBankMarkazi
            // 
            this.KarmozdWayBankMarkazi.HeaderText = "KarmozdWayBankMarkazi";
            this.KarmozdWayBankMarkazi.Name = "KarmozdWayBankMarkazi";
            this.KarmozdWayBankMarkazi.Visible = false;
            // 
            // KarmozdWayBankMarkaziTitle
            // 
            this.KarmozdWayBankMarkaziTitle.HeaderText = "تابع بانک مرکزی";
            this.KarmozdWayBankMarkaziTitle.Name = "KarmozdWayBankMarkaziTitle";
            this.KarmozdWayBankMarkaziTitle.Width = 120;
            // 
            // DocID
            // 
            this.DocID.HeaderText = "DocID";
            this.DocID.Name = "DocID";
            this.DocID.Visible = false;
            // 
            // frmTransferDebtorToOther
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(888, 553);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(622, 500);
            this.Name = "frmTransferDebtorToOther";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = global::LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            this.Text = "انتقال بدهي از فردی به فرد ديگر";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSaveManualPayments_FormClosed);
            this.Load += new System.EventHandler(this.frmTransferDebtorToOther_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTransferDebtorToOther_KeyDown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label1111;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.FaDate faDate1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgv1;
        public common.SearchBox person;
        private System.Windows.Forms.ComboBox cmbKasrCode;
        private System.Windows.Forms.Label label7;
        private common.NumberBox numGhestAmount;
        public common.SearchBox DebtorPerson;
        private System.Windows.Forms.Label label5;
        private common.NumberBox txtCurrentCapital;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label1;
        public common.SearchBox cmbVoras;
        private System.Windows.Forms.CheckBox chkVoras;
        private System.Windows.Forms.Label label12;
        public common.SearchBox cmbVoras2;
        private System.Windows.Forms.CheckBox chkVoras2;
        private System.Windows.Forms.Button BTNExit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbkarmozdKasrCodeDestination;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbkarmozdKasrCodeSource;
        private common.NumberBox numkarmozdDestinationAmount;
        private System.Windows.Forms.Label label9;
        private common.NumberBox numkarmozdSourceAmount;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DataGridViewTextBoxColumn VamId;
        private System.Windows.Forms.DataGridViewTextBoxColumn rowIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn remain;
        private System.Windows.Forms.DataGridViewTextBoxColumn payAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ghestAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn vamNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn GhestCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn KarmozdWayBankMarkazi;
        private System.Windows.Forms.DataGridViewTextBoxColumn KarmozdWayBankMarkaziTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocID;
    }
}
