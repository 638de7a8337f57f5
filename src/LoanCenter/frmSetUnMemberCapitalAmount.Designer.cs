namespace LoanCenter
{
    partial class frmSetUnMemberCapitalAmount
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetUnMemberCapitalAmount));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.person = new common.SearchBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Repeal = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.BTNExit = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.faDate1 = new System.FaDate();
            this.AddedCapital = new common.NumberBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CurrentCapital = new common.NumberBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbKasrCode = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.person);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Location = new System.Drawing.Point(11, 12);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox3.Size = new System.Drawing.Size(615, 86);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "اطلاعات پرسنلی";
            // 
            // person
            // 
            this.person.BackColor = System.Drawing.Color.White;
            this.person.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.person.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.person.Location = new System.Drawing.Point(297, 40);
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
            this.label4.Location = new System.Drawing.Point(493, 19);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 15);
            this.label4.TabIndex = 579;
            this.label4.Text = "نام ونام خانوادگي : ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Repeal
            // 
            this.Repeal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Repeal.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.Repeal.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Repeal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Repeal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Repeal.ImageKey = "OK.png";
            this.Repeal.ImageList = this.imageList1;
            this.Repeal.Location = new System.Drawing.Point(542, 283);
            this.Repeal.Name = "Repeal";
            this.Repeal.Size = new System.Drawing.Size(73, 31);
            this.Repeal.TabIndex = 3;
            this.Repeal.Text = "تائيد";
            this.Repeal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Repeal.UseVisualStyleBackColor = true;
            this.Repeal.Click += new System.EventHandler(this.Repeal_Click);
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
            this.BTNExit.Location = new System.Drawing.Point(465, 283);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(71, 31);
            this.BTNExit.TabIndex = 3;
            this.BTNExit.Text = "بستن";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.UseVisualStyleBackColor = true;
            this.BTNExit.Click += new System.EventHandler(this.BTNExit_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.cmbKasrCode);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.faDate1);
            this.groupBox2.Controls.Add(this.AddedCapital);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.CurrentCapital);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(11, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(615, 164);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "تنظيم مبلغ سپرده جديد";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Location = new System.Drawing.Point(433, 121);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 15);
            this.label5.TabIndex = 586;
            this.label5.Text = "تاريخ سند :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // faDate1
            // 
            this.faDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.faDate1.BackColor = System.Drawing.Color.White;
            this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDate1.Location = new System.Drawing.Point(281, 120);
            this.faDate1.Margin = new System.Windows.Forms.Padding(0);
            this.faDate1.MaximumSize = new System.Drawing.Size(635, 23);
            this.faDate1.MinimumSize = new System.Drawing.Size(116, 21);
            this.faDate1.Name = "faDate1";
            this.faDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate1.Size = new System.Drawing.Size(148, 23);
            this.faDate1.TabIndex = 585;
            // 
            // AddedCapital
            // 
            this.AddedCapital.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddedCapital.BackColor = System.Drawing.SystemColors.Window;
            this.AddedCapital.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AddedCapital.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.AddedCapital.Location = new System.Drawing.Point(281, 89);
            this.AddedCapital.MaxLength = 32767;
            this.AddedCapital.Name = "AddedCapital";
            this.AddedCapital.ReadOnly = false;
            this.AddedCapital.ShowZeroValue = false;
            this.AddedCapital.Size = new System.Drawing.Size(148, 22);
            this.AddedCapital.TabIndex = 1;
            this.AddedCapital.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.AddedCapital.UseAsCurrency = true;
            this.AddedCapital.Value = ((long)(0));
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(436, 89);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 15);
            this.label2.TabIndex = 582;
            this.label2.Text = "مبلغ افزايش سپرده : ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CurrentCapital
            // 
            this.CurrentCapital.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CurrentCapital.BackColor = System.Drawing.SystemColors.Window;
            this.CurrentCapital.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CurrentCapital.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.CurrentCapital.Location = new System.Drawing.Point(281, 59);
            this.CurrentCapital.MaxLength = 32767;
            this.CurrentCapital.Name = "CurrentCapital";
            this.CurrentCapital.ReadOnly = true;
            this.CurrentCapital.ShowZeroValue = false;
            this.CurrentCapital.Size = new System.Drawing.Size(148, 22);
            this.CurrentCapital.TabIndex = 0;
            this.CurrentCapital.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.CurrentCapital.UseAsCurrency = true;
            this.CurrentCapital.Value = ((long)(0));
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(436, 59);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(165, 15);
            this.label1.TabIndex = 580;
            this.label1.Text = "سپرده فعلي :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbKasrCode
            // 
            this.cmbKasrCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKasrCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKasrCode.FormattingEnabled = true;
            this.cmbKasrCode.Location = new System.Drawing.Point(281, 24);
            this.cmbKasrCode.Name = "cmbKasrCode";
            this.cmbKasrCode.Size = new System.Drawing.Size(147, 22);
            this.cmbKasrCode.Sorted = true;
            this.cmbKasrCode.TabIndex = 593;
            this.cmbKasrCode.SelectedIndexChanged += new System.EventHandler(this.cmbKasrCode_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(433, 27);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 15);
            this.label6.TabIndex = 592;
            this.label6.Text = "کد کسر :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmSetUnMemberCapitalAmount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(640, 329);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.Repeal);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmSetUnMemberCapitalAmount";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = global::LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            this.Text = "ثبت سپرده افراد متفرقه";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmChangeGhestAmount_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSetUnMemberLoanAmount_KeyDown);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button Repeal;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button BTNExit;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label4;
        private common.SearchBox person;
        private System.Windows.Forms.GroupBox groupBox2;
        private common.NumberBox AddedCapital;
        private System.Windows.Forms.Label label2;
        private common.NumberBox CurrentCapital;
        private System.Windows.Forms.Label label1;
        public System.FaDate faDate1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbKasrCode;
        private System.Windows.Forms.Label label6;
    }
}
