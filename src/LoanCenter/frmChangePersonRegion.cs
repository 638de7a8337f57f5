/*
 * Moves personnel to a different salary region, either one person at a time or in bulk from an
 * Excel sheet. At construction, FillCombos loads the active regions into three combos. Picking a
 * person in the search box runs LoadData, which shows that person's stored region in the read-only
 * current-region combo. The single move validates the input, asks for confirmation, and creates
 * any member accounts the target region's codes still lack. It then updates Personnel and logs the
 * change. The bulk move checks every personnel code in the sheet first, and only then runs one
 * update for all of them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using AccountingEngin;
using Common;
using LoanCenter;
using System.Data.OleDb;
using System.Drawing;
using WeifenLuo.WinFormsUI.Docking;




namespace LoanCenter
{
    public class kasrCodes
    {
        public int KasrCode;
        public long Amount;
        public long AccountID;
        public string Comment;
    }

    public class frmChangePersonRegion : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        System.ComponentModel.IContainer components = null;
        private GroupBox groupBox3;
        private Label label4;
        private ImageList imageList1;
        private Button BTNExit;
        private Button btnOk;
        private Label label2;
        private Label label1;
        public common.SearchBox person;
        private Combo.Combo cmbNewRegion;
        private Combo.Combo cmbCurrentRegion;
        private GroupBox groupBox1;
        private Button bntGetBazExcel;
        private Combo.Combo cmbNewRegionGroups;
        private Label label3;
        private OpenFileDialog openFileDialog1;
        private Button btnSample;







        /// <summary>
        /// InitializeComponent must run before FillCombos because it creates the combos and search
        /// box that FillCombos fills. A null or blank personCode leaves no person preselected.
        /// </summary>
        public frmChangePersonRegion(string personCode)
        {
            InitializeComponent();
            FillCombos();
            
            if (personCode != null)
            {
                if (!personCode.Trim().Equals(""))
                {
                    person.SelectedCode = personCode;
                }           
            }
            
        }

        /// <summary>
        /// Each active region row goes into all three combos with the same display text, value and
        /// code. For example, Code 12 with Title North becomes "[12]North" with value equal to the
        /// row's ID. The combos are cleared first, so calling this again does not duplicate
        /// entries.
        /// </summary>
        private void FillCombos()
        {



            person.FillFromDb(common.commonFunction.getDB(), Common.CF.GetMemberSearchSetting());
            common.DBAccess dbo = common.commonFunction.getDB("ActiveRegions");
            dbo.SetTableName("ActiveRegions");
            DataSet ds = dbo.GetDataSet();

            cmbCurrentRegion.Clear();
            cmbNewRegion.Clear();
            cmbNewRegionGroups.Clear();

            if (common.commonFunction.isDataSetEmpty(ds) == false)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    cmbCurrentRegion.Add("[" + dr["Code"].ToString() + "]" + dr["Title"].ToString(), Convert.ToInt64(dr["ID"].ToString()), dr["Code"].ToString());                    
                    cmbNewRegion.Add("[" + dr["Code"].ToString() + "]" + dr["Title"].ToString(), Convert.ToInt64(dr["ID"].ToString()), dr["Code"].ToString());
                    cmbNewRegionGroups.Add("[" + dr["Code"].ToString() + "]" + dr["Title"].ToString(), Convert.ToInt64(dr["ID"].ToString()), dr["Code"].ToString());

                }
            }

            // The current-region combo only shows what LoadData reads from Personnel; the user
            // never picks from it.
            cmbCurrentRegion.Enabled = false;
            dbo.Clear();
        }

        /// <summary>
        /// Reads AreaCodeID for the selected person and puts it into the current-region combo.
        /// IsDataEntryValid and the confirmation message rely on that value. A code that fails to
        /// parse leaves personnelCode at 0.
        /// </summary>
        private void LoadData()
        {
            
            common.DBAccess dbo = common.commonFunction.getDB("Personnel");
            long personnelCode;
            long.TryParse(Convert.ToString(person.SelectedItem.Code), out personnelCode);
            dbo.SetCondition("PersonnelCode=" + personnelCode.ToString());
            cmbCurrentRegion.selectedValue = dbo.GetLong("AreaCodeID");
        }


        #region " Data Open Entry Checked "

        /// <summary>
        /// The checks run in order: a person is selected, a target region is chosen, and the target
        /// differs from the current region. The first failure focuses the offending control, shows
        /// a message and returns false.
        /// </summary>
        private bool IsDataEntryValid()
        {
            if (person.SelectedItem.ID <=0)
            {
                person.Focus();
                common.FarsiMSGBox.Show("شخص به درستی انتخاب نشده است");
                return false;
            }
            if (cmbNewRegion.selectedValue <= 0)
            {
                cmbNewRegion.Focus();
                common.FarsiMSGBox.Show("محل مقصد را انتخاب نمائيد");
                return false;
            }

            if (cmbNewRegion.selectedValue == cmbCurrentRegion.selectedValue)
            {
                cmbNewRegion.Focus();
                common.FarsiMSGBox.Show("محل مبداء و مقصد یکسان هستند");
                return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Steps run in a fixed order: validate, confirm, add any missing accounts, update
        /// Personnel, log, refresh the accounts, and reload the current region.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (IsDataEntryValid() == false) return;


            string msg = "";
            msg = "نحوه جابجائي\nمبدا : " + cmbCurrentRegion.selectedText + "\nمقصد : " + cmbNewRegion.selectedText + "\nآيا با جابجائي موافق هستيد؟";

            if (common.FarsiMSGBox.Show(msg, "", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                return;

            // The target region supplies the list of codes whose accounts the member must have
            // after the move.
            RegionClass newRegion = Regions.GetRegionById(cmbNewRegion.selectedValue);

            common.DBAccess dbo = common.commonFunction.getDB("Personnel");

            #region " create member accounts "

            Common.LoanManager lnMng = new LoanManager();
            Common.MemberClass member = lnMng.GetMember(person.SelectedItem.ID);

            if (member != null)
            {
                bool newAccountAddedforMember;
                string accTypeMemberDocVariable;
                // Codes with IsGhest 2 get no account. IsGhest 0 yields a capital account, and any
                // other value yields a loan account.
                foreach (KossooratCodeClass kk in newRegion.RalativeKossooratCode)
                {
                    newAccountAddedforMember = false;
                    accTypeMemberDocVariable = "";
                    if (kk.IsGhest == 2)
                    {
                        continue;
                    }
                    if (kk.IsGhest == 0)
                    {
                        accTypeMemberDocVariable = "CapitalAccount";
                    }
                    else
                    {
                        accTypeMemberDocVariable = "LoanAccount";
                    }


                    // An account counts as present when any of the member's accounts has the same
                    // KasrCode, so only missing codes produce new accounts.
                    foreach (Common.MemberAccountsClass memberAcc in member.Accounts)
                    {
                        if (kk.KasrCode == memberAcc.KasrCode)
                        {
                            newAccountAddedforMember = true;
                            break;
                        }                        
                    }
                    if (newAccountAddedforMember == false) //create new account for member
                    {
                        long _memberAccID = 0;
                        // The new account is named from the member's first and last names and is
                        // tied to the code's own RegionId. It is created through the same dbo that
                        // the Personnel update uses later.
                        long accID = LoanManager.CreateMemberAccount(member.PersonCode, member.MemberId, -1, -1, kk.KasrCode,
                        member.firstName + " " + member.lastName, (long)kk.RegionId,
                        accTypeMemberDocVariable, dbo, ref _memberAccID, false);
                    }
                }
            }            
            #endregion

            long personnelCode;
            long.TryParse(Convert.ToString(person.SelectedItem.Code), out personnelCode);

            // Clears the condition and field state that the account-creation calls may have left
            // on dbo before the raw update runs.
            dbo.RemoveCondition();
            dbo.ResetFieldCount();
            dbo.SetTableName("Personnel");
            // AreaCodeID_Old is assigned before AreaCodeID in the SET list, so it receives the
            // person's previous region.
            dbo.ExecuteSQL("update Personnel set AreaCodeID_Old=AreaCodeID, AreaCodeID=" + newRegion.ID.ToString() + " where PersonnelCode=" + personnelCode.ToString());
            dbo.Clear();


            //save change region event
            common.EventsLogManager.SaveEvent(new common.EventsLogClass("پرسنل", "جابجائي محل دريافت حقوق" + person.SelectedItem.Title, Convert.ToInt64(cmbCurrentRegion.selectedCode), Convert.ToInt64(cmbNewRegion.selectedCode), common.EventLogOperation.edit));
            // Runs after new member accounts may have been added in the loop above.
            Accounts.ReapairHasChild();
            // Reloading shows the new region as current, so pressing OK again at once fails the
            // same-region check.
            LoadData();
            common.FarsiMSGBox.Show("جابجائي با موفقيت انجام گرديد");
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void person_ItemSelected(object sender, common.ItemSelectedEventArgs e)
        {
            // Selections without a positive ID are ignored, and the current-region combo keeps its
            // last value.
            if (person.SelectedItem.ID <= 0) return;
            LoadData();
        }

        private void frmChangePersonRegion_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the search box's database object, if it has one, when the form closes.
            if (person.db != null) person.db.Clear();
        }

        private void frmChangePersonRegion_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in InitializeComponent, lets the form see key presses before its
            // controls do.
            Common.CF.HandleKeyDown(this, sender, e);
        }

        /// <summary>
        /// The target region comes from the group combo, independent of the person selected in the
        /// single-move panel. The sheet must be .xlsx, non-empty and exactly four columns wide,
        /// with personnel codes in the first column.
        /// </summary>
        private void bntGetBazExcel_Click(object sender, EventArgs e)
        {

            if (cmbNewRegionGroups.SelectedIndex < 0)
            {
                common.FarsiMSGBox.Show("ابتدا محل جدید را انتخاب کنید");
                return;
            }


            openFileDialog1.Filter = "*.xlsx|*.xlsx";
            openFileDialog1.Multiselect = false;
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;


            DataTable dt = new CF().GetExcelFileUsingOpenXml(openFileDialog1.FileName);

            if (dt==null)
            {
                common.FarsiMSGBox.Show("فایل اکسل به درستی دریافت نشد");
                return;
            }
            if (dt.Rows.Count <= 0)
            {
                common.FarsiMSGBox.Show("فایل اکسل خالی می باشد");
                return;
            }
            if (dt.Columns.Count!=4)
            {
                common.FarsiMSGBox.Show("فایل اکسل انتخاب شده باید دارای 4 ستون بوده وستون اول آن باید کد پرسنلی باشد");
                return;
            }


            common.frmProgress f = new common.frmProgress();
            f.progressBar1.Minimum = 0;
            f.progressBar1.Maximum = dt.Rows.Count;
            f.progressBar1.Value = 0;
            // Renaming the first column lets the Select below sort by it whatever the sheet's
            // header says.
            dt.Columns[0].ColumnName = "personCode";


            f.Show();

            // creat field string            
            DataRow[] rows = dt.Select("", "personCode");
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            for (int i = 0; i < rows.Length; i++)
            {
                // The bar's maximum equals the row count and it advances once per row. DoEvents
                // lets it repaint inside this loop.
                f.progressBar1.Value++;
                Application.DoEvents();

                // A code must be at least eight characters long and parse to more than 9999999.
                // For example, "1234567" fails the length test, and "ABCDEFGH" passes the length
                // test but fails to parse, leaving 0. Any failure stops before the update, so
                // nothing in the sheet is applied.
                if (rows[i]["personCode"] == null)
                {
                    f.Close();
                    common.FarsiMSGBox.Show("در ردیف شماره " + (i + 1).ToString() + "کد پرسنلی موجود نیست");
                    return;
                }

                if (rows[i]["personCode"].ToString().Length < 8)
                {
                    f.Close();
                    common.FarsiMSGBox.Show("در ردیف شماره " + (i + 1).ToString() + "کد پرسنلی نامعتبر است");
                    return;
                }

                long newPersonCode = 0;
                long.TryParse(rows[i]["personCode"].ToString(), out newPersonCode);

                if (newPersonCode <= 9999999)
                {
                    f.Close();
                    common.FarsiMSGBox.Show("در ردیف شماره " + (i + 1).ToString() + "کد پرسنلی نامعتبر است");
                    return;
                }

                // A comma follows every code except the last. For example, 12345678 and 23456789
                // give "(12345678,23456789)".
                if (i < rows.Length - 1)
                    sb.Append(newPersonCode.ToString() + ",");
                else
                    sb.Append(newPersonCode.ToString());
            }


            string str;
            str = "(" + sb.ToString() + ")";

            string newAreaId = cmbNewRegionGroups.selectedValue.ToString();

            common.DBAccess dbo = common.commonFunction.getDB();
            // A single statement moves all listed people. People already in the target region are
            // excluded, so their AreaCodeID_Old is left as it was. Codes with no Personnel row
            // simply match nothing.
            dbo.ExecuteSQL("update Personnel set AreaCodeID=" + newAreaId + ", AreaCodeID_Old=AreaCodeID  where AreaCodeID!=" + newAreaId + " AND PersonnelCode in " + str + "");
            dbo.DisConnect();

            f.Close();
            common.FarsiMSGBox.Show("تغییر منطقه جاری افراد در فایل اکسل به " + cmbNewRegionGroups.selectedText + " انجام شد.");


        }

        private void btnSample_Click(object sender, EventArgs e)
        {

            string sPath = common.commonFunction.getInstallPath();

            // Opens the sample image from the install folder through explorer.
            System.Diagnostics.Process.Start("explorer", sPath + "\\SampleChangePersonRegion.png");



        }






        #region " destroy "
        /// <summary>
        /// Releases the designer container, which holds the image list, before the base DockContent
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }






        #endregion

        /// <summary>
        /// Builds the two panels, single move on the right and group move on the left. It also
        /// wires the buttons, the search box's ItemSelected event, FormClosed and KeyDown. The file
        /// dialog's Multiselect set here is overridden to false in the Excel handler before use.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangePersonRegion));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbNewRegion = new Combo.Combo();
            this.cmbCurrentRegion = new Combo.Combo();
            this.person = new common.SearchBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.BTNExit = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSample = new System.Windows.Forms.Button();
            this.cmbNewRegionGroups = new Combo.Combo();
            this.label3 = new System.Windows.Forms.Label();
            this.bntGetBazExcel = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.cmbNewRegion);
            this.groupBox3.Controls.Add(this.cmbCurrentRegion);
            this.groupBox3.Controls.Add(this.person);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Location = new System.Drawing.Point(436, 29);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox3.Size = new System.Drawing.Size(364, 213);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "تغییر منطقه حقوق انفرادی";
            // 
            // cmbNewRegion
            // 
            this.cmbNewRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNewRegion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmbNewRegion.BackColor = System.Drawing.Color.White;
            this.cmbNewRegion.btnEditVisible = false;
            this.cmbNewRegion.fieldName = "";
            this.cmbNewRegion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbNewRegion.Items = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbNewRegion.Items")));
            this.cmbNewRegion.ItemsCode = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbNewRegion.ItemsCode")));
            this.cmbNewRegion.Location = new System.Drawing.Point(41, 161);
            this.cmbNewRegion.Margin = new System.Windows.Forms.Padding(0);
            this.cmbNewRegion.Name = "cmbNewRegion";
            this.cmbNewRegion.selectedCode = "-1";
            this.cmbNewRegion.SelectedIndex = -1;
            this.cmbNewRegion.selectedText = "";
            this.cmbNewRegion.selectedValue = ((long)(-1));
            this.cmbNewRegion.ShowDefaultSearch = true;
            this.cmbNewRegion.Size = new System.Drawing.Size(309, 24);
            this.cmbNewRegion.TabIndex = 582;
            this.cmbNewRegion.tableName = "";
            this.cmbNewRegion.Values = ((System.Collections.Generic.List<long>)(resources.GetObject("cmbNewRegion.Values")));
            // 
            // cmbCurrentRegion
            // 
            this.cmbCurrentRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCurrentRegion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmbCurrentRegion.BackColor = System.Drawing.Color.White;
            this.cmbCurrentRegion.btnEditVisible = false;
            this.cmbCurrentRegion.fieldName = "";
            this.cmbCurrentRegion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbCurrentRegion.Items = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbCurrentRegion.Items")));
            this.cmbCurrentRegion.ItemsCode = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbCurrentRegion.ItemsCode")));
            this.cmbCurrentRegion.Location = new System.Drawing.Point(41, 96);
            this.cmbCurrentRegion.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCurrentRegion.Name = "cmbCurrentRegion";
            this.cmbCurrentRegion.selectedCode = "-1";
            this.cmbCurrentRegion.SelectedIndex = -1;
            this.cmbCurrentRegion.selectedText = "";
            this.cmbCurrentRegion.selectedValue = ((long)(-1));
            this.cmbCurrentRegion.ShowDefaultSearch = true;
            this.cmbCurrentRegion.Size = new System.Drawing.Size(309, 24);
            this.cmbCurrentRegion.TabIndex = 581;
            this.cmbCurrentRegion.tableName = "";
            this.cmbCurrentRegion.Values = ((System.Collections.Generic.List<long>)(resources.GetObject("cmbCurrentRegion.Values")));
            // 
            // person
            // 
            this.person.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.person.BackColor = System.Drawing.Color.White;
            this.person.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.person.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.person.Location = new System.Drawing.Point(41, 38);
            this.person.MainSearchMode = common.DefaultSearchMode.SearchByTitle;
            this.person.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.person.MaxItemShow = 0;
            this.person.MinCharSearch = 3;
            this.person.MinDigitSearch = 8;
            this.person.MinimumSize = new System.Drawing.Size(70, 24);
            this.person.Name = "person";
            this.person.ShowItemMode = common.ShowSearchItemMode.SearchBothAndShowAll;
            this.person.Size = new System.Drawing.Size(309, 24);
            this.person.TabIndex = 580;
            this.person.ItemSelected += new common.SearchBox.ItemSelectedCompletedEventHandler(this.person_ItemSelected);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(242, 135);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 15);
            this.label2.TabIndex = 579;
            this.label2.Text = "محل جديد : ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(242, 72);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 15);
            this.label1.TabIndex = 577;
            this.label1.Text = "محل فعلي :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(242, 17);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 15);
            this.label4.TabIndex = 575;
            this.label4.Text = "نام ونام خانوادگي : ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "vista-backup-icon.jpg");
            this.imageList1.Images.SetKeyName(1, "OK.png");
            this.imageList1.Images.SetKeyName(2, "View.png");
            this.imageList1.Images.SetKeyName(3, "Delete, Cancel.png");
            this.imageList1.Images.SetKeyName(4, "Excel-16.png");
            // 
            // BTNExit
            // 
            this.BTNExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTNExit.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.BTNExit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.BTNExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTNExit.ImageKey = "Delete, Cancel.png";
            this.BTNExit.ImageList = this.imageList1;
            this.BTNExit.Location = new System.Drawing.Point(344, 261);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(65, 30);
            this.BTNExit.TabIndex = 3;
            this.BTNExit.Text = "بستن";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.UseVisualStyleBackColor = false;
            this.BTNExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnOk.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.ImageKey = "OK.png";
            this.btnOk.ImageList = this.imageList1;
            this.btnOk.Location = new System.Drawing.Point(436, 261);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(65, 30);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "تائيد";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnSample);
            this.groupBox1.Controls.Add(this.cmbNewRegionGroups);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.bntGetBazExcel);
            this.groupBox1.Location = new System.Drawing.Point(29, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(380, 213);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "تغییر منطقه حقوق گروهی";
            // 
            // btnSample
            // 
            this.btnSample.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSample.BackColor = LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnSample.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnSample.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSample.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnSample.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSample.ImageKey = "Excel-16.png";
            this.btnSample.ImageList = this.imageList1;
            this.btnSample.Location = new System.Drawing.Point(17, 0);
            this.btnSample.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSample.Name = "btnSample";
            this.btnSample.Size = new System.Drawing.Size(120, 27);
            this.btnSample.TabIndex = 587;
            this.btnSample.Text = "نمونه فایل اکسل";
            this.btnSample.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSample.UseVisualStyleBackColor = true;
            this.btnSample.Click += new System.EventHandler(this.btnSample_Click);
            // 
            // cmbNewRegionGroups
            // 
            this.cmbNewRegionGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNewRegionGroups.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmbNewRegionGroups.BackColor = System.Drawing.Color.White;
            this.cmbNewRegionGroups.btnEditVisible = false;
            this.cmbNewRegionGroups.fieldName = "";
            this.cmbNewRegionGroups.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbNewRegionGroups.Items = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbNewRegionGroups.Items")));
            this.cmbNewRegionGroups.ItemsCode = ((System.Collections.Generic.List<string>)(resources.GetObject("cmbNewRegionGroups.ItemsCode")));
            this.cmbNewRegionGroups.Location = new System.Drawing.Point(39, 96);
            this.cmbNewRegionGroups.Margin = new System.Windows.Forms.Padding(0);
            this.cmbNewRegionGroups.Name = "cmbNewRegionGroups";
            this.cmbNewRegionGroups.selectedCode = "-1";
            this.cmbNewRegionGroups.SelectedIndex = -1;
            this.cmbNewRegionGroups.selectedText = "";
            this.cmbNewRegionGroups.selectedValue = ((long)(-1));
            this.cmbNewRegionGroups.ShowDefaultSearch = true;
            this.cmbNewRegionGroups.Size = new System.Drawing.Size(309, 24);
            this.cmbNewRegionGroups.TabIndex = 584;
            this.cmbNewRegionGroups.tableName = "";
            this.cmbNewRegionGroups.Values = ((System.Collections.Generic.List<long>)(resources.GetObject("cmbNewRegionGroups.Values")));
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(232, 72);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 15);
            this.label3.TabIndex = 583;
            this.label3.Text = "محل جديد : ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bntGetBazExcel
            // 
            this.bntGetBazExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bntGetBazExcel.BackColor = LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.bntGetBazExcel.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.bntGetBazExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bntGetBazExcel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.bntGetBazExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bntGetBazExcel.ImageKey = "Excel-16.png";
            this.bntGetBazExcel.ImageList = this.imageList1;
            this.bntGetBazExcel.Location = new System.Drawing.Point(200, 158);
            this.bntGetBazExcel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.bntGetBazExcel.Name = "bntGetBazExcel";
            this.bntGetBazExcel.Size = new System.Drawing.Size(148, 27);
            this.bntGetBazExcel.TabIndex = 26;
            this.bntGetBazExcel.Text = "انتخاب پرسنل  از اکسل";
            this.bntGetBazExcel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bntGetBazExcel.UseVisualStyleBackColor = true;
            this.bntGetBazExcel.Click += new System.EventHandler(this.bntGetBazExcel_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Multiselect = true;
            // 
            // frmChangePersonRegion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(811, 303);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox3);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = LoanCenter.Properties.Settings.Default.GlobalFont;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmChangePersonRegion";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            this.Text = "تغيير منطقه حقوق پرسنل";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmChangePersonRegion_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmChangePersonRegion_KeyDown);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
