namespace LoanCenter
{
    partial class frmPayLoans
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPayLoans));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.cmbVamTypeAmount = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.RegionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KarmozdSalhayeAti = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MemberId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeirId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeirRow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoanID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Order = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PersonCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FirstAndLastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Karmozd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransferToCapitalAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RequestNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GhestAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GhestCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HasError1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HasError2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HasError3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AcountNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MemberNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GhestCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NationalCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegionTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PhoneNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BelaAvaz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeErrorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editRequestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDecreaseOrder = new System.Windows.Forms.Shape();
            this.btnAdd = new System.Windows.Forms.Shape();
            this.btnDelete = new System.Windows.Forms.Shape();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgvBank = new System.Windows.Forms.DataGridView();
            this.Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemainAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAllPaymentAmount = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnExcel = new System.Windows.Forms.Button();
            this.chkSelectAll2 = new System.Windows.Forms.CheckBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.dgv2 = new System.Windows.Forms.DataGridView();
            this.btnAddOutOfOrder = new System.Windows.Forms.Shape();
            this.btnDeleteOutOfOrder = new System.Windows.Forms.Shape();
            this.lblAllLoanAmount = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.stiReport1 = new Stimulsoft.Report.StiReport();
            this.stiReport2 = new Stimulsoft.Report.StiReport();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.mnuPrintList = new System.Windows.Forms.ToolStripDropDownButton();
            this.printRetierdListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printOtherListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnExchangeOrder = new System.Windows.Forms.Shape();
            this.txtPersonCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.PrintVamCheckList = new Stimulsoft.Report.StiReport();
            this.chkZamen = new System.Windows.Forms.CheckBox();
            this.btnIssueCheque = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnSelectAutoPersons = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.PayWithSallary = new System.Windows.Forms.CheckBox();
            this.LoanID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegionID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MemberId2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeirId2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeirRow2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsChecked2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Order2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.personCode2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FirstAndLastName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KarmozdSalhayeAti2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Karmozd2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransferToCapitalAmount2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DebtorAmount2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RequestNum2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GhestAmount2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GhestCount2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KarmozdDivision2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AcountNum2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MemberNum2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GhestCode2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NationalCode2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegionTitle2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PhoneNum2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KarmozdFee2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BelaAvaz2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDecreaseOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBank)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddOutOfOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteOutOfOrder)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnExchangeOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.chkSelectAll);
            this.groupBox1.Controls.Add(this.cmbVamTypeAmount);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.dgv1);
            this.groupBox1.Location = new System.Drawing.Point(516, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox1.Size = new System.Drawing.Size(415, 393);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ليست درخواست ها";
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSelectAll.Location = new System.Drawing.Point(311, 31);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(83, 19);
            this.chkSelectAll.TabIndex = 51;
            this.chkSelectAll.Text = "انتخاب همه";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // cmbVamTypeAmount
            // 
            this.cmbVamTypeAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbVamTypeAmount.FormattingEnabled = true;
            this.cmbVamTypeAmount.Location = new System.Drawing.Point(12, 28);
            this.cmbVamTypeAmount.Name = "cmbVamTypeAmount";
            this.cmbVamTypeAmount.Size = new System.Drawing.Size(196, 26);
            this.cmbVamTypeAmount.TabIndex = 49;
            this.cmbVamTypeAmount.SelectedIndexChanged += new System.EventHandler(this.cmbVamTypeAmount_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label20.Location = new System.Drawing.Point(63, 9);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(160, 16);
            this.label20.TabIndex = 50;
            this.label20.Text = "نوع وام پرداختی از نظر مقدار : ";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            this.dgv1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RegionID,
            this.KarmozdSalhayeAti,
            this.MemberId,
            this.HeirId,
            this.HeirRow,
            this.LoanID,
            this.IsChecked,
            this.Order,
            this.PersonCode,
            this.FirstAndLastName,
            this.Amount,
            this.Karmozd,
            this.TransferToCapitalAmount,
            this.RequestNum,
            this.GhestAmount,
            this.GhestCount,
            this.HasError1,
            this.HasError2,
            this.HasError3,
            this.AcountNum,
            this.MemberNum,
            this.GhestCode,
            this.NationalCode,
            this.RegionTitle,
            this.PhoneNum,
            this.BelaAvaz});
            this.dgv1.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(129)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new System.Drawing.Point(8, 56);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 51;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(399, 329);
            this.dgv1.TabIndex = 0;
            this.dgv1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellContentClick);
            this.dgv1.DoubleClick += new System.EventHandler(this.dgv1_DoubleClick);
            // 
            // RegionID
            // 
            this.RegionID.HeaderText = "RegionID";
            this.RegionID.MinimumWidth = 6;
            this.RegionID.Name = "RegionID";
            this.RegionID.ReadOnly = true;
            this.RegionID.Visible = false;
            this.RegionID.Width = 125;
            // 
            // KarmozdSalhayeAti
            // 
            this.KarmozdSalhayeAti.HeaderText = "KarmozdSalhayeAti";
            this.KarmozdSalhayeAti.MinimumWidth = 6;
            this.KarmozdSalhayeAti.Name = "KarmozdSalhayeAti";
            this.KarmozdSalhayeAti.Visible = false;
            this.KarmozdSalhayeAti.Width = 125;
            // 
            // MemberId
            // 
            this.MemberId.HeaderText = "MemberId";
            this.MemberId.MinimumWidth = 6;
            this.MemberId.Name = "MemberId";
            this.MemberId.ReadOnly = true;
            this.MemberId.Visible = false;
            this.MemberId.Width = 125;
            // 
            // HeirId
            // 
            this.HeirId.HeaderText = "HeirId";
            this.HeirId.MinimumWidth = 6;
            this.HeirId.Name = "HeirId";
            this.HeirId.Visible = false;
            this.HeirId.Width = 125;
            // 
            // HeirRow
            // 
            this.HeirRow.HeaderText = "HeirRow";
            this.HeirRow.MinimumWidth = 6;
            this.HeirRow.Name = "HeirRow";
            this.HeirRow.ReadOnly = true;
            this.HeirRow.Visible = false;
            this.HeirRow.Width = 125;
            // 
            // LoanID
            // 
            this.LoanID.HeaderText = "LoanID";
            this.LoanID.MinimumWidth = 6;
            this.LoanID.Name = "LoanID";
            this.LoanID.ReadOnly = true;
            this.LoanID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LoanID.Visible = false;
            this.LoanID.Width = 125;
            // 
            // IsChecked
            // 
            this.IsChecked.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IsChecked.HeaderText = "انتخاب";
            this.IsChecked.MinimumWidth = 6;
            this.IsChecked.Name = "IsChecked";
            this.IsChecked.Width = 45;
            // 
            // Order
            // 
            this.Order.HeaderText = "نوبت";
            this.Order.MinimumWidth = 6;
            this.Order.Name = "Order";
            this.Order.ReadOnly = true;
            this.Order.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Order.Width = 60;
            // 
            // PersonCode
            // 
            this.PersonCode.HeaderText = "کد پرسنلي";
            this.PersonCode.MinimumWidth = 6;
            this.PersonCode.Name = "PersonCode";
            this.PersonCode.ReadOnly = true;
            this.PersonCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PersonCode.Width = 70;
            // 
            // FirstAndLastName
            // 
            this.FirstAndLastName.HeaderText = "نام و نام خانوادگي";
            this.FirstAndLastName.MinimumWidth = 6;
            this.FirstAndLastName.Name = "FirstAndLastName";
            this.FirstAndLastName.ReadOnly = true;
            this.FirstAndLastName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FirstAndLastName.Width = 130;
            // 
            // Amount
            // 
            this.Amount.HeaderText = "مبلغ وام";
            this.Amount.MinimumWidth = 6;
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            this.Amount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Amount.Width = 125;
            // 
            // Karmozd
            // 
            this.Karmozd.HeaderText = "کارمزد";
            this.Karmozd.MinimumWidth = 6;
            this.Karmozd.Name = "Karmozd";
            this.Karmozd.ReadOnly = true;
            this.Karmozd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Karmozd.Width = 125;
            // 
            // TransferToCapitalAmount
            // 
            this.TransferToCapitalAmount.HeaderText = "تکميل سپرده";
            this.TransferToCapitalAmount.MinimumWidth = 6;
            this.TransferToCapitalAmount.Name = "TransferToCapitalAmount";
            this.TransferToCapitalAmount.ReadOnly = true;
            this.TransferToCapitalAmount.Width = 125;
            // 
            // RequestNum
            // 
            this.RequestNum.HeaderText = "شماره درخواست";
            this.RequestNum.MinimumWidth = 6;
            this.RequestNum.Name = "RequestNum";
            this.RequestNum.ReadOnly = true;
            this.RequestNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RequestNum.Width = 125;
            // 
            // GhestAmount
            // 
            this.GhestAmount.HeaderText = "مبلغ قسط";
            this.GhestAmount.MinimumWidth = 6;
            this.GhestAmount.Name = "GhestAmount";
            this.GhestAmount.ReadOnly = true;
            this.GhestAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GhestAmount.Width = 125;
            // 
            // GhestCount
            // 
            this.GhestCount.HeaderText = "تعداد اقساط";
            this.GhestCount.MinimumWidth = 6;
            this.GhestCount.Name = "GhestCount";
            this.GhestCount.ReadOnly = true;
            this.GhestCount.Width = 125;
            // 
            // HasError1
            // 
            this.HasError1.HeaderText = "HasError1";
            this.HasError1.MinimumWidth = 6;
            this.HasError1.Name = "HasError1";
            this.HasError1.ReadOnly = true;
            this.HasError1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HasError1.Visible = false;
            this.HasError1.Width = 125;
            // 
            // HasError2
            // 
            this.HasError2.HeaderText = "HasError2";
            this.HasError2.MinimumWidth = 6;
            this.HasError2.Name = "HasError2";
            this.HasError2.ReadOnly = true;
            this.HasError2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HasError2.Visible = false;
            this.HasError2.Width = 125;
            // 
            // HasError3
            // 
            this.HasError3.HeaderText = "HasError3";
            this.HasError3.MinimumWidth = 6;
            this.HasError3.Name = "HasError3";
            this.HasError3.ReadOnly = true;
            this.HasError3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HasError3.Visible = false;
            this.HasError3.Width = 125;
            // 
            // AcountNum
            // 
            this.AcountNum.HeaderText = "شماره حساب";
            this.AcountNum.MinimumWidth = 6;
            this.AcountNum.Name = "AcountNum";
            this.AcountNum.ReadOnly = true;
            this.AcountNum.Width = 120;
            // 
            // MemberNum
            // 
            this.MemberNum.HeaderText = "شماره عضویت";
            this.MemberNum.MinimumWidth = 6;
            this.MemberNum.Name = "MemberNum";
            this.MemberNum.Width = 125;
            // 
            // GhestCode
            // 
            this.GhestCode.HeaderText = "کد کسر";
            this.GhestCode.MinimumWidth = 6;
            this.GhestCode.Name = "GhestCode";
            this.GhestCode.ReadOnly = true;
            this.GhestCode.Width = 70;
            // 
            // NationalCode
            // 
            this.NationalCode.HeaderText = "کد ملی";
            this.NationalCode.MinimumWidth = 6;
            this.NationalCode.Name = "NationalCode";
            this.NationalCode.Width = 125;
            // 
            // RegionTitle
            // 
            this.RegionTitle.HeaderText = "منطقه";
            this.RegionTitle.MinimumWidth = 6;
            this.RegionTitle.Name = "RegionTitle";
            this.RegionTitle.ReadOnly = true;
            this.RegionTitle.Width = 200;
            // 
            // PhoneNum
            // 
            this.PhoneNum.HeaderText = "تلفن";
            this.PhoneNum.MinimumWidth = 6;
            this.PhoneNum.Name = "PhoneNum";
            this.PhoneNum.Width = 125;
            // 
            // BelaAvaz
            // 
            this.BelaAvaz.HeaderText = "وام بلاعوض";
            this.BelaAvaz.MinimumWidth = 6;
            this.BelaAvaz.Name = "BelaAvaz";
            this.BelaAvaz.Visible = false;
            this.BelaAvaz.Width = 125;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeErrorToolStripMenuItem,
            this.editRequestToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(227, 52);
            // 
            // removeErrorToolStripMenuItem
            // 
            this.removeErrorToolStripMenuItem.Name = "removeErrorToolStripMenuItem";
            this.removeErrorToolStripMenuItem.Size = new System.Drawing.Size(226, 24);
            this.removeErrorToolStripMenuItem.Text = "خطا در نظر گرفته نشود";
            this.removeErrorToolStripMenuItem.Click += new System.EventHandler(this.removeErrorToolStripMenuItem_Click);
            // 
            // editRequestToolStripMenuItem
            // 
            this.editRequestToolStripMenuItem.Name = "editRequestToolStripMenuItem";
            this.editRequestToolStripMenuItem.Size = new System.Drawing.Size(226, 24);
            this.editRequestToolStripMenuItem.Text = "ويرايش درخواست";
            this.editRequestToolStripMenuItem.Click += new System.EventHandler(this.editRequestToolStripMenuItem_Click);
            // 
            // btnDecreaseOrder
            // 
            this.btnDecreaseOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDecreaseOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDecreaseOrder.Fill.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.btnDecreaseOrder.Fill.Color2 = System.Drawing.Color.LightSkyBlue;
            this.btnDecreaseOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDecreaseOrder.ForeColor = System.Drawing.Color.Black;
            this.btnDecreaseOrder.Location = new System.Drawing.Point(433, 230);
            this.btnDecreaseOrder.Name = "btnDecreaseOrder";
            this.btnDecreaseOrder.Rotation = 90F;
            this.btnDecreaseOrder.ShapeStyle = System.Windows.Forms.ShapeStyle.Arrow;
            this.btnDecreaseOrder.Size = new System.Drawing.Size(62, 68);
            this.btnDecreaseOrder.TabIndex = 30;
            this.btnDecreaseOrder.Text = "کاهش       نوبت";
            this.btnDecreaseOrder.WordWrap = true;
            this.btnDecreaseOrder.Click += new System.EventHandler(this.btnDecreaseOrder_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.Fill.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.btnAdd.Fill.Color2 = System.Drawing.Color.LightSkyBlue;
            this.btnAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.ForeColor = System.Drawing.Color.Black;
            this.btnAdd.Location = new System.Drawing.Point(417, 18);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Rotation = 180F;
            this.btnAdd.ShapeStyle = System.Windows.Forms.ShapeStyle.Arrow;
            this.btnAdd.Size = new System.Drawing.Size(92, 41);
            this.btnAdd.TabIndex = 29;
            this.btnAdd.Text = "اضافه";
            this.btnAdd.Visible = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.Fill.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.btnDelete.Fill.Color2 = System.Drawing.Color.LightSkyBlue;
            this.btnDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            this.btnDelete.Location = new System.Drawing.Point(417, 43);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ShapeStyle = System.Windows.Forms.ShapeStyle.Arrow;
            this.btnDelete.Size = new System.Drawing.Size(92, 41);
            this.btnDelete.TabIndex = 30;
            this.btnDelete.Text = "حذف";
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.dgvBank);
            this.groupBox2.Location = new System.Drawing.Point(541, 433);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(390, 98);
            this.groupBox2.TabIndex = 33;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "موجودي بانک";
            // 
            // dgvBank
            // 
            this.dgvBank.AllowUserToAddRows = false;
            this.dgvBank.AllowUserToDeleteRows = false;
            this.dgvBank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvBank.BackgroundColor = System.Drawing.Color.White;
            this.dgvBank.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBank.ColumnHeadersVisible = false;
            this.dgvBank.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Title,
            this.RemainAmount});
            this.dgvBank.Location = new System.Drawing.Point(6, 22);
            this.dgvBank.Name = "dgvBank";
            this.dgvBank.ReadOnly = true;
            this.dgvBank.RowHeadersVisible = false;
            this.dgvBank.RowHeadersWidth = 51;
            this.dgvBank.Size = new System.Drawing.Size(377, 68);
            this.dgvBank.TabIndex = 36;
            // 
            // Title
            // 
            this.Title.HeaderText = "Title";
            this.Title.MinimumWidth = 6;
            this.Title.Name = "Title";
            this.Title.ReadOnly = true;
            this.Title.Width = 190;
            // 
            // RemainAmount
            // 
            this.RemainAmount.HeaderText = "RemainAmount";
            this.RemainAmount.MinimumWidth = 6;
            this.RemainAmount.Name = "RemainAmount";
            this.RemainAmount.ReadOnly = true;
            this.RemainAmount.Width = 130;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(188, 487);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(138, 17);
            this.label3.TabIndex = 35;
            this.label3.Text = "کل مبلغ وام قابل پرداخت :";
            // 
            // txtAllPaymentAmount
            // 
            this.txtAllPaymentAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtAllPaymentAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAllPaymentAmount.Location = new System.Drawing.Point(196, 511);
            this.txtAllPaymentAmount.Name = "txtAllPaymentAmount";
            this.txtAllPaymentAmount.Size = new System.Drawing.Size(127, 26);
            this.txtAllPaymentAmount.TabIndex = 34;
            this.txtAllPaymentAmount.Text = "0";
            this.txtAllPaymentAmount.TextChanged += new System.EventHandler(this.txtAllPaymentAmount_TextChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.btnExcel);
            this.groupBox3.Controls.Add(this.chkSelectAll2);
            this.groupBox3.Controls.Add(this.btnPrint);
            this.groupBox3.Controls.Add(this.dgv2);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox3.Size = new System.Drawing.Size(399, 415);
            this.groupBox3.TabIndex = 31;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "وام هاي قابل پرداخت";
            // 
            // btnExcel
            // 
            this.btnExcel.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnExcel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExcel.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcel.Image = global::LoanCenter.Properties.Resources.Excel2_16;
            this.btnExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExcel.Location = new System.Drawing.Point(40, 0);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(24, 23);
            this.btnExcel.TabIndex = 53;
            this.btnExcel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // chkSelectAll2
            // 
            this.chkSelectAll2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSelectAll2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSelectAll2.Location = new System.Drawing.Point(295, 28);
            this.chkSelectAll2.Name = "chkSelectAll2";
            this.chkSelectAll2.Size = new System.Drawing.Size(83, 19);
            this.chkSelectAll2.TabIndex = 52;
            this.chkSelectAll2.Text = "انتخاب همه";
            this.chkSelectAll2.UseVisualStyleBackColor = true;
            this.chkSelectAll2.CheckedChanged += new System.EventHandler(this.chkSelectAll2_CheckedChanged);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnPrint.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = global::LoanCenter.Properties.Resources.print_16;
            this.btnPrint.Location = new System.Drawing.Point(8, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(26, 23);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // dgv2
            // 
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.AllowUserToDeleteRows = false;
            this.dgv2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv2.BackgroundColor = System.Drawing.Color.White;
            this.dgv2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LoanID2,
            this.RegionID2,
            this.MemberId2,
            this.HeirId2,
            this.HeirRow2,
            this.IsChecked2,
            this.Order2,
            this.personCode2,
            this.FirstAndLastName2,
            this.Amount2,
            this.KarmozdSalhayeAti2,
            this.Karmozd2,
            this.TransferToCapitalAmount2,
            this.DebtorAmount2,
            this.RequestNum2,
            this.GhestAmount2,
            this.GhestCount2,
            this.KarmozdDivision2,
            this.AcountNum2,
            this.MemberNum2,
            this.GhestCode2,
            this.NationalCode2,
            this.RegionTitle2,
            this.PhoneNum2,
            this.KarmozdFee2,
            this.BelaAvaz2});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(129)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgv2.EnableHeadersVisualStyles = false;
            this.dgv2.Location = new System.Drawing.Point(8, 53);
            this.dgv2.MultiSelect = false;
            this.dgv2.Name = "dgv2";
            this.dgv2.RowHeadersVisible = false;
            this.dgv2.RowHeadersWidth = 51;
            this.dgv2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv2.Size = new System.Drawing.Size(379, 354);
            this.dgv2.TabIndex = 0;
            this.dgv2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv2_CellContentClick);
            // 
            // btnAddOutOfOrder
            // 
            this.btnAddOutOfOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddOutOfOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddOutOfOrder.Fill.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.btnAddOutOfOrder.Fill.Color2 = System.Drawing.Color.LightSkyBlue;
            this.btnAddOutOfOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddOutOfOrder.ForeColor = System.Drawing.Color.Black;
            this.btnAddOutOfOrder.Location = new System.Drawing.Point(417, 110);
            this.btnAddOutOfOrder.Name = "btnAddOutOfOrder";
            this.btnAddOutOfOrder.Rotation = 180F;
            this.btnAddOutOfOrder.ShapeStyle = System.Windows.Forms.ShapeStyle.Arrow;
            this.btnAddOutOfOrder.Size = new System.Drawing.Size(92, 49);
            this.btnAddOutOfOrder.TabIndex = 30;
            this.btnAddOutOfOrder.Text = "افزودن";
            this.btnAddOutOfOrder.WordWrap = true;
            this.btnAddOutOfOrder.Click += new System.EventHandler(this.btnAddOutOfOrder_Click);
            // 
            // btnDeleteOutOfOrder
            // 
            this.btnDeleteOutOfOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteOutOfOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteOutOfOrder.Fill.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.btnDeleteOutOfOrder.Fill.Color2 = System.Drawing.Color.LightSkyBlue;
            this.btnDeleteOutOfOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteOutOfOrder.ForeColor = System.Drawing.Color.Black;
            this.btnDeleteOutOfOrder.Location = new System.Drawing.Point(417, 165);
            this.btnDeleteOutOfOrder.Name = "btnDeleteOutOfOrder";
            this.btnDeleteOutOfOrder.ShapeStyle = System.Windows.Forms.ShapeStyle.Arrow;
            this.btnDeleteOutOfOrder.Size = new System.Drawing.Size(92, 49);
            this.btnDeleteOutOfOrder.TabIndex = 31;
            this.btnDeleteOutOfOrder.Text = "حذف کردن";
            this.btnDeleteOutOfOrder.WordWrap = true;
            this.btnDeleteOutOfOrder.Click += new System.EventHandler(this.btnDeleteOutOfOrder_Click);
            // 
            // lblAllLoanAmount
            // 
            this.lblAllLoanAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAllLoanAmount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAllLoanAmount.Location = new System.Drawing.Point(42, 452);
            this.lblAllLoanAmount.Name = "lblAllLoanAmount";
            this.lblAllLoanAmount.Size = new System.Drawing.Size(221, 21);
            this.lblAllLoanAmount.TabIndex = 38;
            this.lblAllLoanAmount.Text = "0";
            this.lblAllLoanAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.Location = new System.Drawing.Point(279, 455);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(246, 17);
            this.label5.TabIndex = 39;
            this.label5.Text = "جمع کل وام هاي انتخاب شده با کسر کارمزد :";
            // 
            // stiReport1
            // 
            this.stiReport1.EngineVersion = Stimulsoft.Report.Engine.StiEngineVersion.EngineV2;
            this.stiReport1.ReferencedAssemblies = new string[] {
        "System.Dll",
        "System.Drawing.Dll",
        "System.Windows.Forms.Dll",
        "System.Data.Dll",
        "System.Xml.Dll",
        "Stimulsoft.Controls.Dll",
        "Stimulsoft.Base.Dll",
        "Stimulsoft.Report.Dll"};
            this.stiReport1.ReportAlias = "Report";
            this.stiReport1.ReportGuid = "1b92b9e5f2a84d4b85bd29c57186a790";
            this.stiReport1.ReportName = "Report";
            this.stiReport1.ReportSource = resources.GetString("stiReport1.ReportSource");
            this.stiReport1.ReportUnit = Stimulsoft.Report.StiReportUnitType.Inches;
            this.stiReport1.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;
            this.stiReport1.UseProgressInThread = false;
            // 
            // stiReport2
            // 
            this.stiReport2.EngineVersion = Stimulsoft.Report.Engine.StiEngineVersion.EngineV2;
            this.stiReport2.ReferencedAssemblies = new string[] {
        "System.Dll",
        "System.Drawing.Dll",
        "System.Windows.Forms.Dll",
        "System.Data.Dll",
        "System.Xml.Dll",
        "Stimulsoft.Controls.Dll",
        "Stimulsoft.Base.Dll",
        "Stimulsoft.Report.Dll"};
            this.stiReport2.ReportAlias = "Report";
            this.stiReport2.ReportGuid = "1b92b9e5f2a84d4b85bd29c57186a790";
            this.stiReport2.ReportName = "Report";
            this.stiReport2.ReportSource = resources.GetString("stiReport2.ReportSource");
            this.stiReport2.ReportUnit = Stimulsoft.Report.StiReportUnitType.Inches;
            this.stiReport2.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;
            this.stiReport2.UseProgressInThread = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrintList});
            this.toolStrip1.Location = new System.Drawing.Point(496, 446);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(40, 28);
            this.toolStrip1.TabIndex = 40;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // mnuPrintList
            // 
            this.mnuPrintList.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.mnuPrintList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuPrintList.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printRetierdListToolStripMenuItem,
            this.printOtherListToolStripMenuItem});
            this.mnuPrintList.Enabled = false;
            this.mnuPrintList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuPrintList.Image = global::LoanCenter.Properties.Resources.print_16;
            this.mnuPrintList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuPrintList.Margin = new System.Windows.Forms.Padding(0);
            this.mnuPrintList.Name = "mnuPrintList";
            this.mnuPrintList.Size = new System.Drawing.Size(38, 28);
            this.mnuPrintList.Text = "چاپ ليست بانک";
            // 
            // printRetierdListToolStripMenuItem
            // 
            this.printRetierdListToolStripMenuItem.Name = "printRetierdListToolStripMenuItem";
            this.printRetierdListToolStripMenuItem.Size = new System.Drawing.Size(163, 26);
            this.printRetierdListToolStripMenuItem.Text = "بازنشستگان";
            this.printRetierdListToolStripMenuItem.Click += new System.EventHandler(this.printRetierdListToolStripMenuItem_Click);
            // 
            // printOtherListToolStripMenuItem
            // 
            this.printOtherListToolStripMenuItem.Name = "printOtherListToolStripMenuItem";
            this.printOtherListToolStripMenuItem.Size = new System.Drawing.Size(163, 26);
            this.printOtherListToolStripMenuItem.Text = "ساير کارکنان";
            this.printOtherListToolStripMenuItem.Click += new System.EventHandler(this.printOtherListToolStripMenuItem_Click);
            // 
            // btnExchangeOrder
            // 
            this.btnExchangeOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExchangeOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExchangeOrder.Fill.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.btnExchangeOrder.Fill.Color2 = System.Drawing.Color.LightSkyBlue;
            this.btnExchangeOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExchangeOrder.ForeColor = System.Drawing.Color.Black;
            this.btnExchangeOrder.Location = new System.Drawing.Point(417, 314);
            this.btnExchangeOrder.Name = "btnExchangeOrder";
            this.btnExchangeOrder.Rotation = 45F;
            this.btnExchangeOrder.Size = new System.Drawing.Size(92, 42);
            this.btnExchangeOrder.TabIndex = 42;
            this.btnExchangeOrder.Text = "جابجائي نوبت";
            this.btnExchangeOrder.Click += new System.EventHandler(this.btnExchangeOrder_Click);
            // 
            // txtPersonCode
            // 
            this.txtPersonCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPersonCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPersonCode.Location = new System.Drawing.Point(675, 6);
            this.txtPersonCode.Name = "txtPersonCode";
            this.txtPersonCode.Size = new System.Drawing.Size(126, 26);
            this.txtPersonCode.TabIndex = 43;
            this.txtPersonCode.TextChanged += new System.EventHandler(this.txtPersonCode_TextChanged);
            this.txtPersonCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPersonCode_KeyDown);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(804, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 17);
            this.label1.TabIndex = 44;
            this.label1.Text = "جستجو با کد پرسنلي";
            // 
            // PrintVamCheckList
            // 
            this.PrintVamCheckList.EngineVersion = Stimulsoft.Report.Engine.StiEngineVersion.EngineV2;
            this.PrintVamCheckList.ReferencedAssemblies = new string[] {
        "System.Dll",
        "System.Drawing.Dll",
        "System.Windows.Forms.Dll",
        "System.Data.Dll",
        "System.Xml.Dll",
        "Stimulsoft.Controls.Dll",
        "Stimulsoft.Base.Dll",
        "Stimulsoft.Report.Dll"};
            this.PrintVamCheckList.ReportAlias = "Report";
            this.PrintVamCheckList.ReportGuid = "81499bf460d94172843b6ba3ce0294c7";
            this.PrintVamCheckList.ReportName = "Report";
            this.PrintVamCheckList.ReportSource = resources.GetString("PrintVamCheckList.ReportSource");
            this.PrintVamCheckList.ReportUnit = Stimulsoft.Report.StiReportUnitType.Inches;
            this.PrintVamCheckList.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;
            this.PrintVamCheckList.UseProgressInThread = false;
            // 
            // chkZamen
            // 
            this.chkZamen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkZamen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkZamen.Location = new System.Drawing.Point(413, 7);
            this.chkZamen.Name = "chkZamen";
            this.chkZamen.Size = new System.Drawing.Size(235, 19);
            this.chkZamen.TabIndex = 46;
            this.chkZamen.Text = "خطای نداشتن ضامن در نظر گرفته نشود";
            this.chkZamen.UseVisualStyleBackColor = true;
            this.chkZamen.CheckedChanged += new System.EventHandler(this.chkZamen_CheckedChanged);
            // 
            // btnIssueCheque
            // 
            this.btnIssueCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnIssueCheque.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnIssueCheque.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnIssueCheque.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIssueCheque.Image = global::LoanCenter.Properties.Resources.Cheque;
            this.btnIssueCheque.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIssueCheque.Location = new System.Drawing.Point(75, 506);
            this.btnIssueCheque.Name = "btnIssueCheque";
            this.btnIssueCheque.Size = new System.Drawing.Size(103, 29);
            this.btnIssueCheque.TabIndex = 18;
            this.btnIssueCheque.Text = "پرداخت";
            this.btnIssueCheque.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnIssueCheque.UseVisualStyleBackColor = true;
            this.btnIssueCheque.Click += new System.EventHandler(this.btnIssueCheque_Click);
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button3.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button3.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.Location = new System.Drawing.Point(4, 506);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(65, 29);
            this.button3.TabIndex = 36;
            this.button3.Text = "بستن";
            this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnSelectAutoPersons
            // 
            this.btnSelectAutoPersons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectAutoPersons.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnSelectAutoPersons.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnSelectAutoPersons.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAutoPersons.Image = global::LoanCenter.Properties.Resources.Rond;
            this.btnSelectAutoPersons.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectAutoPersons.Location = new System.Drawing.Point(75, 475);
            this.btnSelectAutoPersons.Name = "btnSelectAutoPersons";
            this.btnSelectAutoPersons.Size = new System.Drawing.Size(103, 29);
            this.btnSelectAutoPersons.TabIndex = 37;
            this.btnSelectAutoPersons.Text = "انتخاب خودکار";
            this.btnSelectAutoPersons.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectAutoPersons.UseVisualStyleBackColor = true;
            this.btnSelectAutoPersons.Click += new System.EventHandler(this.btnSelectAutoPersons_Click);
            // 
            // PayWithSallary
            // 
            this.PayWithSallary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PayWithSallary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PayWithSallary.Location = new System.Drawing.Point(338, 512);
            this.PayWithSallary.Name = "PayWithSallary";
            this.PayWithSallary.Size = new System.Drawing.Size(171, 19);
            this.PayWithSallary.TabIndex = 48;
            this.PayWithSallary.Text = "پرداخت با حقوق انجام شود";
            this.PayWithSallary.UseVisualStyleBackColor = true;
            // 
            // LoanID2
            // 
            this.LoanID2.HeaderText = "LoanID2";
            this.LoanID2.MinimumWidth = 6;
            this.LoanID2.Name = "LoanID2";
            this.LoanID2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LoanID2.Visible = false;
            this.LoanID2.Width = 125;
            // 
            // RegionID2
            // 
            this.RegionID2.HeaderText = "RegionID2";
            this.RegionID2.MinimumWidth = 6;
            this.RegionID2.Name = "RegionID2";
            this.RegionID2.Visible = false;
            this.RegionID2.Width = 125;
            // 
            // MemberId2
            // 
            this.MemberId2.HeaderText = "MemberId2";
            this.MemberId2.MinimumWidth = 6;
            this.MemberId2.Name = "MemberId2";
            this.MemberId2.Visible = false;
            this.MemberId2.Width = 125;
            // 
            // HeirId2
            // 
            this.HeirId2.HeaderText = "HeirId2";
            this.HeirId2.MinimumWidth = 6;
            this.HeirId2.Name = "HeirId2";
            this.HeirId2.Visible = false;
            this.HeirId2.Width = 125;
            // 
            // HeirRow2
            // 
            this.HeirRow2.HeaderText = "HeirRow2";
            this.HeirRow2.MinimumWidth = 6;
            this.HeirRow2.Name = "HeirRow2";
            this.HeirRow2.Visible = false;
            this.HeirRow2.Width = 125;
            // 
            // IsChecked2
            // 
            this.IsChecked2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IsChecked2.HeaderText = "انتخاب";
            this.IsChecked2.MinimumWidth = 6;
            this.IsChecked2.Name = "IsChecked2";
            this.IsChecked2.Width = 45;
            // 
            // Order2
            // 
            this.Order2.HeaderText = "نوبت";
            this.Order2.MinimumWidth = 6;
            this.Order2.Name = "Order2";
            this.Order2.ReadOnly = true;
            this.Order2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Order2.Width = 60;
            // 
            // personCode2
            // 
            this.personCode2.HeaderText = "کد پرسنلي";
            this.personCode2.MinimumWidth = 6;
            this.personCode2.Name = "personCode2";
            this.personCode2.ReadOnly = true;
            this.personCode2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.personCode2.Width = 80;
            // 
            // FirstAndLastName2
            // 
            this.FirstAndLastName2.HeaderText = "نام و نام خانوادگي";
            this.FirstAndLastName2.MinimumWidth = 6;
            this.FirstAndLastName2.Name = "FirstAndLastName2";
            this.FirstAndLastName2.ReadOnly = true;
            this.FirstAndLastName2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FirstAndLastName2.Width = 150;
            // 
            // Amount2
            // 
            this.Amount2.HeaderText = "مبلغ وام";
            this.Amount2.MinimumWidth = 6;
            this.Amount2.Name = "Amount2";
            this.Amount2.ReadOnly = true;
            this.Amount2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Amount2.Width = 125;
            // 
            // KarmozdSalhayeAti2
            // 
            this.KarmozdSalhayeAti2.HeaderText = "KarmozdSalhayeAti2";
            this.KarmozdSalhayeAti2.MinimumWidth = 6;
            this.KarmozdSalhayeAti2.Name = "KarmozdSalhayeAti2";
            this.KarmozdSalhayeAti2.Visible = false;
            this.KarmozdSalhayeAti2.Width = 125;
            // 
            // Karmozd2
            // 
            this.Karmozd2.HeaderText = "کارمزد";
            this.Karmozd2.MinimumWidth = 6;
            this.Karmozd2.Name = "Karmozd2";
            this.Karmozd2.ReadOnly = true;
            this.Karmozd2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Karmozd2.Width = 125;
            // 
            // TransferToCapitalAmount2
            // 
            this.TransferToCapitalAmount2.HeaderText = "تکميل سپرده";
            this.TransferToCapitalAmount2.MinimumWidth = 6;
            this.TransferToCapitalAmount2.Name = "TransferToCapitalAmount2";
            this.TransferToCapitalAmount2.ReadOnly = true;
            this.TransferToCapitalAmount2.Width = 125;
            // 
            // DebtorAmount2
            // 
            this.DebtorAmount2.HeaderText = "بدهي فعلي";
            this.DebtorAmount2.MinimumWidth = 6;
            this.DebtorAmount2.Name = "DebtorAmount2";
            this.DebtorAmount2.ReadOnly = true;
            this.DebtorAmount2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DebtorAmount2.Visible = false;
            this.DebtorAmount2.Width = 125;
            // 
            // RequestNum2
            // 
            this.RequestNum2.HeaderText = "شماره درخواست";
            this.RequestNum2.MinimumWidth = 6;
            this.RequestNum2.Name = "RequestNum2";
            this.RequestNum2.ReadOnly = true;
            this.RequestNum2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RequestNum2.Width = 125;
            // 
            // GhestAmount2
            // 
            this.GhestAmount2.HeaderText = "مبلغ قسط";
            this.GhestAmount2.MinimumWidth = 6;
            this.GhestAmount2.Name = "GhestAmount2";
            this.GhestAmount2.ReadOnly = true;
            this.GhestAmount2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GhestAmount2.Width = 125;
            // 
            // GhestCount2
            // 
            this.GhestCount2.HeaderText = "تعداد کل اقساط";
            this.GhestCount2.MinimumWidth = 6;
            this.GhestCount2.Name = "GhestCount2";
            this.GhestCount2.ReadOnly = true;
            this.GhestCount2.Width = 120;
            // 
            // KarmozdDivision2
            // 
            this.KarmozdDivision2.HeaderText = "تعداد اقساط کارمزد";
            this.KarmozdDivision2.MinimumWidth = 6;
            this.KarmozdDivision2.Name = "KarmozdDivision2";
            this.KarmozdDivision2.Visible = false;
            this.KarmozdDivision2.Width = 120;
            // 
            // AcountNum2
            // 
            this.AcountNum2.HeaderText = "شماره حساب";
            this.AcountNum2.MinimumWidth = 6;
            this.AcountNum2.Name = "AcountNum2";
            this.AcountNum2.ReadOnly = true;
            this.AcountNum2.Width = 120;
            // 
            // MemberNum2
            // 
            this.MemberNum2.HeaderText = "شماره عضویت";
            this.MemberNum2.MinimumWidth = 6;
            this.MemberNum2.Name = "MemberNum2";
            this.MemberNum2.ReadOnly = true;
            this.MemberNum2.Width = 125;
            // 
            // GhestCode2
            // 
            this.GhestCode2.HeaderText = "کد کسر";
            this.GhestCode2.MinimumWidth = 6;
            this.GhestCode2.Name = "GhestCode2";
            this.GhestCode2.ReadOnly = true;
            this.GhestCode2.Width = 70;
            // 
            // NationalCode2
            // 
            this.NationalCode2.HeaderText = "کد ملی";
            this.NationalCode2.MinimumWidth = 6;
            this.NationalCode2.Name = "NationalCode2";
            this.NationalCode2.ReadOnly = true;
            this.NationalCode2.Width = 125;
            // 
            // RegionTitle2
            // 
            this.RegionTitle2.HeaderText = "منطقه";
            this.RegionTitle2.MinimumWidth = 6;
            this.RegionTitle2.Name = "RegionTitle2";
            this.RegionTitle2.ReadOnly = true;
            this.RegionTitle2.Width = 200;
            // 
            // PhoneNum2
            // 
            this.PhoneNum2.HeaderText = "تلفن";
            this.PhoneNum2.MinimumWidth = 6;
            this.PhoneNum2.Name = "PhoneNum2";
            this.PhoneNum2.Width = 125;
            // 
            // KarmozdFee2
            // 
            this.KarmozdFee2.HeaderText = "KarmozdFee2";
            this.KarmozdFee2.MinimumWidth = 6;
            this.KarmozdFee2.Name = "KarmozdFee2";
            this.KarmozdFee2.Visible = false;
            this.KarmozdFee2.Width = 125;
            // 
            // BelaAvaz2
            // 
            this.BelaAvaz2.HeaderText = "وام بلاعوض";
            this.BelaAvaz2.MinimumWidth = 6;
            this.BelaAvaz2.Name = "BelaAvaz2";
            this.BelaAvaz2.Visible = false;
            this.BelaAvaz2.Width = 125;
            // 
            // frmPayLoans
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(934, 543);
            this.Controls.Add(this.PayWithSallary);
            this.Controls.Add(this.chkZamen);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPersonCode);
            this.Controls.Add(this.btnExchangeOrder);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnDecreaseOrder);
            this.Controls.Add(this.txtAllPaymentAmount);
            this.Controls.Add(this.btnIssueCheque);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.btnSelectAutoPersons);
            this.Controls.Add(this.lblAllLoanAmount);
            this.Controls.Add(this.btnAddOutOfOrder);
            this.Controls.Add(this.btnDeleteOutOfOrder);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", global::LoanCenter.Properties.Settings.Default, "GlobalForeColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("ShowInTaskbar", global::LoanCenter.Properties.Settings.Default, "GlobalShowTaskbar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.ForeColor = global::LoanCenter.Properties.Settings.Default.GlobalForeColor;
            this.KeyPreview = true;
            this.Name = "frmPayLoans";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = global::LoanCenter.Properties.Settings.Default.GlobalShowTaskbar;
            this.StartPosition = global::LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            this.Text = "پرداخت وام";
            this.Load += new System.EventHandler(this.frmPayLoans_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPayLoans_KeyDown);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDecreaseOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBank)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddOutOfOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteOutOfOrder)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnExchangeOrder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtAllPaymentAmount;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem removeErrorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editRequestToolStripMenuItem;
        private System.Windows.Forms.Label lblAllLoanAmount;
        private System.Windows.Forms.Label label5;
        private Stimulsoft.Report.StiReport stiReport1;
        private Stimulsoft.Report.StiReport stiReport2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton mnuPrintList;
        private System.Windows.Forms.ToolStripMenuItem printRetierdListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printOtherListToolStripMenuItem;
        private System.Windows.Forms.DataGridView dgvBank;
        private System.Windows.Forms.DataGridViewTextBoxColumn Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn RemainAmount;
        private System.Windows.Forms.TextBox txtPersonCode;
        private System.Windows.Forms.Label label1;
        private Stimulsoft.Report.StiReport PrintVamCheckList;
        private System.Windows.Forms.Button btnPrint;
        public System.Windows.Forms.Button btnIssueCheque;
        public System.Windows.Forms.Shape btnAdd;
        public System.Windows.Forms.Shape btnDelete;
        public System.Windows.Forms.Shape btnDecreaseOrder;
        public System.Windows.Forms.Button button3;
        public System.Windows.Forms.Button btnSelectAutoPersons;
        public System.Windows.Forms.Shape btnAddOutOfOrder;
        public System.Windows.Forms.Shape btnDeleteOutOfOrder;
        public System.Windows.Forms.Shape btnExchangeOrder;
        private System.Windows.Forms.CheckBox chkZamen;
        private System.Windows.Forms.ComboBox cmbVamTypeAmount;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox chkSelectAll;
        private System.Windows.Forms.CheckBox chkSelectAll2;
        private System.Windows.Forms.DataGridView dgv2;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.CheckBox PayWithSallary;
        private System.Windows.Forms.DataGridViewTextBoxColumn RegionID;
        private System.Windows.Forms.DataGridViewTextBoxColumn KarmozdSalhayeAti;
        private System.Windows.Forms.DataGridViewTextBoxColumn MemberId;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeirId;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeirRow;
        private System.Windows.Forms.DataGridViewTextBoxColumn LoanID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn Order;
        private System.Windows.Forms.DataGridViewTextBoxColumn PersonCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn FirstAndLastName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Karmozd;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransferToCapitalAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn RequestNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn GhestAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn GhestCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn HasError1;
        private System.Windows.Forms.DataGridViewTextBoxColumn HasError2;
        private System.Windows.Forms.DataGridViewTextBoxColumn HasError3;
        private System.Windows.Forms.DataGridViewTextBoxColumn AcountNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn MemberNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn GhestCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn NationalCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn RegionTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn PhoneNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn BelaAvaz;
        private System.Windows.Forms.DataGridViewTextBoxColumn LoanID2;
        private System.Windows.Forms.DataGridViewTextBoxColumn RegionID2;
        private System.Windows.Forms.DataGridViewTextBoxColumn MemberId2;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeirId2;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeirRow2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsChecked2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Order2;
        private System.Windows.Forms.DataGridViewTextBoxColumn personCode2;
        private System.Windows.Forms.DataGridViewTextBoxColumn FirstAndLastName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount2;
        private System.Windows.Forms.DataGridViewTextBoxColumn KarmozdSalhayeAti2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Karmozd2;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransferToCapitalAmount2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DebtorAmount2;
        private System.Windows.Forms.DataGridViewTextBoxColumn RequestNum2;
        private System.Windows.Forms.DataGridViewTextBoxColumn GhestAmount2;
        private System.Windows.Forms.DataGridViewTextBoxColumn GhestCount2;
        private System.Windows.Forms.DataGridViewTextBoxColumn KarmozdDivision2;
        private System.Windows.Forms.DataGridViewTextBoxColumn AcountNum2;
        private System.Windows.Forms.DataGridViewTextBoxColumn MemberNum2;
        private System.Windows.Forms.DataGridViewTextBoxColumn GhestCode2;
        private System.Windows.Forms.DataGridViewTextBoxColumn NationalCode2;
        private System.Windows.Forms.DataGridViewTextBoxColumn RegionTitle2;
        private System.Windows.Forms.DataGridViewTextBoxColumn PhoneNum2;
        private System.Windows.Forms.DataGridViewTextBoxColumn KarmozdFee2;
        private System.Windows.Forms.DataGridViewTextBoxColumn BelaAvaz2;
    }
}
