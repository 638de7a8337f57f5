/*
 * Shows one accounting document in a read-only docking form. The constructor stores the docClass
 * and calls showDoc, which writes the number, date, attachment and title into the header labels
 * and then fills the grid through addRowToGrid. Before display, document rows that share an
 * account and side are merged, and each remaining row is followed by its nested middle, formal and
 * detail entries. showDoc2 is an alternative fill that groups rows with Array.FindAll instead of
 * merging them. The print button passes the document id to DocWorker, and key presses go to a
 * shared handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Stimulsoft.Report.Engine;

using common;

namespace AccountingEngin
{
    /// <summary>
    /// فرم نمایش سند حسابداری. شامل کل ردیف های سند
    /// </summary>
    public class frmViewDoc : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private Button button5;
        private Label label1;
        private DataGridView dgv1;
        private Button button1;
        private GroupBox groupBox1;
        private Label lblTitle;
        private Label lblAttachment;
        private Label lblIssueDate;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label lblDocNo;

        private DataGridViewTextBoxColumn accountCode;
        private DataGridViewTextBoxColumn title;
        private DataGridViewTextBoxColumn detail;
        private DataGridViewTextBoxColumn debtor;
        private DataGridViewTextBoxColumn creditor;
        /// <summary>
        /// Stimulsoft report whose definition InitializeComponent loads from the form's resource
        /// string "DocPrint.ReportSource".
        /// </summary>
        private Stimulsoft.Report.StiReport DocPrint;

        public int windows_state = common.vars.CANCEL_STATE;
        /// <summary>
        /// Document shown by the form, set once by the constructor. showDoc and showDoc2 return
        /// early when it is null, and the print button then does nothing.
        /// </summary>
        private docClass doc = null;
        private System.ComponentModel.IContainer components = null;
        
        
        /// <summary>
        /// InitializeComponent must run before showDoc, which writes to the grid and labels. A null
        /// doc leaves the header labels at "-" and the grid empty.
        /// </summary>
        public frmViewDoc(docClass doc)
        {
            InitializeComponent();
            // Set before any row is added, because rows created by Rows.Add take their height from
            // the template.
            dgv1.RowTemplate.Height = 25;
            this.doc = doc;
            showDoc();
        }

        private void frmSelectFiscalYear_Load(object sender, EventArgs e)
        {  

        }

        private void button5_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview is true, so the form sees key presses before the focused control does. All
        /// handling is delegated to Common.CF.HandleKeyDown.
        /// </summary>
        private void frmSelectFiscalYear_KeyDown(object sender, KeyEventArgs e)
        {
            string passProp = e.KeyCode.ToString().ToUpper();
            Common.CF.HandleKeyDown(this, sender, e);
        }
        /// <summary>
        /// Appends one grid line and writes each argument into its column, looked up by column
        /// name. Rows at odd index (the 2nd, 4th, ...) get the alternate back colour from settings,
        /// which stripes the grid.
        /// </summary>
        private void addRowToGrid(string rCode, string rTitle, string rDetail, string rDebtor, string rCreditor)
        {
            dgv1.Rows.Add();
            // AllowUserToAddRows is false, so there is no trailing placeholder row and the last
            // row is the one just added.
            DataGridViewRow dr = dgv1.Rows[dgv1.Rows.Count - 1];
            if (dr.Index % 2 == 1)
                dr.DefaultCellStyle.BackColor = LoanCenter.Properties.Settings.Default.GridAlternateColor;

            dr.Cells[accountCode.Name].Value = rCode;
            dr.Cells[title.Name].Value = rTitle;
            dr.Cells[detail.Name].Value = rDetail;
            dr.Cells[debtor.Name].Value = rDebtor;
            dr.Cells[creditor.Name].Value = rCreditor;  
        }

        /// <summary>
        /// Works in two passes: it first merges rows, then walks each kept row down its hierarchy.
        /// Amounts are formatted by commonFunction.changeToCurencyText. Row totals go in the debtor
        /// and creditor columns, while middle, formal and detail amounts go in the part-amount
        /// column.
        /// </summary>
        private void showDoc()
        {
            if (doc == null)
                return;

            // Clearing first means a repeated call replaces the grid contents instead of appending
            // a second copy.
            this.dgv1.Rows.Clear();
            lblDocNo.Text = doc.docNo.ToString();
            lblIssueDate.Text = DateTimeManager.ChangeDate(doc.issueDate);
            lblAttachment.Text = doc.attachment;
            lblTitle.Text = doc.title;

            if (doc.docRows == null)
                return;

            // Holds the rows kept for display. A later row with the same account id and debtor
            // flag is folded into the kept one unless AccountingVariables.ShowDocSameInput is set.
            // Example: debit A 100, credit B 100, debit A 50 gives debit A 150 and credit B 100; a
            // credit on A would stay a separate line.
            List<docRowClass> printRows = new List<docRowClass>();
            foreach (docRowClass dr in doc.docRows)
            {
                bool fundSale = false;
                //ادغام ردیفهایی که حساب یکسانی دارند
                foreach (docRowClass drPrint in printRows)
                {
                    // At most one kept row can match, because a row is added to printRows only
                    // when it matched none.
                    if (drPrint.accountId.Equals(dr.accountId) && drPrint.isDebtor.Equals(dr.isDebtor) && !AccountingVariables.ShowDocSameInput  )
                    {
                        fundSale = true;

                        if (fundSale)
                        {
                            // printRows holds the objects from doc.docRows themselves. These sums,
                            // cheque ids and merged children are therefore written onto the
                            // group's first row inside the document.
                            drPrint.debtor += dr.debtor;
                            drPrint.creditor += dr.creditor;

                            if (dr.chequeIds != null)
                            {
                                if (dr.chequeIds.Count > 0)
                                {
                                    if (drPrint.chequeIds == null)
                                        drPrint.chequeIds = new List<long>();
                                    drPrint.chequeIds.AddRange(dr.chequeIds);
                                }
                            }
                            DocWorker dw = new DocWorker();
                            // Both child lists are handed to DocWorker, and the result becomes the
                            // kept row's children.
                            drPrint.docMiddles = dw.MergDocMiddles(drPrint.docMiddles, dr.docMiddles);
                            drPrint.docDetails = dw.MergDocDetails(drPrint.docDetails, dr.docDetails);
                        }

                    }
                }

                // A folded row is not added, so it gets no grid line of its own.
                if (fundSale)
                    continue;

                printRows.Add(dr);                
            }

            decimal diff;
            // Each kept row gives one line with its totals, followed by its children. A level's
            // own details are listed only when the level below it is null: row details when there
            // are no middles, and middle details when there are no formals. Formal details are
            // always listed.
            foreach (docRowClass dr in printRows)
            {
                addRowToGrid(dr.accountCode.ToString(), dr.title, "",commonFunction.changeToCurencyText(dr.debtor.ToString()),commonFunction.changeToCurencyText(dr.creditor.ToString()));

                if (dr.docMiddles == null)
                {
                    if (dr.docDetails == null)
                        continue;

                    foreach (docDetailClass dt in dr.docDetails)
                    {
                        // Detail lines carry no account code. They put their amount in the
                        // part-amount column and leave debtor and creditor blank.
                        addRowToGrid("",dt.title,commonFunction.changeToCurencyText(dt.amount.ToString()) ,"","");
                    }
                    continue;
                }
                else
                    foreach (docMiddleClass dm in dr.docMiddles)
                    {
                        // Middle and formal lines show only the amount on their own side: debtor
                        // when isDebtor is true, otherwise creditor.
                        diff = dm.isDebtor ? dm.debtor : dm.creditor;
                        addRowToGrid(dm.accountCode.ToString(), dm.title,commonFunction.changeToCurencyText(diff.ToString()),"","");
                        if (dm.docFormals == null)
                        {
                            if (dm.docDetails == null)
                                continue;

                            foreach (docDetailClass dt in dm.docDetails)
                            {
                                addRowToGrid("",dt.title,commonFunction.changeToCurencyText(dt.amount.ToString()),"","");
                            }
                        }
                        else
                            foreach (docFormalClass df in dm.docFormals)
                            {
                                diff = df.isDebtor ? df.debtor : df.creditor;
                                addRowToGrid(df.accountCode.ToString(),df.title,commonFunction.changeToCurencyText(diff.ToString()),"","");

                                if (df.docDetails == null)
                                    continue;

                                foreach (docDetailClass dt in df.docDetails)
                                {
                                    addRowToGrid("",dt.title,commonFunction.changeToCurencyText(dt.amount.ToString()),"","");
                                }
                            }
                        
                    }
            }
        }
       

        /// <summary>
        /// Groups rows instead of merging them. For each document row, Array.FindAll collects every
        /// row with the same account id and debtor flag. That result always contains the row
        /// itself, so findRes[0] is the group's first row in array order. A single-row group shows
        /// its own amounts and children; a larger group shows one summed line without children.
        /// </summary>
        private void showDoc2()
        {
            if (doc == null)
                return ;

            this.dgv1.Rows.Clear();
            lblDocNo.Text = doc.docNo.ToString();
            lblIssueDate.Text = DateTimeManager.ChangeDate(doc.issueDate);
            lblAttachment.Text = doc.attachment;
            lblTitle.Text = doc.title;

            if (doc.docRows == null)
                return ;


            decimal diff;
            List<long> accountList = new List<long>();
            foreach ( docRowClass dr in doc.docRows)
            {

                docRowClass[] findRes = Array.FindAll<docRowClass>(doc.docRows,
                    delegate(docRowClass element)
                    {
                        return element.accountId == dr.accountId && element.isDebtor == dr.isDebtor; 
                    }
                  );

                // accountList records account ids only. Once any group of an account has been
                // shown, later rows of that account are skipped, whichever side they are on.
                if (accountList.Contains(findRes[0].accountId))
                    continue;

                if (findRes.Length  <= 1)
                    addRowToGrid(findRes[0].accountCode.ToString(), findRes[0].title, "",
                        commonFunction.changeToCurencyText(findRes[0].debtor.ToString()),
                        commonFunction.changeToCurencyText(findRes[0].creditor.ToString()));
                else
                {
                    // Totals are built in a new object, so the document's rows are left unchanged.
                    // Cheque ids are gathered here, but only the debtor and creditor sums are
                    // displayed.
                    docRowClass tempDr = new docRowClass();

                    foreach (docRowClass temp in findRes)
                    {
                        tempDr.debtor += temp.debtor;
                        tempDr.creditor += temp.creditor;
                        if (temp.chequeIds != null)
                        {
                            if (temp.chequeIds.Count > 0)
                            {
                                if (tempDr.chequeIds == null)
                                    tempDr.chequeIds = new List<long>();
                                tempDr.chequeIds.AddRange(temp.chequeIds);
                            }
                        }
                    }

                    // dr is the group's first row at this point, because later rows of the same
                    // account are skipped by the accountList check.
                    addRowToGrid(dr.accountCode.ToString(), dr.title, "",
                        commonFunction.changeToCurencyText(tempDr.debtor.ToString()),
                        commonFunction.changeToCurencyText(tempDr.creditor.ToString()));
                }
                accountList.Add(findRes[0].accountId);

                if (findRes.Length <= 1)
                {
                    if (findRes[0].docMiddles == null)
                    {
                        if (findRes[0].docDetails == null)
                            continue;

                        foreach (docDetailClass dt in findRes[0].docDetails)
                        {
                            addRowToGrid("", dt.title,
                                commonFunction.changeToCurencyText(dt.amount.ToString()), "", "");
                        }
                    }
                    else
                    {
                        // Middles are grouped the same way, by account id and debtor flag, and
                        // middleList makes each middle account appear once. findMiddles always
                        // contains dm, so its first entry exists.
                        List<long> middleList = new List<long>();
                        foreach (docMiddleClass dm in findRes[0].docMiddles)
                        {
                            docMiddleClass[] findMiddles = Array.FindAll<docMiddleClass>(findRes[0].docMiddles,
                                delegate(docMiddleClass element)
                                {
                                    return element.accountId == dm.accountId && element.isDebtor == dm.isDebtor;
                                }
                            );

                            if (middleList.Contains(findMiddles[0].accountId))
                                continue;

                            if (findMiddles.Length <= 1)
                            {
                                diff = dm.isDebtor ? dm.debtor : dm.creditor;
                                
                                addRowToGrid(dm.accountCode.ToString(), dm.title,
                                    commonFunction.changeToCurencyText(diff.ToString()), "", "");
                            }
                            else
                            {
                                docMiddleClass tempMiddle = new docMiddleClass();

                                foreach (docMiddleClass temp in findMiddles)
                                {
                                    tempMiddle.debtor += temp.debtor;
                                    tempMiddle.creditor += temp.creditor;
                                }
                                diff = tempMiddle.isDebtor ? tempMiddle.debtor : tempMiddle.creditor;
                               
                                addRowToGrid(findMiddles[0].accountCode.ToString(), findMiddles[0].title,
                                    commonFunction.changeToCurencyText(diff.ToString()), "", "");
                            }

                            middleList.Add(findMiddles[0].accountId);

                            // Children of every middle in the group are listed under the group's
                            // line, including when that line was summed.
                            foreach (docMiddleClass findmiddle in findMiddles)
                            {
                                if (findmiddle.docFormals == null)
                                {
                                    if (findmiddle.docDetails == null)
                                        continue;

                                    foreach (docDetailClass dt in findmiddle.docDetails)
                                    {
                                        addRowToGrid("", dt.title,
                                            commonFunction.changeToCurencyText(dt.amount.ToString()), "", "");
                                    }
                                }
                                else
                                {
                                    // Formals are grouped likewise. A formal in a group of one
                                    // gets its own line, and the details of each formal are
                                    // listed.
                                    List<long> formalList = new List<long>();
                                    foreach (docFormalClass df in findmiddle.docFormals)
                                    {
                                        docFormalClass[] findFormal = Array.FindAll<docFormalClass>(findmiddle.docFormals,
                                         delegate(docFormalClass element)
                                         {
                                             return element.accountId == df.accountId && element.isDebtor == df.isDebtor;
                                         }
                                        );

                                        if (formalList.Contains(findFormal[0].accountId))
                                            continue;

                                        if (findFormal.Length <=1)
                                        {
                                            diff = df.isDebtor ? df.debtor : df.creditor;
                                
                                            addRowToGrid(df.accountCode.ToString(), df.title,
                                                commonFunction.changeToCurencyText(diff.ToString()), "", "");
                                        }


                                        if (df.docDetails == null)
                                            continue;

                                        foreach (docDetailClass dt in df.docDetails)
                                        {
                                            addRowToGrid("", dt.title,
                                                commonFunction.changeToCurencyText(dt.amount.ToString()), "", "");
                                        }
                                    }
                                }
                            }

                        }

                    }
                }


               
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Skips printing when the button is disabled, even if this handler is reached, or
            // when the form has no document.
            if (!button1.Enabled || doc == null)
                return;

            // Prints the document that DocWorker.getDoc returns for doc.docId, rather than the doc
            // field this form displays.
            DocWorker dw = new DocWorker();
            dw.PrintDoc(dw.getDoc(doc.docId), false, false);
        }

        private void dgv1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's component container when called with disposing true, then lets
        /// the base docking form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: a read-only five-column grid, a header group of labels, print and
        /// close buttons, and the report. button5 is the CancelButton and returns
        /// DialogResult.Cancel, so Escape closes the form. The form runs right-to-left.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmViewDoc));
            this.button5 = new Button();
            this.label1 = new Label();
            this.dgv1 = new DataGridView();
            this.accountCode = new DataGridViewTextBoxColumn();
            this.title = new DataGridViewTextBoxColumn();
            this.detail = new DataGridViewTextBoxColumn();
            this.debtor = new DataGridViewTextBoxColumn();
            this.creditor = new DataGridViewTextBoxColumn();
            this.button1 = new Button();
            this.groupBox1 = new GroupBox();
            this.lblTitle = new Label();
            this.lblAttachment = new Label();
            this.lblIssueDate = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.lblDocNo = new Label();
            this.DocPrint = new Stimulsoft.Report.StiReport();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button5
            // 
            this.button5.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.button5.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button5.DataBindings.Add(new Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.button5.DialogResult = DialogResult.Cancel;
            this.button5.FlatStyle = FlatStyle.Flat;
            this.button5.Image = LoanCenter.Properties.Resources.Delete16;
            this.button5.ImageAlign = ContentAlignment.MiddleLeft;
            this.button5.Location = new Point(725, 524);
            this.button5.Margin = new Padding(2);
            this.button5.Name = "button5";
            this.button5.Size = new Size(70, 30);
            this.button5.TabIndex = 2;
            this.button5.Text = "بستن";
            this.button5.TextAlign = ContentAlignment.MiddleRight;
            this.button5.UseCompatibleTextRendering = true;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label1.Location = new Point(760, 19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(93, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "شماره سند :";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgv1.BackgroundColor = Color.White;
            this.dgv1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(170, 186, 213);
            dataGridViewCellStyle1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new DataGridViewColumn[] {
            this.accountCode,
            this.title,
            this.detail,
            this.debtor,
            this.creditor});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(244, 232, 197);
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new Point(11, 159);
            this.dgv1.Margin = new Padding(2);
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersWidth = 12;
            this.dgv1.Size = new Size(859, 360);
            this.dgv1.TabIndex = 5;
            this.dgv1.CellContentClick += new DataGridViewCellEventHandler(this.dgv1_CellContentClick);
            // 
            // accountCode
            // 
            this.accountCode.HeaderText = "کد حساب";
            this.accountCode.Name = "accountCode";
            this.accountCode.ReadOnly = true;
            this.accountCode.Width = 70;
            // 
            // title
            // 
            this.title.HeaderText = "شرح يا عنوان حساب";
            this.title.Name = "title";
            this.title.ReadOnly = true;
            this.title.Width = 230;
            // 
            // detail
            // 
            this.detail.HeaderText = "مبلغ جزء";
            this.detail.Name = "detail";
            this.detail.ReadOnly = true;
            this.detail.Width = 130;
            // 
            // debtor
            // 
            this.debtor.HeaderText = "بدهکار";
            this.debtor.Name = "debtor";
            this.debtor.ReadOnly = true;
            this.debtor.Width = 130;
            // 
            // creditor
            // 
            this.creditor.HeaderText = "بستانکار";
            this.creditor.Name = "creditor";
            this.creditor.ReadOnly = true;
            this.creditor.Width = 130;
            // 
            // button1
            // 
            this.button1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.button1.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button1.DataBindings.Add(new Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Image = LoanCenter.Properties.Resources.print_16;
            this.button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.button1.Location = new Point(800, 524);
            this.button1.Name = "button1";
            this.button1.Size = new Size(70, 30);
            this.button1.TabIndex = 6;
            this.button1.Text = "چاپ";
            this.button1.TextAlign = ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lblTitle);
            this.groupBox1.Controls.Add(this.lblAttachment);
            this.groupBox1.Controls.Add(this.lblIssueDate);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblDocNo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(11, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(859, 139);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "مشخصات سند";
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblTitle.Location = new Point(159, 102);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(595, 30);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Text = "-";
            // 
            // lblAttachment
            // 
            this.lblAttachment.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblAttachment.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.lblAttachment.Location = new Point(1, 68);
            this.lblAttachment.Name = "lblAttachment";
            this.lblAttachment.RightToLeft = RightToLeft.No;
            this.lblAttachment.Size = new Size(750, 34);
            this.lblAttachment.TabIndex = 9;
            this.lblAttachment.Text = "-";
            this.lblAttachment.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblIssueDate
            // 
            this.lblIssueDate.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblIssueDate.Location = new Point(535, 48);
            this.lblIssueDate.Name = "lblIssueDate";
            this.lblIssueDate.Size = new Size(219, 20);
            this.lblIssueDate.TabIndex = 8;
            this.lblIssueDate.Text = "-";
            // 
            // label5
            // 
            this.label5.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label5.Location = new Point(760, 100);
            this.label5.Name = "label5";
            this.label5.Size = new Size(93, 20);
            this.label5.TabIndex = 7;
            this.label5.Text = "شرح :";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label4.Location = new Point(760, 73);
            this.label4.Name = "label4";
            this.label4.Size = new Size(93, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "پيوست :";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label3.Location = new Point(760, 46);
            this.label3.Name = "label3";
            this.label3.Size = new Size(93, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "تاريخ سند :";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDocNo
            // 
            this.lblDocNo.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblDocNo.Location = new Point(535, 19);
            this.lblDocNo.Name = "lblDocNo";
            this.lblDocNo.Size = new Size(219, 20);
            this.lblDocNo.TabIndex = 4;
            this.lblDocNo.Text = "-";
            // 
            // DocPrint
            // 
            this.DocPrint.EngineVersion = StiEngineVersion.EngineV2;
            this.DocPrint.ReferencedAssemblies = new string[] {
            "System.Dll",
            "System.Drawing.Dll",
            "System.Windows.Forms.Dll",
            "System.Data.Dll",
            "System.Xml.Dll",
            "Stimulsoft.Controls.Dll",
            "Stimulsoft.Base.Dll",
            "Stimulsoft.Report.Dll"};
            this.DocPrint.ReportAlias = "Report";
            this.DocPrint.ReportGuid = "35fbe74716c44adeac5ed4f09d1272e5";
            this.DocPrint.ReportName = "Report";
            this.DocPrint.ReportSource = resources.GetString("DocPrint.ReportSource");
            this.DocPrint.ReportUnit = Stimulsoft.Report.StiReportUnitType.Inches;
            this.DocPrint.ScriptLanguage = Stimulsoft.Report.StiReportLanguageType.CSharp;
            this.DocPrint.UseProgressInThread = false;
            // 
            // frmViewDoc
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = LoanCenter.Properties.Settings.Default.FormBackColor;
            this.CancelButton = this.button5;
            this.ClientSize = new Size(884, 561);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.button5);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmViewDoc";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "مشخصات سند حسابداري";
            this.Load += new EventHandler(this.frmSelectFiscalYear_Load);
            this.KeyDown += new KeyEventHandler(this.frmSelectFiscalYear_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
       
    }
}
