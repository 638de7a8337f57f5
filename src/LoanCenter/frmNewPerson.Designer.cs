namespace LoanCenter
{
    partial class frmNewPerson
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
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPersonnelCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFatherName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNationalCode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBirthCertificate = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbEmployType = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbRegion = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtAccountNo = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtPhoneNum = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.MembershipStartDate = new System.FaDate();
            this.label13 = new System.Windows.Forms.Label();
            this.txtMemberNum = new System.Windows.Forms.TextBox();
            this.BTNExit = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.txtPersonnelCode);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.txtFirstName);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txtLastName);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txtFatherName);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.txtNationalCode);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.txtBirthCertificate);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.cmbEmployType);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.cmbRegion);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.txtAccountNo);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.txtPhoneNum);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.txtAddress);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.MembershipStartDate);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.txtMemberNum);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox3.Size = new System.Drawing.Size(456, 414);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "مشخصات فرد متفرقه (خارج از فايل حقوق)";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(330, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 17);
            this.label1.TabIndex = 20;
            this.label1.Text = "کد پرسنلي : ";
            // 
            // txtPersonnelCode
            // 
            this.txtPersonnelCode.MaxLength = 18;
            this.txtPersonnelCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPersonnelCode.Location = new System.Drawing.Point(170, 24);
            this.txtPersonnelCode.Name = "txtPersonnelCode";
            this.txtPersonnelCode.Size = new System.Drawing.Size(152, 22);
            this.txtPersonnelCode.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(330, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 17);
            this.label2.TabIndex = 21;
            this.label2.Text = "نام : ";
            // 
            // txtFirstName
            // 
            this.txtFirstName.MaxLength = 50;
            this.txtFirstName.Location = new System.Drawing.Point(170, 54);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(152, 22);
            this.txtFirstName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(330, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 17);
            this.label3.TabIndex = 22;
            this.label3.Text = "نام خانوادگي : ";
            // 
            // txtLastName
            // 
            this.txtLastName.MaxLength = 50;
            this.txtLastName.Location = new System.Drawing.Point(170, 84);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(152, 22);
            this.txtLastName.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(330, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 17);
            this.label4.TabIndex = 23;
            this.label4.Text = "نام پدر : ";
            // 
            // txtFatherName
            // 
            this.txtFatherName.MaxLength = 50;
            this.txtFatherName.Location = new System.Drawing.Point(170, 114);
            this.txtFatherName.Name = "txtFatherName";
            this.txtFatherName.Size = new System.Drawing.Size(152, 22);
            this.txtFatherName.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(330, 147);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(116, 17);
            this.label5.TabIndex = 24;
            this.label5.Text = "کد ملي : ";
            // 
            // txtNationalCode
            // 
            this.txtNationalCode.MaxLength = 20;
            this.txtNationalCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNationalCode.Location = new System.Drawing.Point(170, 144);
            this.txtNationalCode.Name = "txtNationalCode";
            this.txtNationalCode.Size = new System.Drawing.Size(152, 22);
            this.txtNationalCode.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(330, 177);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(116, 17);
            this.label6.TabIndex = 25;
            this.label6.Text = "شماره شناسنامه : ";
            // 
            // txtBirthCertificate
            // 
            this.txtBirthCertificate.MaxLength = 20;
            this.txtBirthCertificate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtBirthCertificate.Location = new System.Drawing.Point(170, 174);
            this.txtBirthCertificate.Name = "txtBirthCertificate";
            this.txtBirthCertificate.Size = new System.Drawing.Size(152, 22);
            this.txtBirthCertificate.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(330, 207);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(116, 17);
            this.label7.TabIndex = 26;
            this.label7.Text = "نوع استخدام : ";
            // 
            // cmbEmployType
            // 
            this.cmbEmployType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmployType.Location = new System.Drawing.Point(170, 204);
            this.cmbEmployType.Name = "cmbEmployType";
            this.cmbEmployType.Size = new System.Drawing.Size(152, 22);
            this.cmbEmployType.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(330, 237);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(116, 17);
            this.label8.TabIndex = 27;
            this.label8.Text = "منطقه : ";
            // 
            // cmbRegion
            // 
            this.cmbRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegion.Location = new System.Drawing.Point(12, 234);
            this.cmbRegion.Name = "cmbRegion";
            this.cmbRegion.Size = new System.Drawing.Size(310, 22);
            this.cmbRegion.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(330, 267);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(116, 17);
            this.label9.TabIndex = 28;
            this.label9.Text = "شماره حساب : ";
            // 
            // txtAccountNo
            // 
            this.txtAccountNo.MaxLength = 26;
            this.txtAccountNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAccountNo.Location = new System.Drawing.Point(12, 264);
            this.txtAccountNo.Name = "txtAccountNo";
            this.txtAccountNo.Size = new System.Drawing.Size(310, 22);
            this.txtAccountNo.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(330, 297);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(116, 17);
            this.label10.TabIndex = 29;
            this.label10.Text = "شماره تلفن : ";
            // 
            // txtPhoneNum
            // 
            this.txtPhoneNum.MaxLength = 100;
            this.txtPhoneNum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPhoneNum.Location = new System.Drawing.Point(170, 294);
            this.txtPhoneNum.Name = "txtPhoneNum";
            this.txtPhoneNum.Size = new System.Drawing.Size(152, 22);
            this.txtPhoneNum.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(330, 327);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(116, 17);
            this.label11.TabIndex = 30;
            this.label11.Text = "آدرس : ";
            // 
            // txtAddress
            // 
            this.txtAddress.MaxLength = 250;
            this.txtAddress.Location = new System.Drawing.Point(12, 324);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(310, 22);
            this.txtAddress.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(330, 357);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(116, 17);
            this.label12.TabIndex = 31;
            this.label12.Text = "تاريخ عضويت : ";
            // 
            // MembershipStartDate
            // 
            this.MembershipStartDate.BackColor = System.Drawing.Color.White;
            this.MembershipStartDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MembershipStartDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.MembershipStartDate.Location = new System.Drawing.Point(170, 354);
            this.MembershipStartDate.Name = "MembershipStartDate";
            this.MembershipStartDate.Size = new System.Drawing.Size(152, 23);
            this.MembershipStartDate.TabIndex = 11;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(330, 387);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(116, 17);
            this.label13.TabIndex = 32;
            this.label13.Text = "شماره عضويت : ";
            // 
            // txtMemberNum
            // 
            this.txtMemberNum.MaxLength = 15;
            this.txtMemberNum.Location = new System.Drawing.Point(170, 384);
            this.txtMemberNum.Name = "txtMemberNum";
            this.txtMemberNum.Size = new System.Drawing.Size(152, 22);
            this.txtMemberNum.TabIndex = 12;
            // 
            // BTNExit
            // 
            this.BTNExit.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.BTNExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNExit.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.BTNExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTNExit.Location = new System.Drawing.Point(330, 434);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(66, 27);
            this.BTNExit.TabIndex = 2;
            this.BTNExit.Text = "بستن";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.Click += new System.EventHandler(this.BTNExit_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Image = global::LoanCenter.Properties.Resources.Accept_16;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(402, 434);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(66, 27);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "تائيد";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmNewPerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(480, 473);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox3);
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmNewPerson";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تعريف فرد متفرقه";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNewPerson_KeyDown);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPersonnelCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtFatherName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtNationalCode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtBirthCertificate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbEmployType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbRegion;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtAccountNo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtPhoneNum;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label label12;
        public System.FaDate MembershipStartDate;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox txtMemberNum;
        private System.Windows.Forms.Button BTNExit;
        private System.Windows.Forms.Button btnOk;
    }
}
