namespace AccountingEngin
{
    partial class frmPrintCheque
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
            this.lblCheque = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoJam = new System.Windows.Forms.RadioButton();
            this.rdoSepehr = new System.Windows.Forms.RadioButton();
            this.rdoSiba = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkShowX = new System.Windows.Forms.CheckBox();
            this.chkPorfarajh = new System.Windows.Forms.CheckBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnPrintReport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCheque
            // 
            this.lblCheque.Location = new System.Drawing.Point(12, 10);
            this.lblCheque.Name = "lblCheque";
            this.lblCheque.Size = new System.Drawing.Size(418, 36);
            this.lblCheque.TabIndex = 0;
            this.lblCheque.Text = "چک";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoJam);
            this.groupBox1.Controls.Add(this.rdoSepehr);
            this.groupBox1.Controls.Add(this.rdoSiba);
            this.groupBox1.Location = new System.Drawing.Point(12, 50);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(418, 106);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "فرم چک";
            // 
            // rdoSiba
            // 
            this.rdoSiba.Location = new System.Drawing.Point(150, 22);
            this.rdoSiba.Name = "rdoSiba";
            this.rdoSiba.Size = new System.Drawing.Size(256, 22);
            this.rdoSiba.TabIndex = 0;
            this.rdoSiba.Text = "چک بانک ملي (سيبا)";
            this.rdoSiba.UseVisualStyleBackColor = true;
            this.rdoSiba.CheckedChanged += new System.EventHandler(this.rdoBank_CheckedChanged);
            // 
            // rdoSepehr
            // 
            this.rdoSepehr.Location = new System.Drawing.Point(150, 48);
            this.rdoSepehr.Name = "rdoSepehr";
            this.rdoSepehr.Size = new System.Drawing.Size(256, 22);
            this.rdoSepehr.TabIndex = 1;
            this.rdoSepehr.Text = "چک بانک صادرات (سپهر)";
            this.rdoSepehr.UseVisualStyleBackColor = true;
            this.rdoSepehr.CheckedChanged += new System.EventHandler(this.rdoBank_CheckedChanged);
            // 
            // rdoJam
            // 
            this.rdoJam.Location = new System.Drawing.Point(150, 74);
            this.rdoJam.Name = "rdoJam";
            this.rdoJam.Size = new System.Drawing.Size(256, 22);
            this.rdoJam.TabIndex = 2;
            this.rdoJam.Text = "چک بانک ملت (جام)";
            this.rdoJam.UseVisualStyleBackColor = true;
            this.rdoJam.CheckedChanged += new System.EventHandler(this.rdoBank_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkShowX);
            this.groupBox2.Controls.Add(this.chkPorfarajh);
            this.groupBox2.Location = new System.Drawing.Point(12, 162);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(418, 78);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "چاپ با قالب گزارش";
            // 
            // chkPorfarajh
            // 
            this.chkPorfarajh.Location = new System.Drawing.Point(150, 22);
            this.chkPorfarajh.Name = "chkPorfarajh";
            this.chkPorfarajh.Size = new System.Drawing.Size(256, 22);
            this.chkPorfarajh.TabIndex = 0;
            this.chkPorfarajh.Text = "چاپ پرفراژ مبلغ";
            this.chkPorfarajh.UseVisualStyleBackColor = true;
            // 
            // chkShowX
            // 
            this.chkShowX.Location = new System.Drawing.Point(150, 48);
            this.chkShowX.Name = "chkShowX";
            this.chkShowX.Size = new System.Drawing.Size(256, 22);
            this.chkShowX.TabIndex = 1;
            this.chkShowX.Text = "علامت X در دو طرف مبلغ";
            this.chkShowX.UseVisualStyleBackColor = true;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = global::LoanCenter.Properties.Resources.print_16;
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new System.Drawing.Point(330, 250);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 30);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "چاپ چک";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrintReport
            // 
            this.btnPrintReport.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnPrintReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintReport.Image = global::LoanCenter.Properties.Resources.print_16;
            this.btnPrintReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintReport.Location = new System.Drawing.Point(184, 250);
            this.btnPrintReport.Name = "btnPrintReport";
            this.btnPrintReport.Size = new System.Drawing.Size(140, 30);
            this.btnPrintReport.TabIndex = 4;
            this.btnPrintReport.Text = "چاپ با قالب گزارش";
            this.btnPrintReport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintReport.UseVisualStyleBackColor = false;
            this.btnPrintReport.Click += new System.EventHandler(this.btnPrintReport_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(12, 250);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(84, 30);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "بستن";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmPrintCheque
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(442, 290);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnPrintReport);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblCheque);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrintCheque";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "چاپ چک";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPrintCheque_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblCheque;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoSiba;
        private System.Windows.Forms.RadioButton rdoSepehr;
        private System.Windows.Forms.RadioButton rdoJam;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkPorfarajh;
        private System.Windows.Forms.CheckBox chkShowX;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnPrintReport;
        private System.Windows.Forms.Button btnClose;
    }
}
