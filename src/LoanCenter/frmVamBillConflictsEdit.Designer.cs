namespace LoanCenter
{
    partial class frmVamBillConflictsEdit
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
            this.lblName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPersonCode = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblGhestCode = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblBillAmount = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblRemainSum = new System.Windows.Forms.Label();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.VamId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FinishDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VamNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaymentAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GhestAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemainAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(560, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "نام و نام خانوادگي :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(380, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(175, 23);
            this.lblName.TabIndex = 1;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(270, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "کد پرسنلي :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPersonCode
            // 
            this.lblPersonCode.Location = new System.Drawing.Point(150, 12);
            this.lblPersonCode.Name = "lblPersonCode";
            this.lblPersonCode.Size = new System.Drawing.Size(115, 23);
            this.lblPersonCode.TabIndex = 3;
            this.lblPersonCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(70, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "کد کسر :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGhestCode
            // 
            this.lblGhestCode.Location = new System.Drawing.Point(12, 12);
            this.lblGhestCode.Name = "lblGhestCode";
            this.lblGhestCode.Size = new System.Drawing.Size(55, 23);
            this.lblGhestCode.TabIndex = 5;
            this.lblGhestCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(520, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "مانده صورتحساب :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBillAmount
            // 
            this.lblBillAmount.Location = new System.Drawing.Point(380, 40);
            this.lblBillAmount.Name = "lblBillAmount";
            this.lblBillAmount.Size = new System.Drawing.Size(135, 23);
            this.lblBillAmount.TabIndex = 7;
            this.lblBillAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(240, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 23);
            this.label5.TabIndex = 8;
            this.label5.Text = "جمع مانده وام ها :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRemainSum
            // 
            this.lblRemainSum.Location = new System.Drawing.Point(100, 40);
            this.lblRemainSum.Name = "lblRemainSum";
            this.lblRemainSum.Size = new System.Drawing.Size(135, 23);
            this.lblRemainSum.TabIndex = 9;
            this.lblRemainSum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.VamId,
            this.FinishDate,
            this.VamNumber,
            this.PayDate,
            this.PaymentAmount,
            this.GhestAmount,
            this.State,
            this.RemainAmount});
            this.dgv1.Location = new System.Drawing.Point(12, 70);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.Size = new System.Drawing.Size(648, 220);
            this.dgv1.TabIndex = 10;
            this.dgv1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellValueChanged);
            // 
            // VamId
            // 
            this.VamId.HeaderText = "VamId";
            this.VamId.Name = "VamId";
            this.VamId.Visible = false;
            // 
            // FinishDate
            // 
            this.FinishDate.HeaderText = "FinishDate";
            this.FinishDate.Name = "FinishDate";
            this.FinishDate.Visible = false;
            // 
            // VamNumber
            // 
            this.VamNumber.HeaderText = "شماره وام";
            this.VamNumber.Name = "VamNumber";
            this.VamNumber.ReadOnly = true;
            this.VamNumber.Width = 90;
            // 
            // PayDate
            // 
            this.PayDate.HeaderText = "تاريخ پرداخت";
            this.PayDate.Name = "PayDate";
            this.PayDate.ReadOnly = true;
            this.PayDate.Width = 90;
            // 
            // PaymentAmount
            // 
            this.PaymentAmount.HeaderText = "مبلغ وام";
            this.PaymentAmount.Name = "PaymentAmount";
            this.PaymentAmount.ReadOnly = true;
            this.PaymentAmount.Width = 110;
            // 
            // GhestAmount
            // 
            this.GhestAmount.HeaderText = "مبلغ قسط";
            this.GhestAmount.Name = "GhestAmount";
            this.GhestAmount.ReadOnly = true;
            this.GhestAmount.Width = 90;
            // 
            // State
            // 
            this.State.HeaderText = "وضعيت";
            this.State.Name = "State";
            this.State.ReadOnly = true;
            this.State.Width = 100;
            // 
            // RemainAmount
            // 
            this.RemainAmount.HeaderText = "مانده وام";
            this.RemainAmount.Name = "RemainAmount";
            this.RemainAmount.Width = 110;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnSave.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Location = new System.Drawing.Point(112, 300);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "ثبت";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnCancel.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(12, 300);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmVamBillConflictsEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(672, 340);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblPersonCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblGhestCode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblBillAmount);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblRemainSum);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.MinimizeBox = false;
            this.Name = "frmVamBillConflictsEdit";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "اصلاح مانده وام";
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblPersonCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblGhestCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblBillAmount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblRemainSum;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridViewTextBoxColumn VamId;
        private System.Windows.Forms.DataGridViewTextBoxColumn FinishDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn VamNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaymentAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn GhestAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn State;
        private System.Windows.Forms.DataGridViewTextBoxColumn RemainAmount;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
