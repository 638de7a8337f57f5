namespace AccountingEngin
{
    partial class frmIssueCheque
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIssueCheque));
            this.serialNo = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.recieverBankBranch = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.recieverBankName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.recieverName2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.recieverBankNo = new System.Windows.Forms.TextBox();
            this.rdoSaller = new System.Windows.Forms.RadioButton();
            this.rdoBoss = new System.Windows.Forms.RadioButton();
            this.recieverName = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtBankNo = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnSelectChequeBook = new System.Windows.Forms.Button();
            this.BankRemain = new common.NumberBox();
            this.faDate1 = new System.FaDate();
            this.label4 = new System.Windows.Forms.Label();
            this.amount = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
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
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // serialNo
            // 
            this.serialNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.serialNo.Location = new System.Drawing.Point(304, 96);
            this.serialNo.Margin = new System.Windows.Forms.Padding(2);
            this.serialNo.MaxLength = 10;
            this.serialNo.Name = "serialNo";
            this.serialNo.Size = new System.Drawing.Size(182, 22);
            this.serialNo.TabIndex = 2;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(502, 98);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(118, 18);
            this.label13.TabIndex = 503;
            this.label13.Text = "شماره سريال چك :";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.recieverBankBranch);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.recieverBankName);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.recieverName2);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.recieverBankNo);
            this.groupBox2.Controls.Add(this.rdoSaller);
            this.groupBox2.Controls.Add(this.rdoBoss);
            this.groupBox2.Controls.Add(this.recieverName);
            this.groupBox2.Location = new System.Drawing.Point(296, 128);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(324, 200);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "در وجه";
            // 
            // recieverBankBranch
            // 
            this.recieverBankBranch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.recieverBankBranch.Enabled = false;
            this.recieverBankBranch.Location = new System.Drawing.Point(8, 162);
            this.recieverBankBranch.Margin = new System.Windows.Forms.Padding(2);
            this.recieverBankBranch.MaxLength = 35;
            this.recieverBankBranch.Name = "recieverBankBranch";
            this.recieverBankBranch.Size = new System.Drawing.Size(179, 22);
            this.recieverBankBranch.TabIndex = 6;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(203, 165);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(98, 15);
            this.label10.TabIndex = 558;
            this.label10.Text = "نام شعبه :";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // recieverBankName
            // 
            this.recieverBankName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.recieverBankName.Enabled = false;
            this.recieverBankName.Location = new System.Drawing.Point(8, 135);
            this.recieverBankName.Margin = new System.Windows.Forms.Padding(2);
            this.recieverBankName.MaxLength = 35;
            this.recieverBankName.Name = "recieverBankName";
            this.recieverBankName.Size = new System.Drawing.Size(179, 22);
            this.recieverBankName.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(203, 138);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(98, 15);
            this.label9.TabIndex = 556;
            this.label9.Text = "نام بانک :";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // recieverName2
            // 
            this.recieverName2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.recieverName2.Enabled = false;
            this.recieverName2.Location = new System.Drawing.Point(8, 108);
            this.recieverName2.Margin = new System.Windows.Forms.Padding(2);
            this.recieverName2.MaxLength = 35;
            this.recieverName2.Name = "recieverName2";
            this.recieverName2.Size = new System.Drawing.Size(179, 22);
            this.recieverName2.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(203, 111);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(98, 15);
            this.label8.TabIndex = 554;
            this.label8.Text = "به نام :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(203, 88);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 16);
            this.label2.TabIndex = 553;
            this.label2.Text = "شماره حساب :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // recieverBankNo
            // 
            this.recieverBankNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.recieverBankNo.Enabled = false;
            this.recieverBankNo.Location = new System.Drawing.Point(8, 81);
            this.recieverBankNo.Margin = new System.Windows.Forms.Padding(2);
            this.recieverBankNo.MaxLength = 35;
            this.recieverBankNo.Name = "recieverBankNo";
            this.recieverBankNo.Size = new System.Drawing.Size(179, 22);
            this.recieverBankNo.TabIndex = 3;
            // 
            // rdoSaller
            // 
            this.rdoSaller.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoSaller.Location = new System.Drawing.Point(203, 56);
            this.rdoSaller.Name = "rdoSaller";
            this.rdoSaller.Size = new System.Drawing.Size(95, 20);
            this.rdoSaller.TabIndex = 2;
            this.rdoSaller.TabStop = true;
            this.rdoSaller.Text = "فروشنده";
            this.rdoSaller.UseVisualStyleBackColor = true;
            this.rdoSaller.CheckedChanged += new System.EventHandler(this.rdoSaller_CheckedChanged);
            // 
            // rdoBoss
            // 
            this.rdoBoss.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoBoss.Location = new System.Drawing.Point(210, 21);
            this.rdoBoss.Name = "rdoBoss";
            this.rdoBoss.Size = new System.Drawing.Size(88, 20);
            this.rdoBoss.TabIndex = 0;
            this.rdoBoss.TabStop = true;
            this.rdoBoss.Text = "شخصي";
            this.rdoBoss.UseVisualStyleBackColor = true;
            this.rdoBoss.CheckedChanged += new System.EventHandler(this.rdoBoss_CheckedChanged);
            // 
            // recieverName
            // 
            this.recieverName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.recieverName.Enabled = false;
            this.recieverName.Location = new System.Drawing.Point(8, 21);
            this.recieverName.Margin = new System.Windows.Forms.Padding(2);
            this.recieverName.MaxLength = 35;
            this.recieverName.Name = "recieverName";
            this.recieverName.Size = new System.Drawing.Size(179, 22);
            this.recieverName.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtBankNo);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.btnSelectChequeBook);
            this.groupBox1.Controls.Add(this.BankRemain);
            this.groupBox1.Controls.Add(this.faDate1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.amount);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.serialNo);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(633, 343);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "مشخصات چک";
            // 
            // txtBankNo
            // 
            this.txtBankNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBankNo.Enabled = false;
            this.txtBankNo.Location = new System.Drawing.Point(24, 101);
            this.txtBankNo.Margin = new System.Windows.Forms.Padding(2);
            this.txtBankNo.MaxLength = 35;
            this.txtBankNo.Name = "txtBankNo";
            this.txtBankNo.Size = new System.Drawing.Size(258, 22);
            this.txtBankNo.TabIndex = 566;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(125, 42);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(160, 18);
            this.label12.TabIndex = 565;
            this.label12.Text = "مانده تا تاريخ انتخاب شده : ";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSelectChequeBook
            // 
            this.btnSelectChequeBook.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnSelectChequeBook.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectChequeBook.BackgroundImage")));
            this.btnSelectChequeBook.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSelectChequeBook.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnSelectChequeBook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectChequeBook.Location = new System.Drawing.Point(24, 55);
            this.btnSelectChequeBook.Name = "btnSelectChequeBook";
            this.btnSelectChequeBook.Size = new System.Drawing.Size(32, 31);
            this.btnSelectChequeBook.TabIndex = 564;
            this.btnSelectChequeBook.UseVisualStyleBackColor = true;
            this.btnSelectChequeBook.Click += new System.EventHandler(this.btnSelectChequeBook_Click);
            // 
            // BankRemain
            // 
            this.BankRemain.BackColor = System.Drawing.SystemColors.Control;
            this.BankRemain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BankRemain.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.BankRemain.Location = new System.Drawing.Point(103, 63);
            this.BankRemain.MaxLength = 32767;
            this.BankRemain.Name = "BankRemain";
            this.BankRemain.ReadOnly = true;
            this.BankRemain.ShowZeroValue = true;
            this.BankRemain.Size = new System.Drawing.Size(179, 22);
            this.BankRemain.TabIndex = 563;
            this.BankRemain.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.BankRemain.UseAsCurrency = true;
            this.BankRemain.Value = ((long)(0));
            // 
            // faDate1
            // 
            this.faDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.faDate1.BackColor = System.Drawing.Color.White;
            this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDate1.Location = new System.Drawing.Point(304, 21);
            this.faDate1.Margin = new System.Windows.Forms.Padding(0);
            this.faDate1.MaximumSize = new System.Drawing.Size(635, 23);
            this.faDate1.MinimumSize = new System.Drawing.Size(116, 21);
            this.faDate1.Name = "faDate1";
            this.faDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate1.Size = new System.Drawing.Size(182, 23);
            this.faDate1.TabIndex = 0;
            this.faDate1.DateChanged += new System.FaDate.DateChangedCompletedEventHandler(this.faDate1_DateChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(502, 21);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 18);
            this.label4.TabIndex = 562;
            this.label4.Text = "تاريخ صدور :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // amount
            // 
            this.amount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.amount.Location = new System.Drawing.Point(304, 60);
            this.amount.Margin = new System.Windows.Forms.Padding(2);
            this.amount.MaxLength = 35;
            this.amount.Name = "amount";
            this.amount.Size = new System.Drawing.Size(182, 22);
            this.amount.TabIndex = 1;
            this.amount.Text = "0";
            this.amount.TextChanged += new System.EventHandler(this.amount_TextChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(502, 63);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(118, 18);
            this.label3.TabIndex = 561;
            this.label3.Text = "مبلغ :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(6, 128);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(284, 200);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "امضاء کنندگان";
            // 
            // signer5
            // 
            this.signer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.signer5.Location = new System.Drawing.Point(18, 157);
            this.signer5.Margin = new System.Windows.Forms.Padding(2);
            this.signer5.MaxLength = 35;
            this.signer5.Name = "signer5";
            this.signer5.Size = new System.Drawing.Size(179, 22);
            this.signer5.TabIndex = 4;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(213, 160);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 15);
            this.label11.TabIndex = 568;
            this.label11.Text = "5 :";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // signer4
            // 
            this.signer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.signer4.Location = new System.Drawing.Point(18, 123);
            this.signer4.Margin = new System.Windows.Forms.Padding(2);
            this.signer4.MaxLength = 35;
            this.signer4.Name = "signer4";
            this.signer4.Size = new System.Drawing.Size(179, 22);
            this.signer4.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(213, 126);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 15);
            this.label7.TabIndex = 566;
            this.label7.Text = "4 :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // signer3
            // 
            this.signer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.signer3.Location = new System.Drawing.Point(18, 89);
            this.signer3.Margin = new System.Windows.Forms.Padding(2);
            this.signer3.MaxLength = 35;
            this.signer3.Name = "signer3";
            this.signer3.Size = new System.Drawing.Size(179, 22);
            this.signer3.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(213, 92);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 15);
            this.label6.TabIndex = 564;
            this.label6.Text = "3 :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // signer2
            // 
            this.signer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.signer2.Location = new System.Drawing.Point(18, 55);
            this.signer2.Margin = new System.Windows.Forms.Padding(2);
            this.signer2.MaxLength = 35;
            this.signer2.Name = "signer2";
            this.signer2.Size = new System.Drawing.Size(179, 22);
            this.signer2.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(213, 58);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 15);
            this.label5.TabIndex = 562;
            this.label5.Text = "2 :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // signer1
            // 
            this.signer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.signer1.Location = new System.Drawing.Point(18, 21);
            this.signer1.Margin = new System.Windows.Forms.Padding(2);
            this.signer1.MaxLength = 35;
            this.signer1.Name = "signer1";
            this.signer1.Size = new System.Drawing.Size(179, 22);
            this.signer1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(213, 24);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 15);
            this.label1.TabIndex = 560;
            this.label1.Text = "1 :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button1
            // 
            this.button1.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button1.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = global::LoanCenter.Properties.Resources.Accept_16;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(389, 371);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 30);
            this.button1.TabIndex = 1;
            this.button1.Text = "تائيد";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button3
            // 
            this.button3.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button3.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.Location = new System.Drawing.Point(308, 371);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 30);
            this.button3.TabIndex = 2;
            this.button3.Text = "بستن";
            this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button3.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button2.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button2.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Image = global::LoanCenter.Properties.Resources.Disable_16;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.Location = new System.Drawing.Point(470, 371);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 30);
            this.button2.TabIndex = 7;
            this.button2.Text = "انصراف";
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnPrint.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = global::LoanCenter.Properties.Resources.print_16;
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new System.Drawing.Point(551, 371);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(81, 30);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = "چاپ چک";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // frmIssueCheque
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(659, 402);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIssueCheque";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "مشخصات چک";
            this.Load += new System.EventHandler(this.frmGetPaymentType_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmIssueCheque_KeyDown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.TextBox recieverBankBranch;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox recieverBankName;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox recieverName2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox recieverBankNo;
        public System.Windows.Forms.RadioButton rdoSaller;
        public System.Windows.Forms.RadioButton rdoBoss;
        public System.Windows.Forms.TextBox recieverName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        public System.Windows.Forms.TextBox serialNo;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.TextBox amount;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox signer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox signer5;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox signer4;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox signer3;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox signer2;
        private System.Windows.Forms.Label label5;
        private common.NumberBox BankRemain;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnSelectChequeBook;
        public System.Windows.Forms.TextBox txtBankNo;
        public System.FaDate faDate1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnPrint;
    }
}
