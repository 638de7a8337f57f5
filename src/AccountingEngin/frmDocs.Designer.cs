namespace AccountingEngin
{
    partial class frmDocs
    {
        private System.Windows.Forms.DataGridViewTextBoxColumn docId;
        private System.Windows.Forms.DataGridViewTextBoxColumn isManual;
        private System.Windows.Forms.DataGridViewTextBoxColumn isFinalized;
        private System.Windows.Forms.DataGridViewTextBoxColumn SendToCenterState;
        private System.Windows.Forms.DataGridViewTextBoxColumn rowIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn select;
        private System.Windows.Forms.DataGridViewTextBoxColumn docType;
        private System.Windows.Forms.DataGridViewTextBoxColumn issueDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn docNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn title;
        private System.Windows.Forms.DataGridViewTextBoxColumn docAmount;
        private System.Windows.Forms.DataGridViewImageColumn btnView;
        private System.Windows.Forms.DataGridViewImageColumn btnCopyDoc;
        private System.Windows.Forms.DataGridViewImageColumn btnEditDocDetail;
        private System.Windows.Forms.DataGridViewImageColumn btnEdit;
        private System.Windows.Forms.DataGridViewImageColumn btnPrint;
        private System.Windows.Forms.DataGridViewImageColumn btnPrintPlus;
        private System.Windows.Forms.DataGridViewImageColumn btnRelationCheque;
        private System.Windows.Forms.DataGridViewImageColumn btnDelete;
        private System.Windows.Forms.DataGridViewImageColumn btnFinalize;
        private System.Windows.Forms.DataGridViewImageColumn btnViewCostDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn isFinalizedTitle;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDocs));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.docId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isManual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isFinalized = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SendToCenterState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rowIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.docType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.issueDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnView = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnCopyDoc = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnEditDocDetail = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnEdit = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnPrint = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnPrintPlus = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnRelationCheque = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnFinalize = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnViewCostDetail = new System.Windows.Forms.DataGridViewImageColumn();
            this.isFinalizedTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuNewDoc2 = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuNewDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrintDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDocChequeRelation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDetermineDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.button8 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.FormalAccountMustBeInDocPrint2 = new System.Windows.Forms.CheckBox();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.btnPrintSelected = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSum = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            this.dgv1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.docId,
            this.isManual,
            this.isFinalized,
            this.SendToCenterState,
            this.rowIndex,
            this.select,
            this.docType,
            this.issueDate,
            this.docNo,
            this.title,
            this.docAmount,
            this.btnView,
            this.btnCopyDoc,
            this.btnEditDocDetail,
            this.btnEdit,
            this.btnPrint,
            this.btnPrintPlus,
            this.btnRelationCheque,
            this.btnDelete,
            this.btnFinalize,
            this.btnViewCostDetail,
            this.isFinalizedTitle});
            this.dgv1.ContextMenuStrip = this.contextMenuStrip2;
            this.dgv1.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.NullValue = "-";
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new System.Drawing.Point(3, 31);
            this.dgv1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(651, 339);
            this.dgv1.TabIndex = 1;
            this.dgv1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellContentClick);
            this.dgv1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv1_CellMouseDown);
            this.dgv1.DoubleClick += new System.EventHandler(this.dataGridView1_DoubleClick);
            this.dgv1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv1_MouseDown);
            this.dgv1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseMove);
            // 
            // docId
            // 
            this.docId.HeaderText = "docId";
            this.docId.Name = "docId";
            this.docId.ReadOnly = true;
            this.docId.Visible = false;
            // 
            // isManual
            // 
            this.isManual.HeaderText = "isManual";
            this.isManual.Name = "isManual";
            this.isManual.ReadOnly = true;
            this.isManual.Visible = false;
            // 
            // isFinalized
            // 
            this.isFinalized.HeaderText = "isFinalized";
            this.isFinalized.Name = "isFinalized";
            this.isFinalized.ReadOnly = true;
            this.isFinalized.Visible = false;
            // 
            // SendToCenterState
            // 
            this.SendToCenterState.HeaderText = "SendToCenterState";
            this.SendToCenterState.Name = "SendToCenterState";
            this.SendToCenterState.ReadOnly = true;
            this.SendToCenterState.Visible = false;
            // 
            // rowIndex
            // 
            this.rowIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.rowIndex.HeaderText = "رديف";
            this.rowIndex.Name = "rowIndex";
            this.rowIndex.ReadOnly = true;
            this.rowIndex.Width = 53;
            // 
            // select
            // 
            this.select.HeaderText = "انتخاب";
            this.select.Name = "select";
            this.select.Width = 40;
            // 
            // docType
            // 
            this.docType.HeaderText = "docType";
            this.docType.Name = "docType";
            this.docType.ReadOnly = true;
            this.docType.Visible = false;
            // 
            // issueDate
            // 
            this.issueDate.HeaderText = "تاريخ سند";
            this.issueDate.Name = "issueDate";
            this.issueDate.ReadOnly = true;
            this.issueDate.Width = 90;
            // 
            // docNo
            // 
            this.docNo.HeaderText = "شماره سند";
            this.docNo.Name = "docNo";
            this.docNo.ReadOnly = true;
            this.docNo.Width = 55;
            // 
            // title
            // 
            this.title.HeaderText = "شرح سند";
            this.title.Name = "title";
            this.title.ReadOnly = true;
            this.title.Width = 210;
            // 
            // docAmount
            // 
            this.docAmount.HeaderText = "مبلغ سند";
            this.docAmount.Name = "docAmount";
            this.docAmount.ReadOnly = true;
            this.docAmount.Width = 125;
            // 
            // btnView
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle2.NullValue")));
            this.btnView.DefaultCellStyle = dataGridViewCellStyle3;
            this.btnView.HeaderText = "";
            this.btnView.Image = ((System.Drawing.Image)(resources.GetObject("btnView.Image")));
            this.btnView.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
            this.btnView.Name = "btnView";
            this.btnView.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnView.Width = 25;
            // 
            // btnCopyDoc
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle3.NullValue")));
            this.btnCopyDoc.DefaultCellStyle = dataGridViewCellStyle4;
            this.btnCopyDoc.HeaderText = "";
            this.btnCopyDoc.Image = global::LoanCenter.Properties.Resources.Copy1;
            this.btnCopyDoc.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
            this.btnCopyDoc.Name = "btnCopyDoc";
            this.btnCopyDoc.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnCopyDoc.Width = 25;
            // 
            // btnEditDocDetail
            // 
            this.btnEditDocDetail.HeaderText = "";
            this.btnEditDocDetail.Image = global::LoanCenter.Properties.Resources.Change_16;
            this.btnEditDocDetail.Name = "btnEditDocDetail";
            this.btnEditDocDetail.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnEditDocDetail.Width = 25;
            // 
            // btnEdit
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle4.NullValue")));
            this.btnEdit.DefaultCellStyle = dataGridViewCellStyle5;
            this.btnEdit.HeaderText = "";
            this.btnEdit.Image = global::LoanCenter.Properties.Resources.Edit;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnEdit.Width = 25;
            // 
            // btnPrint
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle5.NullValue")));
            this.btnPrint.DefaultCellStyle = dataGridViewCellStyle6;
            this.btnPrint.HeaderText = "";
            this.btnPrint.Image = global::LoanCenter.Properties.Resources.print_16;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnPrint.Width = 25;
            // 
            // btnPrintPlus
            // 
            this.btnPrintPlus.HeaderText = "";
            this.btnPrintPlus.Image = global::LoanCenter.Properties.Resources.AddToList_16;
            this.btnPrintPlus.Name = "btnPrintPlus";
            this.btnPrintPlus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnPrintPlus.Width = 25;
            // 
            // btnRelationCheque
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle6.NullValue")));
            this.btnRelationCheque.DefaultCellStyle = dataGridViewCellStyle7;
            this.btnRelationCheque.HeaderText = "";
            this.btnRelationCheque.Image = ((System.Drawing.Image)(resources.GetObject("btnRelationCheque.Image")));
            this.btnRelationCheque.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
            this.btnRelationCheque.Name = "btnRelationCheque";
            this.btnRelationCheque.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnRelationCheque.Width = 25;
            // 
            // btnDelete
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle7.NullValue")));
            this.btnDelete.DefaultCellStyle = dataGridViewCellStyle8;
            this.btnDelete.HeaderText = "";
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnDelete.Width = 25;
            // 
            // btnFinalize
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle8.NullValue")));
            this.btnFinalize.DefaultCellStyle = dataGridViewCellStyle9;
            this.btnFinalize.HeaderText = "";
            this.btnFinalize.Image = global::LoanCenter.Properties.Resources.Accept_16;
            this.btnFinalize.Name = "btnFinalize";
            this.btnFinalize.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnFinalize.Width = 25;
            // 
            // btnViewCostDetail
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle9.NullValue")));
            this.btnViewCostDetail.DefaultCellStyle = dataGridViewCellStyle10;
            this.btnViewCostDetail.HeaderText = "";
            this.btnViewCostDetail.Image = ((System.Drawing.Image)(resources.GetObject("btnViewCostDetail.Image")));
            this.btnViewCostDetail.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
            this.btnViewCostDetail.Name = "btnViewCostDetail";
            this.btnViewCostDetail.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnViewCostDetail.Visible = false;
            this.btnViewCostDetail.Width = 25;
            // 
            // isFinalizedTitle
            // 
            this.isFinalizedTitle.HeaderText = "آيا قطعي شده است";
            this.isFinalizedTitle.Name = "isFinalizedTitle";
            this.isFinalizedTitle.ReadOnly = true;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewDoc2});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip2.Size = new System.Drawing.Size(143, 26);
            // 
            // mnuNewDoc2
            // 
            this.mnuNewDoc2.Name = "mnuNewDoc2";
            this.mnuNewDoc2.Size = new System.Drawing.Size(142, 22);
            this.mnuNewDoc2.Text = "ايجاد سند جديد";
            this.mnuNewDoc2.Click += new System.EventHandler(this.mnuNewDoc2_Click);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewDoc,
            this.mnuEditDoc,
            this.mnuDeleteDoc,
            this.toolStripSeparator1,
            this.mnuPrintDoc,
            this.toolStripSeparator2,
            this.mnuDocChequeRelation,
            this.toolStripSeparator3,
            this.mnuDetermineDoc});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(208, 154);
            // 
            // mnuNewDoc
            // 
            this.mnuNewDoc.Name = "mnuNewDoc";
            this.mnuNewDoc.Size = new System.Drawing.Size(207, 22);
            this.mnuNewDoc.Text = "ايجاد سند جديد";
            this.mnuNewDoc.Click += new System.EventHandler(this.mnuNewDoc_Click);
            // 
            // mnuEditDoc
            // 
            this.mnuEditDoc.Name = "mnuEditDoc";
            this.mnuEditDoc.Size = new System.Drawing.Size(207, 22);
            this.mnuEditDoc.Text = "ويرايش سند";
            this.mnuEditDoc.Click += new System.EventHandler(this.mnuEditDoc_Click);
            // 
            // mnuDeleteDoc
            // 
            this.mnuDeleteDoc.Name = "mnuDeleteDoc";
            this.mnuDeleteDoc.Size = new System.Drawing.Size(207, 22);
            this.mnuDeleteDoc.Text = "حذف سند";
            this.mnuDeleteDoc.Click += new System.EventHandler(this.mnuDeleteDoc_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(204, 6);
            // 
            // mnuPrintDoc
            // 
            this.mnuPrintDoc.Name = "mnuPrintDoc";
            this.mnuPrintDoc.Size = new System.Drawing.Size(207, 22);
            this.mnuPrintDoc.Text = "چاپ سند";
            this.mnuPrintDoc.Click += new System.EventHandler(this.mnuPrintDoc_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(204, 6);
            // 
            // mnuDocChequeRelation
            // 
            this.mnuDocChequeRelation.Name = "mnuDocChequeRelation";
            this.mnuDocChequeRelation.Size = new System.Drawing.Size(207, 22);
            this.mnuDocChequeRelation.Text = "ارتباط سند با چک هاي صادره";
            this.mnuDocChequeRelation.Click += new System.EventHandler(this.mnuDocChequeRelation_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(204, 6);
            // 
            // mnuDetermineDoc
            // 
            this.mnuDetermineDoc.Name = "mnuDetermineDoc";
            this.mnuDetermineDoc.Size = new System.Drawing.Size(207, 22);
            this.mnuDetermineDoc.Text = "قطعي کردن سند";
            this.mnuDetermineDoc.Click += new System.EventHandler(this.mnuDetermineDoc_Click);
            // 
            // button8
            // 
            this.button8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button8.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button8.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button8.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.button8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button8.Location = new System.Drawing.Point(581, 390);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(81, 29);
            this.button8.TabIndex = 3;
            this.button8.Text = "بستن";
            this.button8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.FormalAccountMustBeInDocPrint2);
            this.groupBox1.Controls.Add(this.chkSelectAll);
            this.groupBox1.Controls.Add(this.btnPrintSelected);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.dgv1);
            this.groupBox1.Location = new System.Drawing.Point(10, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(657, 373);
            this.groupBox1.TabIndex = 575;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ليست اسناد";
            // 
            // FormalAccountMustBeInDocPrint2
            // 
            this.FormalAccountMustBeInDocPrint2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FormalAccountMustBeInDocPrint2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FormalAccountMustBeInDocPrint2.Location = new System.Drawing.Point(244, 9);
            this.FormalAccountMustBeInDocPrint2.Name = "FormalAccountMustBeInDocPrint2";
            this.FormalAccountMustBeInDocPrint2.Size = new System.Drawing.Size(263, 20);
            this.FormalAccountMustBeInDocPrint2.TabIndex = 577;
            this.FormalAccountMustBeInDocPrint2.Text = "در هنگام چاپ سند، حسابهاي تفصيلي چاپ شوند";
            this.FormalAccountMustBeInDocPrint2.UseVisualStyleBackColor = true;
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSelectAll.Location = new System.Drawing.Point(513, 9);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(76, 17);
            this.chkSelectAll.TabIndex = 576;
            this.chkSelectAll.Text = "انتخاب همه";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // btnPrintSelected
            // 
            this.btnPrintSelected.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnPrintSelected.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnPrintSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintSelected.Image = global::LoanCenter.Properties.Resources.print_16;
            this.btnPrintSelected.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintSelected.Location = new System.Drawing.Point(115, 1);
            this.btnPrintSelected.Name = "btnPrintSelected";
            this.btnPrintSelected.Size = new System.Drawing.Size(123, 25);
            this.btnPrintSelected.TabIndex = 575;
            this.btnPrintSelected.Text = "چاپ انتخاب شده ها";
            this.btnPrintSelected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintSelected.UseVisualStyleBackColor = true;
            this.btnPrintSelected.Click += new System.EventHandler(this.btnPrintSelected_Click);
            // 
            // button1
            // 
            this.button1.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.button1.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = global::LoanCenter.Properties.Resources.plus_16;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(6, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(103, 25);
            this.button1.TabIndex = 574;
            this.button1.Text = "ايجاد سند جديد";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(349, 398);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 576;
            this.label1.Text = "مجموع مبلغ سندها:";
            // 
            // lblSum
            // 
            this.lblSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSum.Location = new System.Drawing.Point(16, 394);
            this.lblSum.Name = "lblSum";
            this.lblSum.Size = new System.Drawing.Size(327, 21);
            this.lblSum.TabIndex = 577;
            this.lblSum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmDocs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.CancelButton = this.button8;
            this.ClientSize = new System.Drawing.Size(671, 422);
            this.Controls.Add(this.lblSum);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button8);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 399);
            this.Name = "frmDocs";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ليست اسناد";
            this.Activated += new System.EventHandler(this.frmDocs_Activated);
            this.Load += new System.EventHandler(this.frmDocs_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDocs_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
