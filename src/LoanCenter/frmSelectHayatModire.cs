/*
 * A docked form that adds or edits one row of the [LoanCenter-Personnel] table: a person from a
 * search box, a cooperation type from a combo box, a designation number and a start date. The
 * constructor fills the search box and, when given a positive ID, loads that row into the
 * controls. On OK, validation checks the inputs and, for the first eight types, looks for another
 * row holding the same type. If the user agrees to replace it, that row is deleted before the
 * edited row is updated or a new one inserted. winState becomes NEXT_STATE only after a successful
 * save.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace LoanCenter
{
    public class frmSelectHayatModire : DockContent
    {
        #region Members
        private GroupBox groupBox3;
        private Label label2;
        private TextBox txtFishNo;
        private Label label3;
        private FaDate faDate1;
        private Label label4;
        private Button BTNExit;
        private Button btnOk;
        private ComboBox cmbSemat;
        private Label label1;
        public common.SearchBox person;
        /// <summary>
        /// ID of the row being edited; any value of zero or less means btnOk_Click inserts a new
        /// row.
        /// </summary>
        private long cashPersonId = -1;
        /// <summary>
        /// Stays CANCEL_STATE unless btnOk_Click saves, so the caller can tell whether anything
        /// changed.
        /// </summary>
        public int winState = common.vars.CANCEL_STATE;
        /// <summary>
        /// ID of a conflicting row the user agreed to replace; btnOk_Click deletes the row with
        /// this ID.
        /// </summary>
        private long oldCachPersonId = -1;

        private System.ComponentModel.IContainer components = null;

        #endregion

        public frmSelectHayatModire(long cashPersonId)
        {
            InitializeComponent();
            this.cashPersonId = cashPersonId;
            // Default type; LoadData overwrites it when an existing row is edited.
            cmbSemat.SelectedIndex = 0;
            faDate1.SetDate(System.DateTimeManager.GetNowDateLong());
            person.FillFromDb(common.commonFunction.getDB(), Common.CF.GetAllPersonsSearchSetting());
            LoadData();
        }

        #region Loading

        private void LoadData()
        {
            if (cashPersonId > 0)
            {
                common.DBAccess dbAcess = common.commonFunction.getDB("[LoanCenter-Personnel]");
                dbAcess.SetCondition("ID=" + cashPersonId.ToString());
                DataSet ds = dbAcess.GetDataSet();
                dbAcess.Clear();
                if (common.commonFunction.isDataSetEmpty(ds)) return;
                DataRow row = ds.Tables[0].Rows[0];
                person.SelectedCode = row["PersonnelID"].ToString(); 
                // CooperatingTypeID is 1-based and the combo index 0-based, so a stored 3 selects
                // index 2.
                cmbSemat.SelectedIndex = Convert.ToInt32(row["CooperatingTypeID"].ToString()) - 1;
                if (row["DesignateNo"] != null)
                    txtFishNo.Text = row["DesignateNo"].ToString();
                faDate1.SetDate(Convert.ToInt64(row["CooperationStartDate"].ToString()));
            }
        }
        #endregion

        #region Validation
        private bool IsDataEntryValid()
        {
            if (person.SelectedItem.ID <= 0)
            {
                person.Focus();
                common.FarsiMSGBox.Show("شخص به درستی انتخاب نشده است");
                return false;
            }
            if (txtFishNo.Text.Trim().Equals(""))
            {
                txtFishNo.Focus();
                common.FarsiMSGBox.Show("شماره مجوز را وارد کنيد");
                return false;
            }
            if (!faDate1.IsValidDate())
            {
                faDate1.Focus();
                common.FarsiMSGBox.Show("تاريخ انتخاب شده معتبر نمي باشد");
                return false;
            }
            // Reset on every attempt so a conflict found in an earlier, declined attempt is not
            // deleted now.
            oldCachPersonId = -1;
            // Indices 0 to 7 (types 1 to 8) are checked for an existing holder; indices 8 and 9
            // are not, so several rows may share those types.
            if (cmbSemat.SelectedIndex < 8)
            {
                common.DBAccess dbAcess = common.commonFunction.getDB("[LoanCenter-Personnel]");
                // Excludes the edited row itself, so re-saving a person in their own type is not a
                // conflict.
                dbAcess.SetCondition("(ID<>" + cashPersonId.ToString() + ")AND(CooperatingTypeID=" + Convert.ToString(cmbSemat.SelectedIndex + 1) + ")"); ;
                DataSet ds = dbAcess.GetDataSet();
                dbAcess.Clear();
                if (!common.commonFunction.isDataSetEmpty(ds))
                {
                    string msg = "قبلا شخصي را در اين سمت مشخص نموده ايد";
                    msg += "\nآيا مي خواهيد با فرد جديد جايگزين نمائيد";
                    if (common.FarsiMSGBox.Show(msg, "", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.YES) != System.Windows.Forms.DialogResult.Yes) return false;
                    // Only the first conflicting row's ID is kept for deletion.
                    oldCachPersonId = Convert.ToInt64(ds.Tables[0].Rows[0]["ID"].ToString());
                }
            }
            return true;
        }
        #endregion


        private void btnOk_Click(object sender, EventArgs e)
        {
            if(!IsDataEntryValid())return;
            common.DBAccess dbAcess = common.commonFunction.getDB("[LoanCenter-Personnel]");
            // With no conflict the condition is id=-1, so only a row with that ID would be
            // deleted.
            dbAcess.SetCondition("id=" + oldCachPersonId.ToString());
            dbAcess.Delete();
            // Clears the delete condition so it does not carry into the update or insert; an
            // update sets its own condition below.
            dbAcess.RemoveCondition();

            dbAcess.AddLong("LoanCenterID", AppSetting.LoanCenterID);
            dbAcess.AddString("PersonnelID", person.SelectedItem.Code);
            dbAcess.AddLong("CooperationStartDate", faDate1.GetDateLong());
            dbAcess.AddInteger("CooperatingTypeID",cmbSemat.SelectedIndex+1);
            dbAcess.AddString("DesignateNo", txtFishNo.Text);
            // Only indices 0 to 2 (types 1 to 3) are flagged as signature owners.
            dbAcess.AddBoolean("ISSignatureOwner",(cmbSemat.SelectedIndex <=2));

            if (cashPersonId > 0)
            {
                dbAcess.SetCondition("id=" + cashPersonId.ToString());
                dbAcess.Update();
            }
            else
            {
                // New rows get their ID from GetProperValue before the insert.
                dbAcess.AddLong("ID", dbAcess.GetProperValue("ID"));
                dbAcess.Insert();
            }
            dbAcess.Clear();

            common.EventsLogManager.SaveEvent(new common.EventsLogClass("هيئت مديره", "انتخاب" + cmbSemat.Text + " " + person.SelectedItem.Code, Convert.ToInt64(person.SelectedItem.Code), faDate1.GetDateLong(), common.EventLogOperation.Insert));

            // Reloads the member cash-person list so other screens see the change before the form
            // closes.
            Member.LoadCashPersons();
            winState = common.vars.NEXT_STATE;
            this.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmSelectHayatModire_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the search box's data access object, which was filled in the constructor.
            if (person.db!=null)
                person.db.Clear();
        }

        private void frmSelectHayatModire_KeyDown(object sender, KeyEventArgs e)
        {
            Common.CF.HandleKeyDown(this, sender, e);
        }

      
      #region Designer
        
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
          this.label3 = new System.Windows.Forms.Label();
          this.faDate1 = new System.FaDate();
          this.label2 = new System.Windows.Forms.Label();
          this.txtFishNo = new System.Windows.Forms.TextBox();
          this.groupBox3 = new System.Windows.Forms.GroupBox();
          this.person = new common.SearchBox();
          this.cmbSemat = new System.Windows.Forms.ComboBox();
          this.label1 = new System.Windows.Forms.Label();
          this.label4 = new System.Windows.Forms.Label();
          this.BTNExit = new System.Windows.Forms.Button();
          this.btnOk = new System.Windows.Forms.Button();
          this.groupBox3.SuspendLayout();
          this.SuspendLayout();
          // 
          // label3
          // 
          this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.label3.Location = new System.Drawing.Point(182, 178);
          this.label3.Name = "label3";
          this.label3.Size = new System.Drawing.Size(149, 17);
          this.label3.TabIndex = 27;
          this.label3.Text = "تاريخ شروع به کار: ";
          // 
          // faDate1
          // 
          this.faDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.faDate1.BackColor = System.Drawing.Color.White;
          this.faDate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.faDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.faDate1.Location = new System.Drawing.Point(182, 200);
          this.faDate1.Margin = new System.Windows.Forms.Padding(0);
          this.faDate1.MaximumSize = new System.Drawing.Size(635, 23);
          this.faDate1.MinimumSize = new System.Drawing.Size(116, 21);
          this.faDate1.Name = "faDate1";
          this.faDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
          this.faDate1.Size = new System.Drawing.Size(152, 23);
          this.faDate1.TabIndex = 3;
          // 
          // label2
          // 
          this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.label2.Location = new System.Drawing.Point(259, 124);
          this.label2.Name = "label2";
          this.label2.Size = new System.Drawing.Size(72, 17);
          this.label2.TabIndex = 23;
          this.label2.Text = "شماره مجوز :";
          // 
          // txtFishNo
          // 
          this.txtFishNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.txtFishNo.Location = new System.Drawing.Point(182, 144);
          this.txtFishNo.MaxLength = 20;
          this.txtFishNo.Name = "txtFishNo";
          this.txtFishNo.Size = new System.Drawing.Size(152, 22);
          this.txtFishNo.TabIndex = 2;
          // 
          // groupBox3
          // 
          this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.groupBox3.Controls.Add(this.person);
          this.groupBox3.Controls.Add(this.cmbSemat);
          this.groupBox3.Controls.Add(this.label1);
          this.groupBox3.Controls.Add(this.label3);
          this.groupBox3.Controls.Add(this.label4);
          this.groupBox3.Controls.Add(this.faDate1);
          this.groupBox3.Controls.Add(this.label2);
          this.groupBox3.Controls.Add(this.txtFishNo);
          this.groupBox3.Location = new System.Drawing.Point(13, 12);
          this.groupBox3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
          this.groupBox3.Name = "groupBox3";
          this.groupBox3.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
          this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
          this.groupBox3.Size = new System.Drawing.Size(345, 236);
          this.groupBox3.TabIndex = 0;
          this.groupBox3.TabStop = false;
          this.groupBox3.Text = "انتخاب عوامل اجرائي صندوق";
          // 
          // person
          // 
          this.person.BackColor = System.Drawing.Color.White;
          this.person.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.person.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
          this.person.Location = new System.Drawing.Point(33, 36);
          this.person.MainSearchMode = common.DefaultSearchMode.FullTextSearch;
          this.person.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
          this.person.MaxItemShow = 0;
          this.person.MinCharSearch = 3;
          this.person.MinDigitSearch = 8;
          this.person.MinimumSize = new System.Drawing.Size(70, 24);
          this.person.Name = "person";
          this.person.ShowItemMode = common.ShowSearchItemMode.None;
          this.person.Size = new System.Drawing.Size(301, 24);
          this.person.TabIndex = 0;
          // 
          // cmbSemat
          // 
          this.cmbSemat.FormattingEnabled = true;
          this.cmbSemat.Items.AddRange(new object[] {
            "رئيس هيئت مديره",
            "مدير عامل",
            "خزانه دار",
            "بازرس",
            "عضو انتخابي1",
            "عضو انتخابي2",
            "عضو انتخابي3",
            "عضو انتخابي4",
            "عوامل اجرائي",
            "نائب رئيس هيئت مديره"});
          this.cmbSemat.Location = new System.Drawing.Point(182, 94);
          this.cmbSemat.Name = "cmbSemat";
          this.cmbSemat.Size = new System.Drawing.Size(152, 22);
          this.cmbSemat.TabIndex = 1;
          // 
          // label1
          // 
          this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.label1.Location = new System.Drawing.Point(259, 71);
          this.label1.Name = "label1";
          this.label1.Size = new System.Drawing.Size(72, 17);
          this.label1.TabIndex = 576;
          this.label1.Text = "نوع همکاري :";
          // 
          // label4
          // 
          this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.label4.Location = new System.Drawing.Point(223, 17);
          this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
          this.label4.Name = "label4";
          this.label4.Size = new System.Drawing.Size(108, 15);
          this.label4.TabIndex = 575;
          this.label4.Text = "نام ونام خانوادگي : ";
          this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // BTNExit
          // 
          this.BTNExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.BTNExit.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
          this.BTNExit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
          this.BTNExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.BTNExit.Image = global::LoanCenter.Properties.Resources.Delete16;
          this.BTNExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
          this.BTNExit.Location = new System.Drawing.Point(209, 254);
          this.BTNExit.Name = "BTNExit";
          this.BTNExit.Size = new System.Drawing.Size(66, 27);
          this.BTNExit.TabIndex = 2;
          this.BTNExit.Text = "بستن";
          this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          this.BTNExit.UseVisualStyleBackColor = true;
          this.BTNExit.Click += new System.EventHandler(this.btnExit_Click);
          // 
          // btnOk
          // 
          this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.btnOk.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
          this.btnOk.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
          this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.btnOk.Image = global::LoanCenter.Properties.Resources.Accept_16;
          this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
          this.btnOk.Location = new System.Drawing.Point(281, 254);
          this.btnOk.Name = "btnOk";
          this.btnOk.Size = new System.Drawing.Size(66, 27);
          this.btnOk.TabIndex = 1;
          this.btnOk.Text = "تائيد";
          this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          this.btnOk.UseVisualStyleBackColor = true;
          this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
          // 
          // frmSelectHayatModire
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
          this.ClientSize = new System.Drawing.Size(369, 293);
          this.Controls.Add(this.BTNExit);
          this.Controls.Add(this.btnOk);
          this.Controls.Add(this.groupBox3);
          this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
          this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
          this.KeyPreview = true;
          this.Name = "frmSelectHayatModire";
          this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
          this.ShowInTaskbar = false;
          this.StartPosition = global::LoanCenter.Properties.Settings.Default.GlobalStartPsition;
          this.Text = "تعيين عوامل اجرائي";
          this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSelectHayatModire_FormClosed);
          this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSelectHayatModire_KeyDown);
          this.groupBox3.ResumeLayout(false);
          this.groupBox3.PerformLayout();
          this.ResumeLayout(false);

        }
      #endregion
        
    }
}
