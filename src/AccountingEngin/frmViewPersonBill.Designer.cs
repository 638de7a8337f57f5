namespace AccountingEngin
{
    partial class frmViewPersonBill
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
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.person = new common.SearchBox();
            this.chkVoras = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbVoras = new common.SearchBox();
            this.rdoVam = new System.Windows.Forms.RadioButton();
            this.rdoSarmaye = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.faDate1 = new System.FaDate();
            this.label5 = new System.Windows.Forms.Label();
            this.faDate2 = new System.FaDate();
            this.dgv2 = new System.Windows.Forms.DataGridView();
            this.dailyNo2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docDate2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.title2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debtor2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.creditor2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remain2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.state2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.person);
            this.groupBox1.Controls.Add(this.chkVoras);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbVoras);
            this.groupBox1.Controls.Add(this.rdoVam);
            this.groupBox1.Controls.Add(this.rdoSarmaye);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.faDate1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.faDate2);
            this.groupBox1.Location = new System.Drawing.Point(12, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(776, 86);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "مشخصات صورتحساب";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(690, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "نام و نام خانوادگي :";
            // 
            // person
            // 
            this.person.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.person.BackColor = System.Drawing.Color.White;
            this.person.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.person.Location = new System.Drawing.Point(384, 20);
            this.person.MainSearchMode = ((common.DefaultSearchMode)(1));
            this.person.MaxItemShow = 0;
            this.person.MinCharSearch = 3;
            this.person.MinDigitSearch = 8;
            this.person.MinimumSize = new System.Drawing.Size(70, 24);
            this.person.Name = "person";
            this.person.ShowItemMode = ((common.ShowSearchItemMode)(3));
            this.person.Size = new System.Drawing.Size(300, 24);
            this.person.TabIndex = 1;
            this.person.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.person_ItemSelected);
            // 
            // chkVoras
            // 
            this.chkVoras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkVoras.Location = new System.Drawing.Point(310, 22);
            this.chkVoras.Name = "chkVoras";
            this.chkVoras.Size = new System.Drawing.Size(68, 20);
            this.chkVoras.TabIndex = 2;
            this.chkVoras.Text = "وراث";
            this.chkVoras.UseVisualStyleBackColor = true;
            this.chkVoras.CheckedChanged += new System.EventHandler(this.chkVoras_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(250, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "وارث :";
            // 
            // cmbVoras
            // 
            this.cmbVoras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbVoras.BackColor = System.Drawing.Color.White;
            this.cmbVoras.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmbVoras.Location = new System.Drawing.Point(10, 20);
            this.cmbVoras.MainSearchMode = ((common.DefaultSearchMode)(1));
            this.cmbVoras.MaxItemShow = 0;
            this.cmbVoras.MinCharSearch = 3;
            this.cmbVoras.MinDigitSearch = 8;
            this.cmbVoras.MinimumSize = new System.Drawing.Size(70, 24);
            this.cmbVoras.Name = "cmbVoras";
            this.cmbVoras.ShowItemMode = ((common.ShowSearchItemMode)(3));
            this.cmbVoras.Size = new System.Drawing.Size(234, 24);
            this.cmbVoras.TabIndex = 4;
            this.cmbVoras.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.cmbVoras_ItemSelected);
            // 
            // rdoVam
            // 
            this.rdoVam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoVam.Location = new System.Drawing.Point(620, 54);
            this.rdoVam.Name = "rdoVam";
            this.rdoVam.Size = new System.Drawing.Size(148, 20);
            this.rdoVam.TabIndex = 5;
            this.rdoVam.Checked = true;
            this.rdoVam.TabStop = true;
            this.rdoVam.Text = "صورتحساب وام و بدهي";
            this.rdoVam.UseVisualStyleBackColor = true;
            this.rdoVam.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoSarmaye
            // 
            this.rdoSarmaye.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoSarmaye.Location = new System.Drawing.Point(470, 54);
            this.rdoSarmaye.Name = "rdoSarmaye";
            this.rdoSarmaye.Size = new System.Drawing.Size(144, 20);
            this.rdoSarmaye.TabIndex = 6;
            this.rdoSarmaye.Text = "صورتحساب سرمايه";
            this.rdoSarmaye.UseVisualStyleBackColor = true;
            this.rdoSarmaye.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(400, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 15);
            this.label4.TabIndex = 7;
            this.label4.Text = "از تاريخ :";
            // 
            // faDate1
            // 
            this.faDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate1.Location = new System.Drawing.Point(294, 55);
            this.faDate1.Name = "faDate1";
            this.faDate1.Size = new System.Drawing.Size(100, 22);
            this.faDate1.TabIndex = 8;
            this.faDate1.DateChanged += new System.FaDate.DateChangedCompletedEventHandler(this.faDate_DateChanged);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Location = new System.Drawing.Point(224, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 15);
            this.label5.TabIndex = 9;
            this.label5.Text = "تا تاريخ :";
            // 
            // faDate2
            // 
            this.faDate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.faDate2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate2.Location = new System.Drawing.Point(118, 55);
            this.faDate2.Name = "faDate2";
            this.faDate2.Size = new System.Drawing.Size(100, 22);
            this.faDate2.TabIndex = 10;
            this.faDate2.DateChanged += new System.FaDate.DateChangedCompletedEventHandler(this.faDate_DateChanged);
            // 
            // dgv2
            // 
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.AllowUserToDeleteRows = false;
            this.dgv2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv2.BackgroundColor = System.Drawing.Color.White;
            this.dgv2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            headerStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv2.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dailyNo2,
            this.docDate2,
            this.title2,
            this.debtor2,
            this.creditor2,
            this.remain2,
            this.state2});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            cellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv2.DefaultCellStyle = cellStyle;
            this.dgv2.EnableHeadersVisualStyles = false;
            this.dgv2.Location = new System.Drawing.Point(12, 98);
            this.dgv2.Name = "dgv2";
            this.dgv2.ReadOnly = true;
            this.dgv2.RowHeadersVisible = false;
            this.dgv2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv2.Size = new System.Drawing.Size(776, 364);
            this.dgv2.TabIndex = 1;
            // 
            // dailyNo2
            // 
            this.dailyNo2.HeaderText = "شماره سند";
            this.dailyNo2.Name = "dailyNo2";
            this.dailyNo2.ReadOnly = true;
            this.dailyNo2.Width = 70;
            // 
            // docDate2
            // 
            this.docDate2.HeaderText = "تاريخ";
            this.docDate2.Name = "docDate2";
            this.docDate2.ReadOnly = true;
            this.docDate2.Width = 85;
            // 
            // title2
            // 
            this.title2.HeaderText = "شرح";
            this.title2.Name = "title2";
            this.title2.ReadOnly = true;
            this.title2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // debtor2
            // 
            this.debtor2.HeaderText = "بدهکار";
            this.debtor2.Name = "debtor2";
            this.debtor2.ReadOnly = true;
            this.debtor2.Width = 110;
            // 
            // creditor2
            // 
            this.creditor2.HeaderText = "بستانکار";
            this.creditor2.Name = "creditor2";
            this.creditor2.ReadOnly = true;
            this.creditor2.Width = 110;
            // 
            // remain2
            // 
            this.remain2.HeaderText = "مانده";
            this.remain2.Name = "remain2";
            this.remain2.ReadOnly = true;
            this.remain2.Width = 110;
            // 
            // state2
            // 
            this.state2.HeaderText = "تشخيص";
            this.state2.Name = "state2";
            this.state2.ReadOnly = true;
            this.state2.Width = 50;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = global::LoanCenter.Properties.Resources.print_16;
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new System.Drawing.Point(713, 470);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 30);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "چاپ";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(632, 470);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 30);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "بستن";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmViewPersonBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(800, 510);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.dgv2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmViewPersonBill";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "صورتحساب عضو";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmViewPersonBill_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmViewPersonBill_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private common.SearchBox person;
        private System.Windows.Forms.CheckBox chkVoras;
        private System.Windows.Forms.Label label1;
        private common.SearchBox cmbVoras;
        private System.Windows.Forms.RadioButton rdoVam;
        private System.Windows.Forms.RadioButton rdoSarmaye;
        private System.Windows.Forms.Label label4;
        private System.FaDate faDate1;
        private System.Windows.Forms.Label label5;
        private System.FaDate faDate2;
        private System.Windows.Forms.DataGridView dgv2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dailyNo2;
        private System.Windows.Forms.DataGridViewTextBoxColumn docDate2;
        private System.Windows.Forms.DataGridViewTextBoxColumn title2;
        private System.Windows.Forms.DataGridViewTextBoxColumn debtor2;
        private System.Windows.Forms.DataGridViewTextBoxColumn creditor2;
        private System.Windows.Forms.DataGridViewTextBoxColumn remain2;
        private System.Windows.Forms.DataGridViewTextBoxColumn state2;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnClose;
    }
}
