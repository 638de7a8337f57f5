namespace LoanCenter
{
    partial class frmNewMember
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
            this.label4 = new System.Windows.Forms.Label();
            this.person = new common.SearchBox();
            this.chkVoras = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbVoras = new common.SearchBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblRegion = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.MembershipStartDate = new System.FaDate();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMemberNum = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRequestNum = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbKasrCode = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtShredShare = new common.NumberBox();
            this.label7 = new System.Windows.Forms.Label();
            this.PhoneNum = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtAccountNo = new System.Windows.Forms.TextBox();
            this.BTNExit = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.person);
            this.groupBox3.Controls.Add(this.chkVoras);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.cmbVoras);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.lblRegion);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.MembershipStartDate);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.txtMemberNum);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.txtRequestNum);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.cmbKasrCode);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.txtShredShare);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.PhoneNum);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.txtAccountNo);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox3.Size = new System.Drawing.Size(456, 352);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "مشخصات عضو جديد";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(330, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 17);
            this.label4.TabIndex = 20;
            this.label4.Text = "نام ونام خانوادگي : ";
            // 
            // person
            // 
            this.person.BackColor = System.Drawing.Color.White;
            this.person.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.person.Location = new System.Drawing.Point(12, 21);
            this.person.MainSearchMode = common.DefaultSearchMode.FullTextSearch;
            this.person.MinimumSize = new System.Drawing.Size(70, 24);
            this.person.Name = "person";
            this.person.ShowItemMode = common.ShowSearchItemMode.CodeAndTitle;
            this.person.Size = new System.Drawing.Size(310, 24);
            this.person.TabIndex = 0;
            this.person.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.person_ItemSelected);
            // 
            // chkVoras
            // 
            this.chkVoras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkVoras.Location = new System.Drawing.Point(330, 54);
            this.chkVoras.Name = "chkVoras";
            this.chkVoras.Size = new System.Drawing.Size(116, 20);
            this.chkVoras.TabIndex = 1;
            this.chkVoras.Text = "عضويت وارث";
            this.chkVoras.CheckedChanged += new System.EventHandler(this.chkVoras_CheckedChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(330, 84);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(116, 17);
            this.label9.TabIndex = 21;
            this.label9.Text = "وارث : ";
            // 
            // cmbVoras
            // 
            this.cmbVoras.BackColor = System.Drawing.Color.White;
            this.cmbVoras.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmbVoras.Enabled = false;
            this.cmbVoras.Location = new System.Drawing.Point(12, 81);
            this.cmbVoras.MainSearchMode = common.DefaultSearchMode.SearchByName;
            this.cmbVoras.MinimumSize = new System.Drawing.Size(70, 24);
            this.cmbVoras.Name = "cmbVoras";
            this.cmbVoras.ShowItemMode = common.ShowSearchItemMode.CodeAndTitle;
            this.cmbVoras.Size = new System.Drawing.Size(310, 24);
            this.cmbVoras.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(330, 116);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(116, 17);
            this.label10.TabIndex = 22;
            this.label10.Text = "منطقه : ";
            // 
            // lblRegion
            // 
            this.lblRegion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRegion.Location = new System.Drawing.Point(12, 113);
            this.lblRegion.Name = "lblRegion";
            this.lblRegion.Size = new System.Drawing.Size(310, 22);
            this.lblRegion.TabIndex = 23;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(330, 146);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 17);
            this.label3.TabIndex = 24;
            this.label3.Text = "تاريخ عضويت : ";
            // 
            // MembershipStartDate
            // 
            this.MembershipStartDate.BackColor = System.Drawing.Color.White;
            this.MembershipStartDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MembershipStartDate.Location = new System.Drawing.Point(170, 143);
            this.MembershipStartDate.Name = "MembershipStartDate";
            this.MembershipStartDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.MembershipStartDate.Size = new System.Drawing.Size(152, 23);
            this.MembershipStartDate.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(330, 176);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 17);
            this.label1.TabIndex = 25;
            this.label1.Text = "شماره عضويت : ";
            // 
            // txtMemberNum
            // 
            this.txtMemberNum.Location = new System.Drawing.Point(170, 173);
            this.txtMemberNum.MaxLength = 15;
            this.txtMemberNum.Name = "txtMemberNum";
            this.txtMemberNum.Size = new System.Drawing.Size(152, 22);
            this.txtMemberNum.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(330, 206);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 17);
            this.label2.TabIndex = 26;
            this.label2.Text = "شماره درخواست : ";
            // 
            // txtRequestNum
            // 
            this.txtRequestNum.Location = new System.Drawing.Point(170, 203);
            this.txtRequestNum.MaxLength = 50;
            this.txtRequestNum.Name = "txtRequestNum";
            this.txtRequestNum.Size = new System.Drawing.Size(152, 22);
            this.txtRequestNum.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(330, 236);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(116, 17);
            this.label5.TabIndex = 27;
            this.label5.Text = "کد کسر پاره سهام : ";
            // 
            // cmbKasrCode
            // 
            this.cmbKasrCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKasrCode.Location = new System.Drawing.Point(12, 233);
            this.cmbKasrCode.Name = "cmbKasrCode";
            this.cmbKasrCode.Size = new System.Drawing.Size(310, 22);
            this.cmbKasrCode.TabIndex = 6;
            this.cmbKasrCode.SelectedIndexChanged += new System.EventHandler(this.cmbKasrCode_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(330, 266);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(116, 17);
            this.label6.TabIndex = 28;
            this.label6.Text = "مبلغ پاره سهام : ";
            // 
            // txtShredShare
            // 
            this.txtShredShare.Location = new System.Drawing.Point(170, 263);
            this.txtShredShare.Name = "txtShredShare";
            this.txtShredShare.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtShredShare.Size = new System.Drawing.Size(152, 22);
            this.txtShredShare.TabIndex = 7;
            this.txtShredShare.UseAsCurrency = true;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(330, 296);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(116, 17);
            this.label7.TabIndex = 29;
            this.label7.Text = "شماره تلفن : ";
            // 
            // PhoneNum
            // 
            this.PhoneNum.Location = new System.Drawing.Point(170, 293);
            this.PhoneNum.MaxLength = 100;
            this.PhoneNum.Name = "PhoneNum";
            this.PhoneNum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.PhoneNum.Size = new System.Drawing.Size(152, 22);
            this.PhoneNum.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(330, 324);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(116, 17);
            this.label8.TabIndex = 30;
            this.label8.Text = "شماره حساب : ";
            // 
            // txtAccountNo
            // 
            this.txtAccountNo.Location = new System.Drawing.Point(12, 321);
            this.txtAccountNo.MaxLength = 26;
            this.txtAccountNo.Name = "txtAccountNo";
            this.txtAccountNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAccountNo.Size = new System.Drawing.Size(310, 22);
            this.txtAccountNo.TabIndex = 9;
            // 
            // BTNExit
            // 
            this.BTNExit.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.BTNExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNExit.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.BTNExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTNExit.Location = new System.Drawing.Point(330, 372);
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
            this.btnOk.Location = new System.Drawing.Point(402, 372);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(66, 27);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "تائيد";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmNewMember
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(480, 411);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox3);
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmNewMember";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "عضويت جديد";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmNewMember_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNewMember_KeyDown);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label4;
        public common.SearchBox person;
        public System.Windows.Forms.CheckBox chkVoras;
        private System.Windows.Forms.Label label9;
        public common.SearchBox cmbVoras;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblRegion;
        private System.Windows.Forms.Label label3;
        public System.FaDate MembershipStartDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMemberNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtRequestNum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbKasrCode;
        private System.Windows.Forms.Label label6;
        private common.NumberBox txtShredShare;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox PhoneNum;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtAccountNo;
        private System.Windows.Forms.Button BTNExit;
        private System.Windows.Forms.Button btnOk;
    }
}
