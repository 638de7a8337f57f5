namespace LoanCenter
{
    partial class frmChangeRemainAccountMemberRegion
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangeRemainAccountMemberRegion));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.chkForm3 = new System.Windows.Forms.CheckBox();
            this.IssueDate = new System.FaDate();
            this.label3 = new System.Windows.Forms.Label();
            this.SetUpKasrCode = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cmbOldRegion = new Combo.Combo();
            this.cmbCurrentRegion = new Combo.Combo();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.BTNExit = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.PersonCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameAndFamily = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.currentRegion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oldRegion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkInsertDestinationShredShare = new System.Windows.Forms.CheckBox();
            this.chkAddDestinationShredShare = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.chkAddDestinationShredShare);
            this.groupBox1.Controls.Add(this.chkInsertDestinationShredShare);
            this.groupBox1.Controls.Add(this.btnHelp);
            this.groupBox1.Controls.Add(this.chkForm3);
            this.groupBox1.Controls.Add(this.IssueDate);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.SetUpKasrCode);
            this.groupBox1.Controls.Add(this.cmbOldRegion);
            this.groupBox1.Controls.Add(this.cmbCurrentRegion);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1208, 175);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "انتخاب مناطق";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnHelp.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.Image = global::LoanCenter.Properties.Resources.Help;
            this.btnHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHelp.Location = new System.Drawing.Point(22, 0);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(71, 28);
            this.btnHelp.TabIndex = 592;
            this.btnHelp.Text = "راهنما";
            this.btnHelp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // chkForm3
            // 
            this.chkForm3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkForm3.AutoSize = true;
            this.chkForm3.Location = new System.Drawing.Point(602, 141);
            this.chkForm3.Name = "chkForm3";
            this.chkForm3.Size = new System.Drawing.Size(512, 22);
            this.chkForm3.TabIndex = 590;
            this.chkForm3.Text = "آیا می خواهید فرم 3 (ایجاد) برای افراد در لیست زیردر منطقه فعلی درج شود؟";
            this.chkForm3.UseVisualStyleBackColor = true;
            // 
            // IssueDate
            // 
            this.IssueDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IssueDate.BackColor = System.Drawing.Color.White;
            this.IssueDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.IssueDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IssueDate.Location = new System.Drawing.Point(1000, 107);
            this.IssueDate.Margin = new System.Windows.Forms.Padding(0);
            this.IssueDate.MaximumSize = new System.Drawing.Size(545, 19);
            this.IssueDate.MinimumSize = new System.Drawing.Size(100, 17);
            this.IssueDate.Name = "IssueDate";
            this.IssueDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.IssueDate.Size = new System.Drawing.Size(114, 19);
            this.IssueDate.TabIndex = 589;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(1116, 111);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 15);
            this.label3.TabIndex = 588;
            this.label3.Text = "تاریخ سند :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SetUpKasrCode
            // 
            this.SetUpKasrCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetUpKasrCode.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.SetUpKasrCode.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.SetUpKasrCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SetUpKasrCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.SetUpKasrCode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SetUpKasrCode.ImageKey = "list-reset.png";
            this.SetUpKasrCode.ImageList = this.imageList1;
            this.SetUpKasrCode.Location = new System.Drawing.Point(576, 38);
            this.SetUpKasrCode.Margin = new System.Windows.Forms.Padding(2);
            this.SetUpKasrCode.Name = "SetUpKasrCode";
            this.SetUpKasrCode.Size = new System.Drawing.Size(128, 49);
            this.SetUpKasrCode.TabIndex = 587;
            this.SetUpKasrCode.Text = "تنظیم کد های کسر معادل در دو منطقه";
            this.SetUpKasrCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SetUpKasrCode.UseVisualStyleBackColor = true;
            this.SetUpKasrCode.Click += new System.EventHandler(this.SetUpKasrCode_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "vista-backup-icon.jpg");
            this.imageList1.Images.SetKeyName(1, "OK.png");
            this.imageList1.Images.SetKeyName(2, "View.png");
            this.imageList1.Images.SetKeyName(3, "Delete, Cancel.png");
            this.imageList1.Images.SetKeyName(4, "list-reset.png");
            // 
            // cmbOldRegion
            // 
            this.cmbOldRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbOldRegion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmbOldRegion.BackColor = System.Drawing.Color.White;
            this.cmbOldRegion.btnEditVisible = false;
            this.cmbOldRegion.fieldName = "";
            this.cmbOldRegion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbOldRegion.Items = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbOldRegion.Items")));
            this.cmbOldRegion.ItemsCode = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbOldRegion.ItemsCode")));
            this.cmbOldRegion.Location = new System.Drawing.Point(749, 72);
            this.cmbOldRegion.Margin = new System.Windows.Forms.Padding(0);
            this.cmbOldRegion.Name = "cmbOldRegion";
            this.cmbOldRegion.selectedCode = "-1";
            this.cmbOldRegion.SelectedIndex = -1;
            this.cmbOldRegion.selectedText = "";
            this.cmbOldRegion.selectedValue = ((long)(-1));
            this.cmbOldRegion.ShowDefaultSearch = true;
            this.cmbOldRegion.Size = new System.Drawing.Size(365, 29);
            this.cmbOldRegion.TabIndex = 586;
            this.cmbOldRegion.tableName = "";
            this.cmbOldRegion.Values = ((System.Collections.Generic.List<long>)(resources.GetObject("cmbOldRegion.Values")));
            this.cmbOldRegion.SelectedIndexChanged += new Combo.Combo.SelectedIndexChangedCompletedEventHandler(this.cmbNewRegion_SelectedIndexChanged);
            this.cmbOldRegion.Load += new System.EventHandler(this.cmbOldRegion_Load);
            // 
            // cmbCurrentRegion
            // 
            this.cmbCurrentRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCurrentRegion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmbCurrentRegion.BackColor = System.Drawing.Color.White;
            this.cmbCurrentRegion.btnEditVisible = false;
            this.cmbCurrentRegion.fieldName = "";
            this.cmbCurrentRegion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbCurrentRegion.Items = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbCurrentRegion.Items")));
            this.cmbCurrentRegion.ItemsCode = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbCurrentRegion.ItemsCode")));
            this.cmbCurrentRegion.Location = new System.Drawing.Point(749, 30);
            this.cmbCurrentRegion.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCurrentRegion.Name = "cmbCurrentRegion";
            this.cmbCurrentRegion.selectedCode = "-1";
            this.cmbCurrentRegion.SelectedIndex = -1;
            this.cmbCurrentRegion.selectedText = "";
            this.cmbCurrentRegion.selectedValue = ((long)(-1));
            this.cmbCurrentRegion.ShowDefaultSearch = true;
            this.cmbCurrentRegion.Size = new System.Drawing.Size(365, 29);
            this.cmbCurrentRegion.TabIndex = 585;
            this.cmbCurrentRegion.tableName = "";
            this.cmbCurrentRegion.Values = ((System.Collections.Generic.List<long>)(resources.GetObject("cmbCurrentRegion.Values")));
            this.cmbCurrentRegion.SelectedIndexChanged += new Combo.Combo.SelectedIndexChangedCompletedEventHandler(this.cmbCurrentRegion_SelectedIndexChanged);
            this.cmbCurrentRegion.Load += new System.EventHandler(this.cmbCurrentRegion_Load);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(1099, 72);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 15);
            this.label2.TabIndex = 584;
            this.label2.Text = "محل قبلی : ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(1099, 30);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 15);
            this.label1.TabIndex = 583;
            this.label1.Text = "محل فعلي :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.BTNExit.Location = new System.Drawing.Point(972, 492);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(65, 30);
            this.BTNExit.TabIndex = 5;
            this.BTNExit.Text = "بستن";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.UseVisualStyleBackColor = false;
            this.BTNExit.Click += new System.EventHandler(this.BTNExit_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnOk.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.ImageKey = "OK.png";
            this.btnOk.ImageList = this.imageList1;
            this.btnOk.Location = new System.Drawing.Point(1043, 492);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(93, 30);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "ایجاد سند";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.dgv1);
            this.groupBox3.Location = new System.Drawing.Point(12, 195);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(1208, 292);
            this.groupBox3.TabIndex = 567;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "لیست اعضایی که اخیراً تغییر منطقه یافته اند";
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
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
            this.PersonCode,
            this.NameAndFamily,
            this.currentRegion,
            this.oldRegion});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new System.Drawing.Point(7, 21);
            this.dgv1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersWidth = 20;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv1.Size = new System.Drawing.Size(1194, 268);
            this.dgv1.TabIndex = 564;
            // 
            // PersonCode
            // 
            this.PersonCode.HeaderText = "کد پرسنلی";
            this.PersonCode.MinimumWidth = 6;
            this.PersonCode.Name = "PersonCode";
            this.PersonCode.ReadOnly = true;
            this.PersonCode.Width = 125;
            // 
            // NameAndFamily
            // 
            this.NameAndFamily.HeaderText = "نام و نام خانوادگی";
            this.NameAndFamily.MinimumWidth = 6;
            this.NameAndFamily.Name = "NameAndFamily";
            this.NameAndFamily.ReadOnly = true;
            this.NameAndFamily.Width = 150;
            // 
            // currentRegion
            // 
            this.currentRegion.HeaderText = "منطقه جاری";
            this.currentRegion.MinimumWidth = 6;
            this.currentRegion.Name = "currentRegion";
            this.currentRegion.ReadOnly = true;
            this.currentRegion.Width = 200;
            // 
            // oldRegion
            // 
            this.oldRegion.HeaderText = "منطقه قبلی";
            this.oldRegion.MinimumWidth = 6;
            this.oldRegion.Name = "oldRegion";
            this.oldRegion.ReadOnly = true;
            this.oldRegion.Width = 200;
            // 
            // chkInsertDestinationShredShare
            // 
            this.chkInsertDestinationShredShare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkInsertDestinationShredShare.AutoSize = true;
            this.chkInsertDestinationShredShare.Location = new System.Drawing.Point(126, 107);
            this.chkInsertDestinationShredShare.Name = "chkInsertDestinationShredShare";
            this.chkInsertDestinationShredShare.Size = new System.Drawing.Size(431, 22);
            this.chkInsertDestinationShredShare.TabIndex = 593;
            this.chkInsertDestinationShredShare.Text = "مبلغ پاره سهام برای افراد در لیست زیردر منطقه فعلی درج شود؟";
            this.chkInsertDestinationShredShare.UseVisualStyleBackColor = true;
            // 
            // chkAddDestinationShredShare
            // 
            this.chkAddDestinationShredShare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAddDestinationShredShare.AutoSize = true;
            this.chkAddDestinationShredShare.Location = new System.Drawing.Point(-8, 141);
            this.chkAddDestinationShredShare.Name = "chkAddDestinationShredShare";
            this.chkAddDestinationShredShare.Size = new System.Drawing.Size(565, 22);
            this.chkAddDestinationShredShare.TabIndex = 594;
            this.chkAddDestinationShredShare.Text = "مبلغ پاره سهام برای افراد در لیست زیردر منطقه فعلی به پاره سهام قبلی اضافه شود؟";
            this.chkAddDestinationShredShare.UseVisualStyleBackColor = true;
            // 
            // frmChangeRemainAccountMemberRegion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(237)))), ((int)(((byte)(225)))));
            this.ClientSize = new System.Drawing.Size(1238, 534);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmChangeRemainAccountMemberRegion";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "انتقال مانده حساب های اعضاء از کد های کسر یک منطقه به منطقه دیگر";
            this.Load += new System.EventHandler(this.frmChangeRemainAccountMemberRegion_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private Combo.Combo cmbOldRegion;
        private Combo.Combo cmbCurrentRegion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BTNExit;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Button SetUpKasrCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn PersonCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameAndFamily;
        private System.Windows.Forms.DataGridViewTextBoxColumn currentRegion;
        private System.Windows.Forms.DataGridViewTextBoxColumn oldRegion;
        private System.Windows.Forms.Label label3;
        private System.FaDate IssueDate;
        private System.Windows.Forms.CheckBox chkForm3;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.CheckBox chkAddDestinationShredShare;
        private System.Windows.Forms.CheckBox chkInsertDestinationShredShare;
    }
}
