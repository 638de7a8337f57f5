namespace LoanCenter
{
    partial class frmCancelMembership
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private Janus.Windows.GridEX.GridEX dgv1;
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
            Janus.Windows.GridEX.GridEXLayout dgv1_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCancelMembership));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgv1 = new Janus.Windows.GridEX.GridEX();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgv1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(578, 400);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "لیست لغو عضویت های رسیده از پایگاه";
            // 
            // dgv1
            // 
            this.dgv1.AllowDrop = true;
            this.dgv1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgv1.AlternatingColors = true;
            this.dgv1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(216, 221, 236);
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.dgv1.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.ConditionOperatorDropDown;
            this.dgv1.FilterRowUpdateMode = Janus.Windows.GridEX.FilterRowUpdateMode.WhenValueChanges;
            this.dgv1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dgv1.GroupByBoxVisible = false;
            this.dgv1.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dgv1.GroupTotalRowFormatStyle.FontSize = 8F;
            this.dgv1.GroupTotalRowFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.dgv1.GroupTotalRowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.dgv1.GroupTotals = Janus.Windows.GridEX.GroupTotals.Always;
            this.dgv1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            dgv1_Layout_0.IsCurrentLayout = true;
            dgv1_Layout_0.Key = "test";
            dgv1_Layout_0.LayoutString = resources.GetString("dgv1_Layout_0.LayoutString");
            this.dgv1.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            dgv1_Layout_0});
            this.dgv1.Location = new System.Drawing.Point(6, 20);
            this.dgv1.Name = "dgv1";
            this.dgv1.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Blue;
            this.dgv1.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(244, 232, 197);
            this.dgv1.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            this.dgv1.Size = new System.Drawing.Size(566, 374);
            this.dgv1.TabIndex = 13;
            this.dgv1.TabStop = false;
            this.dgv1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgv1.TotalRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Raised;
            this.dgv1.TotalRowFormatStyle.BackColor = System.Drawing.SystemColors.Info;
            this.dgv1.TotalRowFormatStyle.BackColorGradient = System.Drawing.SystemColors.ButtonHighlight;
            this.dgv1.TotalRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.dgv1.TotalRowFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.TotalRowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;
            this.dgv1.UseCompatibleTextRendering = true;
            this.dgv1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dgv1.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dgv1_FormattingRow);
            this.dgv1.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dgv1_LinkClicked);
            // 
            // frmCancelMembership
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(593, 424);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmCancelMembership";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "لغو عضویت ها";
            this.Load += new System.EventHandler(this.frmCancelMembership_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
