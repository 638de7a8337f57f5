namespace AccountingEngin
{
    partial class frmViewGeneralBook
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmViewGeneralBook));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.docId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnViewDoc = new System.Windows.Forms.DataGridViewImageColumn();
            this.dailyNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debtor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.creditor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.state = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoDisplaySubAccount = new System.Windows.Forms.RadioButton();
            this.rdoDisplayInOneRow = new System.Windows.Forms.RadioButton();
            this.rdoAdy = new System.Windows.Forms.RadioButton();
            this.rdoTajmi = new System.Windows.Forms.RadioButton();
            this.cmbGeneral = new common.SearchBox();
            this.cmbMiddle = new common.SearchBox();
            this.cmbFormal = new common.SearchBox();
            this.faDate2 = new System.FaDate();
            this.faDate1 = new System.FaDate();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.AllBookPrint = new Stimulsoft.Report.StiReport();
            this.button5 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button6 = new System.Windows.Forms.Button();
            this.btnPrintKolFull = new System.Windows.Forms.Button();
            this.btnPrintMoeinFull = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Delete, Cancel.png");
            this.imageList1.Images.SetKeyName(1, "OK.png");
            this.imageList1.Images.SetKeyName(2, "Print.png");
            this.imageList1.Images.SetKeyName(3, "ViewN.png");
            this.imageList1.Images.SetKeyName(4, "Excel-16.png");
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label1.Location = new System.Drawing.Point(726, 26);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(191, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = "سرفصل را انتخاب کنيد :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            this.dgv1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(170, 186, 213);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.docId,
            this.btnViewDoc,
            this.dailyNo,
            this.docDate,
            this.title,
            this.debtor,
            this.creditor,
            this.state,
            this.remain});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(244, 232, 197);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new System.Drawing.Point(10, 165);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersWidth = 20;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv1.Size = new System.Drawing.Size(922, 348);
            this.dgv1.TabIndex = 1;
            this.dgv1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellContentClick);
            // 
            // docId
            // 
            this.docId.HeaderText = "docId";
            this.docId.Name = "docId";
            this.docId.ReadOnly = true;
            this.docId.Visible = false;
            // 
            // btnViewDoc
            // 
            this.btnViewDoc.HeaderText = "";
            this.btnViewDoc.Image = LoanCenter.Properties.Resources.ViewN;
            this.btnViewDoc.Name = "btnViewDoc";
            this.btnViewDoc.ReadOnly = true;
            this.btnViewDoc.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnViewDoc.ToolTipText = "مشاهده سند";
            this.btnViewDoc.Width = 25;
            // 
            // dailyNo
            // 
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dailyNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.dailyNo.HeaderText = "شماره روزنامه";
            this.dailyNo.Name = "dailyNo";
            this.dailyNo.ReadOnly = true;
            this.dailyNo.Width = 50;
            // 
            // docDate
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.docDate.DefaultCellStyle = dataGridViewCellStyle5;
            this.docDate.HeaderText = "تاريخ";
            this.docDate.Name = "docDate";
            this.docDate.ReadOnly = true;
            this.docDate.Width = 70;
            // 
            // title
            // 
            this.title.HeaderText = "شرح";
            this.title.Name = "title";
            this.title.ReadOnly = true;
            this.title.Width = 180;
            // 
            // debtor
            // 
            this.debtor.HeaderText = "بدهکار";
            this.debtor.Name = "debtor";
            this.debtor.ReadOnly = true;
            this.debtor.Width = 115;
            // 
            // creditor
            // 
            this.creditor.HeaderText = "بستانکار";
            this.creditor.Name = "creditor";
            this.creditor.ReadOnly = true;
            this.creditor.Width = 115;
            // 
            // state
            // 
            this.state.HeaderText = "تشخيص";
            this.state.Name = "state";
            this.state.ReadOnly = true;
            this.state.Width = 50;
            // 
            // remain
            // 
            this.remain.HeaderText = "مانده";
            this.remain.Name = "remain";
            this.remain.ReadOnly = true;
            this.remain.Width = 115;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label9.Location = new System.Drawing.Point(154, 27);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 20);
            this.label9.TabIndex = 558;
            this.label9.Text = "تا تاريخ :";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label3.Location = new System.Drawing.Point(361, 22);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 20);
            this.label3.TabIndex = 557;
            this.label3.Text = "از تاريخ :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.rdoDisplaySubAccount);
            this.groupBox1.Controls.Add(this.rdoDisplayInOneRow);
            this.groupBox1.Controls.Add(this.rdoAdy);
            this.groupBox1.Controls.Add(this.rdoTajmi);
            this.groupBox1.Controls.Add(this.cmbGeneral);
            this.groupBox1.Controls.Add(this.cmbMiddle);
            this.groupBox1.Controls.Add(this.cmbFormal);
            this.groupBox1.Controls.Add(this.faDate2);
            this.groupBox1.Controls.Add(this.faDate1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(10, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(922, 147);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "حساب ها و محدوده زماني را انتخاب کنيد";
            // 
            // rdoDisplaySubAccount
            // 
            this.rdoDisplaySubAccount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.rdoDisplaySubAccount.AutoSize = true;
            this.rdoDisplaySubAccount.Location = new System.Drawing.Point(16, 66);
            this.rdoDisplaySubAccount.Name = "rdoDisplaySubAccount";
            this.rdoDisplaySubAccount.Size = new System.Drawing.Size(200, 20);
            this.rdoDisplaySubAccount.TabIndex = 567;
            this.rdoDisplaySubAccount.Text = " گردش حساب های زیر مجموعه";
            this.rdoDisplaySubAccount.UseVisualStyleBackColor = true;
            this.rdoDisplaySubAccount.CheckedChanged += new System.EventHandler(this.rdoDisplaySunAccount_CheckedChanged);
            // 
            // rdoDisplayInOneRow
            // 
            this.rdoDisplayInOneRow.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.rdoDisplayInOneRow.AutoSize = true;
            this.rdoDisplayInOneRow.Location = new System.Drawing.Point(53, 116);
            this.rdoDisplayInOneRow.Name = "rdoDisplayInOneRow";
            this.rdoDisplayInOneRow.Size = new System.Drawing.Size(305, 20);
            this.rdoDisplayInOneRow.TabIndex = 566;
            this.rdoDisplayInOneRow.Text = "تجمیع  گردش حساب های زیر مجموعه در یک ردیف";
            this.rdoDisplayInOneRow.UseVisualStyleBackColor = true;
            this.rdoDisplayInOneRow.CheckedChanged += new System.EventHandler(this.rdoDisplayInOneRow_CheckedChanged);
            // 
            // rdoAdy
            // 
            this.rdoAdy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.rdoAdy.AutoSize = true;
            this.rdoAdy.Checked = true;
            this.rdoAdy.Location = new System.Drawing.Point(303, 64);
            this.rdoAdy.Name = "rdoAdy";
            this.rdoAdy.Size = new System.Drawing.Size(55, 20);
            this.rdoAdy.TabIndex = 565;
            this.rdoAdy.TabStop = true;
            this.rdoAdy.Text = "عادی";
            this.rdoAdy.UseVisualStyleBackColor = true;
            this.rdoAdy.CheckedChanged += new System.EventHandler(this.rdoAdy_CheckedChanged);
            // 
            // rdoTajmi
            // 
            this.rdoTajmi.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.rdoTajmi.AutoSize = true;
            this.rdoTajmi.Location = new System.Drawing.Point(184, 90);
            this.rdoTajmi.Name = "rdoTajmi";
            this.rdoTajmi.Size = new System.Drawing.Size(174, 20);
            this.rdoTajmi.TabIndex = 564;
            this.rdoTajmi.Text = "تجمیع اسناد بصورت ماهانه";
            this.rdoTajmi.UseVisualStyleBackColor = true;
            this.rdoTajmi.CheckedChanged += new System.EventHandler(this.rdoTajmi_CheckedChanged);
            // 
            // cmbGeneral
            // 
            this.cmbGeneral.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbGeneral.BackColor = System.Drawing.Color.White;
            this.cmbGeneral.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmbGeneral.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbGeneral.Location = new System.Drawing.Point(453, 25);
            this.cmbGeneral.MainSearchMode = common.DefaultSearchMode.Title;
            this.cmbGeneral.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbGeneral.MaxItemShow = 0;
            this.cmbGeneral.MinCharSearch = 3;
            this.cmbGeneral.MinDigitSearch = 3;
            this.cmbGeneral.MinimumSize = new System.Drawing.Size(70, 21);
            this.cmbGeneral.Name = "cmbGeneral";
            this.cmbGeneral.ShowItemMode = common.ShowSearchItemMode.CodeAndTitle;
            this.cmbGeneral.Size = new System.Drawing.Size(268, 22);
            this.cmbGeneral.TabIndex = 0;
            this.cmbGeneral.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.cmbGeneral_ItemSelected);
            // 
            // cmbMiddle
            // 
            this.cmbMiddle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbMiddle.BackColor = System.Drawing.Color.White;
            this.cmbMiddle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmbMiddle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbMiddle.Location = new System.Drawing.Point(453, 66);
            this.cmbMiddle.MainSearchMode = common.DefaultSearchMode.Title;
            this.cmbMiddle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbMiddle.MaxItemShow = 0;
            this.cmbMiddle.MinCharSearch = 3;
            this.cmbMiddle.MinDigitSearch = 3;
            this.cmbMiddle.MinimumSize = new System.Drawing.Size(70, 21);
            this.cmbMiddle.Name = "cmbMiddle";
            this.cmbMiddle.ShowItemMode = common.ShowSearchItemMode.CodeAndTitle;
            this.cmbMiddle.Size = new System.Drawing.Size(268, 22);
            this.cmbMiddle.TabIndex = 1;
            this.cmbMiddle.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.cmbMiddle_ItemSelected);
            // 
            // cmbFormal
            // 
            this.cmbFormal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbFormal.BackColor = System.Drawing.Color.White;
            this.cmbFormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmbFormal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbFormal.Location = new System.Drawing.Point(453, 102);
            this.cmbFormal.MainSearchMode = common.DefaultSearchMode.Title;
            this.cmbFormal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbFormal.MaxItemShow = 0;
            this.cmbFormal.MinCharSearch = 3;
            this.cmbFormal.MinDigitSearch = 3;
            this.cmbFormal.MinimumSize = new System.Drawing.Size(70, 21);
            this.cmbFormal.Name = "cmbFormal";
            this.cmbFormal.ShowItemMode = common.ShowSearchItemMode.CodeAndTitle;
            this.cmbFormal.Size = new System.Drawing.Size(268, 22);
            this.cmbFormal.TabIndex = 2;
            this.cmbFormal.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.cmbFormal_ItemSelected);
            // 
            // faDate2
            // 
            this.faDate2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.faDate2.BackColor = System.Drawing.Color.White;
            this.faDate2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDate2.Location = new System.Drawing.Point(16, 22);
            this.faDate2.Margin = new System.Windows.Forms.Padding(0);
            this.faDate2.MaximumSize = new System.Drawing.Size(635, 23);
            this.faDate2.MinimumSize = new System.Drawing.Size(116, 21);
            this.faDate2.Name = "faDate2";
            this.faDate2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate2.Size = new System.Drawing.Size(135, 23);
            this.faDate2.TabIndex = 4;
            // 
            // faDate1
            // 
            this.faDate1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.faDate1.BackColor = System.Drawing.Color.White;
            this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDate1.Location = new System.Drawing.Point(223, 24);
            this.faDate1.Margin = new System.Windows.Forms.Padding(0);
            this.faDate1.MaximumSize = new System.Drawing.Size(635, 23);
            this.faDate1.MinimumSize = new System.Drawing.Size(116, 21);
            this.faDate1.Name = "faDate1";
            this.faDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate1.Size = new System.Drawing.Size(135, 23);
            this.faDate1.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label4.Location = new System.Drawing.Point(726, 108);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(191, 16);
            this.label4.TabIndex = 562;
            this.label4.Text = "حساب تفصيلي را انتخاب کنيد :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label2.Location = new System.Drawing.Point(726, 66);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(191, 16);
            this.label2.TabIndex = 560;
            this.label2.Text = "حساب معين را انتخاب کنيد :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AllBookPrint
            // 
            this.AllBookPrint.EngineVersion = Stimulsoft.Report.Engine.StiEngineVersion.EngineV2;
            this.AllBookPrint.ReferencedAssemblies = new string[] {
        "System.Dll",
        "System.Drawing.Dll",
        "System.Windows.Forms.Dll",
        "System.Data.Dll",
        "System.Xml.Dll",
        "Stimulsoft.Controls.Dll",
        "Stimulsoft.Base.Dll",
        "Stimulsoft.Report.Dll"};
            this.AllBookPrint.ReportAlias = "Report";
            this.AllBookPrint.ReportGuid = "c16bd95dfe074e2f8c5c23bd9a935c84";
            this.AllBookPrint.ReportName = "Report";
            this.AllBookPrint.ReportSource = resources.GetString("AllBookPrint.ReportSource");
            this.AllBookPrint.ReportUnit = Stimulsoft.Report.StiReportUnitType.Inches;
            this.AllBookPrint.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;
            this.AllBookPrint.UseProgressInThread = false;
            // 
            // button5
            // 
            this.button5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button5.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button5.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button5.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button5.ImageKey = "Delete, Cancel.png";
            this.button5.ImageList = this.imageList1;
            this.button5.Location = new System.Drawing.Point(660, 522);
            this.button5.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(77, 31);
            this.button5.TabIndex = 3;
            this.button5.Text = "بستن";
            this.button5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button5.UseCompatibleTextRendering = true;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(25, 522);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(30, 28);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 563;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // button6
            // 
            this.button6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button6.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button6.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button6.ImageKey = "Print.png";
            this.button6.ImageList = this.imageList1;
            this.button6.Location = new System.Drawing.Point(860, 522);
            this.button6.Margin = new System.Windows.Forms.Padding(2);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(73, 31);
            this.button6.TabIndex = 2;
            this.button6.Text = "چاپ";
            this.button6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // btnPrintKolFull
            // 
            this.btnPrintKolFull.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnPrintKolFull.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnPrintKolFull.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnPrintKolFull.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintKolFull.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintKolFull.ImageKey = "Print.png";
            this.btnPrintKolFull.ImageList = this.imageList1;
            this.btnPrintKolFull.Location = new System.Drawing.Point(348, 522);
            this.btnPrintKolFull.Margin = new System.Windows.Forms.Padding(2);
            this.btnPrintKolFull.Name = "btnPrintKolFull";
            this.btnPrintKolFull.Size = new System.Drawing.Size(142, 31);
            this.btnPrintKolFull.TabIndex = 564;
            this.btnPrintKolFull.Text = "چاپ کامل دفتر کل";
            this.btnPrintKolFull.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintKolFull.UseVisualStyleBackColor = true;
            this.btnPrintKolFull.Click += new System.EventHandler(this.btnPrintKolFull_Click);
            // 
            // btnPrintMoeinFull
            // 
            this.btnPrintMoeinFull.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnPrintMoeinFull.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnPrintMoeinFull.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnPrintMoeinFull.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintMoeinFull.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintMoeinFull.ImageKey = "Print.png";
            this.btnPrintMoeinFull.ImageList = this.imageList1;
            this.btnPrintMoeinFull.Location = new System.Drawing.Point(194, 522);
            this.btnPrintMoeinFull.Margin = new System.Windows.Forms.Padding(2);
            this.btnPrintMoeinFull.Name = "btnPrintMoeinFull";
            this.btnPrintMoeinFull.Size = new System.Drawing.Size(150, 31);
            this.btnPrintMoeinFull.TabIndex = 565;
            this.btnPrintMoeinFull.Text = "چاپ کامل دفتر معین";
            this.btnPrintMoeinFull.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintMoeinFull.UseVisualStyleBackColor = true;
            this.btnPrintMoeinFull.Click += new System.EventHandler(this.btnPrintMoeinFull_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnExcel.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnExcel.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcel.ImageKey = "Excel-16.png";
            this.btnExcel.ImageList = this.imageList1;
            this.btnExcel.Location = new System.Drawing.Point(741, 522);
            this.btnExcel.Margin = new System.Windows.Forms.Padding(2);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(115, 31);
            this.btnExcel.TabIndex = 566;
            this.btnExcel.Text = "خروجی اکسل";
            this.btnExcel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // frmViewGeneralBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = LoanCenter.Properties.Settings.Default.FormBackColor;
            this.CancelButton = this.button5;
            this.ClientSize = new System.Drawing.Size(944, 557);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.btnPrintMoeinFull);
            this.Controls.Add(this.btnPrintKolFull);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button5);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmViewGeneralBook";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "دفتر کل و معين";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmViewGeneralBook_FormClosed);
            this.Load += new System.EventHandler(this.frmSessions_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSessions_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.FaDate faDate2;
        private System.FaDate faDate1;
        private System.Windows.Forms.ImageList imageList1;
        private common.SearchBox cmbFormal;
        private common.SearchBox cmbGeneral;
        private common.SearchBox cmbMiddle;
        private Stimulsoft.Report.StiReport AllBookPrint;
        private System.Windows.Forms.Button btnPrintKolFull;
        private System.Windows.Forms.Button btnPrintMoeinFull;
        private System.Windows.Forms.RadioButton rdoDisplayInOneRow;
        private System.Windows.Forms.RadioButton rdoAdy;
        private System.Windows.Forms.RadioButton rdoTajmi;
        private System.Windows.Forms.DataGridViewTextBoxColumn docId;
        private System.Windows.Forms.DataGridViewImageColumn btnViewDoc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dailyNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn docDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn title;
        private System.Windows.Forms.DataGridViewTextBoxColumn debtor;
        private System.Windows.Forms.DataGridViewTextBoxColumn creditor;
        private System.Windows.Forms.DataGridViewTextBoxColumn state;
        private System.Windows.Forms.DataGridViewTextBoxColumn remain;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.RadioButton rdoDisplaySubAccount;
    }
}
