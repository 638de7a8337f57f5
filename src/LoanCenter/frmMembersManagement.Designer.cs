namespace LoanCenter
{
    partial class frmMembersManagement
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
            Janus.Windows.GridEX.GridEXLayout dgv1_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMembersManagement));
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SFDMemberInfoSave = new System.Windows.Forms.SaveFileDialog();
            this.GridInfoExport = new Janus.Windows.GridEX.Export.GridEXExporter(this.components);
            this.dgv1 = new Janus.Windows.GridEX.GridEX();
            this.chkRemainVamAndSepordeh = new System.Windows.Forms.CheckBox();
            this.rdoHeir = new System.Windows.Forms.RadioButton();
            this.rdoMember = new System.Windows.Forms.RadioButton();
            this.ChBShowAllMembers = new System.Windows.Forms.CheckBox();
            this.btnExcelLoan = new System.Windows.Forms.Button();
            this.btnSetPrint = new System.Windows.Forms.Button();
            this.BTNExit = new System.Windows.Forms.Button();
            this.Print = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.faDate1 = new System.FaDate();
            this.faDate2 = new System.FaDate();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // SFDMemberInfoSave
            // 
            this.SFDMemberInfoSave.DefaultExt = "*.xls";
            this.SFDMemberInfoSave.Filter = "Excel File|*.xls";
            this.SFDMemberInfoSave.Title = "ذخیره فایل اکسل";
            this.SFDMemberInfoSave.FileOk += new System.ComponentModel.CancelEventHandler(this.SFDMemberInfoSave_FileOk);
            // 
            // GridInfoExport
            // 
            this.GridInfoExport.GridEX = this.dgv1;
            // 
            // dgv1
            // 
            this.dgv1.AllowDrop = true;
            this.dgv1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgv1.AlternatingColors = true;
            this.dgv1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(216, 221, 236);
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dgv1.ControlStyle.ControlColor = System.Drawing.Color.FromArgb(170, 186, 213);
            this.dgv1.ControlStyle.ScrollBarColor = System.Drawing.Color.FromArgb(241, 237, 225);
            this.dgv1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.dgv1.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.ConditionOperatorDropDown;
            this.dgv1.FilterRowUpdateMode = Janus.Windows.GridEX.FilterRowUpdateMode.WhenValueChanges;
            this.dgv1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dgv1.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
            this.dgv1.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dgv1.GroupTotalRowFormatStyle.FontSize = 8F;
            this.dgv1.GroupTotalRowFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.dgv1.GroupTotalRowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.dgv1.GroupTotals = Janus.Windows.GridEX.GroupTotals.Always;
            this.dgv1.HeaderFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.dgv1.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(170, 186, 213);
            this.dgv1.HeaderFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            dgv1_Layout_0.IsCurrentLayout = true;
            dgv1_Layout_0.Key = "test";
            dgv1_Layout_0.LayoutString = resources.GetString("dgv1_Layout_0.LayoutString");
            this.dgv1.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            dgv1_Layout_0});
            this.dgv1.Location = new System.Drawing.Point(10, 61);
            this.dgv1.Name = "dgv1";
            this.dgv1.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Blue;
            this.dgv1.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(244, 232, 197);
            this.dgv1.SelectedFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.dgv1.SelectedFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.SelectedFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            this.dgv1.Size = new System.Drawing.Size(1140, 415);
            this.dgv1.TabIndex = 41;
            this.dgv1.TabStop = false;
            this.dgv1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgv1.TotalRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.dgv1.TotalRowFormatStyle.BackColor = System.Drawing.SystemColors.Info;
            this.dgv1.TotalRowFormatStyle.BackColorGradient = System.Drawing.SystemColors.ButtonHighlight;
            this.dgv1.TotalRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
            this.dgv1.TotalRowFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.TotalRowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;
            this.dgv1.UseCompatibleTextRendering = true;
            this.dgv1.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.GEXMembersInfo_FormattingRow);
            this.dgv1.ApplyingFilter += new System.ComponentModel.CancelEventHandler(this.GEXMembersInfo_ApplyingFilter);
            this.dgv1.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(this.GEXMembersInfo_LinkClicked);
            // 
            // chkRemainVamAndSepordeh
            // 
            this.chkRemainVamAndSepordeh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkRemainVamAndSepordeh.BackColor = System.Drawing.Color.Transparent;
            this.chkRemainVamAndSepordeh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRemainVamAndSepordeh.ForeColor = System.Drawing.Color.Black;
            this.chkRemainVamAndSepordeh.Location = new System.Drawing.Point(360, 9);
            this.chkRemainVamAndSepordeh.Name = "chkRemainVamAndSepordeh";
            this.chkRemainVamAndSepordeh.Size = new System.Drawing.Size(290, 29);
            this.chkRemainVamAndSepordeh.TabIndex = 40;
            this.chkRemainVamAndSepordeh.Text = "نمایش ستون های مانده سپرده و مانده وام از تاریخ:";
            this.chkRemainVamAndSepordeh.UseVisualStyleBackColor = false;
            this.chkRemainVamAndSepordeh.CheckedChanged += new System.EventHandler(this.chkRemainVamAndSepordeh_CheckedChanged);
            // 
            // rdoHeir
            // 
            this.rdoHeir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoHeir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoHeir.Location = new System.Drawing.Point(701, 12);
            this.rdoHeir.Name = "rdoHeir";
            this.rdoHeir.Size = new System.Drawing.Size(48, 23);
            this.rdoHeir.TabIndex = 39;
            this.rdoHeir.TabStop = true;
            this.rdoHeir.Text = "وراث";
            this.rdoHeir.UseVisualStyleBackColor = true;
            this.rdoHeir.CheckedChanged += new System.EventHandler(this.rdoHeir_CheckedChanged);
            // 
            // rdoMember
            // 
            this.rdoMember.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoMember.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoMember.Location = new System.Drawing.Point(755, 11);
            this.rdoMember.Name = "rdoMember";
            this.rdoMember.Size = new System.Drawing.Size(143, 24);
            this.rdoMember.TabIndex = 38;
            this.rdoMember.TabStop = true;
            this.rdoMember.Text = "پرسنل و بازنشستگان";
            this.rdoMember.UseVisualStyleBackColor = true;
            this.rdoMember.CheckedChanged += new System.EventHandler(this.rdoMember_CheckedChanged);
            // 
            // ChBShowAllMembers
            // 
            this.ChBShowAllMembers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ChBShowAllMembers.AutoSize = true;
            this.ChBShowAllMembers.BackColor = System.Drawing.Color.Transparent;
            this.ChBShowAllMembers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ChBShowAllMembers.ForeColor = System.Drawing.Color.SaddleBrown;
            this.ChBShowAllMembers.Location = new System.Drawing.Point(915, 14);
            this.ChBShowAllMembers.Name = "ChBShowAllMembers";
            this.ChBShowAllMembers.Size = new System.Drawing.Size(211, 18);
            this.ChBShowAllMembers.TabIndex = 37;
            this.ChBShowAllMembers.Text = "اعضاء غیر فعال هم نمایش داده شوند";
            this.ChBShowAllMembers.UseVisualStyleBackColor = false;
            this.ChBShowAllMembers.CheckedChanged += new System.EventHandler(this.ChBShowAllMembers_CheckedChanged_1);
            // 
            // btnExcelLoan
            // 
            this.btnExcelLoan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExcelLoan.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnExcelLoan.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnExcelLoan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcelLoan.Image = global::LoanCenter.Properties.Resources.Excel_16;
            this.btnExcelLoan.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcelLoan.Location = new System.Drawing.Point(618, 481);
            this.btnExcelLoan.Name = "btnExcelLoan";
            this.btnExcelLoan.Size = new System.Drawing.Size(199, 25);
            this.btnExcelLoan.TabIndex = 46;
            this.btnExcelLoan.Text = "مانده وام و سپرده در سال مالی";
            this.btnExcelLoan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExcelLoan.UseVisualStyleBackColor = true;
            this.btnExcelLoan.Click += new System.EventHandler(this.btnExcelLoan_Click);
            // 
            // btnSetPrint
            // 
            this.btnSetPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetPrint.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnSetPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSetPrint.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnSetPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetPrint.Image = global::LoanCenter.Properties.Resources.Change_16;
            this.btnSetPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetPrint.Location = new System.Drawing.Point(823, 482);
            this.btnSetPrint.Name = "btnSetPrint";
            this.btnSetPrint.Size = new System.Drawing.Size(115, 25);
            this.btnSetPrint.TabIndex = 45;
            this.btnSetPrint.Text = "تنظيمات چاپ";
            this.btnSetPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetPrint.UseVisualStyleBackColor = true;
            this.btnSetPrint.Click += new System.EventHandler(this.btnSetPrint_Click);
            // 
            // BTNExit
            // 
            this.BTNExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTNExit.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.BTNExit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.BTNExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNExit.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.BTNExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTNExit.Location = new System.Drawing.Point(532, 484);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(71, 23);
            this.BTNExit.TabIndex = 44;
            this.BTNExit.Text = "بستن";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.UseVisualStyleBackColor = true;
            this.BTNExit.Click += new System.EventHandler(this.BTNExit_Click);
            // 
            // Print
            // 
            this.Print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Print.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.Print.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Print.Image = global::LoanCenter.Properties.Resources.print_16;
            this.Print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Print.Location = new System.Drawing.Point(944, 482);
            this.Print.Name = "Print";
            this.Print.Size = new System.Drawing.Size(63, 24);
            this.Print.TabIndex = 43;
            this.Print.Text = "چاپ";
            this.Print.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Print.UseVisualStyleBackColor = true;
            this.Print.Click += new System.EventHandler(this.Print_Click);
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button3.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button3.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Image = global::LoanCenter.Properties.Resources.Excel_16;
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.Location = new System.Drawing.Point(1013, 482);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(104, 25);
            this.button3.TabIndex = 42;
            this.button3.Text = "خروجی اکسل";
            this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // faDate1
            // 
            this.faDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.faDate1.BackColor = System.Drawing.Color.White;
            this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDate1.Location = new System.Drawing.Point(242, 16);
            this.faDate1.Margin = new System.Windows.Forms.Padding(0);
            this.faDate1.MaximumSize = new System.Drawing.Size(545, 19);
            this.faDate1.MinimumSize = new System.Drawing.Size(100, 17);
            this.faDate1.Name = "faDate1";
            this.faDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate1.Size = new System.Drawing.Size(115, 19);
            this.faDate1.TabIndex = 47;
            // 
            // faDate2
            // 
            this.faDate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.faDate2.BackColor = System.Drawing.Color.White;
            this.faDate2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDate2.Location = new System.Drawing.Point(242, 39);
            this.faDate2.Margin = new System.Windows.Forms.Padding(0);
            this.faDate2.MaximumSize = new System.Drawing.Size(545, 19);
            this.faDate2.MinimumSize = new System.Drawing.Size(100, 17);
            this.faDate2.Name = "faDate2";
            this.faDate2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate2.Size = new System.Drawing.Size(115, 19);
            this.faDate2.TabIndex = 48;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Location = new System.Drawing.Point(370, 41);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 49;
            this.label1.Text = "تا تاریخ :";
            // 
            // frmMembersManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(241, 237, 225);
            this.ClientSize = new System.Drawing.Size(1162, 515);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.faDate2);
            this.Controls.Add(this.faDate1);
            this.Controls.Add(this.btnExcelLoan);
            this.Controls.Add(this.btnSetPrint);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.Print);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.chkRemainVamAndSepordeh);
            this.Controls.Add(this.rdoHeir);
            this.Controls.Add(this.rdoMember);
            this.Controls.Add(this.ChBShowAllMembers);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(720, 510);
            this.Name = "frmMembersManagement";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "لیست اعضاء";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMembersManagement_FormClosing);
            this.Load += new System.EventHandler(this.frmMembersManagement_Load);
            this.Enter += new System.EventHandler(this.frmMembersManagement_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMembersManagement_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.SaveFileDialog SFDMemberInfoSave;
        private Janus.Windows.GridEX.Export.GridEXExporter GridInfoExport;
        private System.Windows.Forms.CheckBox chkRemainVamAndSepordeh;
        private System.Windows.Forms.RadioButton rdoHeir;
        private System.Windows.Forms.RadioButton rdoMember;
        private System.Windows.Forms.CheckBox ChBShowAllMembers;
        private Janus.Windows.GridEX.GridEX dgv1;
        private System.Windows.Forms.Button btnExcelLoan;
        private System.Windows.Forms.Button btnSetPrint;
        private System.Windows.Forms.Button BTNExit;
        private System.Windows.Forms.Button Print;
        private System.Windows.Forms.Button button3;
        private System.FaDate faDate1;
        private System.FaDate faDate2;
        private System.Windows.Forms.Label label1;
    }
}
