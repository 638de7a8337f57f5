namespace LoanCenter.LoanAndShare
{
    partial class frmGetAllMemberGhest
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGetAllMemberGhest));
            this.btnOK = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.BTNExit = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbRegion = new Combo.Combo();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbKasrCodes = new System.Windows.Forms.ComboBox();
            this.btnSampleExcel = new System.Windows.Forms.Button();
            this.lblFileName = new System.Windows.Forms.Label();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.rdoExcel = new System.Windows.Forms.RadioButton();
            this.Amount = new common.NumberBox();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbBankAccounts = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.faDate1 = new System.FaDate();
            this.chkCreatForm3 = new System.Windows.Forms.CheckBox();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnOK.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.ImageKey = "OK.png";
            this.btnOK.ImageList = this.imageList1;
            this.btnOK.Location = new System.Drawing.Point(719, 348);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(71, 30);
            this.btnOK.TabIndex = 579;
            this.btnOK.Text = "تائيد";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "OK.png");
            this.imageList1.Images.SetKeyName(1, "Delete, Cancel.png");
            this.imageList1.Images.SetKeyName(2, "Search.png");
            this.imageList1.Images.SetKeyName(3, "Excel-16.png");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // BTNExit
            // 
            this.BTNExit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BTNExit.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.BTNExit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.BTNExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTNExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTNExit.ImageKey = "Delete, Cancel.png";
            this.BTNExit.ImageList = this.imageList1;
            this.BTNExit.Location = new System.Drawing.Point(641, 348);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(71, 30);
            this.BTNExit.TabIndex = 578;
            this.BTNExit.Text = "انصراف";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.UseVisualStyleBackColor = true;
            this.BTNExit.Click += new System.EventHandler(this.BTNExit_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox3.Controls.Add(this.chkCreatForm3);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.cmbRegion);
            this.groupBox3.Controls.Add(this.groupBox1);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.cmbBankAccounts);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.faDate1);
            this.groupBox3.Location = new System.Drawing.Point(11, 12);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox3.Size = new System.Drawing.Size(811, 320);
            this.groupBox3.TabIndex = 577;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "تنظيمات مربوط به دریافت اقساط";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(346, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 14);
            this.label3.TabIndex = 39;
            this.label3.Text = "منطقه:";
            // 
            // cmbRegion
            // 
            this.cmbRegion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbRegion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmbRegion.BackColor = System.Drawing.Color.White;
            this.cmbRegion.btnEditVisible = false;
            this.cmbRegion.fieldName = "";
            this.cmbRegion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.cmbRegion.Items = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbRegion.Items")));
            this.cmbRegion.ItemsCode = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbRegion.ItemsCode")));
            this.cmbRegion.Location = new System.Drawing.Point(35, 62);
            this.cmbRegion.Margin = new System.Windows.Forms.Padding(0);
            this.cmbRegion.Name = "cmbRegion";
            this.cmbRegion.selectedCode = "-1";
            this.cmbRegion.SelectedIndex = -1;
            this.cmbRegion.selectedText = "";
            this.cmbRegion.selectedValue = -1;
            this.cmbRegion.ShowDefaultSearch = true;
            this.cmbRegion.Size = new System.Drawing.Size(308, 24);
            this.cmbRegion.TabIndex = 38;
            this.cmbRegion.tableName = "";
            this.cmbRegion.Values = ((System.Collections.Generic.List<long>)(resources.GetObject("cmbRegion.Values")));
            this.cmbRegion.SelectedIndexChanged += new Combo.Combo.SelectedIndexChangedCompletedEventHandler(this.cmbRegion_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbKasrCodes);
            this.groupBox1.Controls.Add(this.btnSampleExcel);
            this.groupBox1.Controls.Add(this.lblFileName);
            this.groupBox1.Controls.Add(this.btnSelectFile);
            this.groupBox1.Controls.Add(this.rdoExcel);
            this.groupBox1.Controls.Add(this.Amount);
            this.groupBox1.Controls.Add(this.rdoAll);
            this.groupBox1.Location = new System.Drawing.Point(18, 102);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(775, 178);
            this.groupBox1.TabIndex = 33;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "نحوه دریافت اقساط";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label2.Location = new System.Drawing.Point(231, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 17);
            this.label2.TabIndex = 35;
            this.label2.Text = "کد کسر قسط :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbKasrCodes
            // 
            this.cmbKasrCodes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbKasrCodes.FormattingEnabled = true;
            this.cmbKasrCodes.Location = new System.Drawing.Point(103, 32);
            this.cmbKasrCodes.Name = "cmbKasrCodes";
            this.cmbKasrCodes.Size = new System.Drawing.Size(122, 22);
            this.cmbKasrCodes.TabIndex = 34;
            // 
            // btnSampleExcel
            // 
            this.btnSampleExcel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSampleExcel.BackColor = LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnSampleExcel.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnSampleExcel.Enabled = false;
            this.btnSampleExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSampleExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSampleExcel.ImageKey = "Excel-16.png";
            this.btnSampleExcel.ImageList = this.imageList1;
            this.btnSampleExcel.Location = new System.Drawing.Point(188, 99);
            this.btnSampleExcel.Name = "btnSampleExcel";
            this.btnSampleExcel.Size = new System.Drawing.Size(169, 25);
            this.btnSampleExcel.TabIndex = 23;
            this.btnSampleExcel.Text = "مشاهده نمونه فايل اکسل";
            this.btnSampleExcel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSampleExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSampleExcel.UseVisualStyleBackColor = true;
            this.btnSampleExcel.Click += new System.EventHandler(this.btnSampleExcel_Click);
            // 
            // lblFileName
            // 
            this.lblFileName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.Enabled = false;
            this.lblFileName.Location = new System.Drawing.Point(13, 127);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(742, 49);
            this.lblFileName.TabIndex = 22;
            this.lblFileName.Text = "-";
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSelectFile.BackColor = LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnSelectFile.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnSelectFile.Enabled = false;
            this.btnSelectFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectFile.ImageKey = "Search.png";
            this.btnSelectFile.ImageList = this.imageList1;
            this.btnSelectFile.Location = new System.Drawing.Point(363, 99);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(129, 25);
            this.btnSelectFile.TabIndex = 21;
            this.btnSelectFile.Text = "انتخاب فايل";
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // rdoExcel
            // 
            this.rdoExcel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.rdoExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoExcel.Location = new System.Drawing.Point(432, 99);
            this.rdoExcel.Name = "rdoExcel";
            this.rdoExcel.Size = new System.Drawing.Size(323, 21);
            this.rdoExcel.TabIndex = 20;
            this.rdoExcel.Text = "انتخاب اعضاء و اقساط دریافتی از فايل اکسل";
            this.rdoExcel.UseVisualStyleBackColor = true;
            this.rdoExcel.CheckedChanged += new System.EventHandler(this.rdoExcel_CheckedChanged);
            // 
            // Amount
            // 
            this.Amount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Amount.BackColor = System.Drawing.SystemColors.Window;
            this.Amount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Amount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.Amount.Location = new System.Drawing.Point(417, 34);
            this.Amount.MaxLength = 15;
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = false;
            this.Amount.ShowZeroValue = false;
            this.Amount.Size = new System.Drawing.Size(125, 22);
            this.Amount.TabIndex = 19;
            this.Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Amount.UseAsCurrency = true;
            this.Amount.Value = 0;
            // 
            // rdoAll
            // 
            this.rdoAll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.rdoAll.Checked = true;
            this.rdoAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoAll.Location = new System.Drawing.Point(548, 34);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(207, 21);
            this.rdoAll.TabIndex = 18;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "ثبت اقساط کل اعضاء با مبلغ ثابت";
            this.rdoAll.UseVisualStyleBackColor = true;
            this.rdoAll.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label7.Location = new System.Drawing.Point(346, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(93, 17);
            this.label7.TabIndex = 31;
            this.label7.Text = "شماره حساب :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbBankAccounts
            // 
            this.cmbBankAccounts.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbBankAccounts.FormattingEnabled = true;
            this.cmbBankAccounts.Location = new System.Drawing.Point(52, 25);
            this.cmbBankAccounts.Name = "cmbBankAccounts";
            this.cmbBankAccounts.Size = new System.Drawing.Size(288, 22);
            this.cmbBankAccounts.TabIndex = 30;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label1.Location = new System.Drawing.Point(653, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "تاريخ دریافت اقساط : ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // faDate1
            // 
            this.faDate1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.faDate1.BackColor = System.Drawing.Color.White;
            this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.faDate1.Location = new System.Drawing.Point(532, 32);
            this.faDate1.Margin = new System.Windows.Forms.Padding(0);
            this.faDate1.MaximumSize = new System.Drawing.Size(635, 23);
            this.faDate1.MinimumSize = new System.Drawing.Size(116, 21);
            this.faDate1.Name = "faDate1";
            this.faDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate1.Size = new System.Drawing.Size(118, 23);
            this.faDate1.TabIndex = 1;
            // 
            // chkCreatForm3
            // 
            this.chkCreatForm3.AutoSize = true;
            this.chkCreatForm3.Location = new System.Drawing.Point(553, 286);
            this.chkCreatForm3.Name = "chkCreatForm3";
            this.chkCreatForm3.Size = new System.Drawing.Size(217, 18);
            this.chkCreatForm3.TabIndex = 40;
            this.chkCreatForm3.Text = "پس از دریافت اقساط فرم3 تولید شود؟";
            this.chkCreatForm3.UseVisualStyleBackColor = true;
            // 
            // frmGetAllMemberGhest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(241, 237, 225);
            this.ClientSize = new System.Drawing.Size(833, 390);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.groupBox3);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmGetAllMemberGhest";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "دریافت دسته جمعی اقساط";
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button BTNExit;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label3;
        private Combo.Combo cmbRegion;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbKasrCodes;
        private System.Windows.Forms.Button btnSampleExcel;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.RadioButton rdoExcel;
        private common.NumberBox Amount;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbBankAccounts;
        private System.Windows.Forms.Label label1;
        public System.FaDate faDate1;
        private System.Windows.Forms.CheckBox chkCreatForm3;
    }
}
