namespace LoanCenter.LoanAndShare
{
    partial class frmTahatorVamSepordeh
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTahatorVamSepordeh));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbVoras = new common.SearchBox();
            this.chkVoras = new System.Windows.Forms.CheckBox();
            this.person = new common.SearchBox();
            this.label5 = new System.Windows.Forms.Label();
            this.faDate1 = new System.FaDate();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbGhestCode = new System.Windows.Forms.ComboBox();
            this.cmbParesahamCode = new System.Windows.Forms.ComboBox();
            this.txtRemain = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCurrentDebtor = new System.Windows.Forms.TextBox();
            this.txtCurrentCapital = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.BTNExit = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoDeleteForm3 = new System.Windows.Forms.RadioButton();
            this.rdoEditForm3 = new System.Windows.Forms.RadioButton();
            this.txtRemainKarmozd = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.chkKarmozdTasvieh = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.cmbVoras);
            this.groupBox3.Controls.Add(this.chkVoras);
            this.groupBox3.Controls.Add(this.person);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.faDate1);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Location = new System.Drawing.Point(11, 12);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox3.Size = new System.Drawing.Size(804, 112);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "اطلاعات پرسنلی";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(680, 76);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 18);
            this.label6.TabIndex = 591;
            this.label6.Text = "ورثه بگير :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbVoras
            // 
            this.cmbVoras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbVoras.BackColor = System.Drawing.Color.White;
            this.cmbVoras.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmbVoras.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbVoras.Location = new System.Drawing.Point(374, 70);
            this.cmbVoras.MainSearchMode = common.DefaultSearchMode.Code;
            this.cmbVoras.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbVoras.MaxItemShow = 0;
            this.cmbVoras.MinCharSearch = 3;
            this.cmbVoras.MinDigitSearch = 8;
            this.cmbVoras.MinimumSize = new System.Drawing.Size(70, 24);
            this.cmbVoras.Name = "cmbVoras";
            this.cmbVoras.ShowItemMode = common.ShowSearchItemMode.CodeAndTitle;
            this.cmbVoras.Size = new System.Drawing.Size(301, 24);
            this.cmbVoras.TabIndex = 590;
            this.cmbVoras.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.cmbVoras_ItemSelected);
            // 
            // chkVoras
            // 
            this.chkVoras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkVoras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkVoras.Location = new System.Drawing.Point(680, 38);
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
            this.person.Location = new System.Drawing.Point(374, 38);
            this.person.MainSearchMode = common.DefaultSearchMode.Code;
            this.person.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.person.MaxItemShow = 0;
            this.person.MinCharSearch = 3;
            this.person.MinDigitSearch = 8;
            this.person.MinimumSize = new System.Drawing.Size(70, 24);
            this.person.Name = "person";
            this.person.ShowItemMode = common.ShowSearchItemMode.CodeAndTitle;
            this.person.Size = new System.Drawing.Size(301, 24);
            this.person.TabIndex = 0;
            this.person.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.person_ItemSelected);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Location = new System.Drawing.Point(570, 16);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(108, 15);
            this.label5.TabIndex = 579;
            this.label5.Text = "نام ونام خانوادگي : ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // faDate1
            // 
            this.faDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.faDate1.BackColor = System.Drawing.Color.White;
            this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDate1.Location = new System.Drawing.Point(27, 39);
            this.faDate1.Margin = new System.Windows.Forms.Padding(0);
            this.faDate1.MaximumSize = new System.Drawing.Size(635, 23);
            this.faDate1.MinimumSize = new System.Drawing.Size(116, 21);
            this.faDate1.Name = "faDate1";
            this.faDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate1.Size = new System.Drawing.Size(118, 23);
            this.faDate1.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(148, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(149, 18);
            this.label4.TabIndex = 30;
            this.label4.Text = "تاريخ ایجاد سند پایاپایی :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.chkKarmozdTasvieh);
            this.groupBox2.Controls.Add(this.txtRemainKarmozd);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.cmbGhestCode);
            this.groupBox2.Controls.Add(this.cmbParesahamCode);
            this.groupBox2.Controls.Add(this.txtRemain);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtCurrentDebtor);
            this.groupBox2.Controls.Add(this.txtCurrentCapital);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Location = new System.Drawing.Point(11, 130);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox2.Size = new System.Drawing.Size(804, 135);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "مشخصات مالی و کد های کسر جهت انجام عملیات پایاپایی";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Location = new System.Drawing.Point(440, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 16);
            this.label7.TabIndex = 38;
            this.label7.Text = "کد کسر وام :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(685, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 16);
            this.label3.TabIndex = 37;
            this.label3.Text = "کد کسر پاره سهام :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbGhestCode
            // 
            this.cmbGhestCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbGhestCode.FormattingEnabled = true;
            this.cmbGhestCode.Location = new System.Drawing.Point(310, 40);
            this.cmbGhestCode.Name = "cmbGhestCode";
            this.cmbGhestCode.Size = new System.Drawing.Size(124, 22);
            this.cmbGhestCode.TabIndex = 36;
            this.cmbGhestCode.SelectedIndexChanged += new System.EventHandler(this.cmbGhestCode_SelectedIndexChanged);
            // 
            // cmbParesahamCode
            // 
            this.cmbParesahamCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbParesahamCode.FormattingEnabled = true;
            this.cmbParesahamCode.Location = new System.Drawing.Point(557, 40);
            this.cmbParesahamCode.Name = "cmbParesahamCode";
            this.cmbParesahamCode.Size = new System.Drawing.Size(124, 22);
            this.cmbParesahamCode.TabIndex = 35;
            this.cmbParesahamCode.SelectedIndexChanged += new System.EventHandler(this.cmbParesahamCode_SelectedIndexChanged);
            // 
            // txtRemain
            // 
            this.txtRemain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRemain.BackColor = System.Drawing.Color.White;
            this.txtRemain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.txtRemain.Location = new System.Drawing.Point(27, 66);
            this.txtRemain.Name = "txtRemain";
            this.txtRemain.ReadOnly = true;
            this.txtRemain.Size = new System.Drawing.Size(128, 22);
            this.txtRemain.TabIndex = 2;
            this.txtRemain.TextChanged += new System.EventHandler(this.txtRemain_TextChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(161, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 16);
            this.label2.TabIndex = 34;
            this.label2.Text = "مانده :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCurrentDebtor
            // 
            this.txtCurrentDebtor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCurrentDebtor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrentDebtor.Location = new System.Drawing.Point(310, 71);
            this.txtCurrentDebtor.Name = "txtCurrentDebtor";
            this.txtCurrentDebtor.ReadOnly = true;
            this.txtCurrentDebtor.Size = new System.Drawing.Size(124, 22);
            this.txtCurrentDebtor.TabIndex = 1;
            this.txtCurrentDebtor.TextChanged += new System.EventHandler(this.txtCurrentDebtor_TextChanged);
            // 
            // txtCurrentCapital
            // 
            this.txtCurrentCapital.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCurrentCapital.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrentCapital.Location = new System.Drawing.Point(557, 70);
            this.txtCurrentCapital.Name = "txtCurrentCapital";
            this.txtCurrentCapital.ReadOnly = true;
            this.txtCurrentCapital.Size = new System.Drawing.Size(124, 22);
            this.txtCurrentCapital.TabIndex = 0;
            this.txtCurrentCapital.TextChanged += new System.EventHandler(this.txtCurrentCapital_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(440, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 20;
            this.label1.Text = "مانده بدهی :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.Location = new System.Drawing.Point(687, 71);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 16);
            this.label9.TabIndex = 18;
            this.label9.Text = "مانده سپرده :";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            // BTNExit
            // 
            this.BTNExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTNExit.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.BTNExit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.BTNExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTNExit.ImageKey = "Delete, Cancel.png";
            this.BTNExit.ImageList = this.imageList1;
            this.BTNExit.Location = new System.Drawing.Point(568, 386);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(82, 30);
            this.BTNExit.TabIndex = 5;
            this.BTNExit.Text = "بستن";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.UseVisualStyleBackColor = false;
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
            this.btnOK.Location = new System.Drawing.Point(656, 386);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(82, 30);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "تایید";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.rdoDeleteForm3);
            this.groupBox1.Controls.Add(this.rdoEditForm3);
            this.groupBox1.Location = new System.Drawing.Point(11, 271);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox1.Size = new System.Drawing.Size(804, 98);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "تعیین تولید فرم 3 پاره سهام";
            // 
            // rdoDeleteForm3
            // 
            this.rdoDeleteForm3.AutoSize = true;
            this.rdoDeleteForm3.Location = new System.Drawing.Point(331, 63);
            this.rdoDeleteForm3.Name = "rdoDeleteForm3";
            this.rdoDeleteForm3.Size = new System.Drawing.Size(346, 18);
            this.rdoDeleteForm3.TabIndex = 40;
            this.rdoDeleteForm3.Text = "ایجاد فرم 3 حذف بعد از عملیات پایاپایی برای کد کسر پاره سهام";
            this.rdoDeleteForm3.UseVisualStyleBackColor = true;
            // 
            // rdoEditForm3
            // 
            this.rdoEditForm3.AutoSize = true;
            this.rdoEditForm3.Checked = true;
            this.rdoEditForm3.Location = new System.Drawing.Point(327, 33);
            this.rdoEditForm3.Name = "rdoEditForm3";
            this.rdoEditForm3.Size = new System.Drawing.Size(349, 18);
            this.rdoEditForm3.TabIndex = 39;
            this.rdoEditForm3.TabStop = true;
            this.rdoEditForm3.Text = "ایجاد فرم 3 اصلاح بعد از عملیات پایاپایی برای کد کسر پاره سهام";
            this.rdoEditForm3.UseVisualStyleBackColor = true;
            // 
            // txtRemainKarmozd
            // 
            this.txtRemainKarmozd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRemainKarmozd.BackColor = System.Drawing.Color.White;
            this.txtRemainKarmozd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemainKarmozd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.txtRemainKarmozd.Location = new System.Drawing.Point(27, 101);
            this.txtRemainKarmozd.Name = "txtRemainKarmozd";
            this.txtRemainKarmozd.ReadOnly = true;
            this.txtRemainKarmozd.Size = new System.Drawing.Size(128, 22);
            this.txtRemainKarmozd.TabIndex = 39;
            this.txtRemainKarmozd.TextChanged += new System.EventHandler(this.txtRemainKarmozd_TextChanged);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.Location = new System.Drawing.Point(161, 105);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(144, 16);
            this.label8.TabIndex = 40;
            this.label8.Text = "مانده کارمزدسالهای آتی :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkKarmozdTasvieh
            // 
            this.chkKarmozdTasvieh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkKarmozdTasvieh.AutoSize = true;
            this.chkKarmozdTasvieh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkKarmozdTasvieh.Location = new System.Drawing.Point(334, 108);
            this.chkKarmozdTasvieh.Name = "chkKarmozdTasvieh";
            this.chkKarmozdTasvieh.Size = new System.Drawing.Size(12, 11);
            this.chkKarmozdTasvieh.TabIndex = 41;
            this.chkKarmozdTasvieh.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.Location = new System.Drawing.Point(352, 101);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(440, 22);
            this.label10.TabIndex = 42;
            this.label10.Text = "آیا می خواهید با انجام عملیات پایاپایی، مانده کارمزد سالهای آتی هم  تسویه شود؟";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmTahatorVamSepordeh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(237)))), ((int)(((byte)(225)))));
            this.ClientSize = new System.Drawing.Size(826, 431);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(529, 295);
            this.Name = "frmTahatorVamSepordeh";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "پایاپایی وام و سپرده";
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label6;
        public common.SearchBox cmbVoras;
        public System.Windows.Forms.CheckBox chkVoras;
        public common.SearchBox person;
        private System.Windows.Forms.Label label5;
        public System.FaDate faDate1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtRemain;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCurrentDebtor;
        private System.Windows.Forms.TextBox txtCurrentCapital;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbGhestCode;
        private System.Windows.Forms.ComboBox cmbParesahamCode;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button BTNExit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoDeleteForm3;
        private System.Windows.Forms.RadioButton rdoEditForm3;
        private System.Windows.Forms.CheckBox chkKarmozdTasvieh;
        private System.Windows.Forms.TextBox txtRemainKarmozd;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
    }
}
