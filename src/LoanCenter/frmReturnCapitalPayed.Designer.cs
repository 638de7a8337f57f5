namespace LoanCenter
{
	partial class frmReturnCapitalPayed
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReturnCapitalPayed));
			this.dgv1 = new Janus.Windows.GridEX.GridEX();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.faDate1 = new System.FaDate();
			this.faDate2 = new System.FaDate();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cmbBank = new Combo.Combo();
			this.cmbRegion = new Combo.Combo();
			this.label1 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.cmbVoras = new common.SearchBox();
			this.chkVoras = new System.Windows.Forms.CheckBox();
			this.cmbEsterdadState = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.person = new common.SearchBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.Print = new System.Windows.Forms.Button();
			this.btnPrintSetting = new System.Windows.Forms.Button();
			this.stiReport1 = new Stimulsoft.Report.StiReport();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.button3 = new System.Windows.Forms.Button();
			this.GridInfoExport = new Janus.Windows.GridEX.Export.GridEXExporter(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgv1
			// 
			this.dgv1.AllowDrop = true;
			this.dgv1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgv1.AlternatingColors = true;
			this.dgv1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(216, 221, 236);
			this.dgv1.BuiltInTextsData = resources.GetString("dgv1.BuiltInTextsData");
			this.dgv1.ControlStyle.ControlColor = System.Drawing.Color.FromArgb(170, 186, 213);
			this.dgv1.ControlStyle.HoverBlendColor = System.Drawing.Color.OrangeRed;
			this.dgv1.ControlStyle.ScrollBarColor = System.Drawing.Color.FromArgb(241, 237, 225);
			this.dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgv1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
			this.dgv1.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.ConditionOperatorDropDown;
			this.dgv1.FilterRowUpdateMode = Janus.Windows.GridEX.FilterRowUpdateMode.WhenValueChanges;
			this.dgv1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.dgv1.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
			this.dgv1.GroupByBoxVisible = false;
			this.dgv1.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
			this.dgv1.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
			this.dgv1.HeaderFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
			this.dgv1.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(170, 186, 213);
			this.dgv1.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
			this.dgv1.HeaderFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.dgv1.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.dgv1.Location = new System.Drawing.Point(5, 20);
			this.dgv1.Name = "dgv1";
			this.dgv1.SelectedFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
			this.dgv1.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(244, 232, 197);
			this.dgv1.SelectedFormatStyle.ForeColor = System.Drawing.Color.Black;
			this.dgv1.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dgv1.Size = new System.Drawing.Size(760, 299);
			this.dgv1.TabIndex = 12;
			this.dgv1.TabStop = false;
			this.dgv1.ThemedAreas = ((Janus.Windows.GridEX.ThemedArea)(1018));
			this.dgv1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
			this.dgv1.TotalRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
			this.dgv1.TotalRowFormatStyle.BackColor = System.Drawing.SystemColors.Info;
			this.dgv1.TotalRowFormatStyle.ForeColor = System.Drawing.Color.Black;
			this.dgv1.TotalRowFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.dgv1.TotalRowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.dgv1.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.GEXPayedList_FormattingRow);
			this.dgv1.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(this.GEXPayedList_LinkClicked);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.dgv1);
			this.groupBox1.Location = new System.Drawing.Point(12, 197);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(5);
			this.groupBox1.Size = new System.Drawing.Size(770, 324);
			this.groupBox1.TabIndex = 13;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "ليست استردادها";
			// 
			// faDate1
			// 
			this.faDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.faDate1.BackColor = System.Drawing.Color.White;
			this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.faDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.faDate1.Location = new System.Drawing.Point(70, 21);
			this.faDate1.Margin = new System.Windows.Forms.Padding(0);
			this.faDate1.MaximumSize = new System.Drawing.Size(635, 23);
			this.faDate1.MinimumSize = new System.Drawing.Size(116, 21);
			this.faDate1.Name = "faDate1";
			this.faDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.faDate1.Size = new System.Drawing.Size(135, 23);
			this.faDate1.TabIndex = 14;
			this.faDate1.DateChanged += new System.FaDate.DateChangedCompletedEventHandler(this.faDate1_DateChanged);
			// 
			// faDate2
			// 
			this.faDate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.faDate2.BackColor = System.Drawing.Color.White;
			this.faDate2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.faDate2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.faDate2.Location = new System.Drawing.Point(70, 60);
			this.faDate2.Margin = new System.Windows.Forms.Padding(0);
			this.faDate2.MaximumSize = new System.Drawing.Size(635, 23);
			this.faDate2.MinimumSize = new System.Drawing.Size(116, 21);
			this.faDate2.Name = "faDate2";
			this.faDate2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.faDate2.Size = new System.Drawing.Size(135, 23);
			this.faDate2.TabIndex = 16;
			this.faDate2.DateChanged += new System.FaDate.DateChangedCompletedEventHandler(this.faDate2_DateChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.cmbBank);
			this.groupBox2.Controls.Add(this.cmbRegion);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.cmbVoras);
			this.groupBox2.Controls.Add(this.chkVoras);
			this.groupBox2.Controls.Add(this.cmbEsterdadState);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.Controls.Add(this.person);
			this.groupBox2.Controls.Add(this.faDate2);
			this.groupBox2.Controls.Add(this.label14);
			this.groupBox2.Controls.Add(this.faDate1);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Location = new System.Drawing.Point(12, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(765, 179);
			this.groupBox2.TabIndex = 21;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "تنظیمات مربوط به جستجوی استردادها";
			// 
			// cmbBank
			// 
			this.cmbBank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbBank.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.cmbBank.BackColor = System.Drawing.Color.White;
			this.cmbBank.btnEditVisible = false;
			this.cmbBank.fieldName = "";
			this.cmbBank.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.cmbBank.Items = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbBank.Items")));
			this.cmbBank.ItemsCode = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbBank.ItemsCode")));
			this.cmbBank.Location = new System.Drawing.Point(316, 137);
			this.cmbBank.Margin = new System.Windows.Forms.Padding(0);
			this.cmbBank.Name = "cmbBank";
			this.cmbBank.selectedCode = "-1";
			this.cmbBank.SelectedIndex = -1;
			this.cmbBank.selectedText = "";
			this.cmbBank.selectedValue = ((long)(-1));
			this.cmbBank.ShowDefaultSearch = true;
			this.cmbBank.Size = new System.Drawing.Size(300, 24);
			this.cmbBank.TabIndex = 603;
			this.cmbBank.tableName = "";
			this.cmbBank.Values = ((System.Collections.Generic.List<long>)(resources.GetObject("cmbBank.Values")));
			// 
			// cmbRegion
			// 
			this.cmbRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbRegion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.cmbRegion.BackColor = System.Drawing.Color.White;
			this.cmbRegion.btnEditVisible = false;
			this.cmbRegion.fieldName = "";
			this.cmbRegion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.cmbRegion.Items = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbRegion.Items")));
			this.cmbRegion.ItemsCode = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbRegion.ItemsCode")));
			this.cmbRegion.Location = new System.Drawing.Point(315, 21);
			this.cmbRegion.Margin = new System.Windows.Forms.Padding(0);
			this.cmbRegion.Name = "cmbRegion";
			this.cmbRegion.selectedCode = "-1";
			this.cmbRegion.SelectedIndex = -1;
			this.cmbRegion.selectedText = "";
			this.cmbRegion.selectedValue = ((long)(-1));
			this.cmbRegion.ShowDefaultSearch = true;
			this.cmbRegion.Size = new System.Drawing.Size(301, 24);
			this.cmbRegion.TabIndex = 602;
			this.cmbRegion.tableName = "";
			this.cmbRegion.Values = ((System.Collections.Generic.List<long>)(resources.GetObject("cmbRegion.Values")));
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(623, 143);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(67, 18);
			this.label1.TabIndex = 596;
			this.label1.Text = "نوع بانک : ";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Location = new System.Drawing.Point(622, 102);
			this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(68, 18);
			this.label6.TabIndex = 594;
			this.label6.Text = "ورثه بگير : ";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbVoras
			// 
			this.cmbVoras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbVoras.BackColor = System.Drawing.Color.White;
			this.cmbVoras.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cmbVoras.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.cmbVoras.Location = new System.Drawing.Point(315, 98);
			this.cmbVoras.MainSearchMode = common.DefaultSearchMode.Name;
			this.cmbVoras.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cmbVoras.MaxItemShow = 0;
			this.cmbVoras.MinCharSearch = 3;
			this.cmbVoras.MinDigitSearch = 8;
			this.cmbVoras.MinimumSize = new System.Drawing.Size(70, 24);
			this.cmbVoras.Name = "cmbVoras";
			this.cmbVoras.ShowItemMode = common.ShowSearchItemMode.CodeAndName;
			this.cmbVoras.Size = new System.Drawing.Size(301, 24);
			this.cmbVoras.TabIndex = 593;
			this.cmbVoras.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.cmbVoras_ItemSelected);
			// 
			// chkVoras
			// 
			this.chkVoras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkVoras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkVoras.ForeColor = System.Drawing.Color.Black;
			this.chkVoras.Location = new System.Drawing.Point(695, 104);
			this.chkVoras.Name = "chkVoras";
			this.chkVoras.Size = new System.Drawing.Size(50, 18);
			this.chkVoras.TabIndex = 592;
			this.chkVoras.Text = "وراث";
			this.chkVoras.UseVisualStyleBackColor = true;
			this.chkVoras.CheckedChanged += new System.EventHandler(this.chkVoras_CheckedChanged);
			// 
			// cmbEsterdadState
			// 
			this.cmbEsterdadState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbEsterdadState.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.cmbEsterdadState.FormattingEnabled = true;
			this.cmbEsterdadState.Items.AddRange(new object[] {
            "پرداخت شده و پرداخت نشده",
            "پرداخت شده",
            "پرداخت نشده",
            "برگشت قسمتی از سرمایه"});
			this.cmbEsterdadState.Location = new System.Drawing.Point(70, 143);
			this.cmbEsterdadState.Name = "cmbEsterdadState";
			this.cmbEsterdadState.Size = new System.Drawing.Size(200, 22);
			this.cmbEsterdadState.TabIndex = 35;
			this.cmbEsterdadState.SelectedIndexChanged += new System.EventHandler(this.cmbEsterdadState_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(179, 120);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(94, 20);
			this.label3.TabIndex = 34;
			this.label3.Text = "وضعيت استرداد : ";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label20
			// 
			this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label20.ForeColor = System.Drawing.Color.Black;
			this.label20.Location = new System.Drawing.Point(622, 25);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(104, 20);
			this.label20.TabIndex = 32;
			this.label20.Text = "منطقه :";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// person
			// 
			this.person.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.person.BackColor = System.Drawing.Color.White;
			this.person.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.person.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.person.Location = new System.Drawing.Point(315, 60);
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
			// label14
			// 
			this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.label14.ForeColor = System.Drawing.Color.Black;
			this.label14.Location = new System.Drawing.Point(622, 64);
			this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(104, 20);
			this.label14.TabIndex = 18;
			this.label14.Text = "نام و نام خانوادگي : ";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(211, 60);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(59, 17);
			this.label4.TabIndex = 17;
			this.label4.Text = "تا تاريخ : ";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Location = new System.Drawing.Point(211, 21);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(59, 17);
			this.label5.TabIndex = 15;
			this.label5.Text = "از تاريخ : ";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
			this.button1.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.ForeColor = System.Drawing.Color.Black;
			this.button1.Image = global::LoanCenter.Properties.Resources.print_16;
			this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button1.Location = new System.Drawing.Point(558, 526);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(124, 29);
			this.button1.TabIndex = 19;
			this.button1.Text = "چاپ همه فيش ها";
			this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// Print
			// 
			this.Print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Print.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
			this.Print.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.Print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Print.ForeColor = System.Drawing.Color.Black;
			this.Print.Image = global::LoanCenter.Properties.Resources.print_16;
			this.Print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Print.Location = new System.Drawing.Point(688, 527);
			this.Print.Name = "Print";
			this.Print.Size = new System.Drawing.Size(89, 29);
			this.Print.TabIndex = 18;
			this.Print.Text = "چاپ ليست";
			this.Print.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Print.UseVisualStyleBackColor = true;
			this.Print.Click += new System.EventHandler(this.Print_Click);
			// 
			// btnPrintSetting
			// 
			this.btnPrintSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrintSetting.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
			this.btnPrintSetting.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.btnPrintSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrintSetting.ForeColor = System.Drawing.Color.Black;
			this.btnPrintSetting.Image = global::LoanCenter.Properties.Resources.Change_16;
			this.btnPrintSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrintSetting.Location = new System.Drawing.Point(453, 526);
			this.btnPrintSetting.Name = "btnPrintSetting";
			this.btnPrintSetting.Size = new System.Drawing.Size(99, 29);
			this.btnPrintSetting.TabIndex = 22;
			this.btnPrintSetting.Text = "تنظيمات چاپ";
			this.btnPrintSetting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPrintSetting.UseVisualStyleBackColor = true;
			this.btnPrintSetting.Click += new System.EventHandler(this.btnPrintSetting_Click);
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
			this.stiReport1.ReportGuid = "649ab12e7a3c461ebbb55359928355ec";
			this.stiReport1.ReportName = "Report";
			this.stiReport1.ReportSource = resources.GetString("stiReport1.ReportSource");
			this.stiReport1.ReportUnit = Stimulsoft.Report.StiReportUnitType.Inches;
			this.stiReport1.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;
			this.stiReport1.UseProgressInThread = false;
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = "ExcelFile|*.xls";
			this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
			// 
			// button3
			// 
			this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button3.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
			this.button3.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button3.Image = global::LoanCenter.Properties.Resources.Excel_16;
			this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button3.Location = new System.Drawing.Point(328, 526);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(104, 30);
			this.button3.TabIndex = 23;
			this.button3.Text = "خروجی اکسل";
			this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// GridInfoExport
			// 
			this.GridInfoExport.GridEX = this.dgv1;
			// 
			// frmReturnCapitalPayed
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
			this.ClientSize = new System.Drawing.Size(794, 559);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.btnPrintSetting);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.Print);
			this.Controls.Add(this.groupBox1);
			this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", global::LoanCenter.Properties.Settings.Default, "GlobalForeColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.DataBindings.Add(new System.Windows.Forms.Binding("ShowInTaskbar", global::LoanCenter.Properties.Settings.Default, "GlobalShowTaskbar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
			this.ForeColor = global::LoanCenter.Properties.Settings.Default.GlobalForeColor;
			this.KeyPreview = true;
			this.Name = "frmReturnCapitalPayed";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.ShowInTaskbar = global::LoanCenter.Properties.Settings.Default.GlobalShowTaskbar;
			this.StartPosition = global::LoanCenter.Properties.Settings.Default.GlobalStartPsition;
			this.Text = "ليست استردادها";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReturnCapitalPayed_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Janus.Windows.GridEX.GridEX dgv1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.FaDate faDate1;
		private System.FaDate faDate2;
		private System.Windows.Forms.Button Print;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label20;
		public common.SearchBox person;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnPrintSetting;
		private System.Windows.Forms.ComboBox cmbEsterdadState;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label6;
		public common.SearchBox cmbVoras;
		private System.Windows.Forms.CheckBox chkVoras;
		private System.Windows.Forms.Label label1;
		private Stimulsoft.Report.StiReport stiReport1;
		private Combo.Combo cmbBank;
		private Combo.Combo cmbRegion;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Button button3;
		private Janus.Windows.GridEX.Export.GridEXExporter GridInfoExport;
	}
}
