namespace AccountingEngin
{
    partial class frmViewBalances
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.FaDate faDate1;
        private System.Windows.Forms.GroupBox groupBox1;
        public Janus.Windows.GridEX.GridEX dgv1;

        private System.Windows.Forms.Button btnExcel;
        private Janus.Windows.GridEX.Export.GridEXExporter GridInfoExport;
        private Stimulsoft.Report.StiReport stiReport1;
        private System.FaDate faDate2;
       
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnShowTaraz;
        private System.Windows.Forms.CheckBox chkShowEftetah;
        private System.Windows.Forms.CheckBox chkShowEkhtetam;
        private System.Windows.Forms.CheckBox chkSarmayehSabti;
        private System.Windows.Forms.CheckBox chkSarmayehAlalHesab;
        private System.Windows.Forms.Label label3;
        private common.NumberBox FromDocNo;
        private common.NumberBox ToDocNo;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout dgv1_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmViewBalances));
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.faDate1 = new System.FaDate();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnShowTaraz = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.dgv1 = new Janus.Windows.GridEX.GridEX();
            this.btnPrint = new System.Windows.Forms.Button();
            this.GridInfoExport = new Janus.Windows.GridEX.Export.GridEXExporter(this.components);
            this.stiReport1 = new Stimulsoft.Report.StiReport();
            this.button5 = new System.Windows.Forms.Button();
            this.faDate2 = new System.FaDate();
            this.label2 = new System.Windows.Forms.Label();
            this.chkShowEftetah = new System.Windows.Forms.CheckBox();
            this.chkShowEkhtetam = new System.Windows.Forms.CheckBox();
            this.chkSarmayehSabti = new System.Windows.Forms.CheckBox();
            this.chkSarmayehAlalHesab = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.FromDocNo = new common.NumberBox();
            this.ToDocNo = new common.NumberBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(733, 16);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 15);
            this.label1.TabIndex = 7;
            this.label1.Text = "نوع حساب : ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.Location = new System.Drawing.Point(480, 46);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 16);
            this.label9.TabIndex = 558;
            this.label9.Text = "تا تاريخ :";
            // 
            // checkBox1
            // 
            this.checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox1.Location = new System.Drawing.Point(560, 412);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(243, 18);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "رديف هاي بدون گردش مالي از تراز حذف شود";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "سرفصل ها",
            "حساب هاي معين",
            "حسابهاي تفصيلي"});
            this.comboBox1.Location = new System.Drawing.Point(547, 13);
            this.comboBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(181, 25);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged_1);
            // 
            // faDate1
            // 
            this.faDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.faDate1.BackColor = System.Drawing.Color.White;
            this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDate1.Location = new System.Drawing.Point(369, 47);
            this.faDate1.Margin = new System.Windows.Forms.Padding(0);
            this.faDate1.MaximumSize = new System.Drawing.Size(545, 19);
            this.faDate1.MinimumSize = new System.Drawing.Size(100, 17);
            this.faDate1.Name = "faDate1";
            this.faDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate1.Size = new System.Drawing.Size(116, 19);
            this.faDate1.TabIndex = 1;
            this.faDate1.DateChanged += new System.FaDate.DateChangedCompletedEventHandler(this.comboBox1_SelectedIndexChanged_1);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnShowTaraz);
            this.groupBox1.Controls.Add(this.btnExcel);
            this.groupBox1.Controls.Add(this.dgv1);
            this.groupBox1.Controls.Add(this.btnPrint);
            this.groupBox1.Location = new System.Drawing.Point(10, 106);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(798, 294);
            this.groupBox1.TabIndex = 559;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "تراز چهار ستوني";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // btnShowTaraz
            // 
            this.btnShowTaraz.BackColor = LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnShowTaraz.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnShowTaraz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowTaraz.Image = global::LoanCenter.Properties.Resources.Accept_16;
            this.btnShowTaraz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnShowTaraz.Location = new System.Drawing.Point(72, 0);
            this.btnShowTaraz.Margin = new System.Windows.Forms.Padding(2);
            this.btnShowTaraz.Name = "btnShowTaraz";
            this.btnShowTaraz.Size = new System.Drawing.Size(65, 25);
            this.btnShowTaraz.TabIndex = 17;
            this.btnShowTaraz.Text = "نمایش";
            this.btnShowTaraz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShowTaraz.UseVisualStyleBackColor = true;
            this.btnShowTaraz.Click += new System.EventHandler(this.btnShowTaraz_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.BackColor = LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnExcel.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcel.Image = global::LoanCenter.Properties.Resources.Excel_16;
            this.btnExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcel.Location = new System.Drawing.Point(41, 0);
            this.btnExcel.Margin = new System.Windows.Forms.Padding(2);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(27, 25);
            this.btnExcel.TabIndex = 15;
            this.btnExcel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // dgv1
            // 
            this.dgv1.AllowColumnDrag = false;
            this.dgv1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgv1.AlternatingColors = true;
            this.dgv1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(221)))), ((int)(((byte)(236)))));
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.ControlStyle.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.dgv1.ControlStyle.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(237)))), ((int)(((byte)(225)))));
            this.dgv1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.dgv1.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.ConditionOperatorDropDown;
            this.dgv1.FilterRowUpdateMode = Janus.Windows.GridEX.FilterRowUpdateMode.WhenValueChanges;
            this.dgv1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dgv1.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
            this.dgv1.GroupByBoxVisible = false;
            this.dgv1.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dgv1.GroupTotalRowFormatStyle.FontSize = 8F;
            this.dgv1.GroupTotalRowFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.dgv1.GroupTotalRowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.dgv1.GroupTotals = Janus.Windows.GridEX.GroupTotals.Always;
            this.dgv1.HeaderFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.dgv1.HeaderFormatStyle.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.dgv1.HeaderFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            dgv1_Layout_0.IsCurrentLayout = true;
            dgv1_Layout_0.Key = "test";
            dgv1_Layout_0.LayoutString = ((string)(resources.GetObject("dgv1_Layout_0.LayoutString")));
            this.dgv1.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            dgv1_Layout_0});
            this.dgv1.Location = new System.Drawing.Point(10, 30);
            this.dgv1.Name = "dgv1";
            this.dgv1.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Blue;
            this.dgv1.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            this.dgv1.SelectedFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.dgv1.Size = new System.Drawing.Size(782, 259);
            this.dgv1.TabIndex = 14;
            this.dgv1.TabStop = false;
            this.dgv1.ThemedAreas = Janus.Windows.GridEX.ThemedArea.All & ~Janus.Windows.GridEX.ThemedArea.Headers;
            this.dgv1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgv1.TotalRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.dgv1.TotalRowFormatStyle.BackColor = System.Drawing.SystemColors.Info;
            this.dgv1.TotalRowFormatStyle.BackColorGradient = System.Drawing.SystemColors.ButtonHighlight;
            this.dgv1.TotalRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
            this.dgv1.TotalRowFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.TotalRowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.UseCompatibleTextRendering = true;
            this.dgv1.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dgv1_FormattingRow);
            this.dgv1.BindingContextChanged += new System.EventHandler(this.dgv1_BindingContextChanged);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnPrint.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = global::LoanCenter.Properties.Resources.print_16;
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new System.Drawing.Point(10, 0);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(27, 25);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.button6_Click);
            // 
            // GridInfoExport
            // 
            this.GridInfoExport.GridEX = this.dgv1;
            // 
            // stiReport1
            // 
            this.stiReport1.EngineVersion = Stimulsoft.Report.Engine.StiEngineVersion.EngineV2;
            this.stiReport1.ReferencedAssemblies = new string[] {
        "System.Dll",
        "System.Drawing.Dll",
        "System.Windows.Forms.Dll",
        "System.Data.Dll",
        "System.Xml.Dll",
        "Stimulsoft.Controls.Dll",
        "Stimulsoft.Base.Dll",
        "Stimulsoft.Report.Dll"};
            this.stiReport1.ReportAlias = "Report";
            this.stiReport1.ReportGuid = "9edcc317f8b84c289ee1d8207c5c7fb2";
            this.stiReport1.ReportName = "Report";
            this.stiReport1.ReportSource = ((string)(resources.GetObject("stiReport1.ReportSource")));
            this.stiReport1.ReportUnit = Stimulsoft.Report.StiReportUnitType.Centimeters;
            this.stiReport1.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;
            this.stiReport1.UseProgressInThread = false;
            // 
            // button5
            // 
            this.button5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button5.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button5.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button5.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.Image = LoanCenter.Properties.Resources.Delete16;
            this.button5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button5.Location = new System.Drawing.Point(20, 408);
            this.button5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(69, 30);
            this.button5.TabIndex = 6;
            this.button5.Text = "بستن";
            this.button5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // faDate2
            // 
            this.faDate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.faDate2.BackColor = System.Drawing.Color.White;
            this.faDate2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDate2.Location = new System.Drawing.Point(369, 13);
            this.faDate2.Margin = new System.Windows.Forms.Padding(0);
            this.faDate2.MaximumSize = new System.Drawing.Size(545, 19);
            this.faDate2.MinimumSize = new System.Drawing.Size(100, 17);
            this.faDate2.Name = "faDate2";
            this.faDate2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate2.Size = new System.Drawing.Size(116, 19);
            this.faDate2.TabIndex = 560;
            this.faDate2.DateChanged += new System.FaDate.DateChangedCompletedEventHandler(this.faDate2_DateChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(482, 12);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 16);
            this.label2.TabIndex = 561;
            this.label2.Text = "از تاريخ :";
            // 
            // chkShowEftetah
            // 
            this.chkShowEftetah.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowEftetah.AutoSize = true;
            this.chkShowEftetah.Checked = true;
            this.chkShowEftetah.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowEftetah.Location = new System.Drawing.Point(413, 80);
            this.chkShowEftetah.Name = "chkShowEftetah";
            this.chkShowEftetah.Size = new System.Drawing.Size(317, 21);
            this.chkShowEftetah.TabIndex = 565;
            this.chkShowEftetah.Text = "گردش حساب\u200Cهای سند افتتاحیه نمايش داده شود";
            this.chkShowEftetah.UseVisualStyleBackColor = true;
            // 
            // chkShowEkhtetam
            // 
            this.chkShowEkhtetam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowEkhtetam.AutoSize = true;
            this.chkShowEkhtetam.Checked = true;
            this.chkShowEkhtetam.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowEkhtetam.Location = new System.Drawing.Point(133, 80);
            this.chkShowEkhtetam.Name = "chkShowEkhtetam";
            this.chkShowEkhtetam.Size = new System.Drawing.Size(318, 21);
            this.chkShowEkhtetam.TabIndex = 564;
            this.chkShowEkhtetam.Text = "گردش حساب\u200Cهای سند اختتامیه نمايش داده شود";
            this.chkShowEkhtetam.UseVisualStyleBackColor = true;
            // 
            // chkSarmayehSabti
            // 
            this.chkSarmayehSabti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSarmayehSabti.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSarmayehSabti.Location = new System.Drawing.Point(359, 412);
            this.chkSarmayehSabti.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkSarmayehSabti.Name = "chkSarmayehSabti";
            this.chkSarmayehSabti.Size = new System.Drawing.Size(170, 18);
            this.chkSarmayehSabti.TabIndex = 566;
            this.chkSarmayehSabti.Text = "نمایش سرمایه ثبتی شرکت";
            this.chkSarmayehSabti.UseVisualStyleBackColor = true;
            // 
            // chkSarmayehAlalHesab
            // 
            this.chkSarmayehAlalHesab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSarmayehAlalHesab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSarmayehAlalHesab.Location = new System.Drawing.Point(133, 412);
            this.chkSarmayehAlalHesab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkSarmayehAlalHesab.Name = "chkSarmayehAlalHesab";
            this.chkSarmayehAlalHesab.Size = new System.Drawing.Size(204, 18);
            this.chkSarmayehAlalHesab.TabIndex = 567;
            this.chkSarmayehAlalHesab.Text = "نمایش سرمایه علی الحساب شرکت";
            this.chkSarmayehAlalHesab.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(254, 16);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 17);
            this.label3.TabIndex = 568;
            this.label3.Text = "از شماره سند :";
            // 
            // FromDocNo
            // 
            this.FromDocNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FromDocNo.BackColor = System.Drawing.SystemColors.Window;
            this.FromDocNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FromDocNo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FromDocNo.Location = new System.Drawing.Point(151, 12);
            this.FromDocNo.MaxLength = 15;
            this.FromDocNo.Name = "FromDocNo";
            this.FromDocNo.ReadOnly = false;
            this.FromDocNo.ShowZeroValue = false;
            this.FromDocNo.Size = new System.Drawing.Size(99, 26);
            this.FromDocNo.TabIndex = 569;
            this.FromDocNo.TabStop = false;
            this.FromDocNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.FromDocNo.UseAsCurrency = false;
            this.FromDocNo.Value = ((long)(0));
            // 
            // ToDocNo
            // 
            this.ToDocNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ToDocNo.BackColor = System.Drawing.SystemColors.Window;
            this.ToDocNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ToDocNo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.ToDocNo.Location = new System.Drawing.Point(151, 47);
            this.ToDocNo.MaxLength = 15;
            this.ToDocNo.Name = "ToDocNo";
            this.ToDocNo.ReadOnly = false;
            this.ToDocNo.ShowZeroValue = false;
            this.ToDocNo.Size = new System.Drawing.Size(99, 26);
            this.ToDocNo.TabIndex = 571;
            this.ToDocNo.TabStop = false;
            this.ToDocNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ToDocNo.UseAsCurrency = false;
            this.ToDocNo.Value = ((long)(0));
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(254, 51);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 17);
            this.label4.TabIndex = 570;
            this.label4.Text = " تا شماره سند :";
            // 
            // frmViewBalances
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = LoanCenter.Properties.Settings.Default.FormBackColor;
            this.CancelButton = this.button5;
            this.ClientSize = new System.Drawing.Size(819, 443);
            this.Controls.Add(this.ToDocNo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.FromDocNo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkSarmayehAlalHesab);
            this.Controls.Add(this.chkSarmayehSabti);
            this.Controls.Add(this.chkShowEftetah);
            this.Controls.Add(this.chkShowEkhtetam);
            this.Controls.Add(this.faDate2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.faDate1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(622, 481);
            this.Name = "frmViewBalances";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "مشاهده تراز آزمايشي 4 ستوني";
            this.Load += new System.EventHandler(this.frmSessions_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSessions_KeyDown);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
