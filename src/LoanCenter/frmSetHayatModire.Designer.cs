namespace LoanCenter
{
    partial class frmSetHayatModire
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetHayatModire));
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.BTNAddRegion = new System.Windows.Forms.Button();
            this.dgv1 = new Janus.Windows.GridEX.GridEX();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Controls.Add(this.BTNAddRegion);
            this.groupBox7.Controls.Add(this.dgv1);
            this.groupBox7.Location = new System.Drawing.Point(12, 12);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new System.Windows.Forms.Padding(5, 20, 5, 5);
            this.groupBox7.Size = new System.Drawing.Size(695, 408);
            this.groupBox7.TabIndex = 19;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "عوامل اجرائي صندوق";
            // 
            // BTNAddRegion
            // 
            this.BTNAddRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTNAddRegion.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.BTNAddRegion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BTNAddRegion.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.BTNAddRegion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNAddRegion.Image = global::LoanCenter.Properties.Resources.plus_16;
            this.BTNAddRegion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTNAddRegion.Location = new System.Drawing.Point(8, 0);
            this.BTNAddRegion.Name = "BTNAddRegion";
            this.BTNAddRegion.Size = new System.Drawing.Size(120, 24);
            this.BTNAddRegion.TabIndex = 26;
            this.BTNAddRegion.Text = "افزودن فرد جديد";
            this.BTNAddRegion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNAddRegion.UseVisualStyleBackColor = true;
            this.BTNAddRegion.Click += new System.EventHandler(this.BTNAddRegion_Click);
            // 
            // dgv1
            // 
            this.dgv1.AllowDrop = true;
            this.dgv1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgv1.AlternatingColors = true;
            this.dgv1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(221)))), ((int)(((byte)(236)))));
            this.dgv1.BuiltInTextsData = resources.GetString("dgv1.BuiltInTextsData");
            this.dgv1.ControlStyle.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.dgv1.ControlStyle.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(237)))), ((int)(((byte)(225)))));
            this.dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv1.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.ConditionOperatorDropDown;
            this.dgv1.FilterRowUpdateMode = Janus.Windows.GridEX.FilterRowUpdateMode.WhenValueChanges;
            this.dgv1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv1.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
            this.dgv1.GroupByBoxVisible = false;
            this.dgv1.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dgv1.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
            this.dgv1.HeaderFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.dgv1.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.dgv1.HeaderFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.Location = new System.Drawing.Point(5, 35);
            this.dgv1.Name = "dgv1";
            this.dgv1.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            this.dgv1.SelectedFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.dgv1.SelectedFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.SelectedFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dgv1.Size = new System.Drawing.Size(685, 368);
            this.dgv1.TabIndex = 12;
            this.dgv1.TabStop = false;
            this.dgv1.ThemedAreas = ((Janus.Windows.GridEX.ThemedArea)((((((((Janus.Windows.GridEX.ThemedArea.ScrollBars | Janus.Windows.GridEX.ThemedArea.EditControls)
            | Janus.Windows.GridEX.ThemedArea.Headers)
            | Janus.Windows.GridEX.ThemedArea.GroupByBox)
            | Janus.Windows.GridEX.ThemedArea.TreeGliphs)
            | Janus.Windows.GridEX.ThemedArea.GroupRows)
            | Janus.Windows.GridEX.ThemedArea.ControlBorder)
            | Janus.Windows.GridEX.ThemedArea.Cards)));
            this.dgv1.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.GEXRegions_FormattingRow);
            this.dgv1.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(this.GEXRegions_LinkClicked);
            // 
            // frmSetHayatModire
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(719, 432);
            this.Controls.Add(this.groupBox7);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", global::LoanCenter.Properties.Settings.Default, "GlobalForeColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("ShowInTaskbar", global::LoanCenter.Properties.Settings.Default, "GlobalShowTaskbar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.ForeColor = global::LoanCenter.Properties.Settings.Default.GlobalForeColor;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(705, 470);
            this.Name = "frmSetHayatModire";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = global::LoanCenter.Properties.Settings.Default.GlobalShowTaskbar;
            this.StartPosition = global::LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            this.Text = "تعيين عوامل اجرائي صندوق";
            this.Load += new System.EventHandler(this.frmSetHayatModire_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSetHayatModire_KeyDown);
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button BTNAddRegion;
        private Janus.Windows.GridEX.GridEX dgv1;
    }
}
