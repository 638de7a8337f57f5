namespace AccountingEngin
{
    partial class frmSearchCheques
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
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtReciever = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.toDate = new System.FaDate();
            this.label5 = new System.Windows.Forms.Label();
            this.fromDate = new System.FaDate();
            this.label4 = new System.Windows.Forms.Label();
            this.toSerial = new common.NumberBox();
            this.label3 = new System.Windows.Forms.Label();
            this.fromSerial = new common.NumberBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbChequeBook = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.rowIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serialNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issueDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recieverName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chequeBookTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblSum = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.txtReciever);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.toDate);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.fromDate);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.toSerial);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.fromSerial);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbChequeBook);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(760, 116);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "جستجو";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(662, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "دسته چک :";
            // 
            // cmbChequeBook
            // 
            this.cmbChequeBook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChequeBook.FormattingEnabled = true;
            this.cmbChequeBook.Location = new System.Drawing.Point(432, 22);
            this.cmbChequeBook.Name = "cmbChequeBook";
            this.cmbChequeBook.Size = new System.Drawing.Size(224, 22);
            this.cmbChequeBook.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(330, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 18);
            this.label6.TabIndex = 2;
            this.label6.Text = "گيرنده وجه :";
            // 
            // txtReciever
            // 
            this.txtReciever.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReciever.Location = new System.Drawing.Point(110, 22);
            this.txtReciever.Name = "txtReciever";
            this.txtReciever.Size = new System.Drawing.Size(214, 22);
            this.txtReciever.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(662, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 18);
            this.label2.TabIndex = 4;
            this.label2.Text = "از سريال :";
            // 
            // fromSerial
            // 
            this.fromSerial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fromSerial.Location = new System.Drawing.Point(532, 51);
            this.fromSerial.Name = "fromSerial";
            this.fromSerial.ShowZeroValue = false;
            this.fromSerial.Size = new System.Drawing.Size(124, 22);
            this.fromSerial.TabIndex = 5;
            this.fromSerial.UseAsCurrency = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(432, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 18);
            this.label3.TabIndex = 6;
            this.label3.Text = "تا سريال :";
            // 
            // toSerial
            // 
            this.toSerial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toSerial.Location = new System.Drawing.Point(300, 51);
            this.toSerial.Name = "toSerial";
            this.toSerial.ShowZeroValue = false;
            this.toSerial.Size = new System.Drawing.Size(124, 22);
            this.toSerial.TabIndex = 7;
            this.toSerial.UseAsCurrency = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(662, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 18);
            this.label4.TabIndex = 8;
            this.label4.Text = "از تاريخ :";
            // 
            // fromDate
            // 
            this.fromDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fromDate.Location = new System.Drawing.Point(532, 80);
            this.fromDate.Name = "fromDate";
            this.fromDate.Size = new System.Drawing.Size(124, 22);
            this.fromDate.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(432, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 18);
            this.label5.TabIndex = 10;
            this.label5.Text = "تا تاريخ :";
            // 
            // toDate
            // 
            this.toDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toDate.Location = new System.Drawing.Point(300, 80);
            this.toDate.Name = "toDate";
            this.toDate.Size = new System.Drawing.Size(124, 22);
            this.toDate.TabIndex = 11;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Image = global::LoanCenter.Properties.Resources.ViewN;
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(12, 76);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(92, 30);
            this.btnSearch.TabIndex = 12;
            this.btnSearch.Text = "جستجو";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.serialNo,
            this.issueDate,
            this.amount,
            this.recieverName,
            this.chequeBookTitle,
            this.docNo});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = defaultCellStyle;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new System.Drawing.Point(12, 132);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(760, 320);
            this.dgv1.TabIndex = 1;
            // 
            // rowIndex
            // 
            this.rowIndex.HeaderText = "رديف";
            this.rowIndex.Name = "rowIndex";
            this.rowIndex.ReadOnly = true;
            this.rowIndex.Width = 45;
            // 
            // serialNo
            // 
            this.serialNo.HeaderText = "شماره سريال";
            this.serialNo.Name = "serialNo";
            this.serialNo.ReadOnly = true;
            this.serialNo.Width = 90;
            // 
            // issueDate
            // 
            this.issueDate.HeaderText = "تاريخ صدور";
            this.issueDate.Name = "issueDate";
            this.issueDate.ReadOnly = true;
            this.issueDate.Width = 85;
            // 
            // amount
            // 
            this.amount.HeaderText = "مبلغ";
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            this.amount.Width = 110;
            // 
            // recieverName
            // 
            this.recieverName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.recieverName.HeaderText = "گيرنده وجه";
            this.recieverName.Name = "recieverName";
            this.recieverName.ReadOnly = true;
            // 
            // chequeBookTitle
            // 
            this.chequeBookTitle.HeaderText = "دسته چک";
            this.chequeBookTitle.Name = "chequeBookTitle";
            this.chequeBookTitle.ReadOnly = true;
            this.chequeBookTitle.Width = 130;
            // 
            // docNo
            // 
            this.docNo.HeaderText = "شماره سند";
            this.docNo.Name = "docNo";
            this.docNo.ReadOnly = true;
            this.docNo.Width = 70;
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCount.Location = new System.Drawing.Point(572, 462);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(200, 18);
            this.lblCount.TabIndex = 2;
            this.lblCount.Text = "تعداد چک ها :";
            // 
            // lblSum
            // 
            this.lblSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSum.Location = new System.Drawing.Point(272, 462);
            this.lblSum.Name = "lblSum";
            this.lblSum.Size = new System.Drawing.Size(290, 18);
            this.lblSum.TabIndex = 3;
            this.lblSum.Text = "جمع مبالغ :";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(12, 458);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(84, 30);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "بستن";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSearchCheques
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(784, 498);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblSum);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmSearchCheques";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "چک هاي صادر شده";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSearchCheques_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbChequeBook;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtReciever;
        private System.Windows.Forms.Label label2;
        private common.NumberBox fromSerial;
        private System.Windows.Forms.Label label3;
        private common.NumberBox toSerial;
        private System.Windows.Forms.Label label4;
        private System.FaDate fromDate;
        private System.Windows.Forms.Label label5;
        private System.FaDate toDate;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridViewTextBoxColumn rowIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn serialNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn issueDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn recieverName;
        private System.Windows.Forms.DataGridViewTextBoxColumn chequeBookTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn docNo;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblSum;
        private System.Windows.Forms.Button btnClose;
    }
}
