/*
 * Lets the user pick an accounting document and then write bank transfer files for it into a
 * folder, export it as an Excel batch sheet, or print a payment list or a deposit-slip list for
 * it. The constructor fills the document, region and bank combos and restores the last step, month
 * and fixed-step numbers from Settings. File generation hands the document and those three numbers
 * to LoanManager, using the grouping chosen by the three radio buttons: per region, per bank type,
 * or one file for everyone. Both print buttons build their rows through GetListRows, which picks a
 * query by the document's type or title and returns a table of recipients, members first and then
 * heirs, closed by a grand total row. The same region or bank selection narrows the printed rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using AccountingEngin;
using common;

using LoanCenter.Properties;
using System.Data.SqlClient;
using WeifenLuo.WinFormsUI.Docking;
using Common;
using Stimulsoft.Report;

namespace LoanCenter
{
    public partial class frmCreateBankFiles : DockContent
    {

        FolderBrowserDialog fbdSaveFolder;
        private Label label3;
        private Label label1;
        private Label label2;
        private Label label4;
        /// <summary>
        /// Step number; the designer limits it to four characters, and generation refuses any value
        /// of zero or less.
        /// </summary>
        private NumberBox StepNo;
        /// <summary>
        /// Fixed step number; the designer limits it to three characters, and generation refuses
        /// any value of zero or less.
        /// </summary>
        private NumberBox FixStepNo;
        /// <summary>
        /// Holds the texts "01" to "12"; generation parses the selected text as an int, so "07"
        /// becomes 7.
        /// </summary>
        private ComboBox MonthNo;
        private Label label5;
        private Label label6;
        private Label label7;
        private GroupBox groupBox1;
        private Button BTNExit;
        private ImageList imageList1;
        private Button btnOk;
        /// <summary>
        /// Stays hidden until a generation returns file names, then lists one name per row in the
        /// filename column.
        /// </summary>
        private DataGridView dgv1;
        private DataGridViewTextBoxColumn filename;
        /// <summary>
        /// One of the three grouping choices read by the generate and print handlers; rdoBank
        /// starts checked, and when neither rdoRegion nor rdoBank is checked the handlers take the
        /// "all" path.
        /// </summary>
        private RadioButton rdoAll;
        private RadioButton rdoBank;
        private RadioButton rdoRegion;
        private Button btnPrintList;
		private StiReport PrintVamListForBank;
        /// <summary>
        /// The print handlers index Banks.AllBanks with this combo's SelectedIndex, so its item
        /// order has to match that list.
        /// </summary>
        private ComboBox cmbBank;
        /// <summary>
        /// The designer's "01" to "12" items are cleared by FillRegion. The print handlers index
        /// Regions.AllRegions with SelectedIndex, so the item order has to match that list.
        /// </summary>
        private ComboBox cmbRegion;
        private Label label9;
        private Label label8;
        /// <summary>
        /// selectedValue holds the chosen docId; the designer default is -1, and every handler
        /// treats a value of zero or less as no selection.
        /// </summary>
        private Combo.Combo cmbDocs;
        private Button btnCreateBatchFile;
        private SaveFileDialog saveFileDialog1;
        private Button btnPrintFish;

        /// <summary>
        /// The fills must come after InitializeComponent, which creates the combos they write to.
        /// The saved values are applied last, so MonthNo already has its twelve items when its
        /// index is restored.
        /// </summary>
        public frmCreateBankFiles()
        {
            this.InitializeComponent();
            FillDocs();
            FillRegion();
            FillBanks();

             this.StepNo.Value=Settings.Default.LatestBankFileStep;
             // The stored index must lie between -1 and 11, because MonthNo has only twelve items.
             this.MonthNo.SelectedIndex=Settings.Default.LatestBankFileMonthIndex;
             this.FixStepNo.Value=Settings.Default.LatestBankFileFixStepNo;
        }

        /// <summary>
        /// Reloads cmbDocs with the documents that can feed bank files or printed lists, newest
        /// first, and selects the first one.
        /// </summary>
        private void FillDocs()
        {
            this.cmbDocs.Clear();
            string strValidDocTitle=commonFunction.RepairFarsiText("برگشتي اضافه");
            // Only the DocType group is ANDed with the fiscal year. The two title LIKE terms are
            // ORed at the top level, so a document whose title matches is listed whatever its
            // fiscal year.
            string condition = "(docs.fiscalYearId="+AccountingVariables.FiscalYearId.ToString() +")";
            condition += " AND((docs.DocType=N'" + AccountingVariables.DocType_PaymentLoan + "')";
            condition += " OR(docs.DocType=N'" + AccountingVariables.DocType_PaymentLoan_And_ReturnCapital + "')";
            condition += " OR(docs.DocType=N'" + AccountingVariables.DocType_DecreaseCapital + "')";
            condition += " OR(docs.DocType=N'" + AccountingVariables.DocType_ReturnCapital + "'))  or (docs.Title LIKE N'%برگشتي اضافه%') or (docs.Title LIKE N'%2304%') ";

            DBAccess db = commonFunction.getDB("docs");
            db.SetCondition(condition);
            // Sorting by docNo descending puts the newest document at index 0, which becomes the
            // default selection below.
            db.SetOrderBy("docNo DESC");
            System.Data.DataSet ds = db.GetDataSet();
            db.Clear();
            // When no document matches, the method returns and leaves the combo empty with no
            // selection.
            if (commonFunction.isDataSetEmpty(ds)) return;
            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                // Each entry shows "[docNo]title", keeps docId as its value and docNo as its code;
                // docNo 45 titled "X" is shown as "[45]X".
                this.cmbDocs.Add("[" + row["docNo"].ToString() + "]" + row["title"].ToString(), Convert.ToInt64(row["docId"].ToString()), row["docNo"].ToString());
            }
            this.cmbDocs.SelectedIndex = 0;
        }

        /// <summary>
        /// Replaces the combo's items with region titles in the order Regions.GetAllRegions returns
        /// them.
        /// </summary>
        private void FillRegion()
        {
            this.cmbRegion.Items.Clear();
            foreach (RegionClass reg in Regions.GetAllRegions())
            {
                this.cmbRegion.Items.Add(reg.Title);
            }
        }

        /// <summary>
        /// Replaces the combo's items with bank names in the order Banks.GetAllBanks returns them.
        /// </summary>
        private void FillBanks()
        {
            this.cmbBank.Items.Clear();
            foreach (BanksClass C in Banks.GetAllBanks())
            {
                this.cmbBank.Items.Add(C.Name);
            }
        }

        private void BTNExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmSetInitialLoanAndCapital_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checks the inputs in this order: document, rejected title, step, month, fixed step. Each
        /// failure focuses the offending control and shows a message. After that it asks for a
        /// folder and lets LoanManager write the files into it.
        /// </summary>
        private void btnGenerateFile_Click(object sender, EventArgs e)
        {
            if (this.cmbDocs.selectedValue <= 0)
            {
                this.cmbDocs.Focus();
                FarsiMSGBox.Show("سند مربوطه را انتخاب نمائيد");
                return;
            }

            AccountingEngin.DocWorker docworker = new AccountingEngin.DocWorker();
            AccountingEngin.docClass doc;
            // The document is loaded before the numeric checks because its title decides whether
            // bank files can be made at all.
            doc = docworker.getDoc(cmbDocs.selectedValue);

            // Documents whose title contains "2304" are refused here, though the print handlers
            // still list them through GetListRows.
            if (doc.title.Contains("2304"))
            {
                FarsiMSGBox.Show("برای این نوع سند تولید فایل بانک مقدور نمی باشد.");
                return;
            }

            if (this.StepNo.Value <= 0)
            {
                this.StepNo.Focus();
                FarsiMSGBox.Show("شماره مرحله را مشخص نمائيد");
                return;
            }

            if (this.MonthNo.SelectedIndex == -1)
            {
                this.MonthNo.Focus();
                FarsiMSGBox.Show("شماره ماه را مشخص نمائيد");
                return;
            }

            if (this.FixStepNo.Value <= 0)
            {
                this.FixStepNo.Focus();
                FarsiMSGBox.Show("سند ثابت مرحله را مشخص نمائيد");
                return;
            }

            // A new dialog is created on every click; ShowNewFolderButton lets the user create the
            // target folder from inside it.
            FolderBrowserDialog fbdSaveFolder = new FolderBrowserDialog();
            fbdSaveFolder.ShowNewFolderButton = true;
            fbdSaveFolder.Description = "محل ذخيره فايل(ها) را مشخص نمائيد";

            if (fbdSaveFolder.ShowDialog() == DialogResult.OK)
            {
                Common.LoanManager lonmanager = new Common.LoanManager();
                string[] Results = null;

                // All three LoanManager calls get the same arguments. Value is a long and is cast
                // to int, and the month comes from the combo's text, so "03" is passed as 3.
                if (this.rdoRegion.Checked == true)
                {
                    Results = lonmanager.CreateBankFilePerRegions(fbdSaveFolder.SelectedPath, doc, (int)this.StepNo.Value, Convert.ToInt32(this.MonthNo.Text), (int)this.FixStepNo.Value);
                }
                else if (this.rdoBank.Checked == true)
                {
                    Results = lonmanager.CreateBankFilePerBankTypes(fbdSaveFolder.SelectedPath, doc, (int)this.StepNo.Value, Convert.ToInt32(this.MonthNo.Text), (int)this.FixStepNo.Value);
                }
                else
                {
                    Results = lonmanager.CreateBankFilePerAll(fbdSaveFolder.SelectedPath, doc, (int)this.StepNo.Value, Convert.ToInt32(this.MonthNo.Text), (int)this.FixStepNo.Value);
                }

                // A null result means no file was written; the message shown points the user to
                // the branch and organisation codes on the region definitions.
                if (Results == null)
                {
                    this.dgv1.Visible=false;
                    string msg="هيچ فايلي براي بانک ايجاد نگرديد، و دليل آن نا مشخص بودن کد شعبه و کد سازمان مربوط به بانک است";
                    msg += "\nبراي تنظيم اين مشخصات به قسمت تعريف مناطق در نوار منو اصلي مراجعه(گزينه مناطق) نمائيد";
                    msg+="\nو براي تمام مناطق ايجاد شده،گزينه ويرايش را انتخاب نموده و اين تنظيمات را انجام دهيد";
                    FarsiMSGBox.Show(msg);
                    return; 
                }
                else
                {
                    this.dgv1.Visible = true;
                    // Clears old rows first, so the grid lists only this run's file names.
                    this.dgv1.Rows.Clear();
                    foreach (string R in Results)
                    {
                        this.dgv1.Rows.Add();
                        // Writes the file name into the row just added, addressed through the
                        // filename column's Name.
                        this.dgv1.Rows[this.dgv1.Rows.Count - 1].Cells[this.filename.Name].Value = R;

                    }

                    // Opens Explorer on the chosen folder so the user can see the new files.
                    System.Diagnostics.Process.Start("Explorer", fbdSaveFolder.SelectedPath);
                }
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so this form-level handler sees keys before the
        /// focused control; the actual handling is delegated to CF.HandleKeyDown.
        /// </summary>
        private void frmCreateBankFiles_KeyDown(object sender, KeyEventArgs e)
        {
            string KeyPressed = e.KeyCode.ToString().ToUpper();
            Common.CF.HandleKeyDown(this, sender, e);
        }

        /// <summary>
        /// Prints the list of payments in the selected document: reads the document heading, fills
        /// report variables, gets rows from GetListRows for the chosen region or bank, and shows
        /// the report.
        /// </summary>
        private void btnPrintList_Click(object sender, EventArgs e)
        {
            if (this.cmbDocs.selectedValue <= 0)
            {
                this.cmbDocs.Focus();
                FarsiMSGBox.Show("سند مربوطه را انتخاب نمائيد");
                return;
            }

            // The progress form gets a maximum of 4 and is advanced three times.
            // Application.DoEvents lets it repaint between the blocking steps.
            frmProgress frmP = new frmProgress();
            frmP.progressBar1.Maximum = 4;
            frmP.progressBar1.Value = 0;

            frmP.progressBar1.Value++;
            Application.DoEvents();

            frmP.Show();
            Application.DoEvents();

            DBAccess db = commonFunction.getDB();
            // Reads docNo and title only to build the report heading. The connection is closed
            // right after, since GetListRows opens its own.
            db.SelectSql = "select docno,Title from docs where docid=" + this.cmbDocs.selectedValue.ToString();
            System.Data.DataSet ds1 = db.GetDataSet();
            db.DisConnect();

            string DocTitle = "";
            // When the document row is missing, DocTitle stays empty and the heading is printed
            // without a document reference.
            if (!commonFunction.isDataSetEmpty(ds1)) DocTitle = " مربوط به سند شماره" + commonFunction.getFarsiText(ds1.Tables[0].Rows[0]["docNo"].ToString() + " - " + ds1.Tables[0].Rows[0]["title"].ToString());

            frmP.progressBar1.Value++;
            Application.DoEvents();

            StiReport rep = new StiReport();
            // Each print builds a new report loaded from the embedded resource, so the variables
            // set below never carry over between prints.
            rep.LoadEncryptedReport(Resources.PrintVamListForBank, "REPORT_PASSWORD");
            rep.Dictionary.Variables["Title"].Value = "ليست واريزيها به حساب اعضاي صندوق " + DocTitle;
            // Signer names and their posts are copied one by one from AccountingVariables into
            // report variables of the same number.
            rep.Dictionary.Variables["Signer1"].Value = AccountingVariables.signer1;        
            rep.Dictionary.Variables["Signer2"].Value = AccountingVariables.signer2;        
            rep.Dictionary.Variables["Signer3"].Value = AccountingVariables.signer3;        
            rep.Dictionary.Variables["Signer4"].Value = AccountingVariables.signer4;        
            rep.Dictionary.Variables["Signer5"].Value = AccountingVariables.signer5;     
                
            rep.Dictionary.Variables["Post1"].Value = AccountingVariables.signerPost1;        
            rep.Dictionary.Variables["Post2"].Value = AccountingVariables.signerPost2;        
            rep.Dictionary.Variables["Post3"].Value = AccountingVariables.signerPost3;        
            rep.Dictionary.Variables["Post4"].Value = AccountingVariables.signerPost4;        
            rep.Dictionary.Variables["Post5"].Value = AccountingVariables.signerPost5;        


            DataTable table = null;
            // With the region option and a region picked, the rows are filtered by that region's
            // ID and its title is appended to the heading. Without a pick, the list is unfiltered.
            if (this.rdoRegion.Checked == true)
            {
                if (this.cmbRegion.SelectedIndex >= 0)
                {
                    table = this.GetListRows(Regions.AllRegions[this.cmbRegion.SelectedIndex].ID,0);
                    rep.Dictionary.Variables["Title"].Value += " - " + Regions.AllRegions[this.cmbRegion.SelectedIndex].Title;
                }
                else
                {
                    table = this.GetListRows(0, 0);
                }
            }
            else if (this.rdoBank.Checked == true)
            {
                if (this.cmbBank.SelectedIndex >= 0)
                {
                    // The bank's ID is passed as the BankType argument. GetListRows turns it into
                    // the set of regions whose BankType equals it.
                    table = this.GetListRows(0, Banks.AllBanks[this.cmbBank.SelectedIndex].ID);
                    rep.Dictionary.Variables["Title"].Value += " - " + Banks.AllBanks[this.cmbBank.SelectedIndex].Name;
                }
                else
                {
                    table = this.GetListRows(0, 0);
                }
            }
            else
            {
                // With the "all" option, both filters are 0, which GetListRows treats as no
                // filter.
                table = this.GetListRows(0, 0);

            }   

            frmP.progressBar1.Value++;
            Application.DoEvents();

            // The progress form closes before the report opens, since rep.Show takes over the
            // screen.
            frmP.Close();


            // The table is registered under the name "Data", and DataBand1 on the first page is
            // pointed at that name so the band iterates the rows.
            rep.RegData("Data", table); 
            (rep.Pages[0].Components["DataBand1"] as Stimulsoft.Report.Components.StiDataBand).DataSourceName = "Data";

            rep.Show();
        }

        /// <summary>
        /// Builds the print table for the selected document. A RegionID or BankType of 0 means no
        /// filter on that axis. The document's type is tested first (loan payment, then decrease or
        /// return of capital), then its title. Any other document, including
        /// DocType_PaymentLoan_And_ReturnCapital, gets the empty table with columns only. It
        /// returns null when a BankType is given but no region has that bank type, except in the
        /// "2304" branch.
        /// </summary>
        private DataTable GetListRows(long RegionID,long BankType)
        {
            AccountingEngin.DocWorker docworker = new AccountingEngin.DocWorker();
            AccountingEngin.docClass doc;
            doc = docworker.getDoc(cmbDocs.selectedValue);

            DataTable tblListForPrint = new DataTable();

            // Every column is untyped and filled with strings; the same column names are written
            // in every branch, so renaming one means changing all of them.
            tblListForPrint.Columns.Add("RowIndex");
            tblListForPrint.Columns.Add("NameAndFamily");
            tblListForPrint.Columns.Add("Account");
            tblListForPrint.Columns.Add("Monye");
            tblListForPrint.Columns.Add("PersonnelCode");
            tblListForPrint.Columns.Add("MemberNum");
            tblListForPrint.Columns.Add("NationalCode");
            tblListForPrint.Columns.Add("BirthDate");
            tblListForPrint.Columns.Add("FatherName");
            tblListForPrint.Columns.Add("Phone");
            tblListForPrint.Columns.Add("AlphaBeticMonye");


            DataRow RowForPrint;
            // RowIndex and TotalMonye run across the member and heir queries of a branch, so
            // numbering is continuous and the total row covers both. bankCN is built once and
            // reused by the heir query.
            int RowIndex = 0;
            string strSQL = "";
            long TotalMonye = 0;
            long Monye = 0;
            string con = "";
            string bankCN = "";
            if (doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_PaymentLoan))
            {
                DBAccess db = commonFunction.getDB();
                // Members paid by the document's Vams rows. A six-digit BirthDate is widened by
                // adding 13000000, so 620315 becomes 13620315, while eight-digit values pass
                // unchanged.
                strSQL = "SELECT     Personnel.FirstName, Personnel.LastName,Personnel.PersonnelCode, Personnel.AcountNum, Personnel.NationalCode, Vams.PaymentAmount, Vams.KarmozdAmount,Vams.TransferToCapitalAmount,Member.MemberNum  ,Personnel.FatherName,BirthDate=case when (len(Personnel.BirthDate)=6) then 13000000+Personnel.BirthDate else Personnel.BirthDate end ,Personnel.PhoneNum as Phone  FROM         Member INNER JOIN                        Personnel ON Member.PersonelCode = Personnel.PersonnelCode INNER JOIN                        Vams ON Member.ID = Vams.MemberID ";

                if (RegionID > 0)
                {
                    con = "vams.docId="+this.cmbDocs.selectedValue.ToString() +" AND Personnel.AreaCodeID=" +RegionID.ToString();
                }
                else
                {
                    con = "vams.docId=" + this.cmbDocs.selectedValue.ToString();
                }
                // Collects the regions whose BankType equals the argument into an OR chain;
                // regions 3 and 7 give " Personnel.AreaCodeID=3 OR  Personnel.AreaCodeID=7 OR ".
                if (BankType > 0)
                {
                    foreach (RegionClass reg in Regions.AllRegions)
                    {
                        if ((int)reg.BankType == BankType)
                        {
                            bankCN += " Personnel.AreaCodeID=" + reg.ID.ToString() + " OR ";

                        }
                    }
                }

                // A bank type with no regions yields null rather than an unfiltered list.
                if ((BankType > 0) && (bankCN.Length == 0))
                {
                    return null;
                }

                if (bankCN.Length > 0)
                {
                    // Dropping the last three characters removes the trailing "OR " and leaves a
                    // space. The trimmed chain is kept in bankCN for the heir query, so it is not
                    // trimmed a second time.
                    bankCN = bankCN.Substring(0, bankCN.Length - 3);
                    con += " And (" + bankCN + ")";

                }
                // The condition is handed to DBAccess separately from the SELECT text.
                db.SetCondition(con);
                db.SelectSql = strSQL;
                System.Data.DataSet ds = db.GetDataSet();

                if (ds.Tables[0].Rows.Count != 0)
                {
                    foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                    {
                        RowIndex++;

                        RowForPrint = tblListForPrint.NewRow();
                        // The amount paid out is payment minus fee minus the part moved to
                        // capital; 50,000,000 - 1,000,000 - 2,000,000 gives 47,000,000.
                        Monye = Convert.ToInt64(row["PaymentAmount"].ToString()) - Convert.ToInt64(row["KarmozdAmount"].ToString()) - Convert.ToInt64(row["TransferToCapitalAmount"].ToString());

                        RowForPrint["RowIndex"] = commonFunction.getFarsiText(RowIndex.ToString());
                        RowForPrint["NameAndFamily"] = row["FirstName"].ToString() + " " + row["LastName"].ToString();
                        RowForPrint["Account"] = row["AcountNum"].ToString();
                        // The amount is formatted as currency text first, then converted to Farsi
                        // digits; AlphaBeticMonye holds the same amount written out in words.
                        RowForPrint["Monye"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(Convert.ToString(Monye)));
                        RowForPrint["PersonnelCode"] = commonFunction.getFarsiText(row["PersonnelCode"].ToString());
                        RowForPrint["MemberNum"] = commonFunction.getFarsiText(row["MemberNum"].ToString());
                        RowForPrint["NationalCode"] = commonFunction.getFarsiText(row["NationalCode"].ToString());
                        RowForPrint["BirthDate"] = commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(long.Parse(row["BirthDate"].ToString())));
                        RowForPrint["FatherName"] = commonFunction.getFarsiText(row["FatherName"].ToString());
                        RowForPrint["Phone"] = commonFunction.getFarsiText(row["Phone"].ToString());
                        RowForPrint["AlphaBeticMonye"] = commonFunction.getCharactricalOfNumber(decimal.Parse(Monye.ToString()));
                        tblListForPrint.Rows.Add(RowForPrint);
                        TotalMonye += Monye;
                    }
                }


                // Heirs paid by the same document. Their parent member's Personnel row supplies
                // the area for filtering and the phone number, while FatherName and BirthDate come
                // back as the constants '' and 0.
                strSQL = "SELECT     Vams.PaymentAmount, Vams.KarmozdAmount,Heir.ParentPersonnelCode,Vams.TransferToCapitalAmount, Heir.FirstName, Heir.LastName, Heir.AccountNum,Heir.HeirNum as MemberNum ,'' as FatherName,0 as BirthDate ,Personnel.PhoneNum as Phone  FROM         Vams INNER JOIN                        Heir ON Vams.HeirId = Heir.ID inner join Member on Heir.ParentPersonnelCode = Member.PersonelCode  inner join Personnel on Personnel.PersonnelCode  = Member.PersonelCode ";

                if (RegionID > 0)
                {
                    con = "vams.docId=" + this.cmbDocs.selectedValue.ToString() + " AND Personnel.AreaCodeID=" + RegionID.ToString();
                }
                else
                {
                    // con is rebuilt for the heir query because the member filter above also uses
                    // vams.docId and Personnel.AreaCodeID, which this join still has.
                    con = "vams.docId=" + this.cmbDocs.selectedValue.ToString();
                }
                if (bankCN.Length > 0)
                {
                    con += " And (" + bankCN + ")";

                }
                db.SetCondition(con);
                db.SelectSql = strSQL; ;
                ds = db.GetDataSet();
                db.Clear();

                if (!commonFunction.isDataSetEmpty(ds))
                {
                    foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                    {
                        RowIndex++;

                        RowForPrint = tblListForPrint.NewRow();
                        Monye = Convert.ToInt64(row["PaymentAmount"].ToString()) - Convert.ToInt64(row["KarmozdAmount"].ToString()) - Convert.ToInt64(row["TransferToCapitalAmount"].ToString());

                        RowForPrint["RowIndex"] = commonFunction.getFarsiText(RowIndex.ToString());
                        RowForPrint["NameAndFamily"] = row["FirstName"].ToString() + " " + row["LastName"].ToString();
                        RowForPrint["Account"] = row["AccountNum"].ToString();
                        RowForPrint["Monye"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(Convert.ToString(Monye)));
                        RowForPrint["PersonnelCode"] = commonFunction.getFarsiText(row["ParentPersonnelCode"].ToString());

                        // An empty HeirNum leaves MemberNum blank; NationalCode is never set for
                        // heir rows.
                        if ((row["MemberNum"] != null) && (row["MemberNum"].ToString() != ""))
                        {
                            RowForPrint["MemberNum"] = commonFunction.getFarsiText(row["MemberNum"].ToString());
                        }
                        else
                        {
                            RowForPrint["MemberNum"] = "";
                        }
                        RowForPrint["BirthDate"] = commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(long.Parse(row["BirthDate"].ToString())));
                        RowForPrint["FatherName"] = commonFunction.getFarsiText(row["FatherName"].ToString());
                        RowForPrint["Phone"] = commonFunction.getFarsiText(row["Phone"].ToString());
                        RowForPrint["AlphaBeticMonye"] = commonFunction.getCharactricalOfNumber(decimal.Parse(Monye.ToString()));
                        tblListForPrint.Rows.Add(RowForPrint);
                        TotalMonye += Monye;
                    }
                }

                // The total row is added only when the sum is positive. Its label sits in the
                // Account column and the sum in Monye, and the other fields are blank.
                if (TotalMonye > 0)
                {
                    RowForPrint = tblListForPrint.NewRow();
                    RowForPrint["RowIndex"] = "";
                    RowForPrint["NameAndFamily"] = "";
                    RowForPrint["Account"] = "        جمع کل : ";
                    RowForPrint["Monye"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(Convert.ToString(TotalMonye)));
                    RowForPrint["PersonnelCode"] = "";
                    RowForPrint["BirthDate"] = "";
                    RowForPrint["FatherName"] = "";
                    RowForPrint["Phone"] = "";
                    RowForPrint["AlphaBeticMonye"] = "";
                    tblListForPrint.Rows.Add(RowForPrint);
                }

            }
            else if (doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_DecreaseCapital) ||
                     doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_ReturnCapital))
            {
                 // This db is used only for the heir query further down; the member query runs on
                 // its own SqlConnection.
                 DBAccess db = commonFunction.getDB();

                    // The member query is a single batch that fills and drops the temp table #a. A
                    // temp table lives only in the session that made it, so all of its statements
                    // run on one connection and transaction.
                    string connString = SQLDB.SQL_SERVER_CONNECTION;
                    SqlConnection conn = new SqlConnection(connString);
                    conn.Open();

                    SqlTransaction parentTrans = conn.BeginTransaction();
                    System.Data.DataSet ds = new DataSet();

                    // The filters here are prefixed with #a. because they are applied in the
                    // second SELECT, which reads from #a.
                    con = "";
                    if (RegionID > 0)
                    {
                        con += " AND #a.AreaCodeID=" + RegionID.ToString();
                    }
                    if (BankType > 0)
                    {
                        foreach (RegionClass reg in Regions.AllRegions)
                        {
                            if ((int)reg.BankType == BankType)
                            {
                                bankCN += " #a.AreaCodeID=" + reg.ID.ToString() + " OR ";
                            }
                        }
                    }

                    if (bankCN.Length > 0)
                    {
                        bankCN = bankCN.Substring(0, bankCN.Length - 3);
                        con += " And (" + bankCN + ")";

                    }
                    // The first statement copies members' non-installment accounts (IsGhest=0)
                    // into #a. The second sums docFormals.debtor per person over the formal rows
                    // reached through this document's docRows and docMiddles, with the region and
                    // bank terms appended to its WHERE.
                    strSQL = @"SELECT     Personnel.FirstName, Personnel.LastName,Personnel.PersonnelCode, Personnel.AcountNum, Personnel.NationalCode,Member.MemberNum   ,Personnel.FatherName,
                            BirthDate=case when (len(Personnel.BirthDate)=6) then 13000000+Personnel.BirthDate else Personnel.BirthDate end 
                            ,Personnel.PhoneNum as Phone,MemberAcountIDs.AccountID,Personnel.PhoneNum,Personnel.AreaCodeID
                            into #a FROM  Member INNER JOIN                      
                                  Personnel ON Member.PersonelCode = Personnel.PersonnelCode INNER JOIN 
                                  MemberAcountIDs ON MemberAcountIDs.MemberId=Member.ID inner join                       
                                  KossooratCodes ON MemberAcountIDs.KossoratCodeID=KossooratCodes.ID 
                            WHERE (KossooratCodes.IsGhest=0) ;
                            SELECT     #a.FirstName, #a.LastName,#a.PersonnelCode, #a.AcountNum, #a.NationalCode, sum(docFormals.debtor) debtor,#a.MemberNum   ,#a.FatherName,
                            BirthDate=case when (len(#a.BirthDate)=6) then 13000000+#a.BirthDate else #a.BirthDate end ,#a.PhoneNum as Phone  
                            FROM  #a inner join docFormals ON #a.AccountID = docFormals.accountId
                            WHERE (docFormals.docMiddleId IN (SELECT docMiddleId FROM docMiddles WHERE docRowId IN(SELECT docRowId FROM docRows WHERE docId=" + this.cmbDocs.selectedValue.ToString() + "))) " + con + " group by #a.FirstName, #a.LastName,#a.PersonnelCode, #a.AcountNum,#a.MemberNum,#a.NationalCode,#a.FatherName,#a.BirthDate,#a.PhoneNum ;\r\n                            drop table #a";

                        System.Data.SqlClient.SqlCommand myCommand = new SqlCommand(strSQL.ToString(), conn, parentTrans);
                        System.Data.SqlClient.SqlDataAdapter geter = new SqlDataAdapter(myCommand);

                        try
                        {
                            // 30 * 60 sets a 1800-second command timeout for this batch.
                            myCommand.CommandTimeout = 30 * 60;
                            Application.DoEvents();
                            geter.Fill(ds);
                        }
                        catch (Exception exp)
                        {
                            // The finally block disposes the transaction and closes the connection
                            // whether the fill succeeds or throws.
                            throw exp;
                        }
                        finally
                        {
                            parentTrans.Dispose();
                            conn.Close();
                        }
                    

                if (!commonFunction.isDataSetEmpty(ds))
                {
                    foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                    {
                        RowIndex++;

                        RowForPrint = tblListForPrint.NewRow();
                        // For capital documents the printed amount is the summed debtor of the
                        // person's non-installment accounts in this document.
                        Monye = Convert.ToInt64(row["debtor"].ToString());

                        RowForPrint["RowIndex"] = commonFunction.getFarsiText(RowIndex.ToString());
                        RowForPrint["NameAndFamily"] = row["FirstName"].ToString() + " " + row["LastName"].ToString();
                        RowForPrint["Account"] = row["AcountNum"].ToString();
                        RowForPrint["Monye"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(Convert.ToString(Monye)));
                        RowForPrint["PersonnelCode"] = commonFunction.getFarsiText(row["PersonnelCode"].ToString());
                        RowForPrint["MemberNum"] = commonFunction.getFarsiText(row["MemberNum"].ToString());
                        RowForPrint["NationalCode"] = commonFunction.getFarsiText(row["NationalCode"].ToString());
                        RowForPrint["BirthDate"] = commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(long.Parse(row["BirthDate"].ToString())));
                        RowForPrint["FatherName"] = commonFunction.getFarsiText(row["FatherName"].ToString());
                        RowForPrint["Phone"] = commonFunction.getFarsiText(row["Phone"].ToString());
                        RowForPrint["AlphaBeticMonye"] = commonFunction.getCharactricalOfNumber(decimal.Parse(Monye.ToString()));
                        tblListForPrint.Rows.Add(RowForPrint);
                        TotalMonye += Monye;
                    }
                }

                // Heirs' non-installment accounts in this document, with debtor summed per heir.
                // The join to the parent's Personnel row makes region filtering possible.
                strSQL = @"SELECT     sum(docFormals.debtor) debtor, Heir.FirstName, Heir.LastName,Heir.ParentPersonnelCode, Heir.AccountNum,Heir.HeirNum   ,'' as FatherName,0 as BirthDate ,Personnel.PhoneNum as Phone  FROM        docFormals INNER JOIN              HeirAcountIDs ON HeirAcountIDs.AccountID = docFormals.accountId  inner join              KossooratCodes ON HeirAcountIDs.KossoratCodeID=KossooratCodes.ID inner join              Heir ON HeirAcountIDs.HeirID = Heir.ID inner join    Personnel on Personnel.PersonnelCode  = Heir.ParentPersonnelCode ";
                con = "(docFormals.docMiddleId IN (SELECT docMiddleId FROM docMiddles WHERE docRowId IN(SELECT docRowId FROM docRows WHERE docId="+ this.cmbDocs.selectedValue.ToString() +"))) AND (KossooratCodes.IsGhest=0)";
                if (RegionID > 0)
                {
                    con += " AND Personnel.AreaCodeID=" + RegionID.ToString();
                }
                if (bankCN.Length > 0)
                {
                    // bankCN was built with the #a. prefix for the member batch, so it is
                    // rewritten to Personnel. for this query.
                    con += " And (" + bankCN.Replace("#a.", "Personnel.") + ")";

                }
                // The GROUP BY is appended to the condition text so it follows the WHERE terms;
                // con ends in ")", so no space is needed before it.
                db.SetCondition(con + "group by Heir.FirstName, Heir.LastName,Heir.ParentPersonnelCode, Heir.AccountNum,Heir.HeirNum,Personnel.PhoneNum  ");
                db.SelectSql = strSQL;
                ds = db.GetDataSet();
                db.Clear();

                if (!commonFunction.isDataSetEmpty(ds))
                {
                    foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                    {
                        RowIndex++;

                        RowForPrint = tblListForPrint.NewRow();
                        Monye = Convert.ToInt64(row["debtor"].ToString());

                        RowForPrint["RowIndex"] = commonFunction.getFarsiText(RowIndex.ToString());
                        RowForPrint["NameAndFamily"] = row["FirstName"].ToString() + " " + row["LastName"].ToString();
                        RowForPrint["Account"] = row["AccountNum"].ToString();
                        RowForPrint["Monye"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(Convert.ToString(Monye)));
                        RowForPrint["PersonnelCode"] = commonFunction.getFarsiText(row["ParentPersonnelCode"].ToString());

                        // HeirNum fills the MemberNum column; an empty value leaves it blank.
                        if ((row["HeirNum"] != null) && (row["HeirNum"].ToString() != ""))
                        {
                            RowForPrint["MemberNum"] = commonFunction.getFarsiText(row["HeirNum"].ToString());
                        }
                        else
                        {
                            RowForPrint["MemberNum"] = "";
                        }
                        RowForPrint["BirthDate"] = commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(long.Parse(row["BirthDate"].ToString())));
                        RowForPrint["FatherName"] = commonFunction.getFarsiText(row["FatherName"].ToString());
                        RowForPrint["Phone"] = commonFunction.getFarsiText(row["Phone"].ToString());
                        RowForPrint["AlphaBeticMonye"] = commonFunction.getCharactricalOfNumber(decimal.Parse(Monye.ToString()));
                        tblListForPrint.Rows.Add(RowForPrint);
                        TotalMonye += Monye;
                    }
                }

                if (TotalMonye > 0)
                {
                    RowForPrint = tblListForPrint.NewRow();
                    RowForPrint["RowIndex"] = "";
                    RowForPrint["NameAndFamily"] = "";
                    RowForPrint["Account"] = "        جمع کل : ";
                    RowForPrint["Monye"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(Convert.ToString(TotalMonye)));
                    RowForPrint["PersonnelCode"] = "";
                    RowForPrint["BirthDate"] = "";
                    RowForPrint["FatherName"] = "";
                    RowForPrint["Phone"] = "";
                    RowForPrint["AlphaBeticMonye"] = "";
                    tblListForPrint.Rows.Add(RowForPrint);
                }

            }
            else if (doc.title.Contains("برگشتي اضافه"))
            {
                DBAccess db = commonFunction.getDB();

                // Amounts come from each docFormals row of the document without grouping, so one
                // person can get several rows. The WHERE on docs.docid is already in this text.
                strSQL = @"select docFormals.accountId, docFormals.debtor,docFormals.creditor,Personnel.AcountNum, Personnel.NationalCode,Personnel.PersonnelCode,Member.MemberNum,Personnel.FirstName + ' ' + Personnel.LastName as FLName
                         ,Personnel.FatherName,BirthDate=case when (len(Personnel.BirthDate)=6) then 13000000+Personnel.BirthDate else Personnel.BirthDate end ,Personnel.PhoneNum as Phone 
                        from docs inner join docRows on docs.docId=docRows.docId 
                                  inner join docMiddles on docRows.docRowId=docMiddles.docRowId 
		                          inner join docformals on docMiddles.docMiddleId=docFormals.docMiddleId
                                  right join MemberAcountIDs on MemberAcountIDs.AccountID = docFormals.accountId 
                                  right join KossooratCodes ON MemberAcountIDs.KossoratCodeID=KossooratCodes.ID 
		                          right join Member on MemberAcountIDs.MemberID=Member.ID 
		                          right join Personnel on Member.PersonelCode=Personnel.PersonnelCode
                        where docs.docid= " + this.cmbDocs.selectedValue.ToString();


                // The filter terms start with " And" because they are appended straight after the
                // WHERE already in strSQL.
                con = "";
                if (RegionID > 0)
                {
                    con +=" And Personnel.AreaCodeID=" + RegionID.ToString();
                }
                if (BankType > 0)
                {
                    foreach (RegionClass reg in Regions.AllRegions)
                    {
                        if ((int)reg.BankType == BankType)
                        {
                            bankCN += " Personnel.AreaCodeID=" + reg.ID.ToString() + " OR ";

                        }
                    }
                }

                // As in the loan branch, a bank type with no regions returns null.
                if ((BankType > 0) && (bankCN.Length == 0))
                {
                    return null;
                }

                if (bankCN.Length > 0)
                {
                    bankCN = bankCN.Substring(0, bankCN.Length - 3);
                    con += " And (" + bankCN + ")";

                }
                db.SelectSql = strSQL+con;
                System.Data.DataSet ds = db.GetDataSet();

                if (ds.Tables[0].Rows.Count != 0)
                {
                    foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                    {
                        RowIndex++;

                        RowForPrint = tblListForPrint.NewRow();
                        // Monye is debtor plus creditor of the single formal row; debtor 0 and
                        // creditor 300,000 give 300,000.
                        Monye = Convert.ToInt64(row["debtor"].ToString()) + Convert.ToInt64(row["creditor"].ToString());

                        RowForPrint["RowIndex"] = commonFunction.getFarsiText(RowIndex.ToString());
                        RowForPrint["NameAndFamily"] = row["FLName"].ToString(); 
                        RowForPrint["Account"] = row["AcountNum"].ToString();
                        RowForPrint["Monye"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText((Convert.ToInt64(row["debtor"].ToString()) + Convert.ToInt64(row["creditor"].ToString())).ToString()));
                        RowForPrint["PersonnelCode"] = commonFunction.getFarsiText(row["PersonnelCode"].ToString());
                        RowForPrint["MemberNum"] = commonFunction.getFarsiText(row["MemberNum"].ToString());
                        RowForPrint["NationalCode"] = commonFunction.getFarsiText(row["NationalCode"].ToString());
                        RowForPrint["BirthDate"] = commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(long.Parse(row["BirthDate"].ToString())));
                        RowForPrint["FatherName"] = commonFunction.getFarsiText(row["FatherName"].ToString());
                        RowForPrint["Phone"] = commonFunction.getFarsiText(row["Phone"].ToString());
                        RowForPrint["AlphaBeticMonye"] = commonFunction.getCharactricalOfNumber(decimal.Parse(row["debtor"].ToString()) + decimal.Parse(row["creditor"].ToString()));
                        tblListForPrint.Rows.Add(RowForPrint);
                        TotalMonye += Monye;
                    }
                }


                // Heir accounts in this document. The name, account number and personnel code
                // shown come from the parent's Personnel row, and HeirNum fills MemberNum.
                strSQL = @"select docFormals.accountId, docFormals.debtor,docFormals.creditor,Personnel.AcountNum,Personnel.PersonnelCode,Heir.HeirNum,Personnel.FirstName + ' ' + Personnel.LastName as FLName
                               ,'' as FatherName,0 as BirthDate ,Personnel.PhoneNum as Phone 
                        from docs inner join docRows on docs.docId=docRows.docId 
                                  inner join docMiddles on docRows.docRowId=docMiddles.docRowId 
		                          inner join docformals on docMiddles.docMiddleId=docFormals.docMiddleId
                                  inner join HeirAcountIDs on HeirAcountIDs.AccountID = docFormals.accountId 
                                  inner join KossooratCodes ON HeirAcountIDs.KossoratCodeID=KossooratCodes.ID 
		                          inner join Heir on HeirAcountIDs.HeirID=Heir.ID 
		                          inner join Personnel on Heir.ParentPersonnelCode=Personnel.PersonnelCode
                        where docs.docid= " + this.cmbDocs.selectedValue.ToString();

                // Reuses con from the member query; its Personnel prefixes fit because this query
                // also joins Personnel.
                db.SelectSql = strSQL+ con;
                ds = db.GetDataSet();
                db.Clear();

                if (!commonFunction.isDataSetEmpty(ds))
                {
                    foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                    {
                        RowIndex++;

                        RowForPrint = tblListForPrint.NewRow();
                        Monye = Convert.ToInt64(row["debtor"].ToString()) + Convert.ToInt64(row["creditor"].ToString());

                        RowForPrint["RowIndex"] = commonFunction.getFarsiText(RowIndex.ToString());
                        RowForPrint["NameAndFamily"] = row["FLName"].ToString();
                        RowForPrint["Account"] = row["AcountNum"].ToString();
                        RowForPrint["Monye"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText((Convert.ToInt64(row["debtor"].ToString()) + Convert.ToInt64(row["creditor"].ToString())).ToString()));
                        RowForPrint["PersonnelCode"] = commonFunction.getFarsiText(row["PersonnelCode"].ToString());
                        RowForPrint["MemberNum"] = commonFunction.getFarsiText(row["HeirNum"].ToString());
                        RowForPrint["BirthDate"] = commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(long.Parse(row["BirthDate"].ToString())));
                        RowForPrint["FatherName"] = commonFunction.getFarsiText(row["FatherName"].ToString());
                        RowForPrint["Phone"] = commonFunction.getFarsiText(row["Phone"].ToString());
                        RowForPrint["AlphaBeticMonye"] = commonFunction.getCharactricalOfNumber(decimal.Parse(row["debtor"].ToString()) + decimal.Parse(row["creditor"].ToString()));
                        tblListForPrint.Rows.Add(RowForPrint);
                        TotalMonye += Monye;
                    }
                }

                if (TotalMonye > 0)
                {
                    RowForPrint = tblListForPrint.NewRow();
                    RowForPrint["RowIndex"] = "";
                    RowForPrint["NameAndFamily"] = "";
                    RowForPrint["Account"] = "        جمع کل : ";
                    RowForPrint["Monye"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(Convert.ToString(TotalMonye)));
                    RowForPrint["PersonnelCode"] = "";
                    RowForPrint["BirthDate"] = "";
                    RowForPrint["FatherName"] = "";
                    RowForPrint["Phone"] = "";
                    RowForPrint["AlphaBeticMonye"] = "";
                    tblListForPrint.Rows.Add(RowForPrint);
                }

            }
            else if (doc.title.Contains("2304"))
            {
                // Nets credits against debits per person for the "2304" document and prints the
                // absolute difference.
                DBAccess db = commonFunction.getDB();

                con = "";
                if (RegionID > 0)
                {
                    // Filters use the alias p, which matches the member SELECT and the Personnel
                    // subquery built for heirs below.
                    con += " AND p.AreaCodeID=" + RegionID.ToString();
                }
                if (BankType > 0)
                {
                    foreach (RegionClass reg in Regions.AllRegions)
                    {
                        if ((int)reg.BankType == BankType)
                        {
                            bankCN += " p.AreaCodeID=" + reg.ID.ToString() + " OR ";
                        }
                    }
                    // A bank type with no regions adds "1=0" so the query returns no rows, instead
                    // of returning null as the other branches do.
                    if (bankCN.Length == 0) con += " AND 1=0";
                }
                if (bankCN.Length > 0)
                {
                    bankCN = bankCN.Substring(0, bankCN.Length - 3);
                    con += " And (" + bankCN + ")";
                }

                // The CASE yields the absolute net: credits 500 and debits 200 give 300, and
                // credits 100 and debits 400 also give 300. Members and heirs are combined with
                // UNION ALL and ordered by PersonnelCode, and heirs carry their parent's code.
                strSQL = @"select Monye=case when (sum(df.creditor)-sum(df.debtor))>0 then sum(df.creditor)-sum(df.debtor) else sum(df.debtor)-sum(df.creditor) end ,p.PersonnelCode ,p.NationalCode,p.AcountNum,m.MemberNum,p.FirstName + ' ' +p.LastName flname
,p.FatherName,BirthDate=case when (len(p.BirthDate)=6) then 13000000+p.BirthDate else p.BirthDate end ,p.PhoneNum as Phone
from docs d
inner join
docRows dr on d.docId=dr.docId
inner join
docMiddles dm on dr.docRowId=dm.docRowId
inner join
docFormals df on dm.docMiddleId=df.docMiddleId
inner join
MemberAcountIDs ma on ma.AccountID=df.accountId
inner join
member m on m.id=ma.MemberId
inner join Personnel p on p.PersonnelCode =m.PersonelCode 
where d.docId=" + doc.docId.ToString() + con + @" group by p.PersonnelCode ,p.NationalCode,p.AcountNum,m.MemberNum,p.FirstName ,p.LastName,p.FatherName,p.BirthDate,p.PhoneNum
union all
select Monye=case when (sum(df.creditor)-sum(df.debtor))>0 then sum(df.creditor)-sum(df.debtor) else sum(df.debtor)-sum(df.creditor) end ,h.ParentPersonnelCode PersonnelCode ,'' as NationalCode ,h.AccountNum  AcountNum,h.HeirNum MemberNum,h.FirstName + ' ' +h.LastName flname
,'' as FatherName,0 as BirthDate,'' as Phone
from docs d
inner join
docRows dr on d.docId=dr.docId
inner join
docMiddles dm on dr.docRowId=dm.docRowId
inner join
docFormals df on dm.docMiddleId=df.docMiddleId
inner join
HeirAcountIDs ha on ha.AccountID=df.accountId
inner join
Heir h on h.id=ha.HeirID 
where d.docId=" + doc.docId.ToString() + (con.Length > 0 ? " AND h.ParentPersonnelCode IN (select p.PersonnelCode from Personnel p where 1=1" + con + ")" : "") + @" group by h.ParentPersonnelCode ,h.AccountNum  ,h.HeirNum ,h.FirstName  , h.LastName  
order by PersonnelCode";


                // con is also placed inside the heir subquery "select p.PersonnelCode from
                // Personnel p where 1=1...", because the heir SELECT does not join Personnel
                // itself.
                db.SelectSql = strSQL;
                System.Data.DataSet ds = db.GetDataSet();

                if (!commonFunction.isDataSetEmpty(ds))
                {
                    foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                    {
                        RowIndex++;

                        RowForPrint = tblListForPrint.NewRow();
                        // Monye comes already netted from SQL. Members and heirs share one result
                        // set here, so a single loop numbers them all.
                        Monye = Convert.ToInt64( row["Monye"].ToString());

                        RowForPrint["RowIndex"] = commonFunction.getFarsiText(RowIndex.ToString());
                        RowForPrint["NameAndFamily"] = row["flname"].ToString();
                        RowForPrint["Account"] = row["AcountNum"].ToString();
                        RowForPrint["Monye"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(Monye.ToString()));
                        RowForPrint["PersonnelCode"] = commonFunction.getFarsiText(row["PersonnelCode"].ToString());
                        RowForPrint["MemberNum"] = commonFunction.getFarsiText(row["MemberNum"].ToString());
                        RowForPrint["NationalCode"] = commonFunction.getFarsiText(row["NationalCode"].ToString());
                        RowForPrint["BirthDate"] = commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(long.Parse(row["BirthDate"].ToString())));
                        RowForPrint["FatherName"] = commonFunction.getFarsiText(row["FatherName"].ToString());
                        RowForPrint["Phone"] = commonFunction.getFarsiText(row["Phone"].ToString());
                        RowForPrint["AlphaBeticMonye"] = commonFunction.getCharactricalOfNumber(decimal.Parse(Monye.ToString()));
                        tblListForPrint.Rows.Add(RowForPrint);
                        TotalMonye += Monye;
                    }
                }

                if (TotalMonye > 0)
                {
                    RowForPrint = tblListForPrint.NewRow();
                    RowForPrint["RowIndex"] = "";
                    RowForPrint["NameAndFamily"] = "";
                    RowForPrint["Account"] = "        جمع کل : ";
                    RowForPrint["Monye"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(Convert.ToString(TotalMonye)));
                    RowForPrint["PersonnelCode"] = "";
                    RowForPrint["BirthDate"] = "";
                    RowForPrint["FatherName"] = "";
                    RowForPrint["Phone"] = "";
                    RowForPrint["AlphaBeticMonye"] = "";
                    tblListForPrint.Rows.Add(RowForPrint);
                }

            }



            // Returns the table built by the matching branch; when no branch matched it has
            // columns but no rows.
            return tblListForPrint;

        }

        private void label8_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Asks LoanManager for an Excel batch table for the selected document and saves it as an
        /// xlsx sheet chosen by the user.
        /// </summary>
        private void btnCreateBatchFile_Click(object sender, EventArgs e)
        {
            if (this.cmbDocs.selectedValue <= 0)
            {
                this.cmbDocs.Focus();
                FarsiMSGBox.Show("سند مربوطه را انتخاب نمائيد");
                return;
            }

            AccountingEngin.DocWorker docworker = new AccountingEngin.DocWorker();
            AccountingEngin.docClass doc;
            doc = docworker.getDoc(cmbDocs.selectedValue);

            LoanManager lonm = new LoanManager();
            DataTable dt = lonm.CreateExcelBatchBankFile(doc);
            // A null table means LoanManager does not support this document type, while an empty
            // one means it has no data. The two cases get different messages.
            if (dt == null)
            {
                FarsiMSGBox.Show("فقط اسناد پرداخت وام یا برگشت سپرده امکان تولید فایل بانک از این روش را دارند");
                return;
            }

            bool ok = true;
            if (dt.Rows == null)
                ok = false;
            else if (dt.Rows.Count <= 0)
                ok = false;

            if (ok == false)
            {
                FarsiMSGBox.Show("اطلاعاتی موجود نیست");
                return;
            }


            // Restricts the save dialog to .xlsx, the format SaveToExcelFileUsingOpenXml writes.
            this.saveFileDialog1.Filter = "Excel File(xlsx)|*.xlsx";

            DialogResult result = this.saveFileDialog1.ShowDialog();
            if (result != DialogResult.OK) return;

            if (result == DialogResult.OK)
            {
                // An empty file name is refused after OK, and the user is asked to enter one.
                if (saveFileDialog1.FileName == "")
                {
                    FarsiMSGBox.Show("نام فایل را وارد کنید. سپس دکمه تایید را بزنید");
                    return;
                }
            }

            Common.CF cf = new Common.CF();
            // Writes dt into the chosen file under the given sheet name.
            bool ok1 = cf.SaveToExcelFileUsingOpenXml(dt, saveFileDialog1.FileName, "لیست پرداخت", true);

            if (ok)
            {
                // Hands the saved file path to explorer.exe so it opens with the program
                // associated with the file type.
                System.Diagnostics.Process.Start("explorer.exe", saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Prints the deposit-slip list. It works like btnPrintList_Click but uses a different
        /// report resource, fills the bank branch, issue date and document title variables, and
        /// sets no signers.
        /// </summary>
        private void btnPrintFish_Click(object sender, EventArgs e)
        {
            if (this.cmbDocs.selectedValue <= 0)
            {
                this.cmbDocs.Focus();
                FarsiMSGBox.Show("سند مربوطه را انتخاب نمائيد");
                return;
            }

            frmProgress frmP = new frmProgress();
            frmP.progressBar1.Maximum = 4;
            frmP.progressBar1.Value = 0;

            frmP.progressBar1.Value++;
            Application.DoEvents();

            frmP.Show();
            Application.DoEvents();

            DBAccess db = commonFunction.getDB();
            // Besides docNo and title, this handler reads issuedate, which is turned into a date
            // string for the slip.
            db.SelectSql = "select docno,Title,issuedate from docs where docid=" + this.cmbDocs.selectedValue.ToString();
            System.Data.DataSet ds1 = db.GetDataSet();

            string DocTitle = "";
            string IssueDate = "";
            string Title = "";
            if (!commonFunction.isDataSetEmpty(ds1))
            {
                DocTitle = " مربوط به سند شماره" + commonFunction.getFarsiText(ds1.Tables[0].Rows[0]["docNo"].ToString() + " - " + ds1.Tables[0].Rows[0]["title"].ToString());
                // issuedate is parsed as a long before ChangeDate, so a non-numeric value stops
                // the print.
                IssueDate = System.DateTimeManager.ChangeDate( long.Parse(ds1.Tables[0].Rows[0]["issuedate"].ToString()));
                Title = ds1.Tables[0].Rows[0]["title"].ToString();
            }

            string BankBranch = "تنظیم نشده";
            // The same DBAccess object is reused, so the field count and condition left by the
            // first query are reset before the next one.
            db.ResetFieldCount();
            db.RemoveCondition();
            // The bank for the slips is the account behind an active cheque book, shown as its
            // title plus the branch. The default text is kept when no active cheque book exists.
            db.SelectSql = "select (a.title + N' شعبه ' +  a.bankAccountBranch) title from chequeBooks cb inner join accounts a on cb.bankAccountId=a.accountId where cb.isActive>0";
            if (db.GetCount() > 0)
                BankBranch = db.GetString("title");

            // The connection is kept open across both queries and closed only here.
            db.DisConnect();

            frmP.progressBar1.Value++;
            Application.DoEvents();

            StiReport rep = new StiReport();
            rep.LoadEncryptedReport(Resources.PrintFishListForBank, "REPORT_PASSWORD");
            rep.Dictionary.Variables["Title"].Value = "ليست واريزيها به حساب اعضاي صندوق " + DocTitle;
            rep.Dictionary.Variables["BankBranch"].Value = BankBranch;
            rep.Dictionary.Variables["IssueDate"].Value = IssueDate;
            rep.Dictionary.Variables["DocTitle"].Value = Title;

            // Same region, bank or "all" selection as the list print, including appending the
            // chosen region title or bank name to the heading.
            DataTable table = null;
            if (this.rdoRegion.Checked == true)
            {
                if (this.cmbRegion.SelectedIndex >= 0)
                {
                    table = this.GetListRows(Regions.AllRegions[this.cmbRegion.SelectedIndex].ID, 0);
                    rep.Dictionary.Variables["Title"].Value  += " - " + Regions.AllRegions[this.cmbRegion.SelectedIndex].Title;
                }
                else
                {
                    table = this.GetListRows(0, 0);
                }
            }
            else if (this.rdoBank.Checked == true)
            {
                if (this.cmbBank.SelectedIndex >= 0)
                {
                    table = this.GetListRows(0, Banks.AllBanks[this.cmbBank.SelectedIndex].ID);
                    rep.Dictionary.Variables["Title"].Value += " - " + Banks.AllBanks[this.cmbBank.SelectedIndex].Name;
                }
                else
                {
                    table = this.GetListRows(0, 0);
                }
            }
            else
            {
                table = this.GetListRows(0, 0);

            }   

            frmP.progressBar1.Value++;
            Application.DoEvents();

            frmP.Close();


            // Binding works as in the list print: rows registered as "Data", and DataBand1 on the
            // first page pointed at that source.
            rep.RegData("Data", table); 
            (rep.Pages[0].Components["DataBand1"] as Stimulsoft.Report.Components.StiDataBand).DataSourceName = "Data";

            rep.Show();
        }


    }
}
