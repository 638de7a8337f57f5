namespace LoanCenter
{
    partial class frmCreateForm3ForAllMemberCapital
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateForm3ForAllMemberCapital));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.BTNExit = new System.Windows.Forms.Button();
            this.fbdSaveFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.btnOK = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoBedehi = new System.Windows.Forms.RadioButton();
            this.rdoSepordeh = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbRegion = new Combo.Combo();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "OK.png");
            this.imageList1.Images.SetKeyName(1, "Delete, Cancel.png");
            this.imageList1.Images.SetKeyName(2, "New.png");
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
            this.BTNExit.Location = new System.Drawing.Point(598, 175);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(69, 30);
            this.BTNExit.TabIndex = 31;
            this.BTNExit.Text = "بستن";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.UseVisualStyleBackColor = false;
            this.BTNExit.Click += new System.EventHandler(this.BTNExit_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnOK.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.ImageKey = "OK.png";
            this.btnOK.ImageList = this.imageList1;
            this.btnOK.Location = new System.Drawing.Point(673, 175);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(69, 30);
            this.btnOK.TabIndex = 35;
            this.btnOK.Text = "تائيد";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(6, 132);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.RightToLeftLayout = true;
            this.progressBar1.Size = new System.Drawing.Size(736, 23);
            this.progressBar1.TabIndex = 36;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.rdoBedehi);
            this.groupBox1.Controls.Add(this.rdoSepordeh);
            this.groupBox1.Controls.Add(this.progressBar1);
            this.groupBox1.Controls.Add(this.BTNExit);
            this.groupBox1.Controls.Add(this.btnOK);
            this.groupBox1.Location = new System.Drawing.Point(8, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(761, 211);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            // 
            // rdoBedehi
            // 
            this.rdoBedehi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoBedehi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoBedehi.Location = new System.Drawing.Point(520, 84);
            this.rdoBedehi.Name = "rdoBedehi";
            this.rdoBedehi.Size = new System.Drawing.Size(207, 21);
            this.rdoBedehi.TabIndex = 38;
            this.rdoBedehi.Text = "ایجاد فرم 3 تصحیح بدهی اعضاء";
            this.rdoBedehi.UseVisualStyleBackColor = true;
            this.rdoBedehi.CheckedChanged += new System.EventHandler(this.rdoBedehi_CheckedChanged);
            // 
            // rdoSepordeh
            // 
            this.rdoSepordeh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoSepordeh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoSepordeh.Location = new System.Drawing.Point(520, 32);
            this.rdoSepordeh.Name = "rdoSepordeh";
            this.rdoSepordeh.Size = new System.Drawing.Size(207, 21);
            this.rdoSepordeh.TabIndex = 37;
            this.rdoSepordeh.Text = "ایجاد فرم 3 تصحیح سپرده اعضاء";
            this.rdoSepordeh.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(662, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 14);
            this.label1.TabIndex = 41;
            this.label1.Text = "منطقه:";
            // 
            // cmbRegion
            // 
            this.cmbRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRegion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmbRegion.BackColor = System.Drawing.Color.White;
            this.cmbRegion.btnEditVisible = false;
            this.cmbRegion.fieldName = "";
            this.cmbRegion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbRegion.Items = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbRegion.Items")));
            this.cmbRegion.ItemsCode = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbRegion.ItemsCode")));
            this.cmbRegion.Location = new System.Drawing.Point(351, 21);
            this.cmbRegion.Margin = new System.Windows.Forms.Padding(0);
            this.cmbRegion.Name = "cmbRegion";
            this.cmbRegion.selectedCode = "-1";
            this.cmbRegion.SelectedIndex = -1;
            this.cmbRegion.selectedText = "";
            this.cmbRegion.selectedValue = ((long)(-1));
            this.cmbRegion.ShowDefaultSearch = true;
            this.cmbRegion.Size = new System.Drawing.Size(308, 24);
            this.cmbRegion.TabIndex = 40;
            this.cmbRegion.tableName = "";
            this.cmbRegion.Values = ((System.Collections.Generic.List<long>)(resources.GetObject("cmbRegion.Values")));
            // 
            // frmCreateForm3ForAllMemberCapital
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(777, 283);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbRegion);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(450, 241);
            this.Name = "frmCreateForm3ForAllMemberCapital";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = global::LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            this.Text = "ايجاد گروهی فرم 3 تصحيح سپرده";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCreateForm3ForAllMemberCapital_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button BTNExit;
        private System.Windows.Forms.FolderBrowserDialog fbdSaveFolder;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private Combo.Combo cmbRegion;
        private System.Windows.Forms.RadioButton rdoBedehi;
        private System.Windows.Forms.RadioButton rdoSepordeh;
    }
}
