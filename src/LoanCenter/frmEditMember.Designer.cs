namespace LoanCenter
{
    partial class frmEditMember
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
            this.lblName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.faDate1 = new System.FaDate();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMemberNum = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNationalCode = new System.Windows.Forms.TextBox();
            this.BTNExit = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.lblName);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.faDate1);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.txtMemberNum);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.txtNationalCode);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox3.Size = new System.Drawing.Size(400, 150);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "ويرايش مشخصات عضو";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(274, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 17);
            this.label4.TabIndex = 20;
            this.label4.Text = "نام ونام خانوادگي : ";
            // 
            // lblName
            // 
            this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName.Location = new System.Drawing.Point(12, 21);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(254, 22);
            this.lblName.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(274, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 17);
            this.label3.TabIndex = 22;
            this.label3.Text = "تاريخ عضويت : ";
            // 
            // faDate1
            // 
            this.faDate1.BackColor = System.Drawing.Color.White;
            this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate1.Location = new System.Drawing.Point(114, 53);
            this.faDate1.Name = "faDate1";
            this.faDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate1.Size = new System.Drawing.Size(152, 23);
            this.faDate1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(274, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 17);
            this.label1.TabIndex = 23;
            this.label1.Text = "شماره عضويت : ";
            // 
            // txtMemberNum
            // 
            this.txtMemberNum.Location = new System.Drawing.Point(114, 85);
            this.txtMemberNum.MaxLength = 15;
            this.txtMemberNum.Name = "txtMemberNum";
            this.txtMemberNum.Size = new System.Drawing.Size(152, 22);
            this.txtMemberNum.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(274, 118);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 17);
            this.label2.TabIndex = 24;
            this.label2.Text = "کد ملي : ";
            // 
            // txtNationalCode
            // 
            this.txtNationalCode.Location = new System.Drawing.Point(114, 115);
            this.txtNationalCode.MaxLength = 20;
            this.txtNationalCode.Name = "txtNationalCode";
            this.txtNationalCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNationalCode.Size = new System.Drawing.Size(152, 22);
            this.txtNationalCode.TabIndex = 2;
            // 
            // BTNExit
            // 
            this.BTNExit.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.BTNExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNExit.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.BTNExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTNExit.Location = new System.Drawing.Point(274, 170);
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
            this.btnOk.Location = new System.Drawing.Point(346, 170);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(66, 27);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "تائيد";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmEditMember
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(424, 209);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox3);
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmEditMember";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ويرايش عضو";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditMember_KeyDown);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label3;
        public System.FaDate faDate1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtMemberNum;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtNationalCode;
        private System.Windows.Forms.Button BTNExit;
        private System.Windows.Forms.Button btnOk;
    }
}
