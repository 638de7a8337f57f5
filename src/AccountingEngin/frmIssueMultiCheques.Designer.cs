namespace AccountingEngin
{
    partial class frmIssueMultiCheques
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
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblIssueDate = new System.Windows.Forms.Label();
            this.BankRemain = new common.NumberBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBankNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.rowIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chequeBookId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serialNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recieverName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblSum = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.signer5 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.signer4 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.signer3 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.signer2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.signer1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblIssueDate);
            this.groupBox1.Controls.Add(this.BankRemain);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtBankNo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(660, 84);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "حساب بانک";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(546, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "شماره حساب :";
            // 
            // txtBankNo
            // 
            this.txtBankNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBankNo.Location = new System.Drawing.Point(240, 22);
            this.txtBankNo.Name = "txtBankNo";
            this.txtBankNo.ReadOnly = true;
            this.txtBankNo.Size = new System.Drawing.Size(300, 22);
            this.txtBankNo.TabIndex = 1;
            this.txtBankNo.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(546, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "مانده بانک :";
            // 
            // BankRemain
            // 
            this.BankRemain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BankRemain.Location = new System.Drawing.Point(390, 51);
            this.BankRemain.Name = "BankRemain";
            this.BankRemain.ReadOnly = true;
            this.BankRemain.Size = new System.Drawing.Size(150, 22);
            this.BankRemain.TabIndex = 3;
            this.BankRemain.TabStop = false;
            // 
            // lblIssueDate
            // 
            this.lblIssueDate.Location = new System.Drawing.Point(12, 25);
            this.lblIssueDate.Name = "lblIssueDate";
            this.lblIssueDate.Size = new System.Drawing.Size(200, 18);
            this.lblIssueDate.TabIndex = 4;
            this.lblIssueDate.Text = "تاريخ صدور :";
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            this.dgv1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            headerCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.rowIndex,
            this.chequeBookId,
            this.serialNo,
            this.recieverName,
            this.amount});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = defaultCellStyle;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new System.Drawing.Point(12, 98);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.Size = new System.Drawing.Size(660, 230);
            this.dgv1.TabIndex = 1;
            // 
            // rowIndex
            // 
            this.rowIndex.HeaderText = "رديف";
            this.rowIndex.Name = "rowIndex";
            this.rowIndex.ReadOnly = true;
            this.rowIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.rowIndex.Width = 50;
            // 
            // chequeBookId
            // 
            this.chequeBookId.HeaderText = "chequeBookId";
            this.chequeBookId.Name = "chequeBookId";
            this.chequeBookId.ReadOnly = true;
            this.chequeBookId.Visible = false;
            // 
            // serialNo
            // 
            this.serialNo.HeaderText = "شماره سريال";
            this.serialNo.Name = "serialNo";
            this.serialNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.serialNo.Width = 110;
            // 
            // recieverName
            // 
            this.recieverName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.recieverName.HeaderText = "در وجه";
            this.recieverName.Name = "recieverName";
            this.recieverName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // amount
            // 
            this.amount.HeaderText = "مبلغ";
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            this.amount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.amount.Width = 130;
            // 
            // lblSum
            // 
            this.lblSum.Location = new System.Drawing.Point(372, 334);
            this.lblSum.Name = "lblSum";
            this.lblSum.Size = new System.Drawing.Size(300, 18);
            this.lblSum.TabIndex = 2;
            this.lblSum.Text = "جمع مبالغ :";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.signer5);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.signer4);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.signer3);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.signer2);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.signer1);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Location = new System.Drawing.Point(12, 358);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(660, 110);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "امضاء کنندگان";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(580, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 18);
            this.label4.TabIndex = 0;
            this.label4.Text = "امضاء 1 :";
            // 
            // signer1
            // 
            this.signer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.signer1.Location = new System.Drawing.Point(364, 22);
            this.signer1.Name = "signer1";
            this.signer1.Size = new System.Drawing.Size(210, 22);
            this.signer1.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(250, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 18);
            this.label5.TabIndex = 2;
            this.label5.Text = "امضاء 2 :";
            // 
            // signer2
            // 
            this.signer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.signer2.Location = new System.Drawing.Point(34, 22);
            this.signer2.Name = "signer2";
            this.signer2.Size = new System.Drawing.Size(210, 22);
            this.signer2.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(580, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 18);
            this.label6.TabIndex = 4;
            this.label6.Text = "امضاء 3 :";
            // 
            // signer3
            // 
            this.signer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.signer3.Location = new System.Drawing.Point(364, 49);
            this.signer3.Name = "signer3";
            this.signer3.Size = new System.Drawing.Size(210, 22);
            this.signer3.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(250, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 18);
            this.label7.TabIndex = 6;
            this.label7.Text = "امضاء 4 :";
            // 
            // signer4
            // 
            this.signer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.signer4.Location = new System.Drawing.Point(34, 49);
            this.signer4.Name = "signer4";
            this.signer4.Size = new System.Drawing.Size(210, 22);
            this.signer4.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(580, 79);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 18);
            this.label11.TabIndex = 8;
            this.label11.Text = "امضاء 5 :";
            // 
            // signer5
            // 
            this.signer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.signer5.Location = new System.Drawing.Point(364, 76);
            this.signer5.Name = "signer5";
            this.signer5.Size = new System.Drawing.Size(210, 22);
            this.signer5.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Image = global::LoanCenter.Properties.Resources.Accept_16;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(572, 478);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 30);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "صدور چک ها";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(482, 478);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 30);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmIssueMultiCheques
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 518);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.lblSum);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIssueMultiCheques";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "صدور چک";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmIssueMultiCheques_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBankNo;
        private System.Windows.Forms.Label label2;
        private common.NumberBox BankRemain;
        private System.Windows.Forms.Label lblIssueDate;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridViewTextBoxColumn rowIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn chequeBookId;
        private System.Windows.Forms.DataGridViewTextBoxColumn serialNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn recieverName;
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        private System.Windows.Forms.Label lblSum;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox signer1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox signer2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox signer3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox signer4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox signer5;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
