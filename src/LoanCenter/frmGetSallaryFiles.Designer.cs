namespace LoanCenter
{
    partial class frmGetSallaryFiles
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGetSallaryFiles));
            imageList1 = new System.Windows.Forms.ImageList(components);
            groupBox1 = new System.Windows.Forms.GroupBox();
            btnHelpExcelFiles = new System.Windows.Forms.Button();
            bntGetBazExcel = new System.Windows.Forms.Button();
            label12 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            IssueDate = new System.FaDate();
            lblComment = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            groupBox2 = new System.Windows.Forms.GroupBox();
            btnSelectFileExcel = new System.Windows.Forms.Button();
            label19 = new System.Windows.Forms.Label();
            lblFileName3 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            lblFileName2 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            lblFileName1 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            btnSelectFile = new System.Windows.Forms.Button();
            groupBox3 = new System.Windows.Forms.GroupBox();
            label16 = new System.Windows.Forms.Label();
            btnSelectBestankaranAccount = new System.Windows.Forms.Button();
            lblBestankaranAccount = new System.Windows.Forms.Label();
            rdoBestankaranAccount = new System.Windows.Forms.RadioButton();
            btnSetting = new System.Windows.Forms.Button();
            rdoSandoogh = new System.Windows.Forms.RadioButton();
            lblHesab = new System.Windows.Forms.Label();
            cmbBankAccounts = new System.Windows.Forms.ComboBox();
            lblPgs = new System.Windows.Forms.Label();
            pgs1 = new System.Windows.Forms.ProgressBar();
            pgs2 = new System.Windows.Forms.ProgressBar();
            btnOk = new System.Windows.Forms.Button();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            button5 = new System.Windows.Forms.Button();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            // 
            // imageList1
            // 
            imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "vista-backup-icon.jpg");
            imageList1.Images.SetKeyName(1, "OK.png");
            imageList1.Images.SetKeyName(2, "View.png");
            imageList1.Images.SetKeyName(3, "Delete, Cancel.png");
            imageList1.Images.SetKeyName(4, "Change-16.png");
            imageList1.Images.SetKeyName(5, "Excel-16.png");
            // 
            // groupBox1
            // 
            groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            groupBox1.Controls.Add(btnHelpExcelFiles);
            groupBox1.Controls.Add(bntGetBazExcel);
            groupBox1.Controls.Add(label12);
            groupBox1.Controls.Add(label15);
            groupBox1.Controls.Add(label13);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(label8);
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(label10);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label1);
            groupBox1.Location = new System.Drawing.Point(12, 10);
            groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            groupBox1.Size = new System.Drawing.Size(627, 176);
            groupBox1.TabIndex = 3;
            groupBox1.TabStop = false;
            // 
            // btnHelpExcelFiles
            // 
            btnHelpExcelFiles.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnHelpExcelFiles.BackColor = Properties.Settings.Default.ButtonTopBackColor;
            btnHelpExcelFiles.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            btnHelpExcelFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnHelpExcelFiles.Image = Properties.Resources.Help;
            btnHelpExcelFiles.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnHelpExcelFiles.Location = new System.Drawing.Point(126, 143);
            btnHelpExcelFiles.Name = "btnHelpExcelFiles";
            btnHelpExcelFiles.Size = new System.Drawing.Size(178, 28);
            btnHelpExcelFiles.TabIndex = 34;
            btnHelpExcelFiles.Text = "راهنمای تهیه فایل های اکسل";
            btnHelpExcelFiles.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnHelpExcelFiles.UseVisualStyleBackColor = true;
            btnHelpExcelFiles.Click += new System.EventHandler(btnHelpExcelFiles_Click);
            // 
            // bntGetBazExcel
            // 
            bntGetBazExcel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bntGetBazExcel.BackColor = Properties.Settings.Default.ButtonTopBackColor;
            bntGetBazExcel.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            bntGetBazExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bntGetBazExcel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            bntGetBazExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bntGetBazExcel.ImageKey = "Excel-16.png";
            bntGetBazExcel.ImageList = imageList1;
            bntGetBazExcel.Location = new System.Drawing.Point(6, 1);
            bntGetBazExcel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            bntGetBazExcel.Name = "bntGetBazExcel";
            bntGetBazExcel.Size = new System.Drawing.Size(154, 27);
            bntGetBazExcel.TabIndex = 25;
            bntGetBazExcel.Text = "درج پرسنل  از اکسل";
            bntGetBazExcel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            bntGetBazExcel.UseVisualStyleBackColor = true;
            bntGetBazExcel.Click += new System.EventHandler(bntGetBazExcel_Click);
            // 
            // label12
            // 
            label12.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label12.ForeColor = System.Drawing.Color.Green;
            label12.Location = new System.Drawing.Point(393, 148);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(62, 16);
            label12.TabIndex = 24;
            label12.Text = "(اختياري)";
            label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            label15.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label15.ForeColor = System.Drawing.Color.Navy;
            label15.Location = new System.Drawing.Point(310, 85);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(304, 16);
            label15.TabIndex = 23;
            label15.Text = "براي دريافت اطلاعات بازنشستگان بايد 3 فايل انتخاب شود :";
            label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            label13.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label13.ForeColor = System.Drawing.Color.Navy;
            label13.Location = new System.Drawing.Point(443, 148);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(130, 16);
            label13.TabIndex = 21;
            label13.Text = "3- فايل اطلاعات وراث";
            label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            label7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label7.ForeColor = System.Drawing.Color.FromArgb(255, 128, 128);
            label7.Location = new System.Drawing.Point(406, 132);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(49, 12);
            label7.TabIndex = 20;
            label7.Text = "(اجباري)";
            label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            label8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label8.ForeColor = System.Drawing.Color.FromArgb(255, 128, 128);
            label8.Location = new System.Drawing.Point(406, 112);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(49, 12);
            label8.TabIndex = 19;
            label8.Text = "(اجباري)";
            label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            label9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label9.ForeColor = System.Drawing.Color.Navy;
            label9.Location = new System.Drawing.Point(443, 128);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(130, 16);
            label9.TabIndex = 18;
            label9.Text = "2- فايل اطلاعات حقوق";
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            label10.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label10.ForeColor = System.Drawing.Color.Navy;
            label10.Location = new System.Drawing.Point(443, 110);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(130, 16);
            label10.TabIndex = 17;
            label10.Text = "1- فايل اطلاعات پرسنل";
            label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            label5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label5.ForeColor = System.Drawing.Color.FromArgb(255, 128, 128);
            label5.Location = new System.Drawing.Point(406, 62);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(49, 12);
            label5.TabIndex = 15;
            label5.Text = "(اجباري)";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            label4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label4.ForeColor = System.Drawing.Color.FromArgb(255, 128, 128);
            label4.Location = new System.Drawing.Point(406, 42);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(49, 12);
            label4.TabIndex = 14;
            label4.Text = "(اجباري)";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label3.ForeColor = System.Drawing.Color.Navy;
            label3.Location = new System.Drawing.Point(443, 58);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(130, 16);
            label3.TabIndex = 13;
            label3.Text = "2- فايل اطلاعات حقوق";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label2.ForeColor = System.Drawing.Color.Navy;
            label2.Location = new System.Drawing.Point(443, 40);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(130, 16);
            label2.TabIndex = 12;
            label2.Text = "1- فايل اطلاعات پرسنل";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label1.ForeColor = System.Drawing.Color.Navy;
            label1.Location = new System.Drawing.Point(310, 24);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(304, 16);
            label1.TabIndex = 11;
            label1.Text = "براي دريافت اطلاعات کارکنان بايد 2 فايل انتخاب شود :";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            label6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label6.Location = new System.Drawing.Point(383, 27);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(231, 16);
            label6.TabIndex = 10;
            label6.Text = "تاريخ واريز اقساط و پاره سهم به حساب صندوق : ";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IssueDate
            // 
            IssueDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            IssueDate.BackColor = System.Drawing.Color.White;
            IssueDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            IssueDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            IssueDate.Location = new System.Drawing.Point(266, 27);
            IssueDate.Margin = new System.Windows.Forms.Padding(0);
            IssueDate.MaximumSize = new System.Drawing.Size(545, 19);
            IssueDate.MinimumSize = new System.Drawing.Size(100, 17);
            IssueDate.Name = "IssueDate";
            IssueDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            IssueDate.Size = new System.Drawing.Size(114, 19);
            IssueDate.TabIndex = 0;
            // 
            // lblComment
            // 
            lblComment.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblComment.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            lblComment.ForeColor = System.Drawing.Color.Green;
            lblComment.Location = new System.Drawing.Point(23, 53);
            lblComment.Name = "lblComment";
            lblComment.Size = new System.Drawing.Size(393, 44);
            lblComment.TabIndex = 22;
            lblComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            label14.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label14.ForeColor = System.Drawing.Color.Green;
            label14.Location = new System.Drawing.Point(79, 50);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(304, 15);
            label14.TabIndex = 23;
            label14.Text = "اين تاريخ براي سند حسابداري مربوطه، در نظر گرفته مي شود";
            label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            groupBox2.Controls.Add(btnSelectFileExcel);
            groupBox2.Controls.Add(label19);
            groupBox2.Controls.Add(lblFileName3);
            groupBox2.Controls.Add(lblComment);
            groupBox2.Controls.Add(label18);
            groupBox2.Controls.Add(lblFileName2);
            groupBox2.Controls.Add(label17);
            groupBox2.Controls.Add(lblFileName1);
            groupBox2.Controls.Add(label11);
            groupBox2.Controls.Add(btnSelectFile);
            groupBox2.Location = new System.Drawing.Point(12, 191);
            groupBox2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            groupBox2.Size = new System.Drawing.Size(627, 112);
            groupBox2.TabIndex = 0;
            groupBox2.TabStop = false;
            groupBox2.Text = "انتخاب فايل ها و بررسي آنها";
            // 
            // btnSelectFileExcel
            // 
            btnSelectFileExcel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnSelectFileExcel.BackColor = Properties.Settings.Default.ButtonTopBackColor;
            btnSelectFileExcel.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            btnSelectFileExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSelectFileExcel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            btnSelectFileExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSelectFileExcel.ImageKey = "Excel-16.png";
            btnSelectFileExcel.ImageList = imageList1;
            btnSelectFileExcel.Location = new System.Drawing.Point(167, 0);
            btnSelectFileExcel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            btnSelectFileExcel.Name = "btnSelectFileExcel";
            btnSelectFileExcel.Size = new System.Drawing.Size(137, 27);
            btnSelectFileExcel.TabIndex = 32;
            btnSelectFileExcel.Text = "انتخاب فايل ها (اکسل)";
            btnSelectFileExcel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSelectFileExcel.UseVisualStyleBackColor = true;
            btnSelectFileExcel.Click += new System.EventHandler(btnSelectFileExcel_Click);
            // 
            // label19
            // 
            label19.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label19.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label19.ForeColor = System.Drawing.Color.Navy;
            label19.Location = new System.Drawing.Point(79, 38);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(282, 15);
            label19.TabIndex = 31;
            label19.Text = "در هنگام انتخاب، هر 2 يا 3 فايل را با هم انتخاب نمائيد";
            label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileName3
            // 
            lblFileName3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblFileName3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            lblFileName3.ForeColor = System.Drawing.Color.Navy;
            lblFileName3.Location = new System.Drawing.Point(461, 62);
            lblFileName3.Name = "lblFileName3";
            lblFileName3.Size = new System.Drawing.Size(99, 14);
            lblFileName3.TabIndex = 30;
            lblFileName3.Text = "-";
            lblFileName3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            label18.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label18.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label18.ForeColor = System.Drawing.Color.Navy;
            label18.Location = new System.Drawing.Point(566, 62);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(48, 14);
            label18.TabIndex = 29;
            label18.Text = "فايل 3 : ";
            label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFileName2
            // 
            lblFileName2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblFileName2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            lblFileName2.ForeColor = System.Drawing.Color.Navy;
            lblFileName2.Location = new System.Drawing.Point(461, 39);
            lblFileName2.Name = "lblFileName2";
            lblFileName2.Size = new System.Drawing.Size(99, 14);
            lblFileName2.TabIndex = 28;
            lblFileName2.Text = "-";
            lblFileName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            label17.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label17.ForeColor = System.Drawing.Color.Navy;
            label17.Location = new System.Drawing.Point(566, 39);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(48, 14);
            label17.TabIndex = 27;
            label17.Text = "فايل 2 : ";
            label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFileName1
            // 
            lblFileName1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblFileName1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            lblFileName1.ForeColor = System.Drawing.Color.Navy;
            lblFileName1.Location = new System.Drawing.Point(461, 18);
            lblFileName1.Name = "lblFileName1";
            lblFileName1.Size = new System.Drawing.Size(99, 14);
            lblFileName1.TabIndex = 26;
            lblFileName1.Text = "-";
            lblFileName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            label11.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label11.ForeColor = System.Drawing.Color.Navy;
            label11.Location = new System.Drawing.Point(566, 18);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(48, 14);
            label11.TabIndex = 25;
            label11.Text = "فايل 1 : ";
            label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSelectFile
            // 
            btnSelectFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnSelectFile.BackColor = Properties.Settings.Default.ButtonTopBackColor;
            btnSelectFile.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            btnSelectFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSelectFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            btnSelectFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSelectFile.ImageKey = "vista-backup-icon.jpg";
            btnSelectFile.ImageList = imageList1;
            btnSelectFile.Location = new System.Drawing.Point(23, 0);
            btnSelectFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            btnSelectFile.Name = "btnSelectFile";
            btnSelectFile.Size = new System.Drawing.Size(137, 27);
            btnSelectFile.TabIndex = 0;
            btnSelectFile.Text = "انتخاب فايل ها(متنی)";
            btnSelectFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSelectFile.UseVisualStyleBackColor = true;
            btnSelectFile.Click += new System.EventHandler(btnSelectFile_Click);
            // 
            // groupBox3
            // 
            groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            groupBox3.Controls.Add(label16);
            groupBox3.Controls.Add(btnSelectBestankaranAccount);
            groupBox3.Controls.Add(lblBestankaranAccount);
            groupBox3.Controls.Add(rdoBestankaranAccount);
            groupBox3.Controls.Add(btnSetting);
            groupBox3.Controls.Add(rdoSandoogh);
            groupBox3.Controls.Add(lblHesab);
            groupBox3.Controls.Add(cmbBankAccounts);
            groupBox3.Controls.Add(lblPgs);
            groupBox3.Controls.Add(pgs1);
            groupBox3.Controls.Add(pgs2);
            groupBox3.Controls.Add(label14);
            groupBox3.Controls.Add(IssueDate);
            groupBox3.Controls.Add(label6);
            groupBox3.Controls.Add(btnOk);
            groupBox3.Location = new System.Drawing.Point(12, 307);
            groupBox3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            groupBox3.Name = "groupBox3";
            groupBox3.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            groupBox3.Size = new System.Drawing.Size(629, 243);
            groupBox3.TabIndex = 1;
            groupBox3.TabStop = false;
            groupBox3.Text = "ثبت اطلاعات در سيستم";
            // 
            // label16
            // 
            label16.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label16.ForeColor = System.Drawing.Color.Navy;
            label16.Location = new System.Drawing.Point(313, 166);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(126, 14);
            label16.TabIndex = 40;
            label16.Text = "حساب انتخاب شده : ";
            label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSelectBestankaranAccount
            // 
            btnSelectBestankaranAccount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnSelectBestankaranAccount.BackColor = Properties.Settings.Default.ButtonTopBackColor;
            btnSelectBestankaranAccount.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            btnSelectBestankaranAccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSelectBestankaranAccount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            btnSelectBestankaranAccount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSelectBestankaranAccount.ImageKey = "Change-16.png";
            btnSelectBestankaranAccount.ImageList = imageList1;
            btnSelectBestankaranAccount.Location = new System.Drawing.Point(310, 132);
            btnSelectBestankaranAccount.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            btnSelectBestankaranAccount.Name = "btnSelectBestankaranAccount";
            btnSelectBestankaranAccount.Size = new System.Drawing.Size(100, 27);
            btnSelectBestankaranAccount.TabIndex = 39;
            btnSelectBestankaranAccount.Text = "انتخاب حساب";
            btnSelectBestankaranAccount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSelectBestankaranAccount.UseVisualStyleBackColor = true;
            btnSelectBestankaranAccount.Click += new System.EventHandler(btnSelectBestankaranAccount_Click);
            // 
            // lblBestankaranAccount
            // 
            lblBestankaranAccount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblBestankaranAccount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            lblBestankaranAccount.ForeColor = System.Drawing.Color.Navy;
            lblBestankaranAccount.Location = new System.Drawing.Point(6, 165);
            lblBestankaranAccount.Name = "lblBestankaranAccount";
            lblBestankaranAccount.Size = new System.Drawing.Size(298, 15);
            lblBestankaranAccount.TabIndex = 38;
            lblBestankaranAccount.Text = "-";
            lblBestankaranAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdoBestankaranAccount
            // 
            rdoBestankaranAccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            rdoBestankaranAccount.Location = new System.Drawing.Point(428, 135);
            rdoBestankaranAccount.Name = "rdoBestankaranAccount";
            rdoBestankaranAccount.Size = new System.Drawing.Size(163, 20);
            rdoBestankaranAccount.TabIndex = 37;
            rdoBestankaranAccount.Text = "واريز به یک حساب بدهکار";
            rdoBestankaranAccount.UseVisualStyleBackColor = true;
            rdoBestankaranAccount.CheckedChanged += new System.EventHandler(rdoBestankaranAccount_CheckedChanged);
            // 
            // btnSetting
            // 
            btnSetting.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnSetting.BackColor = Properties.Settings.Default.ButtonTopBackColor;
            btnSetting.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSetting.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            btnSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSetting.ImageKey = "Change-16.png";
            btnSetting.ImageList = imageList1;
            btnSetting.Location = new System.Drawing.Point(148, 0);
            btnSetting.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            btnSetting.Name = "btnSetting";
            btnSetting.Size = new System.Drawing.Size(81, 27);
            btnSetting.TabIndex = 36;
            btnSetting.Text = "تنظيمات";
            btnSetting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSetting.UseVisualStyleBackColor = true;
            btnSetting.Click += new System.EventHandler(btnSetting_Click);
            // 
            // rdoSandoogh
            // 
            rdoSandoogh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            rdoSandoogh.Location = new System.Drawing.Point(461, 73);
            rdoSandoogh.Name = "rdoSandoogh";
            rdoSandoogh.Size = new System.Drawing.Size(131, 20);
            rdoSandoogh.TabIndex = 34;
            rdoSandoogh.Text = "واريز به حساب صندوق";
            rdoSandoogh.UseVisualStyleBackColor = true;
            rdoSandoogh.CheckedChanged += new System.EventHandler(rdoSandoogh_CheckedChanged);
            // 
            // lblHesab
            // 
            lblHesab.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblHesab.Location = new System.Drawing.Point(310, 87);
            lblHesab.Name = "lblHesab";
            lblHesab.Size = new System.Drawing.Size(174, 17);
            lblHesab.TabIndex = 33;
            lblHesab.Text = "شماره حساب محل واريز مبالغ : ";
            lblHesab.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbBankAccounts
            // 
            cmbBankAccounts.FormattingEnabled = true;
            cmbBankAccounts.Location = new System.Drawing.Point(6, 86);
            cmbBankAccounts.Name = "cmbBankAccounts";
            cmbBankAccounts.Size = new System.Drawing.Size(298, 21);
            cmbBankAccounts.TabIndex = 32;
            // 
            // lblPgs
            // 
            lblPgs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblPgs.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            lblPgs.ForeColor = System.Drawing.Color.Navy;
            lblPgs.Location = new System.Drawing.Point(480, 183);
            lblPgs.Name = "lblPgs";
            lblPgs.Size = new System.Drawing.Size(130, 11);
            lblPgs.TabIndex = 31;
            lblPgs.Text = "مرحله";
            lblPgs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblPgs.Visible = false;
            // 
            // pgs1
            // 
            pgs1.Cursor = System.Windows.Forms.Cursors.IBeam;
            pgs1.Location = new System.Drawing.Point(6, 199);
            pgs1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            pgs1.Name = "pgs1";
            pgs1.RightToLeftLayout = true;
            pgs1.Size = new System.Drawing.Size(585, 11);
            pgs1.TabIndex = 24;
            pgs1.Visible = false;
            // 
            // pgs2
            // 
            pgs2.Cursor = System.Windows.Forms.Cursors.IBeam;
            pgs2.Location = new System.Drawing.Point(6, 215);
            pgs2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            pgs2.Name = "pgs2";
            pgs2.RightToLeftLayout = true;
            pgs2.Size = new System.Drawing.Size(585, 11);
            pgs2.TabIndex = 4;
            pgs2.Visible = false;
            // 
            // btnOk
            // 
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnOk.BackColor = Properties.Settings.Default.ButtonTopBackColor;
            btnOk.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnOk.ImageKey = "OK.png";
            btnOk.ImageList = imageList1;
            btnOk.Location = new System.Drawing.Point(23, 0);
            btnOk.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(119, 27);
            btnOk.TabIndex = 1;
            btnOk.Text = "اطلاعات ثبت شوند";
            btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new System.EventHandler(btnOk_Click);
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            openFileDialog1.Multiselect = true;
            // 
            // button5
            // 
            button5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            button5.BackColor = Properties.Settings.Default.ButtonLowBackColor;
            button5.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            button5.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            button5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            button5.ImageKey = "Delete, Cancel.png";
            button5.ImageList = imageList1;
            button5.Location = new System.Drawing.Point(550, 562);
            button5.Margin = new System.Windows.Forms.Padding(2);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(61, 28);
            button5.TabIndex = 2;
            button5.Text = "بستن";
            button5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            button5.UseCompatibleTextRendering = true;
            button5.UseVisualStyleBackColor = true;
            button5.Click += new System.EventHandler(button5_Click);
            // 
            // frmGetSallaryFiles
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = Properties.Settings.Default.FormBackColor;
            CancelButton = button5;
            ClientSize = new System.Drawing.Size(649, 601);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(button5);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmGetSallaryFiles";
            RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "دريافت اطلاعات از سيستم حقوق";
            Load += new System.EventHandler(frmGetSallaryFiles_Load);
            KeyDown += new System.Windows.Forms.KeyEventHandler(frmSelectFiscalYear_KeyDown);
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion
    }

}
