namespace LoanCenter {
    partial class frmSallaryPayment {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnSetPrint = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.RowIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PersonCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameAndFamily = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PersonType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IssueDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AllAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PersonTypeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BTNExit = new System.Windows.Forms.Button();
            this.faDate1 = new System.FaDate();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSetPrint2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.dgv2 = new System.Windows.Forms.DataGridView();
            this.isHayatModire = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PersonTypeId2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RowIndex2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameAndFamily2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PersonPost2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PersonCode2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AcountNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.rdoSingle = new System.Windows.Forms.RadioButton();
            this.rdoSallary = new System.Windows.Forms.RadioButton();
            this.dgv3 = new System.Windows.Forms.DataGridView();
            this.Amount3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv3)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.btnSetPrint);
            this.groupBox3.Controls.Add(this.button2);
            this.groupBox3.Controls.Add(this.dgv1);
            this.groupBox3.Location = new System.Drawing.Point(12, 369);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox3.Size = new System.Drawing.Size(713, 145);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "لیست پرداخت های حق الزحمه این سال";
            // 
            // btnSetPrint
            // 
            this.btnSetPrint.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnSetPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSetPrint.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnSetPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetPrint.Image = global::LoanCenter.Properties.Resources.Change_16;
            this.btnSetPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetPrint.Location = new System.Drawing.Point(103, 0);
            this.btnSetPrint.Name = "btnSetPrint";
            this.btnSetPrint.Size = new System.Drawing.Size(24, 23);
            this.btnSetPrint.TabIndex = 44;
            this.btnSetPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetPrint.UseVisualStyleBackColor = true;
            this.btnSetPrint.Click += new System.EventHandler(this.btnSetPrint_Click);
            // 
            // button2
            // 
            this.button2.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.button2.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Image = global::LoanCenter.Properties.Resources.print_16;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.Location = new System.Drawing.Point(13, 1);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(84, 23);
            this.button2.TabIndex = 43;
            this.button2.Text = "چاپ ليست";
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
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
            this.RowIndex,
            this.PersonCode,
            this.NameAndFamily,
            this.PersonType,
            this.IssueDate,
            this.Amount,
            this.AllAmount,
            this.PersonTypeId});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new System.Drawing.Point(13, 27);
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.Size = new System.Drawing.Size(691, 115);
            this.dgv1.TabIndex = 0;
            // 
            // RowIndex
            // 
            this.RowIndex.HeaderText = "رديف";
            this.RowIndex.Name = "RowIndex";
            this.RowIndex.ReadOnly = true;
            this.RowIndex.Width = 50;
            // 
            // PersonCode
            // 
            this.PersonCode.HeaderText = "کد پرسنلي";
            this.PersonCode.Name = "PersonCode";
            this.PersonCode.ReadOnly = true;
            this.PersonCode.Width = 80;
            // 
            // NameAndFamily
            // 
            this.NameAndFamily.HeaderText = "نام ونام خانوادگي";
            this.NameAndFamily.Name = "NameAndFamily";
            this.NameAndFamily.ReadOnly = true;
            this.NameAndFamily.Width = 130;
            // 
            // PersonType
            // 
            this.PersonType.HeaderText = "سمت";
            this.PersonType.Name = "PersonType";
            this.PersonType.ReadOnly = true;
            this.PersonType.Width = 110;
            // 
            // IssueDate
            // 
            this.IssueDate.HeaderText = "تاريخ پرداخت";
            this.IssueDate.Name = "IssueDate";
            this.IssueDate.ReadOnly = true;
            // 
            // Amount
            // 
            this.Amount.HeaderText = "مبلغ";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            this.Amount.Width = 110;
            // 
            // AllAmount
            // 
            this.AllAmount.HeaderText = "جمع کل";
            this.AllAmount.Name = "AllAmount";
            this.AllAmount.ReadOnly = true;
            this.AllAmount.Width = 110;
            // 
            // PersonTypeId
            // 
            this.PersonTypeId.HeaderText = "PersonTypeId";
            this.PersonTypeId.Name = "PersonTypeId";
            this.PersonTypeId.ReadOnly = true;
            this.PersonTypeId.Visible = false;
            // 
            // BTNExit
            // 
            this.BTNExit.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.BTNExit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.BTNExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNExit.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.BTNExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTNExit.Location = new System.Drawing.Point(12, 337);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(58, 28);
            this.BTNExit.TabIndex = 31;
            this.BTNExit.Text = "بستن";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.UseVisualStyleBackColor = true;
            this.BTNExit.Click += new System.EventHandler(this.BTNExit_Click);
            // 
            // faDate1
            // 
            this.faDate1.BackColor = System.Drawing.Color.White;
            this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.faDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDate1.Location = new System.Drawing.Point(162, 340);
            this.faDate1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.faDate1.MaximumSize = new System.Drawing.Size(635, 23);
            this.faDate1.MinimumSize = new System.Drawing.Size(116, 21);
            this.faDate1.Name = "faDate1";
            this.faDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.faDate1.Size = new System.Drawing.Size(116, 23);
            this.faDate1.TabIndex = 16;
            this.faDate1.DateChanged += new System.FaDate.DateChangedCompletedEventHandler(this.faDate1_DateChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(197, 319);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 17);
            this.label3.TabIndex = 17;
            this.label3.Text = "تاريخ پرداخت :";
            // 
            // button1
            // 
            this.button1.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button1.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = global::LoanCenter.Properties.Resources.Cheque;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(76, 337);
            this.button1.Name = "button1";
            this.button1.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.button1.Size = new System.Drawing.Size(84, 28);
            this.button1.TabIndex = 8;
            this.button1.Text = " پرداخت";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnSetPrint2);
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.dgv2);
            this.groupBox1.Location = new System.Drawing.Point(297, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(430, 353);
            this.groupBox1.TabIndex = 33;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ليست هيئت مديره و عوامل اجرائي و تعيين مبلغ پرداختي";
            // 
            // btnSetPrint2
            // 
            this.btnSetPrint2.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnSetPrint2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSetPrint2.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnSetPrint2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetPrint2.Image = global::LoanCenter.Properties.Resources.Change_16;
            this.btnSetPrint2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetPrint2.Location = new System.Drawing.Point(106, 0);
            this.btnSetPrint2.Name = "btnSetPrint2";
            this.btnSetPrint2.Size = new System.Drawing.Size(24, 23);
            this.btnSetPrint2.TabIndex = 46;
            this.btnSetPrint2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetPrint2.UseVisualStyleBackColor = true;
            this.btnSetPrint2.Click += new System.EventHandler(this.btnSetPrint2_Click);
            // 
            // button3
            // 
            this.button3.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.button3.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Image = global::LoanCenter.Properties.Resources.print_16;
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.Location = new System.Drawing.Point(16, 0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(84, 23);
            this.button3.TabIndex = 45;
            this.button3.Text = "چاپ ليست";
            this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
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
            this.isHayatModire,
            this.PersonTypeId2,
            this.RowIndex2,
            this.NameAndFamily2,
            this.Amount2,
            this.MaxAmount,
            this.PersonPost2,
            this.PersonCode2,
            this.AcountNum});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgv2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv2.EnableHeadersVisualStyles = false;
            this.dgv2.Location = new System.Drawing.Point(6, 29);
            this.dgv2.MultiSelect = false;
            this.dgv2.Name = "dgv2";
            this.dgv2.RowHeadersVisible = false;
            this.dgv2.Size = new System.Drawing.Size(413, 318);
            this.dgv2.TabIndex = 0;
            this.dgv2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv2_CellValueChanged);
            // 
            // isHayatModire
            // 
            this.isHayatModire.HeaderText = "isHayatModire";
            this.isHayatModire.Name = "isHayatModire";
            this.isHayatModire.ReadOnly = true;
            this.isHayatModire.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.isHayatModire.Visible = false;
            // 
            // PersonTypeId2
            // 
            this.PersonTypeId2.HeaderText = "PersonTypeId2";
            this.PersonTypeId2.Name = "PersonTypeId2";
            this.PersonTypeId2.ReadOnly = true;
            this.PersonTypeId2.Visible = false;
            // 
            // RowIndex2
            // 
            this.RowIndex2.HeaderText = "رديف";
            this.RowIndex2.Name = "RowIndex2";
            this.RowIndex2.ReadOnly = true;
            this.RowIndex2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RowIndex2.Width = 50;
            // 
            // NameAndFamily2
            // 
            this.NameAndFamily2.HeaderText = "نام و نام خانوادگي";
            this.NameAndFamily2.Name = "NameAndFamily2";
            this.NameAndFamily2.ReadOnly = true;
            this.NameAndFamily2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NameAndFamily2.Width = 150;
            // 
            // Amount2
            // 
            this.Amount2.HeaderText = "مبلغ پرداختي";
            this.Amount2.Name = "Amount2";
            this.Amount2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Amount2.Width = 110;
            // 
            // MaxAmount
            // 
            this.MaxAmount.HeaderText = "حداکثر قابل پرداخت";
            this.MaxAmount.Name = "MaxAmount";
            this.MaxAmount.ReadOnly = true;
            this.MaxAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MaxAmount.Width = 110;
            // 
            // PersonPost2
            // 
            this.PersonPost2.HeaderText = "سمت";
            this.PersonPost2.Name = "PersonPost2";
            this.PersonPost2.ReadOnly = true;
            this.PersonPost2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PersonPost2.Width = 150;
            // 
            // PersonCode2
            // 
            this.PersonCode2.HeaderText = "کد پرسنلي";
            this.PersonCode2.Name = "PersonCode2";
            this.PersonCode2.ReadOnly = true;
            // 
            // AcountNum
            // 
            this.AcountNum.HeaderText = "شماره حساب";
            this.AcountNum.Name = "AcountNum";
            // 
            // rdoAll
            // 
            this.rdoAll.Checked = true;
            this.rdoAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoAll.Location = new System.Drawing.Point(25, 237);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(232, 20);
            this.rdoAll.TabIndex = 34;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "صدور يک چک دسته جمعي و پرداخت نقدي";
            this.rdoAll.UseVisualStyleBackColor = true;
            // 
            // rdoSingle
            // 
            this.rdoSingle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoSingle.Location = new System.Drawing.Point(25, 265);
            this.rdoSingle.Name = "rdoSingle";
            this.rdoSingle.Size = new System.Drawing.Size(232, 18);
            this.rdoSingle.TabIndex = 35;
            this.rdoSingle.Text = "صدور چک براي هر فرد بصورت جداگانه";
            this.rdoSingle.UseVisualStyleBackColor = true;
            // 
            // rdoSallary
            // 
            this.rdoSallary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoSallary.Location = new System.Drawing.Point(25, 291);
            this.rdoSallary.Name = "rdoSallary";
            this.rdoSallary.Size = new System.Drawing.Size(232, 18);
            this.rdoSallary.TabIndex = 42;
            this.rdoSallary.Text = "پرداخت با حقوق";
            this.rdoSallary.UseVisualStyleBackColor = true;
            // 
            // dgv3
            // 
            this.dgv3.AllowUserToAddRows = false;
            this.dgv3.AllowUserToDeleteRows = false;
            this.dgv3.BackgroundColor = System.Drawing.Color.White;
            this.dgv3.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv3.ColumnHeadersVisible = false;
            this.dgv3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Amount3,
            this.Title});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv3.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgv3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv3.EnableHeadersVisualStyles = false;
            this.dgv3.Location = new System.Drawing.Point(12, 35);
            this.dgv3.MultiSelect = false;
            this.dgv3.Name = "dgv3";
            this.dgv3.RowHeadersVisible = false;
            this.dgv3.Size = new System.Drawing.Size(279, 197);
            this.dgv3.TabIndex = 43;
            this.dgv3.Visible = false;
            // 
            // Amount3
            // 
            dataGridViewCellStyle7.Format = "N0";
            dataGridViewCellStyle7.NullValue = "0";
            this.Amount3.DefaultCellStyle = dataGridViewCellStyle7;
            this.Amount3.HeaderText = "مبلغ";
            this.Amount3.Name = "Amount3";
            this.Amount3.ReadOnly = true;
            this.Amount3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Amount3.Width = 110;
            // 
            // Title
            // 
            this.Title.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Title.HeaderText = "شرح";
            this.Title.Name = "Title";
            this.Title.ReadOnly = true;
            this.Title.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Title.Width = 5;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(145, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 17);
            this.label2.TabIndex = 44;
            this.label2.Text = "وضعيت کارمزد : ";
            this.label2.Visible = false;
            // 
            // frmSallaryPayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(737, 526);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgv3);
            this.Controls.Add(this.rdoSallary);
            this.Controls.Add(this.rdoSingle);
            this.Controls.Add(this.rdoAll);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.faDate1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.button1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(737, 550);
            this.Name = "frmSallaryPayment";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = global::LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            this.Text = "پرداخت حق الزحمه هيئت مديره";
            this.Load += new System.EventHandler(this.frmSallaryPayment_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSallaryPayment_KeyDown);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button BTNExit;
        private System.FaDate faDate1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridViewTextBoxColumn RowIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn PersonCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameAndFamily;
        private System.Windows.Forms.DataGridViewTextBoxColumn PersonType;
        private System.Windows.Forms.DataGridViewTextBoxColumn IssueDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn AllAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn PersonTypeId;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.RadioButton rdoSingle;
        private System.Windows.Forms.DataGridView dgv2;
        private System.Windows.Forms.RadioButton rdoSallary;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DataGridView dgv3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Title;
        private System.Windows.Forms.Button btnSetPrint;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.DataGridViewTextBoxColumn isHayatModire;
        private System.Windows.Forms.DataGridViewTextBoxColumn PersonTypeId2;
        private System.Windows.Forms.DataGridViewTextBoxColumn RowIndex2;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameAndFamily2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount2;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn PersonPost2;
        private System.Windows.Forms.DataGridViewTextBoxColumn PersonCode2;
        private System.Windows.Forms.DataGridViewTextBoxColumn AcountNum;
        private System.Windows.Forms.Button btnSetPrint2;
    }
}
