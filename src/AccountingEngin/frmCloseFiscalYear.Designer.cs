namespace AccountingEngin
{
    partial class frmCloseFiscalYear : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCloseTemporaryAccounts;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnCloseFiscalYearTemporary;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnCloseFiscalYear;
        private System.Windows.Forms.Button btnDeleteTemporaryCloseFiscalYear;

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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCloseTemporaryAccounts = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnDeleteTemporaryCloseFiscalYear = new System.Windows.Forms.Button();
            this.btnCloseFiscalYearTemporary = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnCloseFiscalYear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox1.Controls.Add(this.btnCloseTemporaryAccounts);
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(721, 116);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "مرحله اول : بستن حسابهای موقت";
            // 
            // btnCloseTemporaryAccounts
            // 
            this.btnCloseTemporaryAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCloseTemporaryAccounts.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnCloseTemporaryAccounts.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnCloseTemporaryAccounts.Enabled = false;
            this.btnCloseTemporaryAccounts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseTemporaryAccounts.Image = global::LoanCenter.Properties.Resources.Accept_16;
            this.btnCloseTemporaryAccounts.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCloseTemporaryAccounts.Location = new System.Drawing.Point(341, 44);
            this.btnCloseTemporaryAccounts.Margin = new System.Windows.Forms.Padding(2);
            this.btnCloseTemporaryAccounts.Name = "btnCloseTemporaryAccounts";
            this.btnCloseTemporaryAccounts.Size = new System.Drawing.Size(324, 26);
            this.btnCloseTemporaryAccounts.TabIndex = 1;
            this.btnCloseTemporaryAccounts.Text = "بستن حسابهای موقت";
            this.btnCloseTemporaryAccounts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCloseTemporaryAccounts.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCloseTemporaryAccounts.UseCompatibleTextRendering = true;
            this.btnCloseTemporaryAccounts.UseVisualStyleBackColor = true;
            this.btnCloseTemporaryAccounts.Click += new System.EventHandler(this.btnCloseTemporaryAccounts_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox2.Controls.Add(this.btnDeleteTemporaryCloseFiscalYear);
            this.groupBox2.Controls.Add(this.btnCloseFiscalYearTemporary);
            this.groupBox2.Location = new System.Drawing.Point(10, 132);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(721, 138);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "مرحله دوم : بستن موقت سال مالی و ایجاد سند افتتاحیه سال جدید";
            // 
            // btnDeleteTemporaryCloseFiscalYear
            // 
            this.btnDeleteTemporaryCloseFiscalYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteTemporaryCloseFiscalYear.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnDeleteTemporaryCloseFiscalYear.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnDeleteTemporaryCloseFiscalYear.Enabled = false;
            this.btnDeleteTemporaryCloseFiscalYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteTemporaryCloseFiscalYear.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.btnDeleteTemporaryCloseFiscalYear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteTemporaryCloseFiscalYear.Location = new System.Drawing.Point(339, 91);
            this.btnDeleteTemporaryCloseFiscalYear.Margin = new System.Windows.Forms.Padding(2);
            this.btnDeleteTemporaryCloseFiscalYear.Name = "btnDeleteTemporaryCloseFiscalYear";
            this.btnDeleteTemporaryCloseFiscalYear.Size = new System.Drawing.Size(324, 26);
            this.btnDeleteTemporaryCloseFiscalYear.TabIndex = 3;
            this.btnDeleteTemporaryCloseFiscalYear.Text = "حذف سند بستن موقت سال مالی";
            this.btnDeleteTemporaryCloseFiscalYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteTemporaryCloseFiscalYear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDeleteTemporaryCloseFiscalYear.UseCompatibleTextRendering = true;
            this.btnDeleteTemporaryCloseFiscalYear.UseVisualStyleBackColor = true;
            this.btnDeleteTemporaryCloseFiscalYear.Click += new System.EventHandler(this.btnDeleteTemporaryCloseFiscalYear_Click);
            // 
            // btnCloseFiscalYearTemporary
            // 
            this.btnCloseFiscalYearTemporary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCloseFiscalYearTemporary.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnCloseFiscalYearTemporary.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnCloseFiscalYearTemporary.Enabled = false;
            this.btnCloseFiscalYearTemporary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseFiscalYearTemporary.Image = global::LoanCenter.Properties.Resources.Accept_16;
            this.btnCloseFiscalYearTemporary.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCloseFiscalYearTemporary.Location = new System.Drawing.Point(339, 46);
            this.btnCloseFiscalYearTemporary.Margin = new System.Windows.Forms.Padding(2);
            this.btnCloseFiscalYearTemporary.Name = "btnCloseFiscalYearTemporary";
            this.btnCloseFiscalYearTemporary.Size = new System.Drawing.Size(324, 26);
            this.btnCloseFiscalYearTemporary.TabIndex = 2;
            this.btnCloseFiscalYearTemporary.Text = "بستن موقت سال مالی و ایجاد سند افتتاحیه سال جدید";
            this.btnCloseFiscalYearTemporary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCloseFiscalYearTemporary.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCloseFiscalYearTemporary.UseCompatibleTextRendering = true;
            this.btnCloseFiscalYearTemporary.UseVisualStyleBackColor = true;
            this.btnCloseFiscalYearTemporary.Click += new System.EventHandler(this.btnCloseFiscalYearTemporary_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox3.Controls.Add(this.btnCloseFiscalYear);
            this.groupBox3.Location = new System.Drawing.Point(10, 276);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(721, 116);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "مرحله سوم : بستن سال مالی و ایجاد مجدد سند افتتاحیه سال جدید";
            this.groupBox3.Visible = false;
            // 
            // btnCloseFiscalYear
            // 
            this.btnCloseFiscalYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCloseFiscalYear.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnCloseFiscalYear.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnCloseFiscalYear.Enabled = false;
            this.btnCloseFiscalYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseFiscalYear.Image = global::LoanCenter.Properties.Resources.Accept_16;
            this.btnCloseFiscalYear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCloseFiscalYear.Location = new System.Drawing.Point(341, 46);
            this.btnCloseFiscalYear.Margin = new System.Windows.Forms.Padding(2);
            this.btnCloseFiscalYear.Name = "btnCloseFiscalYear";
            this.btnCloseFiscalYear.Size = new System.Drawing.Size(322, 26);
            this.btnCloseFiscalYear.TabIndex = 2;
            this.btnCloseFiscalYear.Text = "بستن سال مالی و ایجاد مجدد سند افتتاحیه سال جدید";
            this.btnCloseFiscalYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCloseFiscalYear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCloseFiscalYear.UseCompatibleTextRendering = true;
            this.btnCloseFiscalYear.UseVisualStyleBackColor = true;
            this.btnCloseFiscalYear.Click += new System.EventHandler(this.btnCloseFiscalYear_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnClose.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(599, 402);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(76, 26);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "بستن";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseCompatibleTextRendering = true;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmCloseFiscalYear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(739, 439);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCloseFiscalYear";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "بستن سال مالی";
            this.Activated += new System.EventHandler(this.frmCloseFiscalYear_Activated);
            this.Load += new System.EventHandler(this.frmCloseFiscalYear_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSelectFiscalYear_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
