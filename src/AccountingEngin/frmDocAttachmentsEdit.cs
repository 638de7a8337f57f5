/*
 * Holds an editable list of attachment file paths in a grid, and the grid rows are the only
 * storage. The constructor fills the grid from the caller's array. The add button appends one row
 * per file chosen in a file dialog, and the button cells in each row either remove that row or
 * open its path through explorer. The confirm button only closes the form, so the caller reads the
 * final list back with getFileNames.
 */
namespace AccountingEngin
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmDocAttachmentsEdit : Form
    {
        private Button button1;
        private Button button5;
        private DataGridViewButtonColumn btnDelete;
        private DataGridViewButtonColumn btnView;
        private IContainer components = null;
        public DataGridView dgv1;
        private DataGridViewTextBoxColumn fileName;
        private GroupBox groupBox1;
        private OpenFileDialog openFileDialog1;

        /// <summary>
        /// A null fileNames array leaves the grid empty.
        /// </summary>
        public frmDocAttachmentsEdit(string[] fileNames)
        {
            this.InitializeComponent();
            // The template height is set before loadData so that rows it adds use it.
            this.dgv1.RowTemplate.Height = 0x19;
            this.loadData(fileNames);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Rows.Count - 1 is the new row because AllowUserToAddRows is false, so the grid
                // has no trailing placeholder row.
                this.dgv1.Rows.Add();
                this.dgv1.Rows[this.dgv1.Rows.Count - 1].Cells[this.fileName.Name].Value = this.openFileDialog1.FileName;
                this.dgv1.Rows[this.dgv1.Rows.Count - 1].Cells[this.btnDelete.Name].Value = "حذف";
                this.dgv1.Rows[this.dgv1.Rows.Count - 1].Cells[this.btnView.Name].Value = "مشاهده";
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void dgv1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report RowIndex -1 and are ignored.
            if (e.RowIndex != -1)
            {
                if (this.dgv1.Columns[e.ColumnIndex].Name.Equals(this.btnDelete.Name))
                {
                    this.dgv1.Rows.RemoveAt(e.RowIndex);
                }
                else if (this.dgv1.Columns[e.ColumnIndex].Name.Equals(this.btnView.Name))
                {
                    // The stored path is passed as the argument to explorer, which opens it with
                    // whatever handles that path.
                    Process.Start("explorer", this.dgv1.Rows[e.RowIndex].Cells[this.fileName.Name].Value.ToString());
                }
            }
        }

        /// <summary>
        /// Runs only because KeyPreview is set. Ctrl+S opens the add-file dialog, and this happens
        /// after the shared key handler has already run.
        /// </summary>
        private void frmChequesEdit_KeyDown(object sender, KeyEventArgs e)
        {
            string key = e.KeyCode.ToString().ToUpper();
            Common.CF.HandleKeyDown(this, sender, e);
            if (e.Control && key.Equals("S"))
            {
                this.button1_Click(sender, e);
            }
        }

        private void frmChequesEdit_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns null rather than an empty array when no rows remain. Otherwise the paths come
        /// back in grid row order.
        /// </summary>
        public string[] getFileNames()
        {
            if (this.dgv1.Rows.Count == 0)
            {
                return null;
            }
            string[] strArray = new string[this.dgv1.Rows.Count];
            for (int i = 0; i < this.dgv1.Rows.Count; i++)
            {
                strArray[i] = this.dgv1.Rows[i].Cells[this.fileName.Name].Value.ToString();
            }
            return strArray;
        }

        /// <summary>
        /// Handlers look up cells by the column Name values set here, so renaming a column changes
        /// every lookup.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            this.groupBox1 = new GroupBox();
            this.dgv1 = new DataGridView();
            this.fileName = new DataGridViewTextBoxColumn();
            this.btnDelete = new DataGridViewButtonColumn();
            this.btnView = new DataGridViewButtonColumn();
            this.button1 = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            this.button5 = new Button();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.dgv1).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.dgv1);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Location = new Point(11, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x27d, 0x124);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ليست پيوست ها";
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.BackgroundColor = Color.White;
            this.dgv1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = Color.FromArgb(170, 0xba, 0xd5);
            style.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            style.ForeColor = SystemColors.WindowText;
            style.Padding = new Padding(0, 2, 0, 2);
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = style;
            this.dgv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new DataGridViewColumn[] { this.fileName, this.btnDelete, this.btnView });
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Window;
            style2.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            style2.ForeColor = SystemColors.ControlText;
            style2.SelectionBackColor = Color.FromArgb(0xf4, 0xe8, 0xc5);
            style2.SelectionForeColor = Color.Black;
            style2.WrapMode = DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = style2;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new Point(6, 0x22);
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.Size = new Size(0x26b, 0xfc);
            this.dgv1.TabIndex = 0;
            this.dgv1.CellContentClick += new DataGridViewCellEventHandler(this.dgv1_CellContentClick);
            this.fileName.HeaderText = "نام و مسير فايل";
            this.fileName.Name = "fileName";
            this.fileName.ReadOnly = true;
            this.fileName.Width = 400;
            this.btnDelete.HeaderText = "";
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ReadOnly = true;
            this.btnDelete.Width = 70;
            this.btnView.HeaderText = "";
            this.btnView.Name = "btnView";
            this.btnView.ReadOnly = true;
            this.btnView.Width = 70;
            this.button1.BackColor = LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.button1.DataBindings.Add(new Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Image = LoanCenter.Properties.Resources.plus_16;
            this.button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.button1.Location = new Point(6, 2);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0xa9, 0x1a);
            this.button1.TabIndex = 1;
            this.button1.Text = "افزودن پيوست به ليست";
            this.button1.TextAlign = ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "All files|*.*";
            this.button5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button5.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button5.DataBindings.Add(new Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.button5.FlatStyle = FlatStyle.Flat;
            this.button5.Image = LoanCenter.Properties.Resources.Accept_16;
            this.button5.ImageAlign = ContentAlignment.MiddleLeft;
            this.button5.Location = new Point(560, 0x13d);
            this.button5.Name = "button5";
            this.button5.Size = new Size(0x4b, 30);
            this.button5.TabIndex = 1;
            this.button5.Text = "تائيد";
            this.button5.TextAlign = ContentAlignment.MiddleRight;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = LoanCenter.Properties.Settings.Default.FormBackColor;
            base.ClientSize = new Size(0x295, 0x166);
            base.Controls.Add(this.button5);
            base.Controls.Add(this.groupBox1);
            this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            base.FormBorderStyle = FormBorderStyle.Fixed3D;
            base.KeyPreview = true;
            base.Margin = new Padding(3, 5, 3, 5);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmDocAttachmentsEdit";
            base.RightToLeft = RightToLeft.Yes;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "تعيين پيوست هاي سند حسابداري";
            base.Load += new EventHandler(this.frmChequesEdit_Load);
            base.KeyDown += new KeyEventHandler(this.frmChequesEdit_KeyDown);
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)this.dgv1).EndInit();
            base.ResumeLayout(false);
        }

        private void loadData(string[] fileNames)
        {
            // Clearing first means each call replaces the whole list.
            this.dgv1.Rows.Clear();
            if (fileNames != null)
            {
                for (int i = 0; i < fileNames.Length; i++)
                {
                    this.dgv1.Rows.Add();
                    this.dgv1.Rows[this.dgv1.Rows.Count - 1].Cells[this.fileName.Name].Value = fileNames[i];
                    this.dgv1.Rows[this.dgv1.Rows.Count - 1].Cells[this.btnDelete.Name].Value = "حذف";
                    this.dgv1.Rows[this.dgv1.Rows.Count - 1].Cells[this.btnView.Name].Value = "مشاهده";
                }
            }
        }
    }
}
