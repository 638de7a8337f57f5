namespace LoanCenter
{
    partial class frmMain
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuLogOff = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblLoanCenter = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblFiscalYear = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblSallaryFile = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.explorerBar1 = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.CanOverflow = true;
            this.menuStrip1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLogOff});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Renderer = new LoanCenter.MyRenderer();
            this.menuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.menuStrip1.Size = new System.Drawing.Size(1024, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // mnuLogOff
            // 
            this.mnuLogOff.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnuLogOff.Image = global::LoanCenter.Properties.Resources.CloseForm;
            this.mnuLogOff.Name = "mnuLogOff";
            this.mnuLogOff.Size = new System.Drawing.Size(110, 20);
            this.mnuLogOff.Text = "خروج کاربر";
            this.mnuLogOff.ToolTipText = "خروج از حساب کاربری و بازگشت به صفحه ورود";
            this.mnuLogOff.Click += new System.EventHandler(this.mnuLogOff_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblLoanCenter,
            this.lblFiscalYear,
            this.lblUser,
            this.lblSallaryFile,
            this.lblDate});
            this.statusStrip1.Location = new System.Drawing.Point(0, 678);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.statusStrip1.Size = new System.Drawing.Size(1024, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // lblLoanCenter
            // 
            this.lblLoanCenter.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.lblLoanCenter.Name = "lblLoanCenter";
            this.lblLoanCenter.Text = "صندوق :";
            // 
            // lblFiscalYear
            // 
            this.lblFiscalYear.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.lblFiscalYear.Name = "lblFiscalYear";
            this.lblFiscalYear.Text = "سال مالی :";
            // 
            // lblUser
            // 
            this.lblUser.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.lblUser.Name = "lblUser";
            this.lblUser.Text = "کاربر :";
            // 
            // lblSallaryFile
            // 
            this.lblSallaryFile.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.lblSallaryFile.Name = "lblSallaryFile";
            this.lblSallaryFile.Text = "آخرين فايل حقوق :";
            // 
            // lblDate
            // 
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "تاريخ :";
            // 
            // explorerBar1
            // 
            this.explorerBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.explorerBar1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.explorerBar1.Location = new System.Drawing.Point(794, 24);
            this.explorerBar1.Name = "explorerBar1";
            this.explorerBar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.explorerBar1.Size = new System.Drawing.Size(230, 654);
            this.explorerBar1.TabIndex = 2;
            this.explorerBar1.ItemClick += new Janus.Windows.ExplorerBar.ItemEventHandler(this.explorerBar1_ItemClick);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(790, 24);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 654);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // dockPanel
            // 
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.dockPanel.Location = new System.Drawing.Point(0, 24);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dockPanel.Size = new System.Drawing.Size(790, 654);
            this.dockPanel.TabIndex = 4;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.explorerBar1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "سیستم مدیریت مالی تعاونی های اعتبار";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuLogOff;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblLoanCenter;
        private System.Windows.Forms.ToolStripStatusLabel lblFiscalYear;
        private System.Windows.Forms.ToolStripStatusLabel lblUser;
        private System.Windows.Forms.ToolStripStatusLabel lblSallaryFile;
        private System.Windows.Forms.ToolStripStatusLabel lblDate;
        private Janus.Windows.ExplorerBar.ExplorerBar explorerBar1;
        private System.Windows.Forms.Splitter splitter1;
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel;
    }
}
