namespace LoanCenter
{
    partial class MembersManagement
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
            Janus.Windows.GridEX.GridEXLayout dgv1_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MembersManagement));
            this.BTNExit = new System.Windows.Forms.Button();
            this.Print = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.dgv1 = new Janus.Windows.GridEX.GridEX();
            this.ChBShowAllMembers = new System.Windows.Forms.CheckBox();
            this.GridInfoExport = new Janus.Windows.GridEX.Export.GridEXExporter(this.components);
            this.SFDMemberInfoSave = new System.Windows.Forms.SaveFileDialog();
            this.rdoMember = new System.Windows.Forms.RadioButton();
            this.rdoHeir = new System.Windows.Forms.RadioButton();
            this.btnSetPrint = new System.Windows.Forms.Button();
            this.btnExcelLoan = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.chkRemainVamAndSepordeh = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // BTNExit
            // 
            this.BTNExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTNExit.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.BTNExit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.BTNExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNExit.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.BTNExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTNExit.Location = new System.Drawing.Point(198, 437);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(67, 30);
            this.BTNExit.TabIndex = 31;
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
            this.Print.Location = new System.Drawing.Point(571, 436);
            this.Print.Name = "Print";
            this.Print.Size = new System.Drawing.Size(52, 30);
            this.Print.TabIndex = 16;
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
            this.button3.Location = new System.Drawing.Point(629, 436);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(104, 30);
            this.button3.TabIndex = 15;
            this.button3.Text = "خروجی اکسل";
            this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // dgv1
            // 
            this.dgv1.AllowDrop = true;
            this.dgv1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgv1.AlternatingColors = true;
            this.dgv1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(221)))), ((int)(((byte)(236)))));
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dgv1.ControlStyle.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.dgv1.ControlStyle.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(237)))), ((int)(((byte)(225)))));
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
            this.dgv1.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.dgv1.HeaderFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            dgv1_Layout_0.IsCurrentLayout = true;
            dgv1_Layout_0.Key = "test";
            dgv1_Layout_0.LayoutString = resources.GetString("dgv1_Layout_0.LayoutString");
            this.dgv1.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            dgv1_Layout_0});
            this.dgv1.Location = new System.Drawing.Point(4, 35);
            this.dgv1.Name = "dgv1";
            this.dgv1.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Blue;
            this.dgv1.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            this.dgv1.SelectedFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.dgv1.SelectedFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.SelectedFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dgv1.Size = new System.Drawing.Size(729, 396);
            this.dgv1.TabIndex = 12;
            this.dgv1.TabStop = false;
            this.dgv1.ThemedAreas = ((Janus.Windows.GridEX.ThemedArea)((((((((Janus.Windows.GridEX.ThemedArea.ScrollBars | Janus.Windows.GridEX.ThemedArea.EditControls) 
            | Janus.Windows.GridEX.ThemedArea.Headers) 
            | Janus.Windows.GridEX.ThemedArea.GroupByBox) 
            | Janus.Windows.GridEX.ThemedArea.TreeGliphs) 
            | Janus.Windows.GridEX.ThemedArea.ControlBorder) 
            | Janus.Windows.GridEX.ThemedArea.Cards) 
            | Janus.Windows.GridEX.ThemedArea.Gridlines)));
            this.dgv1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgv1.TotalRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.dgv1.TotalRowFormatStyle.BackColor = System.Drawing.SystemColors.Info;
            this.dgv1.TotalRowFormatStyle.BackColorGradient = System.Drawing.SystemColors.ButtonHighlight;
            this.dgv1.TotalRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.dgv1.TotalRowFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.TotalRowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;
            this.dgv1.UseCompatibleTextRendering = true;
            this.dgv1.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.GEXMembersInfo_FormattingRow);
            this.dgv1.ApplyingFilter += new System.ComponentModel.CancelEventHandler(this.GEXMembersInfo_ApplyingFilter);
            this.dgv1.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(this.GEXMembersInfo_LinkClicked);
            // 
            // ChBShowAllMembers
            // 
            this.ChBShowAllMembers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ChBShowAllMembers.AutoSize = true;
            this.ChBShowAllMembers.BackColor = System.Drawing.Color.Transparent;
            this.ChBShowAllMembers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ChBShowAllMembers.ForeColor = System.Drawing.Color.SaddleBrown;
            this.ChBShowAllMembers.Location = new System.Drawing.Point(522, 12);
            this.ChBShowAllMembers.Name = "ChBShowAllMembers";
            this.ChBShowAllMembers.Size = new System.Drawing.Size(211, 18);
            this.ChBShowAllMembers.TabIndex = 5;
            this.ChBShowAllMembers.Text = "اعضاء غیر فعال هم نمایش داده شوند";
            this.ChBShowAllMembers.UseVisualStyleBackColor = false;
            this.ChBShowAllMembers.CheckedChanged += new System.EventHandler(this.ChBShowAllMembers_CheckedChanged);
            // 
            // GridInfoExport
            // 
            this.GridInfoExport.GridEX = this.dgv1;
            // 
            // SFDMemberInfoSave
            // 
            this.SFDMemberInfoSave.DefaultExt = "*.xls";
            this.SFDMemberInfoSave.Filter = "Excel File|*.xls";
            this.SFDMemberInfoSave.Title = "ذخیره فایل اکسل";
            this.SFDMemberInfoSave.FileOk += new System.ComponentModel.CancelEventHandler(this.SFDMemberInfoSave_FileOk);
            // 
            // rdoMember
            // 
            this.rdoMember.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoMember.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoMember.Location = new System.Drawing.Point(332, 10);
            this.rdoMember.Name = "rdoMember";
            this.rdoMember.Size = new System.Drawing.Size(145, 19);
            this.rdoMember.TabIndex = 32;
            this.rdoMember.TabStop = true;
            this.rdoMember.Text = "پرسنل و بازنشستگان";
            this.rdoMember.UseVisualStyleBackColor = true;
            this.rdoMember.CheckedChanged += new System.EventHandler(this.rdoMember_CheckedChanged);
            // 
            // rdoHeir
            // 
            this.rdoHeir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoHeir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoHeir.Location = new System.Drawing.Point(237, 10);
            this.rdoHeir.Name = "rdoHeir";
            this.rdoHeir.Size = new System.Drawing.Size(89, 19);
            this.rdoHeir.TabIndex = 33;
            this.rdoHeir.TabStop = true;
            this.rdoHeir.Text = "وراث";
            this.rdoHeir.UseVisualStyleBackColor = true;
            this.rdoHeir.CheckedChanged += new System.EventHandler(this.rdoHeir_CheckedChanged);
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
            this.btnSetPrint.Location = new System.Drawing.Point(468, 437);
            this.btnSetPrint.Name = "btnSetPrint";
            this.btnSetPrint.Size = new System.Drawing.Size(97, 30);
            this.btnSetPrint.TabIndex = 34;
            this.btnSetPrint.Text = "تنظيمات چاپ";
            this.btnSetPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetPrint.UseVisualStyleBackColor = true;
            this.btnSetPrint.Click += new System.EventHandler(this.btnSetPrint_Click);
            // 
            // btnExcelLoan
            // 
            this.btnExcelLoan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExcelLoan.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnExcelLoan.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnExcelLoan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcelLoan.Image = global::LoanCenter.Properties.Resources.Excel_16;
            this.btnExcelLoan.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcelLoan.Location = new System.Drawing.Point(271, 437);
            this.btnExcelLoan.Name = "btnExcelLoan";
            this.btnExcelLoan.Size = new System.Drawing.Size(191, 30);
            this.btnExcelLoan.TabIndex = 35;
            this.btnExcelLoan.Text = "مانده وام و سپرده در سال مالی";
            this.btnExcelLoan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExcelLoan.UseVisualStyleBackColor = true;
            this.btnExcelLoan.Click += new System.EventHandler(this.btnExcelLoan_Click);
            // 
            // chkRemainVamAndSepordeh
            // 
            this.chkRemainVamAndSepordeh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkRemainVamAndSepordeh.AutoSize = true;
            this.chkRemainVamAndSepordeh.BackColor = System.Drawing.Color.Transparent;
            this.chkRemainVamAndSepordeh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRemainVamAndSepordeh.ForeColor = System.Drawing.Color.Black;
            this.chkRemainVamAndSepordeh.Location = new System.Drawing.Point(16, 10);
            this.chkRemainVamAndSepordeh.Name = "chkRemainVamAndSepordeh";
            this.chkRemainVamAndSepordeh.Size = new System.Drawing.Size(240, 18);
            this.chkRemainVamAndSepordeh.TabIndex = 36;
            this.chkRemainVamAndSepordeh.Text = "نمایش ستون های مانده سپرده و مانده وام";
            this.chkRemainVamAndSepordeh.UseVisualStyleBackColor = false;
            this.chkRemainVamAndSepordeh.CheckedChanged += new System.EventHandler(this.chkRemainVamAndSepordeh_CheckedChanged);
            // 
            // MembersManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(745, 472);
            this.Controls.Add(this.chkRemainVamAndSepordeh);
            this.Controls.Add(this.btnExcelLoan);
            this.Controls.Add(this.btnSetPrint);
            this.Controls.Add(this.rdoHeir);
            this.Controls.Add(this.rdoMember);
            this.Controls.Add(this.ChBShowAllMembers);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.Print);
            this.Controls.Add(this.button3);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(720, 510);
            this.Name = "MembersManagement";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = global::LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            this.Text = "لیست اعضاء";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MembersManagement_FormClosing);
            this.Load += new System.EventHandler(this.MembersManagement_Load);
            this.Enter += new System.EventHandler(this.MembersManagement_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MembersManagement_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button3;
        private Janus.Windows.GridEX.GridEX dgv1;
        private Janus.Windows.GridEX.Export.GridEXExporter GridInfoExport;
        private System.Windows.Forms.SaveFileDialog SFDMemberInfoSave;
        private System.Windows.Forms.Button Print;
        private System.Windows.Forms.CheckBox ChBShowAllMembers;
        private System.Windows.Forms.Button BTNExit;
        private System.Windows.Forms.RadioButton rdoMember;
        private System.Windows.Forms.RadioButton rdoHeir;
        private System.Windows.Forms.Button btnSetPrint;
        private System.Windows.Forms.Button btnExcelLoan;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.CheckBox chkRemainVamAndSepordeh;
    }
}
