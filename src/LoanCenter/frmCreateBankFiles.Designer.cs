namespace LoanCenter
{
    partial class frmCreateBankFiles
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateBankFiles));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.fbdSaveFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.StepNo = new common.NumberBox();
            this.FixStepNo = new common.NumberBox();
            this.MonthNo = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCreateBatchFile = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cmbDocs = new Combo.Combo();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbBank = new System.Windows.Forms.ComboBox();
            this.cmbRegion = new System.Windows.Forms.ComboBox();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.rdoBank = new System.Windows.Forms.RadioButton();
            this.rdoRegion = new System.Windows.Forms.RadioButton();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.filename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrintVamListForBank = new Stimulsoft.Report.StiReport();
            this.btnPrintList = new System.Windows.Forms.Button();
            this.BTNExit = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.btnPrintFish = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(327, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(196, 18);
            this.label3.TabIndex = 34;
            this.label3.Text = "سند مربوطه را انتخاب کنيد :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(369, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 18);
            this.label1.TabIndex = 35;
            this.label1.Text = "شماره مرحله :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(369, 152);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(155, 18);
            this.label2.TabIndex = 36;
            this.label2.Text = "شماره ماه : ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(369, 206);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(155, 18);
            this.label4.TabIndex = 37;
            this.label4.Text = "شماره ثابت مرحله :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StepNo
            // 
            this.StepNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.StepNo.BackColor = System.Drawing.SystemColors.Window;
            this.StepNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.StepNo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.StepNo.Location = new System.Drawing.Point(401, 118);
            this.StepNo.MaxLength = 4;
            this.StepNo.Name = "StepNo";
            this.StepNo.ReadOnly = false;
            this.StepNo.ShowZeroValue = false;
            this.StepNo.Size = new System.Drawing.Size(119, 22);
            this.StepNo.TabIndex = 1;
            this.StepNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.StepNo.UseAsCurrency = false;
            this.StepNo.Value = 0L;
            // 
            // FixStepNo
            // 
            this.FixStepNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FixStepNo.BackColor = System.Drawing.SystemColors.Window;
            this.FixStepNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FixStepNo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FixStepNo.Location = new System.Drawing.Point(402, 226);
            this.FixStepNo.MaxLength = 3;
            this.FixStepNo.Name = "FixStepNo";
            this.FixStepNo.ReadOnly = false;
            this.FixStepNo.ShowZeroValue = false;
            this.FixStepNo.Size = new System.Drawing.Size(119, 22);
            this.FixStepNo.TabIndex = 3;
            this.FixStepNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.FixStepNo.UseAsCurrency = false;
            this.FixStepNo.Value = 0L;
            // 
            // MonthNo
            // 
            this.MonthNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MonthNo.FormattingEnabled = true;
            this.MonthNo.Items.AddRange(new object[] {
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12"});
            this.MonthNo.Location = new System.Drawing.Point(399, 172);
            this.MonthNo.Name = "MonthNo";
            this.MonthNo.Size = new System.Drawing.Size(121, 26);
            this.MonthNo.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(99, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(296, 18);
            this.label5.TabIndex = 41;
            this.label5.Text = "مورد نياز براي بانک ملي و حساب هاي سيبا";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(99, 172);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(296, 18);
            this.label6.TabIndex = 42;
            this.label6.Text = "مورد نياز براي بانک ملي و حساب هاي سيبا";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(100, 226);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(296, 18);
            this.label7.TabIndex = 43;
            this.label7.Text = "مورد نياز براي بانک صادرات و حساب هاي سپهر";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnCreateBatchFile);
            this.groupBox1.Controls.Add(this.cmbDocs);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cmbBank);
            this.groupBox1.Controls.Add(this.cmbRegion);
            this.groupBox1.Controls.Add(this.rdoAll);
            this.groupBox1.Controls.Add(this.rdoBank);
            this.groupBox1.Controls.Add(this.rdoRegion);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.StepNo);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.MonthNo);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.FixStepNo);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(13, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(549, 415);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "تنظيمات مربوط به فايل (ها) را مشخص نمائيد";
            // 
            // btnCreateBatchFile
            // 
            this.btnCreateBatchFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreateBatchFile.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnCreateBatchFile.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnCreateBatchFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateBatchFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreateBatchFile.ImageKey = "Excel-16.png";
            this.btnCreateBatchFile.ImageList = this.imageList1;
            this.btnCreateBatchFile.Location = new System.Drawing.Point(44, 29);
            this.btnCreateBatchFile.Name = "btnCreateBatchFile";
            this.btnCreateBatchFile.Size = new System.Drawing.Size(217, 30);
            this.btnCreateBatchFile.TabIndex = 586;
            this.btnCreateBatchFile.Text = "ايجاد فايل اکسل بر اساس سند";
            this.btnCreateBatchFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCreateBatchFile.UseVisualStyleBackColor = false;
            this.btnCreateBatchFile.Click += new System.EventHandler(this.btnCreateBatchFile_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "vista-backup-icon.jpg");
            this.imageList1.Images.SetKeyName(1, "OK.png");
            this.imageList1.Images.SetKeyName(2, "View.png");
            this.imageList1.Images.SetKeyName(3, "Delete, Cancel.png");
            this.imageList1.Images.SetKeyName(4, "print-16.png");
            this.imageList1.Images.SetKeyName(5, "Excel-16.png");
            // 
            // cmbDocs
            // 
            this.cmbDocs.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmbDocs.BackColor = System.Drawing.Color.White;
            this.cmbDocs.btnEditVisible = false;
            this.cmbDocs.fieldName = "";
            this.cmbDocs.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbDocs.Items = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbDocs.Items")));
            this.cmbDocs.ItemsCode = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbDocs.ItemsCode")));
            this.cmbDocs.Location = new System.Drawing.Point(27, 64);
            this.cmbDocs.Margin = new System.Windows.Forms.Padding(0);
            this.cmbDocs.Name = "cmbDocs";
            this.cmbDocs.selectedCode = "-1";
            this.cmbDocs.SelectedIndex = -1;
            this.cmbDocs.selectedText = "";
            this.cmbDocs.selectedValue = -1L;
            this.cmbDocs.ShowDefaultSearch = true;
            this.cmbDocs.Size = new System.Drawing.Size(493, 29);
            this.cmbDocs.TabIndex = 585;
            this.cmbDocs.tableName = "";
            this.cmbDocs.Values = ((System.Collections.Generic.List<long>)(resources.GetObject("cmbDocs.Values")));
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.Location = new System.Drawing.Point(348, 382);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(169, 18);
            this.label9.TabIndex = 47;
            this.label9.Text = "چاپ لیست بر اساس  منطقه:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.Location = new System.Drawing.Point(348, 352);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(169, 18);
            this.label8.TabIndex = 46;
            this.label8.Text = "چاپ لیست بر اساس نوع بانک:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // cmbBank
            // 
            this.cmbBank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBank.FormattingEnabled = true;
            this.cmbBank.Location = new System.Drawing.Point(92, 349);
            this.cmbBank.Name = "cmbBank";
            this.cmbBank.Size = new System.Drawing.Size(250, 26);
            this.cmbBank.TabIndex = 45;
            // 
            // cmbRegion
            // 
            this.cmbRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRegion.FormattingEnabled = true;
            this.cmbRegion.Items.AddRange(new object[] {
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12"});
            this.cmbRegion.Location = new System.Drawing.Point(92, 382);
            this.cmbRegion.Name = "cmbRegion";
            this.cmbRegion.Size = new System.Drawing.Size(250, 26);
            this.cmbRegion.TabIndex = 44;
            // 
            // rdoAll
            // 
            this.rdoAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoAll.Location = new System.Drawing.Point(262, 260);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(258, 18);
            this.rdoAll.TabIndex = 4;
            this.rdoAll.Text = "براي کل افراد يک فايل ايجاد شود";
            this.rdoAll.UseVisualStyleBackColor = true;
            // 
            // rdoBank
            // 
            this.rdoBank.Checked = true;
            this.rdoBank.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoBank.Location = new System.Drawing.Point(262, 288);
            this.rdoBank.Name = "rdoBank";
            this.rdoBank.Size = new System.Drawing.Size(258, 18);
            this.rdoBank.TabIndex = 5;
            this.rdoBank.TabStop = true;
            this.rdoBank.Text = "به ازاء هر نوع حساب بانکي، يک فايل ايجاد شود";
            this.rdoBank.UseVisualStyleBackColor = true;
            // 
            // rdoRegion
            // 
            this.rdoRegion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoRegion.Location = new System.Drawing.Point(262, 316);
            this.rdoRegion.Name = "rdoRegion";
            this.rdoRegion.Size = new System.Drawing.Size(258, 19);
            this.rdoRegion.TabIndex = 6;
            this.rdoRegion.Text = "به ازاء هر منطقه، يک فايل ايجاد شود";
            this.rdoRegion.UseVisualStyleBackColor = true;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Lavender;
            this.dgv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            this.dgv1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(170, 186, 213);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.filename});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(244, 232, 197);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new System.Drawing.Point(13, 429);
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 51;
            this.dgv1.Size = new System.Drawing.Size(521, 78);
            this.dgv1.TabIndex = 7;
            this.dgv1.Visible = false;
            // 
            // filename
            // 
            this.filename.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.filename.HeaderText = "نام فايل ايجاد شده";
            this.filename.MinimumWidth = 6;
            this.filename.Name = "filename";
            this.filename.ReadOnly = true;
            this.filename.Width = 101;
            // 
            // PrintVamListForBank
            // 
            this.PrintVamListForBank.EngineVersion = Stimulsoft.Report.Engine.StiEngineVersion.EngineV2;
            this.PrintVamListForBank.ReferencedAssemblies = new string[] {
            "System.Dll",
            "System.Drawing.Dll",
            "System.Windows.Forms.Dll",
            "System.Data.Dll",
            "System.Xml.Dll",
            "Stimulsoft.Controls.Dll",
            "Stimulsoft.Base.Dll",
            "Stimulsoft.Report.Dll"};
            this.PrintVamListForBank.ReportAlias = "Report";
            this.PrintVamListForBank.ReportGuid = "215f694caa5845ebadb254e235c7cb9a";
            this.PrintVamListForBank.ReportName = "Report";
            this.PrintVamListForBank.ReportSource = resources.GetString("PrintVamListForBank.ReportSource");
            this.PrintVamListForBank.ReportUnit = Stimulsoft.Report.StiReportUnitType.Inches;
            this.PrintVamListForBank.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;
            this.PrintVamListForBank.UseProgressInThread = false;
            // 
            // btnPrintList
            // 
            this.btnPrintList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintList.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnPrintList.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnPrintList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintList.ImageKey = "print-16.png";
            this.btnPrintList.ImageList = this.imageList1;
            this.btnPrintList.Location = new System.Drawing.Point(309, 513);
            this.btnPrintList.Name = "btnPrintList";
            this.btnPrintList.Size = new System.Drawing.Size(106, 30);
            this.btnPrintList.TabIndex = 2;
            this.btnPrintList.Text = "چاپ ليست";
            this.btnPrintList.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintList.UseVisualStyleBackColor = false;
            this.btnPrintList.Click += new System.EventHandler(this.btnPrintList_Click);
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
            this.BTNExit.Location = new System.Drawing.Point(100, 513);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(91, 30);
            this.BTNExit.TabIndex = 3;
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
            this.btnOk.Location = new System.Drawing.Point(421, 513);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(110, 30);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "ايجاد فايل (ها)";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnGenerateFile_Click);
            // 
            // btnPrintFish
            // 
            this.btnPrintFish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintFish.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnPrintFish.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnPrintFish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintFish.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintFish.ImageKey = "print-16.png";
            this.btnPrintFish.ImageList = this.imageList1;
            this.btnPrintFish.Location = new System.Drawing.Point(197, 513);
            this.btnPrintFish.Name = "btnPrintFish";
            this.btnPrintFish.Size = new System.Drawing.Size(106, 30);
            this.btnPrintFish.TabIndex = 8;
            this.btnPrintFish.Text = "چاپ فیش";
            this.btnPrintFish.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintFish.UseVisualStyleBackColor = false;
            this.btnPrintFish.Click += new System.EventHandler(this.btnPrintFish_Click);
            // 
            // frmCreateBankFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(578, 549);
            this.Controls.Add(this.btnPrintFish);
            this.Controls.Add(this.btnPrintList);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgv1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.KeyPreview = true;
            this.Name = "frmCreateBankFiles";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = global::LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            this.Text = "ايجاد فايل بانک";
            this.Load += new System.EventHandler(this.frmSetInitialLoanAndCapital_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCreateBankFiles_KeyDown);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
