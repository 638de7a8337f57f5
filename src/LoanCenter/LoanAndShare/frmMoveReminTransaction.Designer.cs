namespace LoanCenter.LoanAndShare
{
    partial class frmMoveReminTransaction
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMoveReminTransaction));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkForm3 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbDestinationKasrCode = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbSourceKasrCode = new System.Windows.Forms.ComboBox();
            this.IssueDate = new System.FaDate();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDestinationRegion = new Combo.Combo();
            this.cmbSourceRegion = new Combo.Combo();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.BTNExit = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.rbSuorce = new System.Windows.Forms.RadioButton();
            this.rbDestination = new System.Windows.Forms.RadioButton();
            this.rbAllsourceAndDest = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.rbAllsourceAndDest);
            this.groupBox1.Controls.Add(this.rbDestination);
            this.groupBox1.Controls.Add(this.rbSuorce);
            this.groupBox1.Controls.Add(this.chkForm3);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbDestinationKasrCode);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbSourceKasrCode);
            this.groupBox1.Controls.Add(this.IssueDate);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbDestinationRegion);
            this.groupBox1.Controls.Add(this.cmbSourceRegion);
            this.groupBox1.Location = new System.Drawing.Point(27, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1036, 350);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "انتخاب مناطق و کد های کسر";
            // 
            // chkForm3
            // 
            this.chkForm3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkForm3.AutoSize = true;
            this.chkForm3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkForm3.Location = new System.Drawing.Point(419, 225);
            this.chkForm3.Name = "chkForm3";
            this.chkForm3.Size = new System.Drawing.Size(582, 22);
            this.chkForm3.TabIndex = 596;
            this.chkForm3.Text = "آیا می خواهید فرم 3  برای افراد در کد کسر مبدا (حذف)و مقصد(ایجاد یا اصلاح) درج شود؟";
            this.chkForm3.UseVisualStyleBackColor = true;
            this.chkForm3.CheckedChanged += new System.EventHandler(this.chkForm3_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Location = new System.Drawing.Point(430, 124);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(171, 27);
            this.label5.TabIndex = 595;
            this.label5.Text = "کد کسر مقصد :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbDestinationKasrCode
            // 
            this.cmbDestinationKasrCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDestinationKasrCode.FormattingEnabled = true;
            this.cmbDestinationKasrCode.Location = new System.Drawing.Point(411, 154);
            this.cmbDestinationKasrCode.Name = "cmbDestinationKasrCode";
            this.cmbDestinationKasrCode.Size = new System.Drawing.Size(187, 26);
            this.cmbDestinationKasrCode.TabIndex = 594;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(844, 124);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(171, 27);
            this.label4.TabIndex = 593;
            this.label4.Text = "کد کسر مبداء :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSourceKasrCode
            // 
            this.cmbSourceKasrCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSourceKasrCode.FormattingEnabled = true;
            this.cmbSourceKasrCode.Location = new System.Drawing.Point(825, 154);
            this.cmbSourceKasrCode.Name = "cmbSourceKasrCode";
            this.cmbSourceKasrCode.Size = new System.Drawing.Size(187, 26);
            this.cmbSourceKasrCode.TabIndex = 592;
            // 
            // IssueDate
            // 
            this.IssueDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IssueDate.BackColor = System.Drawing.Color.White;
            this.IssueDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.IssueDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IssueDate.Location = new System.Drawing.Point(240, 228);
            this.IssueDate.Margin = new System.Windows.Forms.Padding(0);
            this.IssueDate.MaximumSize = new System.Drawing.Size(545, 19);
            this.IssueDate.MinimumSize = new System.Drawing.Size(100, 17);
            this.IssueDate.Name = "IssueDate";
            this.IssueDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.IssueDate.Size = new System.Drawing.Size(114, 19);
            this.IssueDate.TabIndex = 591;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(281, 195);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 33);
            this.label3.TabIndex = 590;
            this.label3.Text = "تاریخ سند :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(430, 36);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(171, 27);
            this.label2.TabIndex = 589;
            this.label2.Text = "منطقه مقصد :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(844, 36);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(171, 27);
            this.label1.TabIndex = 588;
            this.label1.Text = "منطقه مبداء :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbDestinationRegion
            // 
            this.cmbDestinationRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDestinationRegion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmbDestinationRegion.BackColor = System.Drawing.Color.White;
            this.cmbDestinationRegion.btnEditVisible = false;
            this.cmbDestinationRegion.fieldName = "";
            this.cmbDestinationRegion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbDestinationRegion.Items = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbDestinationRegion.Items")));
            this.cmbDestinationRegion.ItemsCode = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbDestinationRegion.ItemsCode")));
            this.cmbDestinationRegion.Location = new System.Drawing.Point(233, 63);
            this.cmbDestinationRegion.Margin = new System.Windows.Forms.Padding(0);
            this.cmbDestinationRegion.Name = "cmbDestinationRegion";
            this.cmbDestinationRegion.selectedCode = "-1";
            this.cmbDestinationRegion.SelectedIndex = -1;
            this.cmbDestinationRegion.selectedText = "";
            this.cmbDestinationRegion.selectedValue = ((long)(-1));
            this.cmbDestinationRegion.ShowDefaultSearch = true;
            this.cmbDestinationRegion.Size = new System.Drawing.Size(365, 29);
            this.cmbDestinationRegion.TabIndex = 587;
            this.cmbDestinationRegion.tableName = "";
            this.cmbDestinationRegion.Values = ((System.Collections.Generic.List<long>)(resources.GetObject("cmbDestinationRegion.Values")));
            this.cmbDestinationRegion.SelectedIndexChanged += new Combo.Combo.SelectedIndexChangedCompletedEventHandler(this.cmbDestinationRegion_SelectedIndexChanged);
            // 
            // cmbSourceRegion
            // 
            this.cmbSourceRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSourceRegion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmbSourceRegion.BackColor = System.Drawing.Color.White;
            this.cmbSourceRegion.btnEditVisible = false;
            this.cmbSourceRegion.fieldName = "";
            this.cmbSourceRegion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbSourceRegion.Items = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbSourceRegion.Items")));
            this.cmbSourceRegion.ItemsCode = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbSourceRegion.ItemsCode")));
            this.cmbSourceRegion.Location = new System.Drawing.Point(647, 63);
            this.cmbSourceRegion.Margin = new System.Windows.Forms.Padding(0);
            this.cmbSourceRegion.Name = "cmbSourceRegion";
            this.cmbSourceRegion.selectedCode = "-1";
            this.cmbSourceRegion.SelectedIndex = -1;
            this.cmbSourceRegion.selectedText = "";
            this.cmbSourceRegion.selectedValue = ((long)(-1));
            this.cmbSourceRegion.ShowDefaultSearch = true;
            this.cmbSourceRegion.Size = new System.Drawing.Size(365, 29);
            this.cmbSourceRegion.TabIndex = 586;
            this.cmbSourceRegion.tableName = "";
            this.cmbSourceRegion.Values = ((System.Collections.Generic.List<long>)(resources.GetObject("cmbSourceRegion.Values")));
            this.cmbSourceRegion.SelectedIndexChanged += new Combo.Combo.SelectedIndexChangedCompletedEventHandler(this.cmbSourceRegion_SelectedIndexChanged);
            this.cmbSourceRegion.Load += new System.EventHandler(this.cmbSourceRegion_Load);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "vista-backup-icon.jpg");
            this.imageList1.Images.SetKeyName(1, "OK.png");
            this.imageList1.Images.SetKeyName(2, "View.png");
            this.imageList1.Images.SetKeyName(3, "Delete, Cancel.png");
            this.imageList1.Images.SetKeyName(4, "list-reset.png");
            // 
            // BTNExit
            // 
            this.BTNExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTNExit.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.BTNExit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.BTNExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTNExit.ImageKey = "Delete, Cancel.png";
            this.BTNExit.ImageList = this.imageList1;
            this.BTNExit.Location = new System.Drawing.Point(781, 398);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(65, 30);
            this.BTNExit.TabIndex = 7;
            this.BTNExit.Text = "بستن";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.UseVisualStyleBackColor = false;
            this.BTNExit.Click += new System.EventHandler(this.BTNExit_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnOk.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.ImageKey = "OK.png";
            this.btnOk.ImageList = this.imageList1;
            this.btnOk.Location = new System.Drawing.Point(852, 398);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(93, 30);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "ایجاد سند";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // rbSuorce
            // 
            this.rbSuorce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbSuorce.AutoSize = true;
            this.rbSuorce.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbSuorce.Location = new System.Drawing.Point(582, 253);
            this.rbSuorce.Name = "rbSuorce";
            this.rbSuorce.Size = new System.Drawing.Size(373, 22);
            this.rbSuorce.TabIndex = 597;
            this.rbSuorce.TabStop = true;
            this.rbSuorce.Text = "در فرم 3، قسط و پاره سهام کد کسر مبدا قرار داده شود";
            this.rbSuorce.UseVisualStyleBackColor = true;
            // 
            // rbDestination
            // 
            this.rbDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbDestination.AutoSize = true;
            this.rbDestination.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbDestination.Location = new System.Drawing.Point(570, 281);
            this.rbDestination.Name = "rbDestination";
            this.rbDestination.Size = new System.Drawing.Size(385, 22);
            this.rbDestination.TabIndex = 598;
            this.rbDestination.TabStop = true;
            this.rbDestination.Text = "در فرم 3، قسط و پاره سهام کد کسر مقصد قرار داده شود";
            this.rbDestination.UseVisualStyleBackColor = true;
            // 
            // rbAllsourceAndDest
            // 
            this.rbAllsourceAndDest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbAllsourceAndDest.AutoSize = true;
            this.rbAllsourceAndDest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbAllsourceAndDest.Location = new System.Drawing.Point(481, 309);
            this.rbAllsourceAndDest.Name = "rbAllsourceAndDest";
            this.rbAllsourceAndDest.Size = new System.Drawing.Size(474, 22);
            this.rbAllsourceAndDest.TabIndex = 599;
            this.rbAllsourceAndDest.TabStop = true;
            this.rbAllsourceAndDest.Text = "در فرم 3، مجموع قسط و پاره سهام کد کسر مبدا و مقصد قرار داده شود";
            this.rbAllsourceAndDest.UseVisualStyleBackColor = true;
            // 
            // frmMoveReminTransaction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(237)))), ((int)(((byte)(225)))));
            this.ClientSize = new System.Drawing.Size(1075, 506);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.KeyPreview = true;
            this.Name = "frmMoveReminTransaction";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "انتقال گردش صورتحساب یک کد کسر به کد کسر دیگر در مورد اعضاء";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private Combo.Combo cmbDestinationRegion;
        private Combo.Combo cmbSourceRegion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.FaDate IssueDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbDestinationKasrCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbSourceKasrCode;
        private System.Windows.Forms.CheckBox chkForm3;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button BTNExit;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.RadioButton rbAllsourceAndDest;
        private System.Windows.Forms.RadioButton rbDestination;
        private System.Windows.Forms.RadioButton rbSuorce;
    }
}
