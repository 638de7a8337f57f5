/*
 * Compares, for one chosen fiscal year, the fee each loan should carry in that year with the
 * credit amounts posted that year to the borrower's accounts, and lists the loans where the two
 * differ. The constructor fills the fiscal-year combo. btnOk_Click reads the selected year's start
 * and end dates and loads loans of members and heirs. It then loads credit sums per person for
 * that date range and computes each loan's fee for the year with
 * Common.LoanManager.CalcVamKarmozd. The two sets are matched in memory on personnel code plus
 * heir number, with member rows using heir number 0, and a fresh result table is bound to the grid
 * on each click.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Resources;
using WeifenLuo.WinFormsUI.Docking;
using System.Collections.Generic;

namespace LoanCenter.LoanAndShare
{
    /// <summary>
    /// Summary description for frmKarmozdAmountInFiscalYear.
    /// </summary>
    public class frmKarmozdAmountInFiscalYear  : DockContent
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Holds System.Web ListItem objects rather than strings, so btnOk_Click can cast
        /// SelectedItem back and read the date attributes; the combo shows each item's Text.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbFiscalyear;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Read-only grid that receives the result table built in btnOk_Click, with a fixed total
        /// row at the bottom.
        /// </summary>
        private Janus.Windows.GridEX.GridEX dgv1;
        private System.Windows.Forms.Button BTNExit;
        private System.Windows.Forms.Button btnOk;

        // the container used to group components
        private System.ComponentModel.IContainer components = null;
        #region Constructors and Destructor

        // constructor
        public frmKarmozdAmountInFiscalYear()
        {
            this.InitializeComponent();
            // The combo must be filled before the user can press OK, because btnOk_Click rejects a
            // missing selection.
            FillCombo();
        }

        /// <summary>
        /// Each item stores the fiscal year id as Value and the start and end dates, as strings, in
        /// the StartDate and EndDate attributes that btnOk_Click parses later.
        /// </summary>
        private void FillCombo()
        {
           
            cmbFiscalyear.Items.Clear();
            // The static fiscalYears list is reloaded first, so the combo reflects the current
            // data each time the form is built.
            AccountingEngin.FiscalYears.loadFiscalYears();
            foreach (AccountingEngin.FiscalYearClass fclass in AccountingEngin.FiscalYears.fiscalYears )
            {
                System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem();
                item.Text = fclass.title;
                item.Value = fclass.fiscalYearId.ToString();
                item.Attributes.Add("StartDate", fclass.startDate.ToString());
                item.Attributes.Add("EndDate", fclass.endDate.ToString());
                cmbFiscalyear.Items.Add(item);

            }

             
           
        }
   
        #endregion

        private void BTNExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Exit_Click

        /// <summary>
        /// Runs the whole comparison. It uses two queries, one progress dialog for loading and a
        /// second one for the per-loan loop.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, and the cast below would then fail.
            if (cmbFiscalyear.SelectedIndex < 0)
            {
                common.FarsiMSGBox.Show("سال مالی را انتخاب کنید");
                return;
            }
            System.Web.UI.WebControls.ListItem cmbFiscali = (System.Web.UI.WebControls.ListItem)cmbFiscalyear.SelectedItem;
            // The year is the first four characters of the start date, so a start date of 14020101
            // gives year 1402; it is compared with the Sal of each computed fee entry.
            int year = int.Parse(cmbFiscali.Attributes["StartDate"].ToString().Substring(0, 4));
            string startDate = cmbFiscali.Attributes["StartDate"].ToString();
            string endDate = cmbFiscali.Attributes["Enddate"].ToString();
            long startDateValue;
            long endDateValue;
            // On a failed parse TryParse leaves the value at 0, and that 0 is still put into the
            // date filter of the second query.
            long.TryParse(startDate, out startDateValue);
            long.TryParse(endDate, out endDateValue);
            

            common.DBAccess db = common.commonFunction.getDB();

            // Two branches, members and heirs, give the same columns: heir rows use the parent's
            // personnel code and the heir row as HeirNo, member rows use HeirNo 0. Only loans with
            // KarmozdWayBankMarkazi = 1 and RemainAmount above 0 are read, and MemberAccountId
            // comes from a correlated subquery on the loan's GhestCode.
            db.SelectSql = @"SELECT   Vams.KarmozdFee, Vams.GhestAmount, Vams.PaymentAmount, Vams.RemainAmount, vams.KarmozdDivision, Personnel.PersonnelCode AS PersonCode, Personnel.FirstName, Personnel.LastName, 0 AS HeirNo,
     Personnel.AreaCodeID, GhestCode,PayDate,
	 (select ma.AccountId from MemberAcountIDs ma inner join KossooratCodes k on ma.KossoratCodeID = k.ID where k.Code = vams.GhestCode and ma.MemberId = vams.MemberID and ma.PersonelCode = Member.PersonelCode) MemberAccountId,
	 0 as KarmozdAmountInFiscalYear,0 as SoorathesabKarmozdInFiscalYear
FROM Vams INNER JOIN Member ON Vams.MemberID = Member.ID INNER JOIN Personnel ON Member.PersonelCode = Personnel.PersonnelCode
WHERE(Vams.KarmozdWayBankMarkazi = 1) AND(Vams.RemainAmount > 0)
UNION ALL
SELECT Vams.KarmozdFee, Vams.GhestAmount, Vams.PaymentAmount, Vams.RemainAmount, vams.KarmozdDivision, Heir.ParentPersonnelCode AS PersonCode, Heir.FirstName, Heir.LastName, Heir.HeirRow AS HeirNo,
     Personnel.AreaCodeID, GhestCode,PayDate,
	 (select ha.AccountId from HeirAcountIDs ha inner join KossooratCodes k on ha.KossoratCodeID = k.ID where k.Code = vams.GhestCode and ha.HeirID = vams.HeirId and ha.HeirPersCode = heir.ParentPersonnelCode and ha.HeirRow = Heir.HeirRow) MemberAccountId,
	 0 as KarmozdAmountInFiscalYear,0 as SoorathesabKarmozdInFiscalYear
FROM Vams INNER JOIN Heir ON Vams.HeirId = Heir.ID INNER JOIN Personnel ON Heir.ParentPersonnelCode = Personnel.PersonnelCode
WHERE(Vams.KarmozdWayBankMarkazi = 1) AND(Vams.RemainAmount > 0) ";
            
            // Four steps are given, but the dialog is closed after the third Increase once both
            // queries are done.
            common.frmProgress pr = common.frmProgress.ShowProgress("در حال بررسی...", 4);
            pr.Increase();
           

            DataSet dstAccount = db.GetDataSet();
            pr.Increase();
            // With no loans there is nothing to compare, so the dialog is closed and the method
            // returns before running the second query.
            if (common.commonFunction.isDataSetEmpty(dstAccount))
            {
                pr.Close();
                db.DisConnect();
                common.FarsiMSGBox.Show("اطلاعاتی موجود نیست");
                return;
            }
            // The same db object is reused for the credit query, with RemoveCondition called
            // first.
            db.RemoveCondition();
            // Sums creditor amounts per KossooratCodes entry and person for codes with IsGhest =
            // 2, within the fiscal year's issue dates. Documents of the three closing document
            // types are left out, and member and heir rows again differ only in HeirNo.
            db.SelectSql = "select sum(df.creditor) billAmount ,k.ID,k.Code ,ma.PersonelCode, 0 as HeirNo\r\n"
       + "from docFormals df inner join MemberAcountIDs ma on df.accountId=ma.AccountID inner join KossooratCodes k on ma.KossoratCodeID=k.ID\r\n"
       + "where k.IsGhest=2 and df.issueDate>=" + startDateValue + " and df.issueDate<=" + endDateValue + "\r\n"
       + "  and df.docFormalId in (select df1.docFormalId from docFormals df1 inner join docMiddles dm on df1.docMiddleId=dm.docMiddleId inner join docRows dr on dm.docRowId=dr.docRowId inner join docs d on dr.docId=d.docId\r\n"
       + "                         where  df.issueDate>=" + startDateValue + " and df.issueDate<=" + endDateValue + " and d.DocType!=N'CloseFiscalYearDoc' and d.DocType!=N'CloseFiscalYearTemporaryDoc' and d.DocType!=N'CloseUnPermanentAcountsDoc') \r\n"
       + "group by k.ID ,k.Code,ma.PersonelCode\r\n"
       + "union all\r\n"
       + "select sum(df.creditor) billAmount ,k.ID,k.Code ,ha.HeirPersCode as PersonelCode, ha.HeirRow as HeirNo\r\n"
       + "from docFormals df inner join HeirAcountIDs ha on df.accountId=ha.AccountId inner join KossooratCodes k on ha.KossoratCodeID=k.ID\r\n"
       + "where k.IsGhest=2 and df.issueDate>=" + startDateValue + " and df.issueDate<=" + endDateValue + "\r\n"
       + "  and df.docFormalId in (select df1.docFormalId from docFormals df1 inner join docMiddles dm on df1.docMiddleId=dm.docMiddleId inner join docRows dr on dm.docRowId=dr.docRowId inner join docs d on dr.docId=d.docId\r\n"
       + "                         where  df.issueDate>=" + startDateValue + " and df.issueDate<=" + endDateValue + " and d.DocType!=N'CloseFiscalYearDoc' and d.DocType!=N'CloseFiscalYearTemporaryDoc' and d.DocType!=N'CloseUnPermanentAcountsDoc') \r\n"
       + "group by k.ID ,k.Code,ha.HeirPersCode,ha.HeirRow";
            pr.Increase();
            DataSet dstAccount1 = db.GetDataSet();
            // An empty result is replaced by a table with just the columns used below, so the
            // Select filter on PersonelCode and HeirNo still runs and finds nothing.
            if (common.commonFunction.isDataSetEmpty(dstAccount1))
            {
                dstAccount1 = new DataSet();
                DataTable emptyBills = dstAccount1.Tables.Add();
                emptyBills.Columns.Add("PersonelCode", typeof(System.Int64));
                emptyBills.Columns.Add("HeirNo", typeof(System.Int64));
                emptyBills.Columns.Add("billAmount", typeof(System.Int64));
            }
            pr.Close();
            DataTable dt = new DataTable();
            // RowIndex counts only the rows actually added, so it stays 1-based and has no gaps
            // after skipped loans.
            dt.Columns.Add("RowIndex");
            dt.Columns["RowIndex"].DataType = typeof(System.Int64);
            dt.Columns.Add("PersonCode");
            dt.Columns.Add("FirstName");
            dt.Columns.Add("LastName");
            dt.Columns.Add("HeirNo");
            dt.Columns.Add("PaymentAmount");
            dt.Columns["PaymentAmount"].DataType = typeof(System.Int64);
            dt.Columns.Add("RemainAmount");
            dt.Columns["RemainAmount"].DataType = typeof(System.Int64);
            dt.Columns.Add("GhestAmount");
            dt.Columns["GhestAmount"].DataType = typeof(System.Int64);
            dt.Columns.Add("SoorathesabKarmozdInFiscalYear");
            dt.Columns["SoorathesabKarmozdInFiscalYear"].DataType = typeof(System.Int64);
            dt.Columns.Add("KarmozdAmountInFiscalYear");
            dt.Columns["KarmozdAmountInFiscalYear"].DataType = typeof(System.Int64);
            dt.Columns.Add("DiffAmount");
            dt.Columns["DiffAmount"].DataType = typeof(System.Int64);
            dt.Columns.Add("GhestCode");
            dt.Columns.Add("PayDate");
            int index = 0;
            // The step count is the number of loans plus two, and Increase is called once per
            // loan.
            pr = common.frmProgress.ShowProgress("در حال استخراج اطلاعات...", dstAccount.Tables[0].Rows.Count + 2);
            foreach (DataRow drVam in dstAccount.Tables[0].Rows)
            {
                pr.Increase();
                Common.KarmozdSalhayeAti karmozdati = new Common.KarmozdSalhayeAti();
                int kardiv = Convert.ToInt32(drVam["KarmozdDivision"].ToString());
                List<Common.KarmozdSalhayeAti> listkarmozdati = new List<Common.KarmozdSalhayeAti>();
                Int64 PaymentPrice = Convert.ToInt64(drVam["PaymentAmount"].ToString());
                // The stored fee is divided by 1000 before the calculation, for example 40 becomes
                // 0.04.
                Double Karmozdpercent = Convert.ToDouble(drVam["KarmozdFee"].ToString()) / 1000;
                Int64 GhestAmount = Convert.ToInt64(drVam["GhestAmount"].ToString());
                long payDate = Convert.ToInt64(drVam["PayDate"].ToString());
                long beforekarmozd = 0;
                // The results come back through the ref arguments: karmozdati holds one year's
                // entry, and listkarmozdati holds the other yearly entries, each with a Sal and an
                // amount.
                Common.LoanManager.CalcVamKarmozd(PaymentPrice, kardiv, GhestAmount, Karmozdpercent, payDate, ref beforekarmozd, ref karmozdati, ref listkarmozdati);
                // A loan whose computed entry is 0 is skipped without checking the list.
                if (karmozdati.amount == 0)
                {
                    continue;
                }                

                Int64 karmozdAmountInFiscalYear = 0;
                // The single entry is used when its year matches; otherwise the list is scanned,
                // and since the loop does not stop, the last entry for the year wins.
                if (karmozdati.Sal == year)
                    karmozdAmountInFiscalYear = karmozdati.amount;
                else
                    foreach (Common.KarmozdSalhayeAti karmozd in listkarmozdati)
                    {
                        if (karmozd.Sal == year)
                        {
                            karmozdAmountInFiscalYear = karmozd.amount;
                            
                        }
                    }

                // Loans with no positive fee in the selected year are not shown.
                if (karmozdAmountInFiscalYear > 0)
                {
                    // Matching is by personnel code and heir number, and only the first matching bill
                    // row is used. Heir rows carry the parent's personnel code as PersonCode and
                    // their heir row as HeirNo.
                    DataRow[] dr = dstAccount1.Tables[0].Select("PersonelCode=" + drVam["PersonCode"].ToString() + " and HeirNo=" + drVam["HeirNo"].ToString());
                    // Stays 0 when no credit row matches or its value is empty or not numeric, so
                    // the whole fee then appears as the difference.
                    long billAmountInFiscalYerar = 0;
                    if (dr.Length > 0)
                        if (dr[0]["billAmount"] != null)
                            if (dr[0]["billAmount"].ToString() != "")
                                long.TryParse(dr[0]["billAmount"].ToString(), out billAmountInFiscalYerar);
                    // Loans whose fee equals the credited sum exactly are left out, so the grid
                    // lists only mismatches, for example a fee of 500 against a credit of 300
                    // shows DiffAmount 200.
                    if (karmozdAmountInFiscalYear - billAmountInFiscalYerar == 0)
                    {
                        continue;
                    }
                    index++;
                    DataRow dr1 = dt.NewRow();
                    dr1["RowIndex"] = index.ToString();
                    dr1["PersonCode"] = drVam["PersonCode"];
                    dr1["FirstName"] = drVam["FirstName"];
                    dr1["LastName"] = drVam["LastName"];
                    dr1["HeirNo"] = drVam["HeirNo"];
                    dr1["PaymentAmount"] = drVam["PaymentAmount"].ToString();
                    dr1["RemainAmount"] = drVam["RemainAmount"].ToString();
                    dr1["GhestAmount"] = drVam["GhestAmount"].ToString();
                    dr1["SoorathesabKarmozdInFiscalYear"] = billAmountInFiscalYerar.ToString();
                    dr1["KarmozdAmountInFiscalYear"] = (karmozdAmountInFiscalYear).ToString();
                    dr1["DiffAmount"] = (karmozdAmountInFiscalYear - billAmountInFiscalYerar).ToString();
                    dr1["GhestCode"] = drVam["GhestCode"];
                    // The stored numeric PayDate is passed through DateTimeManager.ChangeDate
                    // before it is shown.
                    dr1["PayDate"] = DateTimeManager.ChangeDate(long.Parse(drVam["PayDate"].ToString()));
                    dt.Rows.Add(dr1);
                }
            }
            // The grid is bound to a new table on each click, so earlier results are replaced, not
            // added to.
            dgv1.SetDataBinding(dt, "Data");
            pr.Close();
        }
        #endregion

        #region Dispose

        // dispose all used resources
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here, and only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region InitializeComponent

        /// <summary>
        /// Designer code that builds the controls, loads the image list and grid layout from the
        /// form's resources, binds button colors to application settings and connects both Click
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKarmozdAmountInFiscalYear));
            Janus.Windows.GridEX.GridEXLayout dgv1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbFiscalyear = new System.Windows.Forms.ComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgv1 = new Janus.Windows.GridEX.GridEX();
            this.BTNExit = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbFiscalyear);
            this.groupBox1.Location = new System.Drawing.Point(32, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1144, 63);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "انتخاب سال مالی";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(911, 22);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 27);
            this.label4.TabIndex = 593;
            this.label4.Text = "سال مالی :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbFiscalyear
            // 
            this.cmbFiscalyear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFiscalyear.FormattingEnabled = true;
            this.cmbFiscalyear.Location = new System.Drawing.Point(713, 22);
            this.cmbFiscalyear.Name = "cmbFiscalyear";
            this.cmbFiscalyear.Size = new System.Drawing.Size(193, 26);
            this.cmbFiscalyear.TabIndex = 592;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "vista-backup-icon.jpg");
            this.imageList1.Images.SetKeyName(1, "OK.png");
            this.imageList1.Images.SetKeyName(2, "View.png");
            this.imageList1.Images.SetKeyName(3, "Delete, Cancel.png");
            this.imageList1.Images.SetKeyName(4, "list-reset.png");
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.dgv1);
            this.groupBox2.Location = new System.Drawing.Point(12, 81);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox2.Size = new System.Drawing.Size(1164, 403);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ليست کارمزد وام و صورتحساب کارمزد اعضاء";
            // 
            // dgv1
            // 
            this.dgv1.AllowDrop = true;
            this.dgv1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgv1.AlternatingColors = true;
            this.dgv1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(221)))), ((int)(((byte)(236)))));
            dgv1_DesignTimeLayout.LayoutString = resources.GetString("dgv1_DesignTimeLayout.LayoutString");
            this.dgv1.DesignTimeLayout = dgv1_DesignTimeLayout;
            this.dgv1.BuiltInTextsData = resources.GetString("dgv1.BuiltInTextsData");
            this.dgv1.ControlStyle.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.dgv1.ControlStyle.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(237)))), ((int)(((byte)(225)))));
            this.dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.dgv1.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.EditControl;
            this.dgv1.FilterRowUpdateMode = Janus.Windows.GridEX.FilterRowUpdateMode.WhileTyping;
            this.dgv1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dgv1.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
            this.dgv1.GroupByBoxVisible = false;
            this.dgv1.GroupMode = Janus.Windows.GridEX.GroupMode.Disabled;
            this.dgv1.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.UseGroupRowSelectorStyle;
            this.dgv1.HeaderFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.dgv1.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            this.dgv1.HeaderFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.ImageList = this.imageList1;
            this.dgv1.Location = new System.Drawing.Point(5, 24);
            this.dgv1.Name = "dgv1";
            this.dgv1.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            this.dgv1.SelectedFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.dgv1.SelectedFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.SelectedFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgv1.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dgv1.Size = new System.Drawing.Size(1154, 374);
            this.dgv1.TabIndex = 12;
            this.dgv1.TabStop = false;
            this.dgv1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgv1.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;
            this.dgv1.ThemedAreas = ((Janus.Windows.GridEX.ThemedArea)((((Janus.Windows.GridEX.ThemedArea.RowIndicators | Janus.Windows.GridEX.ThemedArea.ColumnFilterBar) 
            | Janus.Windows.GridEX.ThemedArea.GroupByBox) 
            | Janus.Windows.GridEX.ThemedArea.AddNewRecord)));
            // 
            // BTNExit
            // 
            this.BTNExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTNExit.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.BTNExit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.BTNExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTNExit.ImageKey = "Delete, Cancel.png";
            this.BTNExit.ImageList = this.imageList1;
            this.BTNExit.Location = new System.Drawing.Point(795, 509);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(74, 30);
            this.BTNExit.TabIndex = 597;
            this.BTNExit.Text = "بستن";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.UseVisualStyleBackColor = false;
            this.BTNExit.Click += new System.EventHandler(this.BTNExit_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnOk.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.ImageKey = "OK.png";
            this.btnOk.ImageList = this.imageList1;
            this.btnOk.Location = new System.Drawing.Point(892, 509);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 30);
            this.btnOk.TabIndex = 596;
            this.btnOk.Text = "تایید";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmKarmozdAmountInFiscalYear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(237)))), ((int)(((byte)(225)))));
            this.ClientSize = new System.Drawing.Size(1188, 554);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.KeyPreview = true;
            this.Name = "frmKarmozdAmountInFiscalYear";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "محاسبه کارمزد وام و صورتحساب کارمزد در سال مالی";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
