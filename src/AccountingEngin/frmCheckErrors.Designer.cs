namespace AccountingEngin
{
    partial class frmCheckErrors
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button5 = new System.Windows.Forms.Button();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.rowIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.errorType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.errorMsg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeError = new System.Windows.Forms.ToolStripMenuItem();
            this.errorHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.button3 = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.btnCreateKarmozdErrorDoc = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button5
            // 
            this.button5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button5.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button5.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button5.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.button5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button5.Location = new System.Drawing.Point(676, 416);
            this.button5.Margin = new System.Windows.Forms.Padding(2);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(100, 30);
            this.button5.TabIndex = 1;
            this.button5.Text = "بستن";
            this.button5.UseCompatibleTextRendering = true;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.rowIndex,
            this.docId,
            this.errorType,
            this.errorMsg,
            this.docNo,
            this.docDate,
            this.accountTitle});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new System.Drawing.Point(10, 39);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.Size = new System.Drawing.Size(776, 368);
            this.dgv1.TabIndex = 0;
            this.dgv1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv1_CellMouseDown);
            this.dgv1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv1_MouseDown);
            // 
            // rowIndex
            // 
            this.rowIndex.HeaderText = "رديف";
            this.rowIndex.Name = "rowIndex";
            this.rowIndex.ReadOnly = true;
            this.rowIndex.Width = 50;
            // 
            // docId
            // 
            this.docId.HeaderText = "docId";
            this.docId.Name = "docId";
            this.docId.ReadOnly = true;
            this.docId.Visible = false;
            // 
            // errorType
            // 
            this.errorType.HeaderText = "errorType";
            this.errorType.Name = "errorType";
            this.errorType.ReadOnly = true;
            this.errorType.Visible = false;
            // 
            // errorMsg
            // 
            this.errorMsg.HeaderText = "شرح خطا";
            this.errorMsg.Name = "errorMsg";
            this.errorMsg.ReadOnly = true;
            this.errorMsg.Width = 400;
            // 
            // docNo
            // 
            this.docNo.HeaderText = "شماره سند";
            this.docNo.Name = "docNo";
            this.docNo.ReadOnly = true;
            this.docNo.Width = 80;
            // 
            // docDate
            // 
            this.docDate.HeaderText = "تاريخ";
            this.docDate.Name = "docDate";
            this.docDate.ReadOnly = true;
            this.docDate.Width = 80;
            // 
            // accountTitle
            // 
            this.accountTitle.HeaderText = "سرفصل";
            this.accountTitle.Name = "accountTitle";
            this.accountTitle.ReadOnly = true;
            this.accountTitle.Width = 300;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(563, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(226, 16);
            this.label1.TabIndex = 506;
            this.label1.Text = "ليست اشکالات موجود در اسناد :";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeError,
            this.errorHelp,
            this.toolStripSeparator1,
            this.mnuRefresh});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip1.Size = new System.Drawing.Size(176, 76);
            // 
            // removeError
            // 
            this.removeError.Name = "removeError";
            this.removeError.Size = new System.Drawing.Size(175, 22);
            this.removeError.Text = "رفع خطا";
            this.removeError.Click += new System.EventHandler(this.removeError_Click);
            // 
            // errorHelp
            // 
            this.errorHelp.Name = "errorHelp";
            this.errorHelp.Size = new System.Drawing.Size(175, 22);
            this.errorHelp.Text = "چگونگي رفع خطا";
            this.errorHelp.Click += new System.EventHandler(this.errorHelp_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(172, 6);
            // 
            // mnuRefresh
            // 
            this.mnuRefresh.Name = "mnuRefresh";
            this.mnuRefresh.Size = new System.Drawing.Size(175, 22);
            this.mnuRefresh.Text = "بررسي مجدد اشکالات";
            this.mnuRefresh.Click += new System.EventHandler(this.mnuRefresh_Click);
            // 
            // button3
            // 
            this.button3.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.button3.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Image = global::LoanCenter.Properties.Resources.print_16;
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.Location = new System.Drawing.Point(21, 6);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(108, 30);
            this.button3.TabIndex = 507;
            this.button3.Text = "چاپ ليست";
            this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnExcel.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcel.Image = global::LoanCenter.Properties.Resources.Excel_16;
            this.btnExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcel.Location = new System.Drawing.Point(144, 6);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(115, 30);
            this.btnExcel.TabIndex = 508;
            this.btnExcel.Text = "خروجی اکسل";
            this.btnExcel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // btnCreateKarmozdErrorDoc
            // 
            this.btnCreateKarmozdErrorDoc.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnCreateKarmozdErrorDoc.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnCreateKarmozdErrorDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateKarmozdErrorDoc.Image = global::LoanCenter.Properties.Resources.Document1;
            this.btnCreateKarmozdErrorDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreateKarmozdErrorDoc.Location = new System.Drawing.Point(305, 6);
            this.btnCreateKarmozdErrorDoc.Name = "btnCreateKarmozdErrorDoc";
            this.btnCreateKarmozdErrorDoc.Size = new System.Drawing.Size(200, 30);
            this.btnCreateKarmozdErrorDoc.TabIndex = 509;
            this.btnCreateKarmozdErrorDoc.Text = "ایجاد سند اصلاح کارمزد اعضاء";
            this.btnCreateKarmozdErrorDoc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCreateKarmozdErrorDoc.UseVisualStyleBackColor = true;
            this.btnCreateKarmozdErrorDoc.Click += new System.EventHandler(this.btnCreateKarmozdErrorDoc_Click);
            // 
            // frmCheckErrors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.CancelButton = this.button5;
            this.ClientSize = new System.Drawing.Size(801, 457);
            this.Controls.Add(this.btnCreateKarmozdErrorDoc);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button5);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCheckErrors";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "اشکالات اسناد";
            this.Load += new System.EventHandler(this.frmCheckErrors_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCheckErrors_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem removeError;
        private System.Windows.Forms.ToolStripMenuItem errorHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuRefresh;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.DataGridViewTextBoxColumn rowIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn docId;
        private System.Windows.Forms.DataGridViewTextBoxColumn errorType;
        private System.Windows.Forms.DataGridViewTextBoxColumn errorMsg;
        private System.Windows.Forms.DataGridViewTextBoxColumn docNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn docDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn accountTitle;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button btnCreateKarmozdErrorDoc;
    }
}
