namespace common
{
    partial class frmSetCurrenDate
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
            this.label1 = new System.Windows.Forms.Label();
            this.lblCurrentDate = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.faDate1 = new System.FaDate();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(160, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "تاريخ جاری ثبت شده : ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCurrentDate
            // 
            this.lblCurrentDate.Location = new System.Drawing.Point(20, 20);
            this.lblCurrentDate.Name = "lblCurrentDate";
            this.lblCurrentDate.Size = new System.Drawing.Size(135, 23);
            this.lblCurrentDate.TabIndex = 1;
            this.lblCurrentDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(160, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "تاريخ جاری جديد : ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // faDate1
            // 
            this.faDate1.BackColor = System.Drawing.Color.White;
            this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate1.Location = new System.Drawing.Point(20, 55);
            this.faDate1.Margin = new System.Windows.Forms.Padding(0);
            this.faDate1.MaximumSize = new System.Drawing.Size(635, 23);
            this.faDate1.MinimumSize = new System.Drawing.Size(116, 21);
            this.faDate1.Name = "faDate1";
            this.faDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate1.Size = new System.Drawing.Size(135, 23);
            this.faDate1.TabIndex = 3;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnSave.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Location = new System.Drawing.Point(165, 95);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "ذخيره";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnCancel.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(65, 95);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSetCurrenDate
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(320, 140);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblCurrentDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.faDate1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetCurrenDate";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تنظيم تاريخ جاری سيستم";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCurrentDate;
        private System.Windows.Forms.Label label2;
        private System.FaDate faDate1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
