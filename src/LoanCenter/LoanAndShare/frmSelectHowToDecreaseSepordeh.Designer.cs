namespace LoanCenter.LoanAndShare
{
    partial class frmSelectHowToDecreaseSepordeh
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoPayWithCheque = new System.Windows.Forms.RadioButton();
            this.rdoPayWithInternalFish = new System.Windows.Forms.RadioButton();
            this.rdoPayWithBestankaran = new System.Windows.Forms.RadioButton();
            this.btnSelectAccount = new System.Windows.Forms.Button();
            this.lblAccount = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.faDate1 = new System.FaDate();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoPayWithCheque);
            this.groupBox1.Controls.Add(this.rdoPayWithInternalFish);
            this.groupBox1.Controls.Add(this.rdoPayWithBestankaran);
            this.groupBox1.Controls.Add(this.btnSelectAccount);
            this.groupBox1.Controls.Add(this.lblAccount);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(356, 140);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "انتخاب نحوه پرداخت سپرده";
            // 
            // rdoPayWithCheque
            // 
            this.rdoPayWithCheque.Checked = true;
            this.rdoPayWithCheque.Location = new System.Drawing.Point(20, 22);
            this.rdoPayWithCheque.Name = "rdoPayWithCheque";
            this.rdoPayWithCheque.Size = new System.Drawing.Size(320, 24);
            this.rdoPayWithCheque.TabIndex = 0;
            this.rdoPayWithCheque.TabStop = true;
            this.rdoPayWithCheque.Text = "پرداخت با صدور چک";
            // 
            // rdoPayWithInternalFish
            // 
            this.rdoPayWithInternalFish.Location = new System.Drawing.Point(20, 50);
            this.rdoPayWithInternalFish.Name = "rdoPayWithInternalFish";
            this.rdoPayWithInternalFish.Size = new System.Drawing.Size(320, 24);
            this.rdoPayWithInternalFish.TabIndex = 1;
            this.rdoPayWithInternalFish.Text = "پرداخت با فيش داخلي (واريز به حساب)";
            // 
            // rdoPayWithBestankaran
            // 
            this.rdoPayWithBestankaran.Location = new System.Drawing.Point(20, 78);
            this.rdoPayWithBestankaran.Name = "rdoPayWithBestankaran";
            this.rdoPayWithBestankaran.Size = new System.Drawing.Size(320, 24);
            this.rdoPayWithBestankaran.TabIndex = 2;
            this.rdoPayWithBestankaran.Text = "انتقال به حساب بستانکاران";
            this.rdoPayWithBestankaran.CheckedChanged += new System.EventHandler(this.rdoPayWithBestankaran_CheckedChanged);
            // 
            // btnSelectAccount
            // 
            this.btnSelectAccount.Enabled = false;
            this.btnSelectAccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAccount.Location = new System.Drawing.Point(240, 106);
            this.btnSelectAccount.Name = "btnSelectAccount";
            this.btnSelectAccount.Size = new System.Drawing.Size(100, 26);
            this.btnSelectAccount.TabIndex = 3;
            this.btnSelectAccount.Text = "انتخاب حساب";
            this.btnSelectAccount.UseVisualStyleBackColor = true;
            this.btnSelectAccount.Click += new System.EventHandler(this.btnSelectAccount_Click);
            // 
            // lblAccount
            // 
            this.lblAccount.Location = new System.Drawing.Point(10, 106);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(224, 26);
            this.lblAccount.TabIndex = 4;
            this.lblAccount.Text = "-";
            this.lblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(228, 163);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 23);
            this.label4.TabIndex = 1;
            this.label4.Text = "تاریخ پرداخت سپرده";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // faDate1
            // 
            this.faDate1.BackColor = System.Drawing.Color.White;
            this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate1.Location = new System.Drawing.Point(80, 163);
            this.faDate1.Margin = new System.Windows.Forms.Padding(0);
            this.faDate1.MaximumSize = new System.Drawing.Size(635, 23);
            this.faDate1.MinimumSize = new System.Drawing.Size(116, 21);
            this.faDate1.Name = "faDate1";
            this.faDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate1.Size = new System.Drawing.Size(140, 23);
            this.faDate1.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnOK.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(198, 202);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "تاييد";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnCancel.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(98, 202);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSelectHowToDecreaseSepordeh
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 245);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.faDate1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectHowToDecreaseSepordeh";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "فرم انتخاب نحوه پرداخت سپرده";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoPayWithCheque;
        private System.Windows.Forms.RadioButton rdoPayWithInternalFish;
        private System.Windows.Forms.RadioButton rdoPayWithBestankaran;
        private System.Windows.Forms.Button btnSelectAccount;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label label4;
        private System.FaDate faDate1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
