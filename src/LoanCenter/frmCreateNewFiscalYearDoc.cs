/*
 * Shows an editable grid of carried-over balances for the current fiscal year's
 * DocType_CreateNewFiscalYear document, together with a carried-over fee amount and its salary
 * share, and rewrites that document when the user confirms. The constructor runs LoadData while
 * IsFirstTime is true, then calls ShowSum, which writes column totals into the grid's last row.
 * IsFirstTime also works as a re-entrancy guard: dgv1_CellValueChanged and ShowSum raise it around
 * their own cell writes. On confirm, isDataEntryValid checks each row and the balance of the
 * totals. SaveDoc then builds the new rows, removes the old document through DeleteDoc and saves
 * the rebuilt one through DocWorker. winState tells the caller whether the form ended in a save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using convert = System.Convert;

namespace LoanCenter
{
    /// <summary>
    /// Dockable form around dgv1, whose last row is a read-only totals row once LoadData finishes.
    /// ShowSum, isDataEntryValid and SaveDoc each skip that row by comparing row.Index with
    /// Rows.Count - 1.
    /// </summary>
    public class frmCreateNewFiscalYearDoc : DockContent
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox3;
        private DataGridView dgv1;
        /// <summary>
        /// Hidden column holding each account id as a string. The totals row holds "-1", and both
        /// string and Convert.ToInt64 comparisons are made against it.
        /// </summary>
        private DataGridViewTextBoxColumn accountId;
        private DataGridViewTextBoxColumn AccountCode;
        private DataGridViewTextBoxColumn AccountTitle;
        private DataGridViewTextBoxColumn Debtor;
        private DataGridViewTextBoxColumn Creditor;
        /// <summary>
        /// Holds either the Debtor or the Creditor header text for each account row, and is empty
        /// on the totals row. LoadData colours rows from this value.
        /// </summary>
        private DataGridViewTextBoxColumn AccountBase;
        private ImageList imageList1;
        private Button BTNExit;
        private Button button1;

        private GroupBox groupBox1;
        /// <summary>
        /// Carried-over fee amount. ShowSum adds it to the creditor total, and SaveDoc posts it as
        /// a credit row on LoanIntrestRevenueAccountId when it is positive.
        /// </summary>
        private common.NumberBox KarmozdAmount;
        private Label label1;
        private Label label6;
        /// <summary>
        /// Share of KarmozdAmount stored as OperatorPart in LoanInterestParts. isDataEntryValid
        /// rejects it when it exceeds KarmozdAmount.
        /// </summary>
        private common.NumberBox SallaryPart;
        private Label label4;
        /// <summary>
        /// Starts as CANCEL_STATE. Only button1_Click sets NEXT_STATE, after SaveDoc has returned.
        /// </summary>
        public int winState = common.vars.CANCEL_STATE;
        /// <summary>
        /// True for the whole of LoadData, so the cell writes made while loading neither recompute
        /// totals nor get rewritten. Later it is set true only briefly, around writes the code
        /// makes itself.
        /// </summary>
        private bool IsFirstTime = true;


        /// <summary>
        /// The order matters here. If IsFirstTime were cleared before LoadData, each loaded cell
        /// could trigger ShowSum before the totals row exists, and ShowSum would write totals into
        /// whichever data row was last at that moment.
        /// </summary>
        public frmCreateNewFiscalYearDoc()
        {
            InitializeComponent();
            LoadData();
            IsFirstTime = false;
            ShowSum();
        }

        /// <summary>
        /// Fills dgv1 in a fixed sequence, first for accountBase 0 accounts and then for
        /// accountBase 1 accounts. For each, it adds the permanent leaf accounts of levels 1, 2 and
        /// 3, and after each level it copies amounts from this year's document at the matching
        /// depth: docRows, docMiddles, then docFormals. Next it adds the VamAccountId or
        /// SarmayeAccountId row holding a residual amount. At the end it locks and colours rows,
        /// appends the totals row and loads the fee fields.
        /// </summary>
        private void LoadData()
        {

            // Every query in LoadData reuses this single db object, and KeepConnection stays on
            // until db.Clear at the end of the method.
            common.DBAccess db = common.commonFunction.getDB();
            db.KeepConnection = true;
            // Level-1 leaf permanent accounts with accountBase 0, minus any id found in
            // MemberAcountIDs or HeirAcountIDs. These grid rows start with no amounts and get them
            // only from the document query that follows.
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId  FROM  accounts  WHERE (accounts.accountLevel = 1) AND (accounts.haschild = 0) AND (accounts.accountBase = 0)AND (accounts.isPermanent = 1)  AND(accounts.accountId NOT IN (SELECT accountid FROM MemberAcountIDs)) AND(accounts.accountId NOT IN (SELECT accountid FROM HeirAcountIDs))";
            System.Data.DataSet DS = db.GetDataSet();
            if (!common.commonFunction.isDataSetEmpty(DS))
            {
                foreach (System.Data.DataRow dr in DS.Tables[0].Rows)
                {
                    // With AllowUserToAddRows off there is no placeholder new row, so Rows.Count -
                    // 1 is always the row that was just appended.
                    dgv1.Rows.Add();
                    DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];
                    dgvr.Cells[accountId.Name].Value = dr["accountId"].ToString();
                    dgvr.Cells[AccountCode.Name].Value = dr["accountCode"].ToString();
                    dgvr.Cells[AccountTitle.Name].Value = dr["title"].ToString();
                    // Holds the same text as the Debtor column header. The colouring loop near the
                    // end of LoadData matches on this exact string.
                    dgvr.Cells[AccountBase.Name].Value = "بدهکار";
                    // On accountBase 0 rows the user can type only on the debtor side. The code
                    // can still place a stored creditor amount in this cell below.
                    dgvr.Cells[Creditor.Name].ReadOnly = true;

                }
            }

            // Reads top-level docRows amounts from this fiscal year's DocType_CreateNewFiscalYear
            // document for the same account filter. This lets an existing document reopen with its
            // figures in place.
            db.SelectSql =
           "SELECT     accounts.accountCode, accounts.title, accounts.accountId, docRows.debtor, docRows.creditor  FROM         docRows INNER JOIN                        docs ON docRows.docId = docs.docId INNER JOIN                        accounts ON docRows.accountId = accounts.accountId  WHERE     (docs.fiscalYearId = " + AccountingEngin.AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingEngin.AccountingVariables.DocType_CreateNewFiscalYear + "')  AND (accounts.accountLevel = 1) AND (accounts.haschild = 0) AND (accounts.accountBase = 0)AND (accounts.isPermanent = 1)  AND(accounts.accountId NOT IN (SELECT accountid FROM MemberAcountIDs)) AND(accounts.accountId NOT IN (SELECT accountid FROM HeirAcountIDs))";
            DS = db.GetDataSet();
            if (!common.commonFunction.isDataSetEmpty(DS))
            {
                foreach (System.Data.DataRow dr in DS.Tables[0].Rows)
                {
                    // Only rows already in the grid can match, so each level's amounts must be
                    // loaded right after that level's rows are added. If two document lines share
                    // an account, the later line overwrites the earlier one.
                    foreach (DataGridViewRow dgvr in dgv1.Rows)
                    {
                        if (!dgvr.Cells[accountId.Name].Value.ToString().Equals(dr["accountId"].ToString())) continue;
                        // A NULL column arrives as DBNull, which passes the null test. DBNull's
                        // ToString() is the empty string, though, so the empty-string test skips
                        // it.
                        if (dr["debtor"] != null)
                            if (!dr["debtor"].ToString().Equals(""))
                                dgvr.Cells[Debtor.Name].Value = convert.ToInt64(dr["debtor"].ToString());
                        if (dr["creditor"] != null)
                            if (!dr["creditor"].ToString().Equals(""))
                                dgvr.Cells[Creditor.Name].Value = convert.ToInt64(dr["creditor"].ToString());
                    }
                }
            }

            // Level-2 leaf accounts with the same filters. Their amounts come from docMiddles
            // rather than docRows.
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId  FROM  accounts  WHERE (accounts.accountLevel = 2) AND (accounts.haschild = 0) AND (accounts.accountBase = 0)AND (accounts.isPermanent = 1)  AND(accounts.accountId NOT IN (SELECT accountid FROM MemberAcountIDs)) AND(accounts.accountId NOT IN (SELECT accountid FROM HeirAcountIDs))";
            DS = db.GetDataSet();
            if (!common.commonFunction.isDataSetEmpty(DS))
            {
                foreach (System.Data.DataRow dr in DS.Tables[0].Rows)
                {
                    dgv1.Rows.Add();
                    DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];
                    dgvr.Cells[accountId.Name].Value = dr["accountId"].ToString();
                    dgvr.Cells[AccountCode.Name].Value = dr["accountCode"].ToString();
                    dgvr.Cells[AccountTitle.Name].Value = dr["title"].ToString();
                    dgvr.Cells[AccountBase.Name].Value = "بدهکار";
                    dgvr.Cells[Creditor.Name].ReadOnly = true;

                }
            }
            // Gets to docMiddles amounts through docRows to docs, so only lines of this year's
            // document are returned.
            db.SelectSql =
            "SELECT     accounts.accountCode, accounts.title, accounts.accountId, docMiddles.debtor, docMiddles.creditor  FROM         docMiddles INNER JOIN                  docRows ON docMiddles.docRowId= docRows.docRowId INNER JOIN                        docs ON docRows.docId = docs.docId INNER JOIN                        accounts ON docMiddles.accountId = accounts.accountId  WHERE     (docs.fiscalYearId = " + AccountingEngin.AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingEngin.AccountingVariables.DocType_CreateNewFiscalYear + "')  AND (accounts.accountLevel = 2) AND (accounts.haschild = 0) AND (accounts.accountBase = 0)AND (accounts.isPermanent = 1)  AND(accounts.accountId NOT IN (SELECT accountid FROM MemberAcountIDs)) AND(accounts.accountId NOT IN (SELECT accountid FROM HeirAcountIDs))";
            DS = db.GetDataSet();
            if (!common.commonFunction.isDataSetEmpty(DS))
            {
                foreach (System.Data.DataRow dr in DS.Tables[0].Rows)
                {
                    foreach (DataGridViewRow dgvr in dgv1.Rows)
                    {
                        if (!dgvr.Cells[accountId.Name].Value.ToString().Equals(dr["accountId"].ToString())) continue;
                        if (dr["debtor"] != null)
                            if (!dr["debtor"].ToString().Equals(""))
                                dgvr.Cells[Debtor.Name].Value = convert.ToInt64(dr["debtor"].ToString());
                        if (dr["creditor"] != null)
                            if (!dr["creditor"].ToString().Equals(""))
                                dgvr.Cells[Creditor.Name].Value = convert.ToInt64(dr["creditor"].ToString());
                    }
                }
            }

            // Level-3 leaf accounts. Their amounts come from the deepest table, docFormals.
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId  FROM  accounts  WHERE (accounts.accountLevel = 3) AND (accounts.haschild = 0) AND (accounts.accountBase = 0)AND (accounts.isPermanent = 1)  AND(accounts.accountId NOT IN (SELECT accountid FROM MemberAcountIDs)) AND(accounts.accountId NOT IN (SELECT accountid FROM HeirAcountIDs))";
            DS = db.GetDataSet();
            if (!common.commonFunction.isDataSetEmpty(DS))
            {
                foreach (System.Data.DataRow dr in DS.Tables[0].Rows)
                {
                    dgv1.Rows.Add();
                    DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];
                    dgvr.Cells[accountId.Name].Value = dr["accountId"].ToString();
                    dgvr.Cells[AccountCode.Name].Value = dr["accountCode"].ToString();
                    dgvr.Cells[AccountTitle.Name].Value = dr["title"].ToString();
                    dgvr.Cells[AccountBase.Name].Value = "بدهکار";
                    dgvr.Cells[Creditor.Name].ReadOnly = true;

                }
            }
            // Joins docFormals up through docMiddles and docRows to reach the document's fiscal
            // year and type.
            db.SelectSql =
            "SELECT     accounts.accountCode, accounts.title, accounts.accountId, docFormals.debtor, docFormals.creditor  FROM         docFormals INNER JOIN                  docMiddles ON docFormals.docMiddleId= docMiddles.docMiddleId INNER JOIN                  docRows ON docMiddles.docRowId= docRows.docRowId INNER JOIN                        docs ON docRows.docId = docs.docId INNER JOIN                        accounts ON docFormals.accountId = accounts.accountId  WHERE     (docs.fiscalYearId = " + AccountingEngin.AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingEngin.AccountingVariables.DocType_CreateNewFiscalYear + "')  AND (accounts.accountLevel = 3) AND (accounts.haschild = 0) AND (accounts.accountBase = 0)AND (accounts.isPermanent = 1)  AND(accounts.accountId NOT IN (SELECT accountid FROM MemberAcountIDs)) AND(accounts.accountId NOT IN (SELECT accountid FROM HeirAcountIDs))";
            DS = db.GetDataSet();
            if (!common.commonFunction.isDataSetEmpty(DS))
            {
                foreach (System.Data.DataRow dr in DS.Tables[0].Rows)
                {
                    foreach (DataGridViewRow dgvr in dgv1.Rows)
                    {
                        if (!dgvr.Cells[accountId.Name].Value.ToString().Equals(dr["accountId"].ToString())) continue;
                        if (dr["debtor"] != null)
                            if (!dr["debtor"].ToString().Equals(""))
                                dgvr.Cells[Debtor.Name].Value = convert.ToInt64(dr["debtor"].ToString());
                        if (dr["creditor"] != null)
                            if (!dr["creditor"].ToString().Equals(""))
                                dgvr.Cells[Creditor.Name].Value = convert.ToInt64(dr["creditor"].ToString());
                    }

                }
            }
            // Gets VamAccountId's own line from the document. The whole residual block below runs
            // only when that line exists, so with no stored document the account gets no grid row.
            db.SelectSql =
            "SELECT     accounts.accountCode, accounts.title, accounts.accountId, docRows.debtor, docRows.creditor  FROM         docRows INNER JOIN                        docs ON docRows.docId = docs.docId INNER JOIN                        accounts ON docRows.accountId = accounts.accountId  WHERE     (docs.fiscalYearId = " + AccountingEngin.AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingEngin.AccountingVariables.DocType_CreateNewFiscalYear + "')  AND (accounts.accountId = " + AccountingEngin.AccountingVariables.VamAccountId.ToString() + ") ";
            DS = db.GetDataSet();
            if (!common.commonFunction.isDataSetEmpty(DS))
            {

                // These totals collect the grid amounts of VamAccountId's listed descendants,
                // which are then taken off its stored amount.
                long debtorSum = 0, creditorSum = 0;

                // Direct accountBase 0 children of VamAccountId. Unlike the level queries above,
                // this one excludes accounts through the Member and Heir debtor and creditor
                // columns, not through the MemberAcountIDs and HeirAcountIDs lists.
                db.SelectSql = "select * from accounts where    (accounts.accountBase = 0)   AND(accounts.isPermanent = 1) and (accounts.parentId=" + AccountingEngin.AccountingVariables.VamAccountId.ToString() + ")  AND(accounts.accountId NOT IN (SELECT creditorAcountID FROM Member))  AND(accounts.accountId NOT IN (SELECT DebtorAcountID FROM Member))  AND(accounts.accountId NOT IN (SELECT DebtorACID FROM Heir)) AND(accounts.accountId NOT IN (SELECT CreditorACID FROM Heir))";
                System.Data.DataTable Def_tb = db.GetDataSet().Tables[0];
                foreach (System.Data.DataRow Def_dr in Def_tb.Rows)
                {

                    // A child with haschild "1" is replaced by its own children; a leaf child is
                    // matched directly. Only two levels below VamAccountId are ever summed.
                    if (Def_dr["haschild"].ToString().Equals("1"))
                    {

                        db.SelectSql = "select * from accounts where    (accounts.accountBase = 0)AND  (accounts.isPermanent = 1) and (accounts.parentId=" + Def_dr["accountid"].ToString() + ") AND(accounts.accountId NOT IN (SELECT creditorAcountID FROM Member))  AND(accounts.accountId NOT IN (SELECT DebtorAcountID FROM Member)) AND(accounts.accountId NOT IN (SELECT DebtorACID FROM Heir)) AND(accounts.accountId NOT IN (SELECT CreditorACID FROM Heir))";
                        System.Data.DataTable Def_tb_S = db.GetDataSet().Tables[0];

                        foreach (System.Data.DataRow MM_dr in Def_tb_S.Rows)
                        {
                            foreach (DataGridViewRow dgvr in dgv1.Rows)
                            {

                                // Every grid row so far has a numeric id string, because the
                                // totals row with "-1" is added only after this block. That keeps
                                // these Convert.ToInt64 calls from failing.
                                if ((System.Convert.ToInt64(dgvr.Cells[accountId.Name].Value.ToString()) == System.Convert.ToInt64(MM_dr["accountId"].ToString()))) // بدون معین
                                {
                                    // Cells that were never filled stay null and are skipped, so
                                    // they count as zero.
                                    if (dgvr.Cells[Debtor.Name].Value != null)
                                        if (!dgvr.Cells[Debtor.Name].Value.ToString().Equals(""))
                                            debtorSum += System.Convert.ToInt64(dgvr.Cells[Debtor.Name].Value.ToString());

                                    if (dgvr.Cells[Creditor.Name].Value != null)
                                        if (!dgvr.Cells[Creditor.Name].Value.ToString().Equals(""))
                                            creditorSum += System.Convert.ToInt64(dgvr.Cells[Creditor.Name].Value.ToString());
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (DataGridViewRow dgvr in dgv1.Rows)
                        {
                            // Leaf child of VamAccountId: its own grid row's amounts go into the
                            // sums.
                            if ((System.Convert.ToInt64(dgvr.Cells[accountId.Name].Value.ToString()) == System.Convert.ToInt64(Def_dr["accountId"].ToString())))// یک حساب
                            {
                                if (dgvr.Cells[Debtor.Name].Value != null)
                                    if (!dgvr.Cells[Debtor.Name].Value.ToString().Equals(""))
                                        debtorSum += System.Convert.ToInt64(dgvr.Cells[Debtor.Name].Value.ToString());

                                if (dgvr.Cells[Creditor.Name].Value != null)
                                    if (!dgvr.Cells[Creditor.Name].Value.ToString().Equals(""))
                                        creditorSum += System.Convert.ToInt64(dgvr.Cells[Creditor.Name].Value.ToString());
                            }
                        }
                    }

                }



                // Adds the VamAccountId row holding the stored amount minus its descendants'
                // amounts. Example: stored debtor 1,000,000 with child rows of 300,000 and 200,000
                // gives 500,000. The creditor side is worked out the same way.
                foreach (System.Data.DataRow dr in DS.Tables[0].Rows)
                {
                    dgv1.Rows.Add();
                    DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];
                    dgvr.Cells[accountId.Name].Value = dr["accountId"].ToString();
                    dgvr.Cells[AccountCode.Name].Value = dr["accountCode"].ToString();
                    dgvr.Cells[AccountTitle.Name].Value = dr["title"].ToString();
                    dgvr.Cells[AccountBase.Name].Value = "بدهکار";
                    if (dr["debtor"] != null)
                        if (!dr["debtor"].ToString().Equals(""))
                            dgvr.Cells[Debtor.Name].Value = (convert.ToInt64(dr["debtor"].ToString()) - debtorSum);
                    if (dr["creditor"] != null)
                        if (!dr["creditor"].ToString().Equals(""))
                            dgvr.Cells[Creditor.Name].Value = (convert.ToInt64(dr["creditor"].ToString()) - creditorSum);

                    // The whole row is read-only. SaveDoc skips VamAccountId, so this residual
                    // only feeds the totals that ShowSum shows and isDataEntryValid checks.
                    dgvr.ReadOnly = true;
                }

            }


            // The accountBase 1 blocks mirror the accountBase 0 ones above, with the Debtor cell
            // locked instead of the Creditor cell.
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId  FROM  accounts  WHERE (accounts.accountLevel = 1) AND (accounts.haschild = 0) AND (accounts.accountBase = 1)AND (accounts.isPermanent = 1)  AND(accounts.accountId NOT IN (SELECT accountid FROM MemberAcountIDs)) AND(accounts.accountId NOT IN (SELECT accountid FROM HeirAcountIDs))";
            DS = db.GetDataSet();
            if (!common.commonFunction.isDataSetEmpty(DS))
            {
                foreach (System.Data.DataRow dr in DS.Tables[0].Rows)
                {
                    dgv1.Rows.Add();
                    DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];
                    dgvr.Cells[accountId.Name].Value = dr["accountId"].ToString();
                    dgvr.Cells[AccountCode.Name].Value = dr["accountCode"].ToString();
                    dgvr.Cells[AccountTitle.Name].Value = dr["title"].ToString();
                    // Holds the same text as the Creditor column header, so the colouring loop
                    // later gives this row the second colour.
                    dgvr.Cells[AccountBase.Name].Value = "بستانکار";
                    // On accountBase 1 rows the user can type only on the creditor side.
                    dgvr.Cells[Debtor.Name].ReadOnly = true;

                }
            }

            // Document amounts for level-1 accountBase 1 accounts. The match is by id, so rows
            // added for accountBase 0 never collide with these.
            db.SelectSql =
            "SELECT     accounts.accountCode, accounts.title, accounts.accountId, docRows.debtor, docRows.creditor  FROM         docRows INNER JOIN                        docs ON docRows.docId = docs.docId INNER JOIN                        accounts ON docRows.accountId = accounts.accountId  WHERE     (docs.fiscalYearId = " + AccountingEngin.AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingEngin.AccountingVariables.DocType_CreateNewFiscalYear + "')  AND (accounts.accountLevel = 1) AND (accounts.haschild = 0) AND (accounts.accountBase = 1)AND (accounts.isPermanent = 1)  AND(accounts.accountId NOT IN (SELECT accountid FROM MemberAcountIDs)) AND(accounts.accountId NOT IN (SELECT accountid FROM HeirAcountIDs))";
            DS = db.GetDataSet();
            if (!common.commonFunction.isDataSetEmpty(DS))
            {
                foreach (System.Data.DataRow dr in DS.Tables[0].Rows)
                {
                    foreach (DataGridViewRow dgvr in dgv1.Rows)
                    {
                        if (!dgvr.Cells[accountId.Name].Value.ToString().Equals(dr["accountId"].ToString())) continue;
                        if (dr["debtor"] != null)
                            if (!dr["debtor"].ToString().Equals(""))
                                dgvr.Cells[Debtor.Name].Value = convert.ToInt64(dr["debtor"].ToString());

                        if (dr["creditor"] != null)
                            if (!dr["creditor"].ToString().Equals(""))
                                dgvr.Cells[Creditor.Name].Value = convert.ToInt64(dr["creditor"].ToString());
                    }
                }
            }

            // Level-2 leaf accounts with accountBase 1. Their amounts come from docMiddles.
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId  FROM  accounts  WHERE (accounts.accountLevel = 2) AND (accounts.haschild = 0) AND (accounts.accountBase = 1)AND (accounts.isPermanent = 1)  AND(accounts.accountId NOT IN (SELECT accountid FROM MemberAcountIDs)) AND(accounts.accountId NOT IN (SELECT accountid FROM HeirAcountIDs))";
            DS = db.GetDataSet();
            if (!common.commonFunction.isDataSetEmpty(DS))
            {
                foreach (System.Data.DataRow dr in DS.Tables[0].Rows)
                {
                    dgv1.Rows.Add();
                    DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];
                    dgvr.Cells[accountId.Name].Value = dr["accountId"].ToString();
                    dgvr.Cells[AccountCode.Name].Value = dr["accountCode"].ToString();
                    dgvr.Cells[AccountTitle.Name].Value = dr["title"].ToString();
                    dgvr.Cells[AccountBase.Name].Value = "بستانکار";
                    dgvr.Cells[Debtor.Name].ReadOnly = true;

                }
            }
            // docMiddles amounts for level-2 accountBase 1 accounts in this year's document.
            db.SelectSql =
            "SELECT     accounts.accountCode, accounts.title, accounts.accountId, docMiddles.debtor, docMiddles.creditor  FROM         docMiddles INNER JOIN                  docRows ON docMiddles.docRowId= docRows.docRowId INNER JOIN                        docs ON docRows.docId = docs.docId INNER JOIN                        accounts ON docMiddles.accountId = accounts.accountId  WHERE     (docs.fiscalYearId = " + AccountingEngin.AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingEngin.AccountingVariables.DocType_CreateNewFiscalYear + "')  AND (accounts.accountLevel = 2) AND (accounts.haschild = 0) AND (accounts.accountBase = 1)AND (accounts.isPermanent = 1)  AND(accounts.accountId NOT IN (SELECT accountid FROM MemberAcountIDs)) AND(accounts.accountId NOT IN (SELECT accountid FROM HeirAcountIDs))";
            DS = db.GetDataSet();
            if (!common.commonFunction.isDataSetEmpty(DS))
            {
                foreach (System.Data.DataRow dr in DS.Tables[0].Rows)
                {
                    foreach (DataGridViewRow dgvr in dgv1.Rows)
                    {
                        if (!dgvr.Cells[accountId.Name].Value.ToString().Equals(dr["accountId"].ToString())) continue;
                        if (dr["debtor"] != null)
                            if (!dr["debtor"].ToString().Equals(""))
                                dgvr.Cells[Debtor.Name].Value = convert.ToInt64(dr["debtor"].ToString());
                        if (dr["creditor"] != null)
                            if (!dr["creditor"].ToString().Equals(""))
                                dgvr.Cells[Creditor.Name].Value = convert.ToInt64(dr["creditor"].ToString());
                    }
                }
            }

            // Level-3 leaf accounts with accountBase 1. Their amounts come from docFormals.
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId  FROM  accounts  WHERE (accounts.accountLevel = 3) AND (accounts.haschild = 0) AND (accounts.accountBase = 1)AND (accounts.isPermanent = 1)  AND(accounts.accountId NOT IN (SELECT accountid FROM MemberAcountIDs)) AND(accounts.accountId NOT IN (SELECT accountid FROM HeirAcountIDs))";
            DS = db.GetDataSet();
            if (!common.commonFunction.isDataSetEmpty(DS))
            {
                foreach (System.Data.DataRow dr in DS.Tables[0].Rows)
                {
                    dgv1.Rows.Add();
                    DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];
                    dgvr.Cells[accountId.Name].Value = dr["accountId"].ToString();
                    dgvr.Cells[AccountCode.Name].Value = dr["accountCode"].ToString();
                    dgvr.Cells[AccountTitle.Name].Value = dr["title"].ToString();
                    dgvr.Cells[AccountBase.Name].Value = "بستانکار";
                    dgvr.Cells[Debtor.Name].ReadOnly = true;

                }
            }
            // docFormals amounts for level-3 accountBase 1 accounts, reached through docMiddles
            // and docRows.
            db.SelectSql =
            "SELECT     accounts.accountCode, accounts.title, accounts.accountId, docFormals.debtor, docFormals.creditor  FROM         docFormals INNER JOIN                  docMiddles ON docFormals.docMiddleId= docMiddles.docMiddleId INNER JOIN                  docRows ON docMiddles.docRowId= docRows.docRowId INNER JOIN                        docs ON docRows.docId = docs.docId INNER JOIN                        accounts ON docFormals.accountId = accounts.accountId  WHERE     (docs.fiscalYearId = " + AccountingEngin.AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingEngin.AccountingVariables.DocType_CreateNewFiscalYear + "')  AND (accounts.accountLevel = 3) AND (accounts.haschild = 0) AND (accounts.accountBase = 1)AND (accounts.isPermanent = 1)  AND(accounts.accountId NOT IN (SELECT accountid FROM MemberAcountIDs)) AND(accounts.accountId NOT IN (SELECT accountid FROM HeirAcountIDs))";
            DS = db.GetDataSet();
            if (!common.commonFunction.isDataSetEmpty(DS))
            {
                foreach (System.Data.DataRow dr in DS.Tables[0].Rows)
                {
                    foreach (DataGridViewRow dgvr in dgv1.Rows)
                    {
                        if (!dgvr.Cells[accountId.Name].Value.ToString().Equals(dr["accountId"].ToString())) continue;
                        if (dr["debtor"] != null)
                            if (!dr["debtor"].ToString().Equals(""))
                                dgvr.Cells[Debtor.Name].Value = convert.ToInt64(dr["debtor"].ToString());
                        if (dr["creditor"] != null)
                            if (!dr["creditor"].ToString().Equals(""))
                                dgvr.Cells[Creditor.Name].Value = convert.ToInt64(dr["creditor"].ToString());
                    }

                }
            }
            // Same residual scheme as for VamAccountId, applied to SarmayeAccountId.
            db.SelectSql =
            "SELECT     accounts.accountCode, accounts.title, accounts.accountId, docRows.debtor, docRows.creditor  FROM         docRows INNER JOIN                        docs ON docRows.docId = docs.docId INNER JOIN                        accounts ON docRows.accountId = accounts.accountId  WHERE     (docs.fiscalYearId = " + AccountingEngin.AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingEngin.AccountingVariables.DocType_CreateNewFiscalYear + "')  AND (accounts.accountId = " + AccountingEngin.AccountingVariables.SarmayeAccountId.ToString() + ") ";
            DS = db.GetDataSet();
            if (!common.commonFunction.isDataSetEmpty(DS))
            {

                long debtorSum = 0, creditorSum = 0;

                // Here the children are filtered through MemberAcountIDs and HeirAcountIDs, like
                // the level queries, and not through the Member and Heir columns used in the
                // VamAccountId branch.
                db.SelectSql = "select * from accounts where    (accounts.accountBase = 1)   AND(accounts.isPermanent = 1) and (accounts.parentId=" + AccountingEngin.AccountingVariables.SarmayeAccountId.ToString() + ")  AND(accounts.accountId NOT IN (SELECT accountid FROM MemberAcountIDs)) AND(accounts.accountId NOT IN (SELECT accountid FROM HeirAcountIDs))";
                System.Data.DataTable Def_tb = db.GetDataSet().Tables[0];
                foreach (System.Data.DataRow Def_dr in Def_tb.Rows)
                {

                    // A child with its own children is expanded one level, exactly as in the
                    // VamAccountId branch.
                    if (Def_dr["haschild"].ToString().Equals("1"))
                    {

                        db.SelectSql = "select * from accounts where   (accounts.accountBase = 1)AND  (accounts.isPermanent = 1) and (accounts.parentId=" + Def_dr["accountid"].ToString() + ")  AND(accounts.accountId NOT IN (SELECT accountid FROM MemberAcountIDs)) AND(accounts.accountId NOT IN (SELECT accountid FROM HeirAcountIDs))";
                        System.Data.DataTable Def_tb_S = db.GetDataSet().Tables[0];

                        foreach (System.Data.DataRow MM_dr in Def_tb_S.Rows)
                        {
                            foreach (DataGridViewRow dgvr in dgv1.Rows)
                            {

                                // Each grandchild present in the grid adds its amounts to the
                                // sums.
                                if ((System.Convert.ToInt64(dgvr.Cells[accountId.Name].Value.ToString()) == System.Convert.ToInt64(MM_dr["accountId"].ToString()))) // بدون معین
                                {
                                    if (dgvr.Cells[Debtor.Name].Value != null)
                                        if (!dgvr.Cells[Debtor.Name].Value.ToString().Equals(""))
                                            debtorSum += System.Convert.ToInt64(dgvr.Cells[Debtor.Name].Value.ToString());

                                    if (dgvr.Cells[Creditor.Name].Value != null)
                                        if (!dgvr.Cells[Creditor.Name].Value.ToString().Equals(""))
                                            creditorSum += System.Convert.ToInt64(dgvr.Cells[Creditor.Name].Value.ToString());
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (DataGridViewRow dgvr in dgv1.Rows)
                        {
                            // Leaf child of SarmayeAccountId matched directly against the grid.
                            if ((System.Convert.ToInt64(dgvr.Cells[accountId.Name].Value.ToString()) == System.Convert.ToInt64(Def_dr["accountId"].ToString())))// یک حساب
                            {
                                if (dgvr.Cells[Debtor.Name].Value != null)
                                    if (!dgvr.Cells[Debtor.Name].Value.ToString().Equals(""))
                                        debtorSum += System.Convert.ToInt64(dgvr.Cells[Debtor.Name].Value.ToString());

                                if (dgvr.Cells[Creditor.Name].Value != null)
                                    if (!dgvr.Cells[Creditor.Name].Value.ToString().Equals(""))
                                        creditorSum += System.Convert.ToInt64(dgvr.Cells[Creditor.Name].Value.ToString());
                            }
                        }
                    }

                }



                // Example: stored creditor 2,000,000 with descendant rows of 1,500,000 on the
                // creditor side gives 500,000 here. As with VamAccountId, SaveDoc skips this row.
                foreach (System.Data.DataRow dr in DS.Tables[0].Rows)
                {
                    dgv1.Rows.Add();
                    DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];
                    dgvr.Cells[accountId.Name].Value = dr["accountId"].ToString();
                    dgvr.Cells[AccountCode.Name].Value = dr["accountCode"].ToString();
                    dgvr.Cells[AccountTitle.Name].Value = dr["title"].ToString();
                    dgvr.Cells[AccountBase.Name].Value = "بستانکار";
                    if (dr["debtor"] != null)
                        if (!dr["debtor"].ToString().Equals(""))
                            dgvr.Cells[Debtor.Name].Value = (convert.ToInt64(dr["debtor"].ToString()) - debtorSum);
                    if (dr["creditor"] != null)
                        if (!dr["creditor"].ToString().Equals(""))
                            dgvr.Cells[Creditor.Name].Value = (convert.ToInt64(dr["creditor"].ToString()) - creditorSum);

                    // Locked like the VamAccountId row, so the residual can only change by editing
                    // the descendant rows.
                    dgvr.ReadOnly = true;
                }

            }



            // True when the fiscal year returned by getLastFiscalYearId for the current
            // FiscalYearId is closed for AppSetting.LoanCenterID.
            bool fsc = AccountingEngin.FiscalYears.isFiscalYearClosed(AppSetting.LoanCenterID,
            AccountingEngin.FiscalYears.getLastFiscalYearId
            (AccountingEngin.AccountingVariables.FiscalYearId));

            foreach (DataGridViewRow dgvr in dgv1.Rows)
            {
                if (fsc)
                {
                    // When that year is closed, every row is locked except those whose main
                    // parent's accountCode equals SoodeAnbashtehAccountId. This runs before the
                    // totals row is added, so every id parses.
                    if (!(AccountingEngin.Accounts.getMainParentAccountById(db, long.Parse(dgvr.Cells[accountId.Name].Value.ToString())).accountCode == AccountingEngin.AccountingVariables.SoodeAnbashtehAccountId))
                        dgvr.ReadOnly = true;
                }

                // Colouring depends on the exact AccountBase text set while loading. A row with
                // any other value keeps the grid's default colour.
                if (dgvr.Cells[AccountBase.Name].Value.ToString().Equals("بدهکار"))
                {
                    dgvr.DefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
                }
                else
                    if (dgvr.Cells[AccountBase.Name].Value.ToString().Equals("بستانکار"))
                {
                    dgvr.DefaultCellStyle.BackColor = System.Drawing.Color.MistyRose;
                }
            }
            //------------------------Sum Row--------------------------------
            dgv1.Rows.Add();
            // The totals row is appended after the lock and colour loop, so neither touches it.
            // ShowSum fills its Debtor and Creditor cells later.
            DataGridViewRow row = dgv1.Rows[dgv1.Rows.Count - 1];
            // Gives the totals row a numeric id, so any code that parses ids over every row still
            // succeeds.
            row.Cells[accountId.Name].Value = "-1";
            row.Cells[AccountCode.Name].Value = "";
            row.Cells[AccountTitle.Name].Value = "جمع کل";
            row.Cells[AccountBase.Name].Value = "";
            row.ReadOnly = true;
            row.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
            //-------------------------- كارمزد سجل
            db.RemoveCondition();
            db.RemoveOrderBy();
            // Reads the docRows amounts of this year's document for the line whose docMiddles
            // child is LoanIntrestRevenueAccountId. This is the fee that SaveDoc posted on an
            // earlier save.
            db.SelectSql =
            "SELECT  docRows.debtor, docRows.creditor  FROM         docRows INNER JOIN                        docs ON docRows.docId = docs.docId inner join  docMiddles on docRows.docRowId=docMiddles.docRowId  WHERE     (docs.fiscalYearId = " + AccountingEngin.AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingEngin.AccountingVariables.DocType_CreateNewFiscalYear + "')  AND (docMiddles.AccountId=" + AccountingEngin.AccountingVariables.LoanIntrestRevenueAccountId.ToString() + ") ";
            DS = db.GetDataSet();
            if (!common.commonFunction.isDataSetEmpty(DS))
            {
                // Only the first returned row's creditor amount is used. If KarmozdAmount raises
                // ValueChanged here, ShowSum returns at once because IsFirstTime is still true.
                KarmozdAmount.Value = convert.ToInt64(DS.Tables[0].Rows[0]["creditor"].ToString());
                db.SetTableName("LoanInterestParts");
                // LoanInterestParts is looked up only when a fee line was found. Without one,
                // SallaryPart stays at 0.
                db.SetCondition("FiscalYearId=" + AccountingEngin.AccountingVariables.FiscalYearId.ToString());
                DS = db.GetDataSet();
                if (!common.commonFunction.isDataSetEmpty(DS))
                {
                    SallaryPart.Value = convert.ToInt64(DS.Tables[0].Rows[0]["OperatorPart"].ToString());
                }
            }

            // Ends this db object's use, including the connection kept open since the start of the
            // method.
            db.Clear();
        }

        /// <summary>
        /// Recomputes the totals row from every other row plus KarmozdAmount. Example: debtor cells
        /// of 500,000 and 200,000, a creditor cell of 600,000 and a fee of 100,000 give totals of
        /// 700,000 on each side.
        /// </summary>
        private void ShowSum()
        {
            // Returns at once while the form is loading, and while ShowSum or
            // dgv1_CellValueChanged is writing cells itself.
            if (IsFirstTime) return;
            long DSum = 0;
            long CSum = 0;
            long Val = 0;
            foreach (DataGridViewRow row in dgv1.Rows)
            {
                // Skips the totals row, so the previous totals are never added back in.
                if (row.Index == dgv1.Rows.Count - 1) continue;
                Val = 0;
                // Cell text is passed through removeNonNumericChar before TryParse. Text that
                // still fails to parse adds nothing, because TryParse sets Val to 0.
                if (row.Cells[Debtor.Name].Value != null)
                    if (long.TryParse(common.commonFunction.removeNonNumericChar(row.Cells[Debtor.Name].Value.ToString()), out Val))
                    { DSum += Val; }

                Val = 0;
                if (row.Cells[Creditor.Name].Value != null)
                    if (long.TryParse(common.commonFunction.removeNonNumericChar(row.Cells[Creditor.Name].Value.ToString()), out Val))
                    { CSum += Val; }
            }
            // The fee counts on the creditor side, matching the credit row SaveDoc posts for it.
            // The debtor side needs an equal amount for the totals to balance.
            CSum += KarmozdAmount.Value;
            // Mono raises CellValueChanged for an unchanged value too, so the flag keeps these
            // writes from re-entering dgv1_CellValueChanged and ShowSum without end.
            IsFirstTime = true;
            dgv1.Rows[dgv1.Rows.Count - 1].Cells[Debtor.Name].Value = DSum;
            dgv1.Rows[dgv1.Rows.Count - 1].Cells[Creditor.Name].Value = CSum;
            IsFirstTime = false;

        }

        /// <summary>
        /// Applies three checks in order and returns false at the first failure, after showing a
        /// message. The checks are: no row with both sides positive, equal totals, and SallaryPart
        /// not above KarmozdAmount.
        /// </summary>
        private bool isDataEntryValid()
        {
            foreach (DataGridViewRow row in dgv1.Rows)
            {
                if (row.Index == dgv1.Rows.Count - 1) continue;
                // The empty TryParse bodies are intentional: only the out value matters, and
                // anything unparsable leaves it at 0.
                long D = 0;
                if (row.Cells[Debtor.Name].Value != null)
                    if (long.TryParse(common.commonFunction.removeNonNumericChar(row.Cells[Debtor.Name].Value.ToString()), out D))
                    { }
                long C = 0;
                if (row.Cells[Creditor.Name].Value != null)
                    if (long.TryParse(common.commonFunction.removeNonNumericChar(row.Cells[Creditor.Name].Value.ToString()), out C))
                    { }
                // A row with one side, neither side, or negative amounts passes. Only a row with
                // two positive sides is selected and rejected.
                if (D > 0 && C > 0)
                {
                    row.Selected = true;
                    common.FarsiMSGBox.Show("در يک رديف نمي توان هم مقدار بدهکار و هم مقدار بستانکار وارد نمود");
                    return false;
                }
            }

            // Reads the totals that ShowSum wrote, not the rows themselves, so the check is only
            // as current as the last ShowSum run.
            long DebtorSum = convert.ToInt64(common.commonFunction.removeNonNumericChar(dgv1.Rows[dgv1.Rows.Count - 1].Cells[Debtor.Name].Value.ToString()));
            long CreditorSum = convert.ToInt64(common.commonFunction.removeNonNumericChar(dgv1.Rows[dgv1.Rows.Count - 1].Cells[Creditor.Name].Value.ToString()));

            // The comparison includes the fee, since ShowSum has already added KarmozdAmount to
            // the creditor total.
            if (DebtorSum != CreditorSum)
            {
                string msg = "جمع بدهکار و بستانکار با هم برابر نمي باشد";
                common.FarsiMSGBox.Show(msg);
                return false;
            }
            // Example: a fee of 100,000 with a salary share of 120,000 is rejected. A share of
            // 80,000 passes, and SaveDoc later stores a CostPart of 20,000.
            if (SallaryPart.Value > KarmozdAmount.Value)
            {
                SallaryPart.Focus();
                common.FarsiMSGBox.Show("مبلغ مربوط به حقوق هيئت مديره نمی تواند بيشتر از مانده کارمزد باشد");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Confirm handler. SoodeAnbashtehAccountId must be set, the entries must pass validation,
        /// and only after that is the document saved and the form closed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Without a positive SoodeAnbashtehAccountId the form closes with CANCEL_STATE and
            // saves nothing. That Close still goes through the balance check in FormClosing.
            if (!(AccountingEngin.AccountingVariables.SoodeAnbashtehAccountId > 0))
            {
                common.FarsiMSGBox.Show("در منوی تنظیمات حسابداری حساب سود انباشته را تعیین کنید");
                winState = common.vars.CANCEL_STATE;
                Close();
                return;
            }


            // Validation failure leaves the form open with winState unchanged.
            if (!isDataEntryValid()) return;
            SaveDoc();
            // Bumps the DocsCount setting in memory. Nothing in this method persists the settings.
            LoanCenter.Properties.Settings.Default.DocsCount++;
            common.FarsiMSGBox.Show("با موفقيت ثبت گرديد");
            // Reached only after SaveDoc returns normally. An exception in SaveDoc skips the state
            // change and the Close.
            winState = common.vars.NEXT_STATE;
            Close();
        }


        /// <summary>
        /// Rebuilds this year's DocType_CreateNewFiscalYear document. It keeps the old DocNo, docId
        /// and IssueDate, carries over stored member and heir lines, and replaces the old document
        /// with the new one. Lines are added in a fixed order: grid debit rows, stored debit lines,
        /// grid credit rows, stored credit lines, then the fee credit. sortId numbers them 1, 2, 3
        /// and so on.
        /// </summary>
        private void SaveDoc()
        {

            common.DBAccess db = common.commonFunction.getDB();

            // Gets the existing document's header values, so the rebuilt document keeps its
            // number, id and issue date.
            db.SelectSql = "SELECT * FROM docs WHERE (docs.fiscalYearId = " + AccountingEngin.AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingEngin.AccountingVariables.DocType_CreateNewFiscalYear + "')"; ;

            long docNo = db.GetLong("DocNo");
            long DocId = db.GetLong("docId");
            long IssueDate = db.GetLong("IssueDate");

            // Member and heir accounts are kept out of the grid, so their docFormals lines are
            // copied from the old document. This query has to run before DeleteDoc removes those
            // lines.
            db.SelectSql =
            "SELECT  docRows.isDebtor, docFormals.accountId, docFormals.debtor, docFormals.creditor  FROM         docFormals INNER JOIN                  docMiddles ON docFormals.docMiddleId= docMiddles.docMiddleId INNER JOIN                  docRows ON docMiddles.docRowId= docRows.docRowId INNER JOIN                        docs ON docRows.docId = docs.docId" +
            "  WHERE     (docs.fiscalYearId = " + AccountingEngin.AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingEngin.AccountingVariables.DocType_CreateNewFiscalYear + "')" +
             "  AND ((docFormals.accountId IN" +
             " (SELECT creditorAcountID FROM Member)" +
           " ) OR (docFormals.accountId IN" +
            " (SELECT DebtorAcountID FROM Member)" +
           " ) OR(docFormals.accountId IN " +
           " (SELECT DebtorACID FROM Heir)" +
             " ) OR(docFormals.accountId IN " +
           " (SELECT CreditorACID FROM Heir)" +
             " )) ORDER BY docRows.isDebtor DESC "; //بدهکار ها 1 هستند و اول می آیند
            System.Data.DataSet AllFormalCountRows = db.GetDataSet();


            AccountingEngin.DocWorker DW = new AccountingEngin.DocWorker();
            // Reuses DocWorker's own db if it has one; otherwise it uses the db opened here.
            if (DW.db == null)
                DW.db = db;
            DW.db.KeepConnection = true;
            AccountingEngin.docClass doc = new AccountingEngin.docClass();
            doc.attachment = "";
            doc.debtorSum = 0;
            doc.creditorSum = 0;
            // Reuses the old docId. DeleteDoc runs just before DW.SaveDoc, so the old rows are
            // removed under this id before the new ones are saved.
            doc.docId = DocId;
            doc.docNo = docNo;
            doc.docType = AccountingEngin.AccountingVariables.DocType_CreateNewFiscalYear;
            doc.fiscalYearId = AccountingEngin.AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            doc.issueDate = IssueDate;
            doc.orgId = AppSetting.LoanCenterID;
            doc.signer1 = AccountingEngin.AccountingVariables.signer1;
            doc.signer2 = AccountingEngin.AccountingVariables.signer2;
            doc.signer3 = AccountingEngin.AccountingVariables.signer3;
            doc.signer4 = AccountingEngin.AccountingVariables.signer4;
            doc.signer5 = AccountingEngin.AccountingVariables.signer5;
            doc.title = AccountingEngin.AccountingVariables.DocTitle_CreateNewFiscalYear;

            // Running line number. Each createDocRow call receives sortId + 1, and sortId is then
            // incremented.
            int sortId = 0;

            // rows starts null and is replaced by the result of each MergDocRows call. arRow is a
            // one-element carrier refilled for every new line.
            AccountingEngin.docRowClass[] rows = null;
            AccountingEngin.docRowClass[] arRow = new AccountingEngin.docRowClass[1];
            // The progress maximum is reset before each later pass, to the row count that pass
            // walks.
            common.frmProgress frm = common.frmProgress.ShowProgress("در حال ايجاد سند افتتاحيه...", dgv1.Rows.Count + 1);
            foreach (DataGridViewRow dgvr in dgv1.Rows)
            {

                frm.Increase();
                // Skips the totals row and both residual rows. Their amounts exist only to balance
                // the totals on screen.
                if (dgvr.Index == dgv1.Rows.Count - 1) continue;
                if (System.Convert.ToInt64(dgvr.Cells[accountId.Name].Value.ToString()) == AccountingEngin.AccountingVariables.VamAccountId) continue;
                if (System.Convert.ToInt64(dgvr.Cells[accountId.Name].Value.ToString()) == AccountingEngin.AccountingVariables.SarmayeAccountId) continue;
                long D = 0;
                if (dgvr.Cells[Debtor.Name].Value != null)
                    long.TryParse(common.commonFunction.removeNonNumericChar(dgvr.Cells[Debtor.Name].Value.ToString()), out D);
                long C = 0;
                if (dgvr.Cells[Creditor.Name].Value != null)
                    long.TryParse(common.commonFunction.removeNonNumericChar(dgvr.Cells[Creditor.Name].Value.ToString()), out C);
                // The first pass takes only rows with a positive debtor side and no positive
                // creditor side. Rows with both sides positive never get here, because
                // isDataEntryValid rejects them.
                if (D <= 0) continue;
                if (C > 0) continue;

                // D is positive at this point, so (D > 0) passes true and the line is a debit.
                arRow[0] = DW.createDocRow(doc.orgId, convert.ToInt64(dgvr.Cells[accountId.Name].Value.ToString()), (D > 0),
                            D, doc.issueDate, sortId + 1, null, "");
                doc.debtorSum += D;
                doc.creditorSum += C;
                rows = DW.MergDocRows(rows, arRow, false);
                sortId++;
            }
            frm.progressBar1.Value = 0;
            frm.progressBar1.Maximum = AllFormalCountRows.Tables[0].Rows.Count;
            foreach (System.Data.DataRow dr in AllFormalCountRows.Tables[0].Rows)
            {
                frm.Increase();
                // First pass over the stored lines: only those with isDebtor "1", so debit lines
                // stay together in the document's order.
                if (!dr["isDebtor"].ToString().Equals("1")) continue;
                // The amount is debtor plus creditor, which equals whichever side is nonzero.
                // Example: debtor 250,000 and creditor 0 gives a 250,000 debit line. A NULL amount
                // column would make Convert.ToInt64 throw.
                arRow[0] = DW.createDocRow(doc.orgId, convert.ToInt64(dr["accountId"].ToString()), true,
                   convert.ToInt64(dr["debtor"].ToString()) + convert.ToInt64(dr["creditor"].ToString()), doc.issueDate, sortId + 1, null, "");
                doc.debtorSum += System.Convert.ToInt64(dr["debtor"].ToString());
                doc.creditorSum += System.Convert.ToInt64(dr["creditor"].ToString());
                rows = DW.MergDocRows(rows, arRow, false);
                sortId++;
            }

            frm.progressBar1.Value = 0;
            frm.progressBar1.Maximum = dgv1.Rows.Count;
            // Third pass: grid rows with a positive creditor side and no positive debtor side,
            // skipping the same three rows as the first pass.
            foreach (DataGridViewRow dgvr in dgv1.Rows)
            {
                frm.Increase();
                if (dgvr.Index == dgv1.Rows.Count - 1) continue;
                if (System.Convert.ToInt64(dgvr.Cells[accountId.Name].Value.ToString()) == AccountingEngin.AccountingVariables.VamAccountId) continue;
                if (System.Convert.ToInt64(dgvr.Cells[accountId.Name].Value.ToString()) == AccountingEngin.AccountingVariables.SarmayeAccountId) continue;
                long D = 0;
                if (dgvr.Cells[Debtor.Name].Value != null)
                    long.TryParse(common.commonFunction.removeNonNumericChar(dgvr.Cells[Debtor.Name].Value.ToString()), out D);
                long C = 0;
                if (dgvr.Cells[Creditor.Name].Value != null)
                    long.TryParse(common.commonFunction.removeNonNumericChar(dgvr.Cells[Creditor.Name].Value.ToString()), out C);
                if (C <= 0) continue;
                if (D > 0) continue;
                // D is at most 0 here, so (D > 0) passes false and the line is a credit.
                arRow[0] = DW.createDocRow(doc.orgId, convert.ToInt64(dgvr.Cells[accountId.Name].Value.ToString()), (D > 0),
                            C, doc.issueDate, sortId + 1, null, "");
                doc.debtorSum += D;
                doc.creditorSum += C;
                rows = DW.MergDocRows(rows, arRow, false);
                sortId++;
            }


            frm.progressBar1.Value = 0;
            frm.progressBar1.Maximum = AllFormalCountRows.Tables[0].Rows.Count;
            foreach (System.Data.DataRow dr in AllFormalCountRows.Tables[0].Rows)
            {
                frm.Increase();
                // Stored lines not flagged isDebtor "1" are posted as credits in the fourth pass.
                if (dr["isDebtor"].ToString().Equals("1")) continue;
                arRow[0] = DW.createDocRow(doc.orgId, convert.ToInt64(dr["accountId"].ToString()), false,
                   convert.ToInt64(dr["debtor"].ToString()) + convert.ToInt64(dr["creditor"].ToString()), doc.issueDate, sortId + 1, null, "");
                doc.debtorSum += System.Convert.ToInt64(dr["debtor"].ToString());
                doc.creditorSum += System.Convert.ToInt64(dr["creditor"].ToString());
                rows = DW.MergDocRows(rows, arRow, false);
                sortId++;
            }

            // A positive fee becomes one credit line and replaces this fiscal year's
            // LoanInterestParts row. Example: a fee of 100,000 with a salary share of 30,000
            // stores OperatorPart 30,000 and CostPart 70,000. When the fee is zero the existing
            // LoanInterestParts row is left untouched.
            if (KarmozdAmount.Value > 0)
            {
                arRow[0] = DW.createDocRow(doc.orgId, AccountingEngin.AccountingVariables.LoanIntrestRevenueAccountId, false,
                           KarmozdAmount.Value, doc.issueDate, sortId + 1, null, "");
                rows = DW.MergDocRows(rows, arRow, false);
                sortId++;
                doc.creditorSum += KarmozdAmount.Value;
                common.DBAccess db1 = common.commonFunction.getDB("LoanInterestParts");
                db1.SetCondition("FiscalYearId=" + AccountingEngin.AccountingVariables.FiscalYearId.ToString());
                // Deletes before inserting, so each fiscal year keeps at most one row from this
                // path.
                db1.Delete();
                db1.RemoveCondition();
                db1.AddLong("FiscalYearId", AccountingEngin.AccountingVariables.FiscalYearId);
                db1.AddLong("OperatorPart", SallaryPart.Value);
                db1.AddLong("CostPart", KarmozdAmount.Value - SallaryPart.Value);
                db1.Insert();
                db1.Clear();
            }
            // The old document is deleted only after every new line has been built from the grid
            // and from the stored lines read earlier.
            doc.docRows = rows;
            DeleteDoc(DocId);
            doc = DW.SaveDoc(doc);
            frm.Close();

        }


        /// <summary>
        /// Removes a document and all its lines by id. docFormals and docMiddles go first, because
        /// their subqueries find them through docRows.docId. Deleting docRows first would leave
        /// those lines with nothing to match.
        /// </summary>
        private void DeleteDoc(long docID)
        {
            common.DBAccess db = common.commonFunction.getDB();
            db.ExecuteSQL("delete from docFormals  where docFormals.docMiddleId in (select docMiddleId from docMiddles where docRowId in  (select docRowId from docRows where docId=" + docID.ToString() + "))");
            db.ExecuteSQL("delete from docMiddles where docRowId in  (select docRowId from docRows where docId=" + docID.ToString() + ")");

            // The document header is deleted next, and then its docRows.
            db.SetTableName("docs");
            db.SetCondition("docID=" + docID.ToString());
            db.Delete();

            db.SetTableName("docRows");
            db.SetCondition("docID=" + docID.ToString());
            db.Delete();

            db.Clear();
        }

        /// <summary>
        /// Close raises FormClosing, so unequal totals also block this button. Pressing Escape does
        /// the same, since BTNExit is the form's CancelButton.
        /// </summary>
        private void BTNExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// KeyPreview is on, so key presses reach this handler before the focused control. Handling
        /// is passed to Common.CF.HandleKeyDown.
        /// </summary>
        private void frmSelectDate_KeyDown(object sender, KeyEventArgs e)
        {
            string KeyName = e.KeyCode.ToString().ToUpper();
            Common.CF.HandleKeyDown(this, sender, e);
        }

        /// <summary>
        /// After a user edit, stores the cell as a long and recomputes the totals. Text that fails
        /// to parse after removeNonNumericChar is stored as 0, and an emptied cell also becomes 0.
        /// </summary>
        private void dgv1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips events caused by loading and by this handler's own write below.
            if (IsFirstTime) return;
            long Val = 0;
            if (dgv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                if (long.TryParse(common.commonFunction.removeNonNumericChar(dgv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()), out Val))
                { }
            // Writing Value raises CellValueChanged again. The raised flag makes that nested call
            // return at once, and ShowSum runs only after the flag is cleared.
            IsFirstTime = true;
            dgv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Val;
            IsFirstTime = false;
            ShowSum();

        }

        /// <summary>
        /// A fee change moves the creditor total, so the totals row is refreshed.
        /// </summary>
        private void KarmozdAmount_ValueChanged(object sender, common.ValueChangedEventArgs e)
        {
            ShowSum();
        }

        /// <summary>
        /// Blocks every close while the two totals differ, whether it comes from Exit, Escape or
        /// button1_Click. After a successful save the totals are already equal, so the close goes
        /// through.
        /// </summary>
        private void frmCreateFirstDoc_FormClosing(object sender, FormClosingEventArgs e)
        {
            long DebtorSum = convert.ToInt64(common.commonFunction.removeNonNumericChar(dgv1.Rows[dgv1.Rows.Count - 1].Cells[Debtor.Name].Value.ToString()));
            long CreditorSum = convert.ToInt64(common.commonFunction.removeNonNumericChar(dgv1.Rows[dgv1.Rows.Count - 1].Cells[Creditor.Name].Value.ToString()));

            if (DebtorSum != CreditorSum)
            {
                string msg = "جمع بدهکار و بستانکار با هم برابر نمي باشد";
                common.FarsiMSGBox.Show(msg);
                e.Cancel = true;
            }

        }

        /// <summary>
        /// Frees the designer's component container, which holds imageList1, then lets the base
        /// form dispose the rest.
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
        /// Builds the layout. The settings the code depends on are AllowUserToAddRows off, which
        /// keeps the totals row last, the CellValueChanged, ValueChanged, FormClosing and KeyDown
        /// hooks, KeyPreview on, and N0 formatting on the Debtor and Creditor columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle debtorStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle creditorStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateNewFiscalYearDoc));
            this.groupBox3 = new GroupBox();
            this.dgv1 = new DataGridView();
            this.accountId = new DataGridViewTextBoxColumn();
            this.AccountCode = new DataGridViewTextBoxColumn();
            this.AccountTitle = new DataGridViewTextBoxColumn();
            this.Debtor = new DataGridViewTextBoxColumn();
            this.Creditor = new DataGridViewTextBoxColumn();
            this.AccountBase = new DataGridViewTextBoxColumn();
            this.imageList1 = new ImageList(this.components);
            this.BTNExit = new Button();
            this.button1 = new Button();
            this.groupBox1 = new GroupBox();
            this.KarmozdAmount = new common.NumberBox();
            this.label1 = new Label();
            this.label6 = new Label();
            this.SallaryPart = new common.NumberBox();
            this.label4 = new Label();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.dgv1);
            this.groupBox3.Location = new System.Drawing.Point(11, 12);
            this.groupBox3.Margin = new Padding(2, 3, 2, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new Padding(2, 3, 2, 3);
            this.groupBox3.RightToLeft = RightToLeft.Yes;
            this.groupBox3.Size = new System.Drawing.Size(727, 326);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "مانده منتقل شده حسابها از سال قبل را در ليست زير تنظيم نمائيد";
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            this.dgv1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            headerStyle.Font = new System.Drawing.Font("Tahoma", 9F);
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.Padding = new Padding(0, 2, 0, 2);
            headerStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            headerStyle.SelectionForeColor = System.Drawing.Color.Black;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new DataGridViewColumn[] {
            this.accountId,
            this.AccountCode,
            this.AccountTitle,
            this.Debtor,
            this.Creditor,
            this.AccountBase});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("Tahoma", 9F);
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(220)))), ((int)(((byte)(162)))));
            cellStyle.SelectionForeColor = System.Drawing.Color.Black;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = cellStyle;
            this.dgv1.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new System.Drawing.Point(15, 20);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.Size = new System.Drawing.Size(707, 300);
            this.dgv1.TabIndex = 1;
            this.dgv1.CellValueChanged += new DataGridViewCellEventHandler(this.dgv1_CellValueChanged);
            // 
            // accountId
            // 
            this.accountId.HeaderText = "accountId";
            this.accountId.Name = "accountId";
            this.accountId.ReadOnly = true;
            this.accountId.Visible = false;
            // 
            // AccountCode
            // 
            this.AccountCode.HeaderText = "کد حساب";
            this.AccountCode.Name = "AccountCode";
            this.AccountCode.ReadOnly = true;
            this.AccountCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.AccountCode.Width = 75;
            // 
            // AccountTitle
            // 
            this.AccountTitle.HeaderText = "نام حساب";
            this.AccountTitle.Name = "AccountTitle";
            this.AccountTitle.ReadOnly = true;
            this.AccountTitle.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.AccountTitle.Width = 220;
            // 
            // Debtor
            // 
            debtorStyle.Format = "N0";
            debtorStyle.NullValue = null;
            this.Debtor.DefaultCellStyle = debtorStyle;
            this.Debtor.HeaderText = "بدهکار";
            this.Debtor.Name = "Debtor";
            this.Debtor.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Debtor.Width = 130;
            // 
            // Creditor
            // 
            creditorStyle.Format = "N0";
            this.Creditor.DefaultCellStyle = creditorStyle;
            this.Creditor.HeaderText = "بستانکار";
            this.Creditor.Name = "Creditor";
            this.Creditor.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Creditor.Width = 130;
            // 
            // AccountBase
            // 
            this.AccountBase.HeaderText = "ماهيت";
            this.AccountBase.Name = "AccountBase";
            this.AccountBase.ReadOnly = true;
            this.AccountBase.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.AccountBase.Width = 80;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "OK.png");
            this.imageList1.Images.SetKeyName(1, "Delete, Cancel.png");
            // 
            // BTNExit
            // 
            this.BTNExit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.BTNExit.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.BTNExit.DataBindings.Add(new Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.BTNExit.DialogResult = DialogResult.Cancel;
            this.BTNExit.FlatStyle = FlatStyle.Flat;
            this.BTNExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTNExit.ImageKey = "Delete, Cancel.png";
            this.BTNExit.ImageList = this.imageList1;
            this.BTNExit.Location = new System.Drawing.Point(585, 496);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(71, 30);
            this.BTNExit.TabIndex = 5;
            this.BTNExit.Text = "انصراف";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.UseVisualStyleBackColor = true;
            this.BTNExit.Click += new EventHandler(this.BTNExit_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.button1.BackColor = LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button1.DataBindings.Add(new Binding("BackColor", LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.ImageKey = "OK.png";
            this.button1.ImageList = this.imageList1;
            this.button1.Location = new System.Drawing.Point(662, 496);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(71, 30);
            this.button1.TabIndex = 576;
            this.button1.Text = "تائيد";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.KarmozdAmount);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.SallaryPart);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(11, 344);
            this.groupBox1.Margin = new Padding(2, 3, 2, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(2, 3, 2, 3);
            this.groupBox1.RightToLeft = RightToLeft.Yes;
            this.groupBox1.Size = new System.Drawing.Size(727, 146);
            this.groupBox1.TabIndex = 577;
            this.groupBox1.TabStop = false;
            // 
            // KarmozdAmount
            // 
            this.KarmozdAmount.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.KarmozdAmount.BackColor = System.Drawing.SystemColors.Window;
            this.KarmozdAmount.BorderStyle = BorderStyle.FixedSingle;
            this.KarmozdAmount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KarmozdAmount.Location = new System.Drawing.Point(329, 80);
            this.KarmozdAmount.MaxLength = 32767;
            this.KarmozdAmount.Name = "KarmozdAmount";
            this.KarmozdAmount.ReadOnly = false;
            this.KarmozdAmount.ShowZeroValue = true;
            this.KarmozdAmount.Size = new System.Drawing.Size(148, 22);
            this.KarmozdAmount.TabIndex = 41;
            this.KarmozdAmount.TextAlign = HorizontalAlignment.Left;
            this.KarmozdAmount.UseAsCurrency = true;
            this.KarmozdAmount.Value = ((long)(0));
            this.KarmozdAmount.ValueChanged += new common.NumberBox.ValueChangedCompletedEventHandler(this.KarmozdAmount_ValueChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(483, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(225, 18);
            this.label1.TabIndex = 40;
            this.label1.Text = "مانده کارمزد منتقل شده : ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(226)))), ((int)(((byte)(237)))));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(239, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(469, 28);
            this.label6.TabIndex = 39;
            this.label6.Text = "در صورتي که از سال قبل مبلغي از کارمزد باقي مانده است آنرا در کادر زير مشخص نمائيد";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SallaryPart
            // 
            this.SallaryPart.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.SallaryPart.BackColor = System.Drawing.SystemColors.Window;
            this.SallaryPart.BorderStyle = BorderStyle.FixedSingle;
            this.SallaryPart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.SallaryPart.Location = new System.Drawing.Point(329, 108);
            this.SallaryPart.MaxLength = 32767;
            this.SallaryPart.Name = "SallaryPart";
            this.SallaryPart.ReadOnly = false;
            this.SallaryPart.ShowZeroValue = true;
            this.SallaryPart.Size = new System.Drawing.Size(148, 22);
            this.SallaryPart.TabIndex = 23;
            this.SallaryPart.TextAlign = HorizontalAlignment.Left;
            this.SallaryPart.UseAsCurrency = true;
            this.SallaryPart.Value = ((long)(0));
            // 
            // label4
            // 
            this.label4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(483, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(225, 18);
            this.label4.TabIndex = 22;
            this.label4.Text = "مبلغ مانده مربوط به حقوق عوامل اجرائي :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmCreateNewFiscalYearDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = LoanCenter.Properties.Settings.Default.FormBackColor;
            this.CancelButton = this.BTNExit;
            this.ClientSize = new System.Drawing.Size(749, 538);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.groupBox3);
            this.DataBindings.Add(new Binding("BackColor", LoanCenter.Properties.Settings.Default, "FormBackColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.Font = LoanCenter.Properties.Settings.Default.GlobalFont;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(765, 542);
            this.Name = "frmCreateNewFiscalYearDoc";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            this.Text = "ايجاد سند افتتاحيه";
            this.FormClosing += new FormClosingEventHandler(this.frmCreateFirstDoc_FormClosing);
            this.KeyDown += new KeyEventHandler(this.frmSelectDate_KeyDown);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
