namespace LoanCenter
{
    partial class frmPayBackCapital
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPayBackCapital));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.Order = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EsterdadId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MemberId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeirId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeirRow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RowIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRemove = new System.Windows.Forms.DataGridViewImageColumn();
            this.PersonCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FirstAndLastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.state = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShredShareAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KasrCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RequestDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AcountNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MemberNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDecreaseOrder = new System.Windows.Forms.Shape();
            this.btnAdd = new System.Windows.Forms.Shape();
            this.btnDelete = new System.Windows.Forms.Shape();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAllPaymentAmount = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgv2 = new System.Windows.Forms.DataGridView();
            this.EsterdadId2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegionID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MemberId2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeirId2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeirRow2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Order2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsChecked2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RowIndex2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRemove2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.personCode2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FirstAndLastName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.state2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShredShareAmount2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KasrCode2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RequestDate2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AcountNum2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MemberNum2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddOutOfOrder = new System.Windows.Forms.Shape();
            this.btnDeleteOutOfOrder = new System.Windows.Forms.Shape();
            this.lblAllCapitalAmount = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.stiReport1 = new Stimulsoft.Report.StiReport();
            this.stiReport2 = new Stimulsoft.Report.StiReport();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.mnuPrintList = new System.Windows.Forms.ToolStripDropDownButton();
            this.printRetierdListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printOtherListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnIssueCheque = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnSelectAutoPersons = new System.Windows.Forms.Button();
            this.btnExchangeOrder = new System.Windows.Forms.Shape();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgvBank = new System.Windows.Forms.DataGridView();
            this.Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemainAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPersonCode = new System.Windows.Forms.TextBox();
            this.btnExcel = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.btnExcelRequest = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDecreaseOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddOutOfOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteOutOfOrder)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnExchangeOrder)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBank)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnExcelRequest);
            this.groupBox1.Controls.Add(this.dgv1);
            this.groupBox1.Location = new System.Drawing.Point(603, 44);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox1.Size = new System.Drawing.Size(412, 347);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ليست درخواست ها";
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.Order,
            this.AccountID,
            this.EsterdadId,
            this.RegionID,
            this.MemberId,
            this.HeirId,
            this.HeirRow,
            this.IsChecked,
            this.RowIndex,
            this.btnRemove,
            this.PersonCode,
            this.FirstAndLastName,
            this.Amount,
            this.state,
            this.ShredShareAmount,
            this.KasrCode,
            this.RequestDate,
            this.AcountNum,
            this.MemberNum});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(129)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new System.Drawing.Point(7, 29);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 51;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(396, 310);
            this.dgv1.TabIndex = 0;
            this.dgv1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellContentClick);
            this.dgv1.DoubleClick += new System.EventHandler(this.dgv1_DoubleClick);
            // 
            // Order
            // 
            this.Order.HeaderText = "Order";
            this.Order.MinimumWidth = 6;
            this.Order.Name = "Order";
            this.Order.ReadOnly = true;
            this.Order.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Order.Visible = false;
            this.Order.Width = 125;
            // 
            // AccountID
            // 
            this.AccountID.HeaderText = "AccountID";
            this.AccountID.MinimumWidth = 6;
            this.AccountID.Name = "AccountID";
            this.AccountID.ReadOnly = true;
            this.AccountID.Visible = false;
            this.AccountID.Width = 125;
            // 
            // EsterdadId
            // 
            this.EsterdadId.HeaderText = "EsterdadId";
            this.EsterdadId.MinimumWidth = 6;
            this.EsterdadId.Name = "EsterdadId";
            this.EsterdadId.ReadOnly = true;
            this.EsterdadId.Visible = false;
            this.EsterdadId.Width = 125;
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
            this.HeirId.ReadOnly = true;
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
            // IsChecked
            // 
            this.IsChecked.HeaderText = "انتخاب";
            this.IsChecked.MinimumWidth = 6;
            this.IsChecked.Name = "IsChecked";
            this.IsChecked.Width = 45;
            // 
            // RowIndex
            // 
            this.RowIndex.HeaderText = "رديف";
            this.RowIndex.MinimumWidth = 6;
            this.RowIndex.Name = "RowIndex";
            this.RowIndex.ReadOnly = true;
            this.RowIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RowIndex.Width = 50;
            // 
            // btnRemove
            // 
            this.btnRemove.HeaderText = "";
            this.btnRemove.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.btnRemove.MinimumWidth = 6;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.ReadOnly = true;
            this.btnRemove.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnRemove.Width = 25;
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
            this.Amount.HeaderText = "مبلغ سپرده";
            this.Amount.MinimumWidth = 6;
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            this.Amount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Amount.Width = 125;
            // 
            // state
            // 
            this.state.HeaderText = "وضعيت";
            this.state.MinimumWidth = 6;
            this.state.Name = "state";
            this.state.ReadOnly = true;
            this.state.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.state.Width = 125;
            // 
            // ShredShareAmount
            // 
            this.ShredShareAmount.HeaderText = "ShredShareAmount";
            this.ShredShareAmount.MinimumWidth = 6;
            this.ShredShareAmount.Name = "ShredShareAmount";
            this.ShredShareAmount.ReadOnly = true;
            this.ShredShareAmount.Visible = false;
            this.ShredShareAmount.Width = 125;
            // 
            // KasrCode
            // 
            this.KasrCode.HeaderText = "کد کسرپاره سهم";
            this.KasrCode.MinimumWidth = 6;
            this.KasrCode.Name = "KasrCode";
            this.KasrCode.ReadOnly = true;
            this.KasrCode.Width = 125;
            // 
            // RequestDate
            // 
            this.RequestDate.HeaderText = "تاريخ لغو عضويت";
            this.RequestDate.MinimumWidth = 6;
            this.RequestDate.Name = "RequestDate";
            this.RequestDate.ReadOnly = true;
            this.RequestDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.RequestDate.Width = 130;
            // 
            // AcountNum
            // 
            this.AcountNum.HeaderText = "شماره حساب";
            this.AcountNum.MinimumWidth = 6;
            this.AcountNum.Name = "AcountNum";
            this.AcountNum.ReadOnly = true;
            this.AcountNum.Width = 125;
            // 
            // MemberNum
            // 
            this.MemberNum.HeaderText = "شماره عضویت";
            this.MemberNum.MinimumWidth = 6;
            this.MemberNum.Name = "MemberNum";
            this.MemberNum.Width = 125;
            // 
            // btnDecreaseOrder
            // 
            this.btnDecreaseOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDecreaseOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDecreaseOrder.Fill.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.btnDecreaseOrder.Fill.Color2 = System.Drawing.Color.LightSlateGray;
            this.btnDecreaseOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnDecreaseOrder.ForeColor = System.Drawing.Color.Black;
            this.btnDecreaseOrder.Location = new System.Drawing.Point(527, 272);
            this.btnDecreaseOrder.Name = "btnDecreaseOrder";
            this.btnDecreaseOrder.Rotation = 90F;
            this.btnDecreaseOrder.ShapeStyle = ((System.Windows.Forms.ShapeStyle)(9));
            this.btnDecreaseOrder.Size = new System.Drawing.Size(62, 67);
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
            this.btnAdd.Fill.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            this.btnAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd.ForeColor = System.Drawing.Color.Black;
            this.btnAdd.Location = new System.Drawing.Point(522, 60);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Rotation = 180F;
            this.btnAdd.ShapeStyle = ((System.Windows.Forms.ShapeStyle)(9));
            this.btnAdd.Size = new System.Drawing.Size(79, 37);
            this.btnAdd.TabIndex = 29;
            this.btnAdd.Text = "اضافه";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.Fill.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.btnDelete.Fill.Color2 = System.Drawing.Color.LightSlateGray;
            this.btnDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            this.btnDelete.Location = new System.Drawing.Point(522, 108);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ShapeStyle = ((System.Windows.Forms.ShapeStyle)(9));
            this.btnDelete.Size = new System.Drawing.Size(79, 36);
            this.btnDelete.TabIndex = 30;
            this.btnDelete.Text = "حذف";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(210, 485);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(167, 17);
            this.label3.TabIndex = 35;
            this.label3.Text = "کل مبلغ سپرده قابل پرداخت :";
            // 
            // txtAllPaymentAmount
            // 
            this.txtAllPaymentAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtAllPaymentAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAllPaymentAmount.Location = new System.Drawing.Point(225, 505);
            this.txtAllPaymentAmount.Name = "txtAllPaymentAmount";
            this.txtAllPaymentAmount.Size = new System.Drawing.Size(149, 26);
            this.txtAllPaymentAmount.TabIndex = 34;
            this.txtAllPaymentAmount.Text = "0";
            this.txtAllPaymentAmount.TextChanged += new System.EventHandler(this.txtAllPaymentAmount_TextChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.btnExcel);
            this.groupBox3.Controls.Add(this.dgv2);
            this.groupBox3.Location = new System.Drawing.Point(12, 44);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox3.Size = new System.Drawing.Size(504, 347);
            this.groupBox3.TabIndex = 31;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "سپرده هاي قابل پرداخت";
            // 
            // dgv2
            // 
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.AllowUserToDeleteRows = false;
            this.dgv2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.EsterdadId2,
            this.AccountID2,
            this.RegionID2,
            this.MemberId2,
            this.HeirId2,
            this.HeirRow2,
            this.Order2,
            this.IsChecked2,
            this.RowIndex2,
            this.btnRemove2,
            this.personCode2,
            this.FirstAndLastName2,
            this.Amount2,
            this.state2,
            this.ShredShareAmount2,
            this.KasrCode2,
            this.RequestDate2,
            this.AcountNum2,
            this.MemberNum2});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(129)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgv2.EnableHeadersVisualStyles = false;
            this.dgv2.Location = new System.Drawing.Point(8, 29);
            this.dgv2.MultiSelect = false;
            this.dgv2.Name = "dgv2";
            this.dgv2.RowHeadersVisible = false;
            this.dgv2.RowHeadersWidth = 51;
            this.dgv2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv2.Size = new System.Drawing.Size(488, 310);
            this.dgv2.TabIndex = 0;
            this.dgv2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv2_CellContentClick);
            // 
            // EsterdadId2
            // 
            this.EsterdadId2.HeaderText = "EsterdadId2";
            this.EsterdadId2.MinimumWidth = 6;
            this.EsterdadId2.Name = "EsterdadId2";
            this.EsterdadId2.ReadOnly = true;
            this.EsterdadId2.Visible = false;
            this.EsterdadId2.Width = 125;
            // 
            // AccountID2
            // 
            this.AccountID2.HeaderText = "AccountID2";
            this.AccountID2.MinimumWidth = 6;
            this.AccountID2.Name = "AccountID2";
            this.AccountID2.ReadOnly = true;
            this.AccountID2.Visible = false;
            this.AccountID2.Width = 125;
            // 
            // RegionID2
            // 
            this.RegionID2.HeaderText = "RegionID2";
            this.RegionID2.MinimumWidth = 6;
            this.RegionID2.Name = "RegionID2";
            this.RegionID2.ReadOnly = true;
            this.RegionID2.Visible = false;
            this.RegionID2.Width = 125;
            // 
            // MemberId2
            // 
            this.MemberId2.HeaderText = "MemberId2";
            this.MemberId2.MinimumWidth = 6;
            this.MemberId2.Name = "MemberId2";
            this.MemberId2.ReadOnly = true;
            this.MemberId2.Visible = false;
            this.MemberId2.Width = 125;
            // 
            // HeirId2
            // 
            this.HeirId2.HeaderText = "HeirId2";
            this.HeirId2.MinimumWidth = 6;
            this.HeirId2.Name = "HeirId2";
            this.HeirId2.ReadOnly = true;
            this.HeirId2.Visible = false;
            this.HeirId2.Width = 125;
            // 
            // HeirRow2
            // 
            this.HeirRow2.HeaderText = "HeirRow2";
            this.HeirRow2.MinimumWidth = 6;
            this.HeirRow2.Name = "HeirRow2";
            this.HeirRow2.ReadOnly = true;
            this.HeirRow2.Visible = false;
            this.HeirRow2.Width = 125;
            // 
            // Order2
            // 
            this.Order2.HeaderText = "Order2";
            this.Order2.MinimumWidth = 6;
            this.Order2.Name = "Order2";
            this.Order2.ReadOnly = true;
            this.Order2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Order2.Visible = false;
            this.Order2.Width = 125;
            // 
            // IsChecked2
            // 
            this.IsChecked2.HeaderText = "IsChecked2";
            this.IsChecked2.MinimumWidth = 6;
            this.IsChecked2.Name = "IsChecked2";
            this.IsChecked2.ReadOnly = true;
            this.IsChecked2.Visible = false;
            this.IsChecked2.Width = 125;
            // 
            // RowIndex2
            // 
            this.RowIndex2.HeaderText = "رديف";
            this.RowIndex2.MinimumWidth = 6;
            this.RowIndex2.Name = "RowIndex2";
            this.RowIndex2.ReadOnly = true;
            this.RowIndex2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RowIndex2.Width = 50;
            // 
            // btnRemove2
            // 
            this.btnRemove2.HeaderText = "";
            this.btnRemove2.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.btnRemove2.MinimumWidth = 6;
            this.btnRemove2.Name = "btnRemove2";
            this.btnRemove2.ReadOnly = true;
            this.btnRemove2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnRemove2.Width = 25;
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
            this.Amount2.HeaderText = "مبلغ سپرده";
            this.Amount2.MinimumWidth = 6;
            this.Amount2.Name = "Amount2";
            this.Amount2.ReadOnly = true;
            this.Amount2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Amount2.Width = 125;
            // 
            // state2
            // 
            this.state2.HeaderText = "وضعيت";
            this.state2.MinimumWidth = 6;
            this.state2.Name = "state2";
            this.state2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.state2.Visible = false;
            this.state2.Width = 125;
            // 
            // ShredShareAmount2
            // 
            this.ShredShareAmount2.HeaderText = "ShredShareAmount2";
            this.ShredShareAmount2.MinimumWidth = 6;
            this.ShredShareAmount2.Name = "ShredShareAmount2";
            this.ShredShareAmount2.ReadOnly = true;
            this.ShredShareAmount2.Visible = false;
            this.ShredShareAmount2.Width = 125;
            // 
            // KasrCode2
            // 
            this.KasrCode2.HeaderText = "کد کسر پاره سهم";
            this.KasrCode2.MinimumWidth = 6;
            this.KasrCode2.Name = "KasrCode2";
            this.KasrCode2.ReadOnly = true;
            this.KasrCode2.Width = 125;
            // 
            // RequestDate2
            // 
            this.RequestDate2.HeaderText = "تاريخ لغو عضويت";
            this.RequestDate2.MinimumWidth = 6;
            this.RequestDate2.Name = "RequestDate2";
            this.RequestDate2.ReadOnly = true;
            this.RequestDate2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RequestDate2.Width = 130;
            // 
            // AcountNum2
            // 
            this.AcountNum2.HeaderText = "شماره حساب";
            this.AcountNum2.MinimumWidth = 6;
            this.AcountNum2.Name = "AcountNum2";
            this.AcountNum2.ReadOnly = true;
            this.AcountNum2.Width = 125;
            // 
            // MemberNum2
            // 
            this.MemberNum2.HeaderText = "شماره عضویت";
            this.MemberNum2.MinimumWidth = 6;
            this.MemberNum2.Name = "MemberNum2";
            this.MemberNum2.Width = 125;
            // 
            // btnAddOutOfOrder
            // 
            this.btnAddOutOfOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddOutOfOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddOutOfOrder.Fill.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.btnAddOutOfOrder.Fill.Color2 = System.Drawing.Color.LightSlateGray;
            this.btnAddOutOfOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAddOutOfOrder.ForeColor = System.Drawing.Color.Black;
            this.btnAddOutOfOrder.Location = new System.Drawing.Point(522, 157);
            this.btnAddOutOfOrder.Name = "btnAddOutOfOrder";
            this.btnAddOutOfOrder.Rotation = 180F;
            this.btnAddOutOfOrder.ShapeStyle = ((System.Windows.Forms.ShapeStyle)(9));
            this.btnAddOutOfOrder.Size = new System.Drawing.Size(79, 46);
            this.btnAddOutOfOrder.TabIndex = 30;
            this.btnAddOutOfOrder.Text = "خارج از نوبت";
            this.btnAddOutOfOrder.WordWrap = true;
            this.btnAddOutOfOrder.Click += new System.EventHandler(this.btnAddOutOfOrder_Click);
            // 
            // btnDeleteOutOfOrder
            // 
            this.btnDeleteOutOfOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteOutOfOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteOutOfOrder.Fill.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.btnDeleteOutOfOrder.Fill.Color2 = System.Drawing.Color.LightSlateGray;
            this.btnDeleteOutOfOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnDeleteOutOfOrder.ForeColor = System.Drawing.Color.Black;
            this.btnDeleteOutOfOrder.Location = new System.Drawing.Point(522, 215);
            this.btnDeleteOutOfOrder.Name = "btnDeleteOutOfOrder";
            this.btnDeleteOutOfOrder.ShapeStyle = ((System.Windows.Forms.ShapeStyle)(9));
            this.btnDeleteOutOfOrder.Size = new System.Drawing.Size(79, 47);
            this.btnDeleteOutOfOrder.TabIndex = 31;
            this.btnDeleteOutOfOrder.Text = "خارج از نوبت";
            this.btnDeleteOutOfOrder.WordWrap = true;
            this.btnDeleteOutOfOrder.Click += new System.EventHandler(this.btnDeleteOutOfOrder_Click);
            // 
            // lblAllCapitalAmount
            // 
            this.lblAllCapitalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAllCapitalAmount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAllCapitalAmount.Location = new System.Drawing.Point(15, 399);
            this.lblAllCapitalAmount.Name = "lblAllCapitalAmount";
            this.lblAllCapitalAmount.Size = new System.Drawing.Size(178, 21);
            this.lblAllCapitalAmount.TabIndex = 38;
            this.lblAllCapitalAmount.Text = "0";
            this.lblAllCapitalAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.Location = new System.Drawing.Point(199, 401);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(186, 17);
            this.label5.TabIndex = 39;
            this.label5.Text = "جمع کل سپرده هاي انتخاب شده :";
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
            this.stiReport2.ReportGuid = "375cb6046feb4d50bd77f50d5146fdf9";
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
            this.toolStrip1.Location = new System.Drawing.Point(177, 496);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(40, 31);
            this.toolStrip1.TabIndex = 40;
            this.toolStrip1.Text = "toolStrip1";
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
            this.mnuPrintList.Size = new System.Drawing.Size(38, 31);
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
            // btnIssueCheque
            // 
            this.btnIssueCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnIssueCheque.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnIssueCheque.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnIssueCheque.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIssueCheque.Image = global::LoanCenter.Properties.Resources.Cheque;
            this.btnIssueCheque.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIssueCheque.Location = new System.Drawing.Point(80, 499);
            this.btnIssueCheque.Name = "btnIssueCheque";
            this.btnIssueCheque.Size = new System.Drawing.Size(91, 33);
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
            this.button3.Location = new System.Drawing.Point(9, 499);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(65, 33);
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
            this.btnSelectAutoPersons.Location = new System.Drawing.Point(39, 459);
            this.btnSelectAutoPersons.Name = "btnSelectAutoPersons";
            this.btnSelectAutoPersons.Size = new System.Drawing.Size(132, 33);
            this.btnSelectAutoPersons.TabIndex = 37;
            this.btnSelectAutoPersons.Text = "انتخاب خودکار افراد";
            this.btnSelectAutoPersons.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectAutoPersons.UseVisualStyleBackColor = true;
            this.btnSelectAutoPersons.Click += new System.EventHandler(this.btnSelectAutoPersons_Click);
            // 
            // btnExchangeOrder
            // 
            this.btnExchangeOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExchangeOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExchangeOrder.Fill.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.btnExchangeOrder.Fill.Color2 = System.Drawing.Color.LightSlateGray;
            this.btnExchangeOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnExchangeOrder.ForeColor = System.Drawing.Color.Black;
            this.btnExchangeOrder.Location = new System.Drawing.Point(527, 349);
            this.btnExchangeOrder.Name = "btnExchangeOrder";
            this.btnExchangeOrder.Rotation = 45F;
            this.btnExchangeOrder.Size = new System.Drawing.Size(68, 42);
            this.btnExchangeOrder.TabIndex = 31;
            this.btnExchangeOrder.Text = "جابجائي نوبت";
            this.btnExchangeOrder.WordWrap = true;
            this.btnExchangeOrder.Click += new System.EventHandler(this.btnExchangeOrder_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.dgvBank);
            this.groupBox2.Location = new System.Drawing.Point(671, 459);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(343, 76);
            this.groupBox2.TabIndex = 41;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "موجودي بانک";
            // 
            // dgvBank
            // 
            this.dgvBank.AllowUserToAddRows = false;
            this.dgvBank.AllowUserToDeleteRows = false;
            this.dgvBank.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvBank.BackgroundColor = System.Drawing.Color.White;
            this.dgvBank.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBank.ColumnHeadersVisible = false;
            this.dgvBank.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Title,
            this.RemainAmount});
            this.dgvBank.Location = new System.Drawing.Point(12, 18);
            this.dgvBank.Name = "dgvBank";
            this.dgvBank.ReadOnly = true;
            this.dgvBank.RowHeadersVisible = false;
            this.dgvBank.RowHeadersWidth = 51;
            this.dgvBank.Size = new System.Drawing.Size(323, 50);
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
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(877, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 17);
            this.label1.TabIndex = 46;
            this.label1.Text = "جستجو با کد پرسنلي";
            // 
            // txtPersonCode
            // 
            this.txtPersonCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPersonCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPersonCode.Location = new System.Drawing.Point(751, 12);
            this.txtPersonCode.Name = "txtPersonCode";
            this.txtPersonCode.Size = new System.Drawing.Size(126, 26);
            this.txtPersonCode.TabIndex = 45;
            this.txtPersonCode.TextChanged += new System.EventHandler(this.txtPersonCode_TextChanged);
            this.txtPersonCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPersonCode_KeyDown);
            // 
            // btnExcel
            // 
            this.btnExcel.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnExcel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExcel.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcel.Image = global::LoanCenter.Properties.Resources.Excel2_16;
            this.btnExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExcel.Location = new System.Drawing.Point(27, 0);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(24, 23);
            this.btnExcel.TabIndex = 54;
            this.btnExcel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnExcelRequest
            // 
            this.btnExcelRequest.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnExcelRequest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExcelRequest.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnExcelRequest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcelRequest.Image = global::LoanCenter.Properties.Resources.Excel2_16;
            this.btnExcelRequest.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExcelRequest.Location = new System.Drawing.Point(41, 0);
            this.btnExcelRequest.Name = "btnExcelRequest";
            this.btnExcelRequest.Size = new System.Drawing.Size(24, 23);
            this.btnExcelRequest.TabIndex = 55;
            this.btnExcelRequest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcelRequest.UseVisualStyleBackColor = true;
            this.btnExcelRequest.Click += new System.EventHandler(this.btnExcelRequest_Click);
            // 
            // frmPayBackCapital
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(1020, 547);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPersonCode);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnExchangeOrder);
            this.Controls.Add(this.txtAllPaymentAmount);
            this.Controls.Add(this.btnDecreaseOrder);
            this.Controls.Add(this.btnIssueCheque);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.btnSelectAutoPersons);
            this.Controls.Add(this.lblAllCapitalAmount);
            this.Controls.Add(this.btnAddOutOfOrder);
            this.Controls.Add(this.btnDeleteOutOfOrder);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", global::LoanCenter.Properties.Settings.Default, "GlobalForeColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("ShowInTaskbar", global::LoanCenter.Properties.Settings.Default, "GlobalShowTaskbar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.ForeColor = global::LoanCenter.Properties.Settings.Default.GlobalForeColor;
            this.KeyPreview = true;
            this.Name = "frmPayBackCapital";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = global::LoanCenter.Properties.Settings.Default.GlobalShowTaskbar;
            this.StartPosition = global::LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            this.Text = "استرداد سپرده";
            this.Load += new System.EventHandler(this.frmPayBackCapital_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPayBackCapital_KeyDown);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDecreaseOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddOutOfOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteOutOfOrder)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnExchangeOrder)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBank)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtAllPaymentAmount;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dgv2;
        private System.Windows.Forms.Label lblAllCapitalAmount;
        private System.Windows.Forms.Label label5;
        private Stimulsoft.Report.StiReport stiReport1;
        private Stimulsoft.Report.StiReport stiReport2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dgvBank;
        private System.Windows.Forms.DataGridViewTextBoxColumn Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn RemainAmount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPersonCode;
        public System.Windows.Forms.Button btnIssueCheque;
        public System.Windows.Forms.Shape btnAdd;
        public System.Windows.Forms.Shape btnDelete;
        public System.Windows.Forms.Shape btnDecreaseOrder;
        public System.Windows.Forms.Button button3;
        public System.Windows.Forms.Button btnSelectAutoPersons;
        public System.Windows.Forms.Shape btnAddOutOfOrder;
        public System.Windows.Forms.Shape btnDeleteOutOfOrder;
        public System.Windows.Forms.Shape btnExchangeOrder;
        private System.Windows.Forms.ToolStripDropDownButton mnuPrintList;
        private System.Windows.Forms.ToolStripMenuItem printRetierdListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printOtherListToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn EsterdadId2;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountID2;
        private System.Windows.Forms.DataGridViewTextBoxColumn RegionID2;
        private System.Windows.Forms.DataGridViewTextBoxColumn MemberId2;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeirId2;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeirRow2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Order2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsChecked2;
        private System.Windows.Forms.DataGridViewTextBoxColumn RowIndex2;
        private System.Windows.Forms.DataGridViewImageColumn btnRemove2;
        private System.Windows.Forms.DataGridViewTextBoxColumn personCode2;
        private System.Windows.Forms.DataGridViewTextBoxColumn FirstAndLastName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount2;
        private System.Windows.Forms.DataGridViewTextBoxColumn state2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShredShareAmount2;
        private System.Windows.Forms.DataGridViewTextBoxColumn KasrCode2;
        private System.Windows.Forms.DataGridViewTextBoxColumn RequestDate2;
        private System.Windows.Forms.DataGridViewTextBoxColumn AcountNum2;
        private System.Windows.Forms.DataGridViewTextBoxColumn MemberNum2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Order;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EsterdadId;
        private System.Windows.Forms.DataGridViewTextBoxColumn RegionID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MemberId;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeirId;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeirRow;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn RowIndex;
        private System.Windows.Forms.DataGridViewImageColumn btnRemove;
        private System.Windows.Forms.DataGridViewTextBoxColumn PersonCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn FirstAndLastName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn state;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShredShareAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn KasrCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn RequestDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn AcountNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn MemberNum;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button btnExcelRequest;
    }
}
