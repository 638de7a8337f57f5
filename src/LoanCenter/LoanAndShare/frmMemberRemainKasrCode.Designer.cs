namespace LoanCenter.LoanAndShare
{
    partial class frmMemberRemainKasrCode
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMemberRemainKasrCode));
            Janus.Windows.GridEX.GridEXLayout dgv1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgv1 = new Janus.Windows.GridEX.GridEX();
            this.cmbKasrCode = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.chkDisplayZero = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbRegion = new System.Windows.Forms.ComboBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.BTNExit = new System.Windows.Forms.Button();
            this.SFDRemainKasrCodeSave = new System.Windows.Forms.SaveFileDialog();
            this.button3 = new System.Windows.Forms.Button();
            this.GridInfoExport = new Janus.Windows.GridEX.Export.GridEXExporter(this.components);
            this.faDate = new System.FaDate();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.dgv1);
            this.groupBox1.Location = new System.Drawing.Point(12, 89);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox1.Size = new System.Drawing.Size(874, 362);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ليست مانده حساب های کد کسر اعضاء";
            // 
            // dgv1
            // 
            this.dgv1.AllowDrop = true;
            this.dgv1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgv1.AlternatingColors = true;
            this.dgv1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(216, 221, 236);
            this.dgv1.BuiltInTextsData = resources.GetString("dgv1.BuiltInTextsData");
            this.dgv1.ControlStyle.ControlColor = System.Drawing.Color.FromArgb(170, 186, 213);
            this.dgv1.ControlStyle.ScrollBarColor = System.Drawing.Color.FromArgb(241, 237, 225);
            dgv1_DesignTimeLayout.LayoutString = resources.GetString("dgv1_DesignTimeLayout.LayoutString");
            this.dgv1.DesignTimeLayout = dgv1_DesignTimeLayout;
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
            this.dgv1.HeaderFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.Location = new System.Drawing.Point(5, 24);
            this.dgv1.Name = "dgv1";
            this.dgv1.SelectedFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.dgv1.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(244, 232, 197);
            this.dgv1.SelectedFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.dgv1.SelectedFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.SelectedFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dgv1.Size = new System.Drawing.Size(864, 333);
            this.dgv1.TabIndex = 12;
            this.dgv1.TabStop = false;
            this.dgv1.ThemedAreas = (Janus.Windows.GridEX.ThemedArea)1018;
            this.dgv1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgv1.TotalRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.dgv1.TotalRowFormatStyle.BackColor = System.Drawing.SystemColors.Info;
            this.dgv1.TotalRowFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.TotalRowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;
            // 
            // cmbKasrCode
            // 
            this.cmbKasrCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbKasrCode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbKasrCode.FormattingEnabled = true;
            this.cmbKasrCode.Items.AddRange(new object[] {
            "کل وام ها",
            "پرداخت شده",
            "تسويه شده"});
            this.cmbKasrCode.Location = new System.Drawing.Point(440, 59);
            this.cmbKasrCode.Name = "cmbKasrCode";
            this.cmbKasrCode.Size = new System.Drawing.Size(300, 26);
            this.cmbKasrCode.TabIndex = 23;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label3.Location = new System.Drawing.Point(745, 59);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 20);
            this.label3.TabIndex = 22;
            this.label3.Text = "کد های کسر : ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "OK.png");
            this.imageList1.Images.SetKeyName(1, "Delete, Cancel.png");
            // 
            // chkDisplayZero
            // 
            this.chkDisplayZero.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.chkDisplayZero.AutoSize = true;
            this.chkDisplayZero.Location = new System.Drawing.Point(153, 61);
            this.chkDisplayZero.Name = "chkDisplayZero";
            this.chkDisplayZero.Size = new System.Drawing.Size(226, 22);
            this.chkDisplayZero.TabIndex = 28;
            this.chkDisplayZero.Text = "مانده صفر هم نمایش داده شود";
            this.chkDisplayZero.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label20.Location = new System.Drawing.Point(745, 22);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(104, 20);
            this.label20.TabIndex = 600;
            this.label20.Text = "منطقه :";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbRegion
            // 
            this.cmbRegion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbRegion.FormattingEnabled = true;
            this.cmbRegion.Location = new System.Drawing.Point(440, 22);
            this.cmbRegion.Name = "cmbRegion";
            this.cmbRegion.Size = new System.Drawing.Size(300, 26);
            this.cmbRegion.TabIndex = 601;
            this.cmbRegion.SelectedIndexChanged += new System.EventHandler(this.cmbRegion_SelectedIndexChanged_1);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnPrint.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnPrint.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = global::LoanCenter.Properties.Resources.print_16;
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new System.Drawing.Point(507, 472);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(67, 29);
            this.btnPrint.TabIndex = 27;
            this.btnPrint.Text = "چاپ";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnOk.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.ImageKey = "OK.png";
            this.btnOk.ImageList = this.imageList1;
            this.btnOk.Location = new System.Drawing.Point(788, 472);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(71, 30);
            this.btnOk.TabIndex = 25;
            this.btnOk.Text = "تائيد";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // BTNExit
            // 
            this.BTNExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BTNExit.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.BTNExit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.BTNExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTNExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTNExit.ImageKey = "Delete, Cancel.png";
            this.BTNExit.ImageList = this.imageList1;
            this.BTNExit.Location = new System.Drawing.Point(711, 472);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(71, 30);
            this.BTNExit.TabIndex = 26;
            this.BTNExit.Text = "بستن";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.UseVisualStyleBackColor = true;
            this.BTNExit.Click += new System.EventHandler(this.BTNExit_Click);
            // 
            // SFDRemainKasrCodeSave
            // 
            this.SFDRemainKasrCodeSave.DefaultExt = "*.xls";
            this.SFDRemainKasrCodeSave.Filter = "Excel File|*.xls";
            this.SFDRemainKasrCodeSave.Title = "ذخیره فایل اکسل";
            this.SFDRemainKasrCodeSave.FileOk += new System.ComponentModel.CancelEventHandler(this.SFDRemainKasrCodeSave_FileOk);
            // 
            // button3
            // 
            this.button3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button3.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button3.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Image = global::LoanCenter.Properties.Resources.Excel_16;
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.Location = new System.Drawing.Point(398, 472);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(104, 30);
            this.button3.TabIndex = 602;
            this.button3.Text = "خروجی اکسل";
            this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // GridInfoExport
            // 
            this.GridInfoExport.GridEX = this.dgv1;
            // 
            // faDate
            // 
            this.faDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.faDate.BackColor = System.Drawing.Color.White;
            this.faDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDate.Location = new System.Drawing.Point(193, 23);
            this.faDate.Margin = new System.Windows.Forms.Padding(0);
            this.faDate.MaximumSize = new System.Drawing.Size(545, 19);
            this.faDate.MinimumSize = new System.Drawing.Size(100, 17);
            this.faDate.Name = "faDate";
            this.faDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate.Size = new System.Drawing.Size(114, 19);
            this.faDate.TabIndex = 612;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label1.Location = new System.Drawing.Point(310, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 20);
            this.label1.TabIndex = 611;
            this.label1.Text = "تا تاریخ :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmMemberRemainKasrCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(241, 237, 225);
            this.ClientSize = new System.Drawing.Size(898, 514);
            this.Controls.Add(this.faDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.cmbRegion);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.chkDisplayZero);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.cmbKasrCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.KeyPreview = true;
            this.Name = "frmMemberRemainKasrCode";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "مانده حساب کد کسر اعضاء";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private Janus.Windows.GridEX.GridEX dgv1;
        public System.Windows.Forms.ComboBox cmbKasrCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button BTNExit;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.CheckBox chkDisplayZero;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmbRegion;
        private System.Windows.Forms.SaveFileDialog SFDRemainKasrCodeSave;
        private System.Windows.Forms.Button button3;
        private Janus.Windows.GridEX.Export.GridEXExporter GridInfoExport;
        private System.FaDate faDate;
        private System.Windows.Forms.Label label1;
    }
}
