/*
 * Builds the current fiscal year's opening document in a grid of permanent leaf accounts, where
 * the user enters each account's carried-over debit or credit amount and saves them all as one
 * document. The constructor runs LoadData, which lists accounts by balance side and level, copies
 * amounts from any existing opening document, and appends a total row that must stay the grid's
 * last row. When a cell changes, dgv1_CellValueChanged rewrites the edit as a number and calls
 * ShowSum to refresh that total row. The shared IsFirstTime flag silences both methods while
 * loading and while they write to the grid themselves. On confirmation, isDataEntryValid checks
 * the rows and totals, then SaveDoc deletes the stored document under the same id and writes the
 * rebuilt one, carrying over the MemberAcountIDs and HeirAcountIDs lines read from the old one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccountingEngin;
using common;
using WeifenLuo.WinFormsUI.Docking;
using Common;


namespace LoanCenter
{
    public partial class frmCreateFirstDoc : DockContent
    {
        /// <summary>
        /// Outcome flag for the code that opened the form. It stays at CANCEL_STATE unless
        /// button1_Click finishes a save, which sets NEXT_STATE just before closing.
        /// </summary>
        public int winState = common.vars.CANCEL_STATE;

        /// <summary>
        /// Guard shared by ShowSum and dgv1_CellValueChanged: while it is true, both return at
        /// once. It starts true so that the many cell writes made by LoadData raise
        /// CellValueChanged without summing anything. The two methods also set it briefly around
        /// their own writes.
        /// </summary>
        bool IsFirstTime = true;

        /// <summary>
        /// Order matters here. The grid columns must exist before LoadData adds rows. The flag is
        /// cleared only after loading, because ShowSum returns while it is set and has to write the
        /// first totals into the total row that LoadData appends last.
        /// </summary>
        public frmCreateFirstDoc()
        {
            
            InitializeComponent();
            LoadData();
            IsFirstTime = false;
            ShowSum();
        }
      
        /// <summary>
        /// Fills dgv1 in fixed groups: debit-side accounts (accountBase 0), then credit-side
        /// accounts (accountBase 1) plus the LoanIntrestRevenueAccountId account, then two-sided
        /// accounts (accountBase 2), each group by level 1, 2 and 3. For most levels, a listing
        /// query adds one row per permanent leaf account that is in neither MemberAcountIDs nor
        /// HeirAcountIDs. A second query then copies amounts from this fiscal year's opening
        /// document onto the matching rows. Finally the rows are colored by side and the total row
        /// is appended.
        /// </summary>
        private void LoadData()
        {

            // One DBAccess object serves every query in this method. Each query replaces SelectSql
            // before the next GetDataSet call, and the object is cleared once at the end.
            common.DBAccess db = common.commonFunction.getDB();
            db.KeepConnection = true;

            //------- بدهکار


            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId "
                           + " FROM  accounts "
                           + " WHERE (accounts.accountLevel = 1) AND (accounts.haschild = 0) AND (accounts.accountBase = 0)"
                           + "AND (accounts.isPermanent = 1)  AND"
							+ "(accounts.accountId NOT IN (SELECT AccountID FROM MemberAcountIDs)) AND"
                           + "(accounts.accountId NOT IN (SELECT AccountID FROM HeirAcountIDs))";

            DataSet ds = db.GetDataSet();
            // Each new row gets its id, code, title and the debit-side label (the same text as the
            // Debtor column header). Its Debtor and Creditor cells stay null unless the fill pass
            // that follows finds an amount.
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow _dr in ds.Tables[0].Rows)
                {
                    // Rows.Add() appends an empty row, which is then fetched back as the last row
                    // so its cells can be set. Because AllowUserToAddRows is false, no placeholder
                    // row follows it.
                    dgv1.Rows.Add();
                    DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];

                    // accountId is stored as text. Every later lookup in this method compares it
                    // with ToString() of a data row value.
                    dgvr.Cells[accountId.Name].Value = _dr["accountId"].ToString();
                    dgvr.Cells[AccountCode.Name].Value = _dr["accountCode"].ToString();
                    dgvr.Cells[AccountTitle.Name].Value = _dr["title"].ToString();
                    dgvr.Cells[AccountBase.Name].Value = "بدهکار";
                }
            }
            // Level-1 accounts take their amounts from docRows, the top line level of this fiscal
            // year's opening document. The level-2 and level-3 fill queries read docMiddles and
            // docFormals instead, joined up through their parent rows to reach docs.
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId, docRows.debtor, docRows.creditor "
                          + " FROM         docRows INNER JOIN"
                          + "                       docs ON docRows.docId = docs.docId INNER JOIN"
                          + "                       accounts ON docRows.accountId = accounts.accountId "
                          + " WHERE     (docs.fiscalYearId = " + AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingVariables.DocType_MainFirstDoc + "')"		
					+ " AND (accounts.accountLevel = 1) AND (accounts.haschild = 0) AND (accounts.accountBase = 0)"
                          + " AND (accounts.isPermanent = 1)  AND"
							+ "(accounts.accountId NOT IN (SELECT AccountID FROM MemberAcountIDs)) AND"
                           + "(accounts.accountId NOT IN (SELECT AccountID FROM HeirAcountIDs))";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                // Every document line is checked against every grid row, and a row with the same
                // accountId receives the amounts. If an account has several lines, the last line
                // read wins for each column it carries.
                foreach (DataRow _dr in ds.Tables[0].Rows)
                {
                    foreach (DataGridViewRow dgvr in dgv1.Rows)
                    {
                        if (dgvr.Cells[accountId.Name].Value.ToString().Equals(_dr["accountId"].ToString()))
                        {
                            // A database NULL comes back as DBNull.Value, whose ToString() is the
                            // empty string, so the Equals check is what skips NULL amounts.
                            // Example: a line with debtor 5000 and creditor NULL sets only the
                            // Debtor cell to 5000.
                            if (_dr["debtor"] != null)
                                if (!_dr["debtor"].ToString().Equals(""))
                                    dgvr.Cells[Debtor.Name].Value = Convert.ToInt64(_dr["debtor"].ToString());

                            if (_dr["creditor"] != null)
                                if (!_dr["creditor"].ToString().Equals(""))
                                    dgvr.Cells[Creditor.Name].Value = Convert.ToInt64(_dr["creditor"].ToString());
                        }
                    }
                }
            }

            // Level-2 debit-side accounts get the same listing, except for accounts claimed by a
            // region.
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId "
                          + " FROM  accounts "
                          + " WHERE (accounts.accountLevel = 2) AND (accounts.haschild = 0) AND (accounts.accountBase = 0)"
                          + "AND (accounts.isPermanent = 1)  AND"
							+ "(accounts.accountId NOT IN (SELECT AccountID FROM MemberAcountIDs)) AND"
                           + "(accounts.accountId NOT IN (SELECT AccountID FROM HeirAcountIDs))";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow _dr in ds.Tables[0].Rows)
                {
                    // An account equal to the DebtorAcountID of any entry in Regions.AllRegions
                    // gets no row. Its amounts in the level-2 fill query then find no matching
                    // grid row and are dropped.
                    bool Isfind = false;
                    foreach (RegionClass mc in Regions.AllRegions)
                    {
                        if (mc.DebtorAcountID.ToString()== _dr["accountId"].ToString())
                            Isfind=true;
                    }
                    if (Isfind)
                        continue;
                
                    dgv1.Rows.Add();
                    DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];

                    dgvr.Cells[accountId.Name].Value = _dr["accountId"].ToString();
                    dgvr.Cells[AccountCode.Name].Value = _dr["accountCode"].ToString();
                    dgvr.Cells[AccountTitle.Name].Value = _dr["title"].ToString();
                    dgvr.Cells[AccountBase.Name].Value = "بدهکار";
                }
            }
            // Level-2 amounts come from docMiddles lines, reached through their docRows parent to
            // filter by the opening document of this fiscal year.
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId, docMiddles.debtor, docMiddles.creditor "
                          + " FROM         docMiddles INNER JOIN"
                         + "                    docRows ON docMiddles.docRowId= docRows.docRowId INNER JOIN"
						 + "                       docs ON docRows.docId = docs.docId INNER JOIN"
                          + "                       accounts ON docMiddles.accountId = accounts.accountId "
                          + " WHERE     (docs.fiscalYearId = " + AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingVariables.DocType_MainFirstDoc + "')" 
					+ " AND (accounts.accountLevel = 2) AND (accounts.haschild = 0) AND (accounts.accountBase = 0)"
                          + " AND (accounts.isPermanent = 1)  AND"
							+ "(accounts.accountId NOT IN (SELECT AccountID FROM MemberAcountIDs)) AND"
                           + "(accounts.accountId NOT IN (SELECT AccountID FROM HeirAcountIDs))";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow _dr in ds.Tables[0].Rows)
                {
                    foreach (DataGridViewRow dgvr in dgv1.Rows)
                    {
                        if (dgvr.Cells[accountId.Name].Value.ToString().Equals(_dr["accountId"].ToString()))
                        {
                            if (_dr["debtor"] != null)
                                if (!_dr["debtor"].ToString().Equals(""))
                                    dgvr.Cells[Debtor.Name].Value = Convert.ToInt64(_dr["debtor"].ToString());

                            if (_dr["creditor"] != null)
                                if (!_dr["creditor"].ToString().Equals(""))
                                    dgvr.Cells[Creditor.Name].Value = Convert.ToInt64(_dr["creditor"].ToString());
                        }
                    }
                }
            }
            
            // Level-3 debit-side accounts are listed with no region check.
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId "
                          + " FROM  accounts "
                          + " WHERE (accounts.accountLevel = 3) AND (accounts.haschild = 0) AND (accounts.accountBase = 0)"
                          + "AND (accounts.isPermanent = 1)  AND"
							+ "(accounts.accountId NOT IN (SELECT AccountID FROM MemberAcountIDs)) AND"
                           + "(accounts.accountId NOT IN (SELECT AccountID FROM HeirAcountIDs))";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow _dr in ds.Tables[0].Rows)
                {
                    dgv1.Rows.Add();
                    DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];

                    dgvr.Cells[accountId.Name].Value = _dr["accountId"].ToString();
                    dgvr.Cells[AccountCode.Name].Value = _dr["accountCode"].ToString();
                    dgvr.Cells[AccountTitle.Name].Value = _dr["title"].ToString();
                    dgvr.Cells[AccountBase.Name].Value = "بدهکار";
                }
            }
            
            // Level-3 amounts come from docFormals lines, joined through docMiddles and docRows up
            // to docs.
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId, docFormals.debtor, docFormals.creditor "
                          + " FROM         docFormals INNER JOIN"
                          + "                    docMiddles ON docFormals.docMiddleId= docMiddles.docMiddleId INNER JOIN"
						 + "                    docRows ON docMiddles.docRowId= docRows.docRowId INNER JOIN"
						 + "                       docs ON docRows.docId = docs.docId INNER JOIN"
                          + "                       accounts ON docFormals.accountId = accounts.accountId "
						+ " WHERE     (docs.fiscalYearId = " + AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingVariables.DocType_MainFirstDoc + "')"
					+ " AND (accounts.accountLevel = 3) AND (accounts.haschild = 0) AND (accounts.accountBase = 0)"
                          + " AND (accounts.isPermanent = 1)  AND"
							+ "(accounts.accountId NOT IN (SELECT AccountID FROM MemberAcountIDs)) AND"
                           + "(accounts.accountId NOT IN (SELECT AccountID FROM HeirAcountIDs))";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow _dr in ds.Tables[0].Rows)
                {
                    foreach (DataGridViewRow dgvr in dgv1.Rows)
                    {
                        if (dgvr.Cells[accountId.Name].Value.ToString().Equals(_dr["accountId"].ToString()))
                        {
                            if (_dr["debtor"] != null)
                                if (!_dr["debtor"].ToString().Equals(""))
                                    dgvr.Cells[Debtor.Name].Value = Convert.ToInt64(_dr["debtor"].ToString());

                            if (_dr["creditor"] != null)
                                if (!_dr["creditor"].ToString().Equals(""))
                                    dgvr.Cells[Creditor.Name].Value = Convert.ToInt64(_dr["creditor"].ToString());
                        }
                    }
                }
            }


            // Accounts listed in KossooratCodes with isghest=1 get one row each, holding their
            // docMiddles debit and credit summed over the opening document and grouped per
            // account. Example: two docMiddles lines of 3000 and 2000 debit for one account give a
            // single row showing 5000.
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId,sum(docMiddles.debtor) debtor , sum(docMiddles.creditor )   creditor "
                        + " FROM         docMiddles inner join docRows on docRows.docRowId=docMiddles.docRowId INNER JOIN"
                        + "                       docs ON docRows.docId = docs.docId INNER JOIN"
                        + "                       accounts ON docMiddles.accountId = accounts.accountId "
                        + " WHERE     (docs.fiscalYearId = " + AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingVariables.DocType_MainFirstDoc + "')  AND "
                        + " accounts.accountid in ( select accountId from KossooratCodes where isghest=1)"
                        + " group by  accounts.accountCode, accounts.title, accounts.accountId ";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                // d and c stay 0 throughout the loop, so each cell receives the summed value
                // unchanged.
                long d = 0;
                long c = 0;

                foreach (DataRow _dr in ds.Tables[0].Rows)
                {


                    // Unlike the fill passes, these rows are appended directly with their sums
                    // rather than matched against rows already in the grid.
                    dgv1.Rows.Add();
                    DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];

                    dgvr.Cells[accountId.Name].Value = _dr["accountId"].ToString();
                    dgvr.Cells[AccountCode.Name].Value = _dr["accountCode"].ToString();
                    dgvr.Cells[AccountTitle.Name].Value = _dr["title"].ToString();
                    dgvr.Cells[AccountBase.Name].Value = "بدهکار";

                    if (_dr["debtor"] != null)
                        if (!_dr["debtor"].ToString().Equals(""))
                            dgvr.Cells[Debtor.Name].Value = Convert.ToInt64(_dr["debtor"].ToString()) - d;

                    if (_dr["creditor"] != null)
                        if (!_dr["creditor"].ToString().Equals(""))
                            dgvr.Cells[Creditor.Name].Value = Convert.ToInt64(_dr["creditor"].ToString()) - c;
                    // Marked read-only so the summed amounts cannot be edited in the grid.
                    dgvr.ReadOnly = true;
                }
            }
            else
            {
                // Reached only when the opening document has no isghest=1 lines. The condition
                // holds exactly when AppSetting.SandooghType is not Credit and
                // AppSetting.CurentMonth is -1. That is the same case in which SaveDoc takes its
                // else branch and may create the document from nothing.
                if (AppSetting.SandooghType != enumSandoogType.Credit &&
                   (AppSetting.SandooghType == enumSandoogType.Credit || AppSetting.CurentMonth == -1))
                {
                    // Lists every isghest=1 account with no level, side or permanence filter.
                    db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId "
                                  + " FROM accounts "
                                  + " WHERE   (accounts.accountId in(select accountid from KossooratCodes where isghest=1)) ";


                    ds = db.GetDataSet();
                    if (!commonFunction.isDataSetEmpty(ds))
                    {
                        foreach (DataRow _dr in ds.Tables[0].Rows)
                        {
                            // These rows start at 0 in both columns and stay editable, unlike the
                            // summed rows above.
                            dgv1.Rows.Add();
                            DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];

                            dgvr.Cells[accountId.Name].Value = _dr["accountId"].ToString();
                            dgvr.Cells[AccountCode.Name].Value = _dr["accountCode"].ToString();
                            dgvr.Cells[AccountTitle.Name].Value = _dr["title"].ToString();
                            dgvr.Cells[AccountBase.Name].Value = "بدهکار";
                            dgvr.Cells[Debtor.Name].Value = 0;
                            dgvr.Cells[Creditor.Name].Value = 0;
                        }
                    }
                }
            }

            /*--------------------بستانکار-----------------------------*/
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId "
                           + " FROM  accounts "
                           + " WHERE (accounts.accountLevel = 1) AND (accounts.haschild = 0) AND (accounts.accountBase = 1)"
                           + "AND (accounts.isPermanent = 1)  AND"
							+ "(accounts.accountId NOT IN (SELECT AccountID FROM MemberAcountIDs)) AND"
                           + "(accounts.accountId NOT IN (SELECT AccountID FROM HeirAcountIDs))";

            // The credit-side group (accountBase 1) follows the same list-then-fill pattern as the
            // debit side, with rows labeled with the Creditor column header text.
            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow _dr in ds.Tables[0].Rows)
                {
                    dgv1.Rows.Add();
                    DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];

                    dgvr.Cells[accountId.Name].Value = _dr["accountId"].ToString();
                    dgvr.Cells[AccountCode.Name].Value = _dr["accountCode"].ToString();
                    dgvr.Cells[AccountTitle.Name].Value = _dr["title"].ToString();
                    dgvr.Cells[AccountBase.Name].Value = "بستانکار";
                }
            }
            // Level-1 credit-side amounts come from docRows of the opening document.
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId, docRows.debtor, docRows.creditor "
                          + " FROM         docRows INNER JOIN"
                          + "                       docs ON docRows.docId = docs.docId INNER JOIN"
                          + "                       accounts ON docRows.accountId = accounts.accountId "
                          + " WHERE     (docs.fiscalYearId = " + AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingVariables.DocType_MainFirstDoc + "')" 
					+ " AND (accounts.accountLevel = 1) AND (accounts.haschild = 0) AND (accounts.accountBase = 1)"
                          + " AND (accounts.isPermanent = 1)  AND"
							+ "(accounts.accountId NOT IN (SELECT AccountID FROM MemberAcountIDs)) AND"
                           + "(accounts.accountId NOT IN (SELECT AccountID FROM HeirAcountIDs))";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow _dr in ds.Tables[0].Rows)
                {
                    foreach (DataGridViewRow dgvr in dgv1.Rows)
                    {
                        if (dgvr.Cells[accountId.Name].Value.ToString().Equals(_dr["accountId"].ToString()))
                        {
                            if (_dr["debtor"] != null)
                                if (!_dr["debtor"].ToString().Equals(""))
                                    dgvr.Cells[Debtor.Name].Value = Convert.ToInt64(_dr["debtor"].ToString());

                            if (_dr["creditor"] != null)
                                if (!_dr["creditor"].ToString().Equals(""))
                                    dgvr.Cells[Creditor.Name].Value = Convert.ToInt64(_dr["creditor"].ToString());
                        }
                    }
                }
            }

            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId "
                          + " FROM  accounts "
                          + " WHERE (accounts.accountLevel = 2) AND (accounts.haschild = 0) AND (accounts.accountBase = 1)"
                          + "AND (accounts.isPermanent = 1)  AND"
							+ "(accounts.accountId NOT IN (SELECT AccountID FROM MemberAcountIDs)) AND"
                           + "(accounts.accountId NOT IN (SELECT AccountID FROM HeirAcountIDs))";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow _dr in ds.Tables[0].Rows)
                {
                    bool Isfind = false;
                    // Level-2 credit-side accounts that equal any region's CreditorAccountID get
                    // no row, so their amounts from the next query are dropped.
                    foreach (RegionClass mc in Regions.AllRegions)
                    {
                        if (mc.CreditorAccountID.ToString() == _dr["accountId"].ToString())
                            Isfind = true;
                    }
                    if (Isfind)
                        continue;
                
                    dgv1.Rows.Add();
                    DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];

                    dgvr.Cells[accountId.Name].Value = _dr["accountId"].ToString();
                    dgvr.Cells[AccountCode.Name].Value = _dr["accountCode"].ToString();
                    dgvr.Cells[AccountTitle.Name].Value = _dr["title"].ToString();
                    dgvr.Cells[AccountBase.Name].Value = "بستانکار";
                }
            }
            // Level-2 credit-side amounts come from docMiddles lines of the opening document.
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId, docMiddles.debtor, docMiddles.creditor "
                          + " FROM         docMiddles INNER JOIN"
                         + "                  docRows ON docMiddles.docRowId= docRows.docRowId INNER JOIN"
                          + "                       docs ON docRows.docId = docs.docId INNER JOIN"
                          + "                       accounts ON docMiddles.accountId = accounts.accountId  " 
                          + " WHERE     (docs.fiscalYearId ="+AccountingVariables.FiscalYearId.ToString() +")  AND (docs.DocType = N'" + AccountingVariables.DocType_MainFirstDoc + "')"
					+ " AND (accounts.accountLevel = 2) AND (accounts.haschild = 0) AND (accounts.accountBase = 1)"
                          + " AND (accounts.isPermanent = 1)  AND"
							+ "(accounts.accountId NOT IN (SELECT AccountID FROM MemberAcountIDs)) AND"
                           + "(accounts.accountId NOT IN (SELECT AccountID FROM HeirAcountIDs))";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow _dr in ds.Tables[0].Rows)
                {
                    foreach (DataGridViewRow dgvr in dgv1.Rows)
                    {
                        if (dgvr.Cells[accountId.Name].Value.ToString().Equals(_dr["accountId"].ToString()))
                        {
                            if (_dr["debtor"] != null)
                                if (!_dr["debtor"].ToString().Equals(""))
                                    dgvr.Cells[Debtor.Name].Value = Convert.ToInt64(_dr["debtor"].ToString());

                            if (_dr["creditor"] != null)
                                if (!_dr["creditor"].ToString().Equals(""))
                                    dgvr.Cells[Creditor.Name].Value = Convert.ToInt64(_dr["creditor"].ToString());
                        }
                    }
                }
            }


            /*---------سايرحسابها بستانکار-----------------------*/


            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId "
                          + " FROM  accounts "
                          + " WHERE (accounts.AccountId=" + AccountingVariables.LoanIntrestRevenueAccountId.ToString() + ") AND"
							+ "(accounts.accountId NOT IN (SELECT AccountID FROM MemberAcountIDs)) AND"
                           + "(accounts.accountId NOT IN (SELECT AccountID FROM HeirAcountIDs))";

            // The LoanIntrestRevenueAccountId account is added by its id alone, with no level,
            // child, side or permanence filter. Only the first result row is used, and the row
            // gets the credit-side label.
            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                dgv1.Rows.Add();
                DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];

                dgvr.Cells[accountId.Name].Value = ds.Tables[0].Rows[0]["accountId"].ToString();
                dgvr.Cells[AccountCode.Name].Value = ds.Tables[0].Rows[0]["accountCode"].ToString();
                dgvr.Cells[AccountTitle.Name].Value = ds.Tables[0].Rows[0]["title"].ToString();
                dgvr.Cells[AccountBase.Name].Value = "بستانکار";
            }
            db.RemoveCondition();
            db.RemoveOrderBy();
            // Matches the opening document's docRows lines that carry the account themselves, or
            // whose docMiddles children carry it through the LEFT JOIN.
            db.SelectSql = "SELECT  docRows.debtor, docRows.creditor "
                          + " FROM         docRows INNER JOIN"
                          + "                       docs ON docRows.docId = docs.docId left join "
                          + "                        docMiddles on docRows.docRowId=docMiddles.docRowId" 
                          + " WHERE     (docs.fiscalYearId = " + AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingVariables.DocType_MainFirstDoc + "')"
                          + " AND ((docMiddles.AccountId=" + AccountingVariables.LoanIntrestRevenueAccountId.ToString() + ") or (docRows.AccountId=" +AccountingVariables.LoanIntrestRevenueAccountId.ToString() + "))";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                // Only the first result row is applied, and it goes to every grid row holding that
                // account id.
                foreach (DataGridViewRow dgvr in dgv1.Rows)
                {
                    if (dgvr.Cells[accountId.Name].Value.ToString().Equals(AccountingVariables.LoanIntrestRevenueAccountId.ToString()))
                    {
                        if (ds.Tables[0].Rows[0]["debtor"] != null)
                            if (!ds.Tables[0].Rows[0]["debtor"].ToString().Equals(""))
                                dgvr.Cells[Debtor.Name].Value = Convert.ToInt64(ds.Tables[0].Rows[0]["debtor"].ToString());

                        if (ds.Tables[0].Rows[0]["creditor"] != null)
                            if (!ds.Tables[0].Rows[0]["creditor"].ToString().Equals(""))
                                dgvr.Cells[Creditor.Name].Value = Convert.ToInt64(ds.Tables[0].Rows[0]["creditor"].ToString());
                    }
                }
            }
            
            // Level-3 credit-side accounts are listed with no region check, and their docFormals
            // amounts are filled by the next query.
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId "
                          + " FROM  accounts "
                          + " WHERE (accounts.accountLevel = 3) AND (accounts.haschild = 0) AND (accounts.accountBase = 1)"
                          + "AND (accounts.isPermanent = 1)  AND"
							+ "(accounts.accountId NOT IN (SELECT AccountID FROM MemberAcountIDs)) AND"
                           + "(accounts.accountId NOT IN (SELECT AccountID FROM HeirAcountIDs))";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow _dr in ds.Tables[0].Rows)
                {
                    dgv1.Rows.Add();
                    DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];

                    dgvr.Cells[accountId.Name].Value = _dr["accountId"].ToString();
                    dgvr.Cells[AccountCode.Name].Value = _dr["accountCode"].ToString();
                    dgvr.Cells[AccountTitle.Name].Value = _dr["title"].ToString();
                    dgvr.Cells[AccountBase.Name].Value = "بستانکار";
                }
            }
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId, docFormals.debtor, docFormals.creditor "
                          + " FROM         docFormals INNER JOIN"
                          + "                    docMiddles ON docFormals.docMiddleId= docMiddles.docMiddleId INNER JOIN"
						 + "                    docRows ON docMiddles.docRowId= docRows.docRowId INNER JOIN"
						 + "                       docs ON docRows.docId = docs.docId INNER JOIN"
                          + "                       accounts ON docFormals.accountId = accounts.accountId "
						+ " WHERE     (docs.fiscalYearId = " + AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingVariables.DocType_MainFirstDoc + "')" 
					+ " AND (accounts.accountLevel = 3) AND (accounts.haschild = 0) AND (accounts.accountBase = 1)"
                          + " AND (accounts.isPermanent = 1)  AND"
							+ "(accounts.accountId NOT IN (SELECT AccountID FROM MemberAcountIDs)) AND"
                           + "(accounts.accountId NOT IN (SELECT AccountID FROM HeirAcountIDs))";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow _dr in ds.Tables[0].Rows)
                {
                    foreach (DataGridViewRow dgvr in dgv1.Rows)
                    {
                        if (dgvr.Cells[accountId.Name].Value.ToString().Equals(_dr["accountId"].ToString()))
                        {
                            if (_dr["debtor"] != null)
                                if (!_dr["debtor"].ToString().Equals(""))
                                    dgvr.Cells[Debtor.Name].Value = Convert.ToInt64(_dr["debtor"].ToString());

                            if (_dr["creditor"] != null)
                                if (!_dr["creditor"].ToString().Equals(""))
                                    dgvr.Cells[Creditor.Name].Value = Convert.ToInt64(_dr["creditor"].ToString());
                        }
                    }
                }
            }

            // Accounts in KossooratCodes with isghest=0 get one read-only row each, summed over
            // the opening document's docMiddles lines the same way as the isghest=1 rows on the
            // debit side.
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId, sum(docMiddles.debtor) debtor , sum(docMiddles.creditor) creditor "
                        + " FROM        docMiddles inner join  docRows on docRows.docRowId=docMiddles.docRowId INNER JOIN"
                        + "                       docs ON docRows.docId = docs.docId INNER JOIN"
                        + "                       accounts ON docMiddles.accountId = accounts.accountId "
                        + " WHERE     (docs.fiscalYearId = " + AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingVariables.DocType_MainFirstDoc + "')"
                        + " AND accounts.accountid in ( select accountId from KossooratCodes where isghest=0) "
                        + " group by  accounts.accountCode, accounts.title, accounts.accountId ";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                long d = 0;
                long c = 0;

                foreach (DataRow _dr in ds.Tables[0].Rows)
                {


                    dgv1.Rows.Add();
                    DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];

                    dgvr.Cells[accountId.Name].Value = _dr["accountId"].ToString();
                    dgvr.Cells[AccountCode.Name].Value = _dr["accountCode"].ToString();
                    dgvr.Cells[AccountTitle.Name].Value = _dr["title"].ToString();
                    dgvr.Cells[AccountBase.Name].Value = "بستانکار";

                    if (_dr["debtor"] != null)
                        if (!_dr["debtor"].ToString().Equals(""))
                            dgvr.Cells[Debtor.Name].Value = Convert.ToInt64(_dr["debtor"].ToString()) - d;

                    if (_dr["creditor"] != null)
                        if (!_dr["creditor"].ToString().Equals(""))
                            dgvr.Cells[Creditor.Name].Value = Convert.ToInt64(_dr["creditor"].ToString()) - c;
                    dgvr.ReadOnly = true;
                }
            }
            else
            {
                // Same condition as the debit-side fallback: only when AppSetting.SandooghType is
                // not Credit and AppSetting.CurentMonth is -1, and only if no summed isghest=0
                // rows were found.
                if (AppSetting.SandooghType != enumSandoogType.Credit &&
                   (AppSetting.SandooghType == enumSandoogType.Credit || AppSetting.CurentMonth == -1))
                {
                    // Restricted to permanent isghest=0 accounts that are also a CreditorAccountID
                    // in ActiveRegions. These can be the very accounts the level-2 credit listing
                    // skipped as region creditor accounts, and here they appear with zero amounts.
                    db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId "
                                  + " FROM accounts "
                                  + " WHERE (isPermanent=1) and "
                                  + " (accounts.accountId in(select accountid from KossooratCodes where isghest=0))  AND "
						+ "(accounts.accountId  in (select CreditorAccountID from ActiveRegions)) ";


                    ds = db.GetDataSet();
                    if (!commonFunction.isDataSetEmpty(ds))
                    {
                        foreach (DataRow _dr in ds.Tables[0].Rows)
                        {
                            dgv1.Rows.Add();
                            DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];

                            dgvr.Cells[accountId.Name].Value = _dr["accountId"].ToString();
                            dgvr.Cells[AccountCode.Name].Value = _dr["accountCode"].ToString();
                            dgvr.Cells[AccountTitle.Name].Value = _dr["title"].ToString();
                            dgvr.Cells[AccountBase.Name].Value = "بستانکار";
                            dgvr.Cells[Debtor.Name].Value = 0;
                            dgvr.Cells[Creditor.Name].Value = 0;
                        }
                    }
                }
            }
            /*--------------------- بدهکار- بستانکار -----------------------*/
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId "
                           + " FROM  accounts "
                           + " WHERE (accounts.accountLevel = 1) AND (accounts.haschild = 0) AND (accounts.accountBase = 2)"
                           + "AND (accounts.isPermanent = 1)  AND"
							+ "(accounts.accountId NOT IN (SELECT AccountID FROM MemberAcountIDs)) AND"
                           + "(accounts.accountId NOT IN (SELECT AccountID FROM HeirAcountIDs))";

            // The two-sided group (accountBase 2) takes the label that joins both header texts and
            // uses the same list-then-fill pattern, with no region checks.
            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow _dr in ds.Tables[0].Rows)
                {
                    dgv1.Rows.Add();
                    DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];

                    dgvr.Cells[accountId.Name].Value = _dr["accountId"].ToString();
                    dgvr.Cells[AccountCode.Name].Value = _dr["accountCode"].ToString();
                    dgvr.Cells[AccountTitle.Name].Value = _dr["title"].ToString();
                    dgvr.Cells[AccountBase.Name].Value = "بدهکار-بستانکار";
                }
            }

            // Level-1 two-sided amounts come from docRows of the opening document.
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId, docRows.debtor, docRows.creditor "
                          + " FROM         docRows INNER JOIN"
                          + "                       docs ON docRows.docId = docs.docId INNER JOIN"
                          + "                       accounts ON docRows.accountId = accounts.accountId "
                          + " WHERE     (docs.fiscalYearId = " + AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingVariables.DocType_MainFirstDoc + "')" 
					+ " AND (accounts.accountLevel = 1) AND (accounts.haschild = 0) AND (accounts.accountBase = 2)"
                          + " AND (accounts.isPermanent = 1)  AND"
							+ "(accounts.accountId NOT IN (SELECT AccountID FROM MemberAcountIDs)) AND"
                           + "(accounts.accountId NOT IN (SELECT AccountID FROM HeirAcountIDs))";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow _dr in ds.Tables[0].Rows)
                {
                    foreach (DataGridViewRow dgvr in dgv1.Rows)
                    {
                        if (dgvr.Cells[accountId.Name].Value.ToString().Equals(_dr["accountId"].ToString()))
                        {
                            if (_dr["debtor"] != null)
                                if (!_dr["debtor"].ToString().Equals(""))
                                    dgvr.Cells[Debtor.Name].Value = Convert.ToInt64(_dr["debtor"].ToString());

                            if (_dr["creditor"] != null)
                                if (!_dr["creditor"].ToString().Equals(""))
                                    dgvr.Cells[Creditor.Name].Value = Convert.ToInt64(_dr["creditor"].ToString());
                        }
                    }
                }
            }

            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId "
                          + " FROM  accounts "
                          + " WHERE (accounts.accountLevel = 2) AND (accounts.haschild = 0) AND (accounts.accountBase = 2)"
                          + "AND (accounts.isPermanent = 1)  AND"
							+ "(accounts.accountId NOT IN (SELECT AccountID FROM MemberAcountIDs)) AND"
                           + "(accounts.accountId NOT IN (SELECT AccountID FROM HeirAcountIDs))";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow _dr in ds.Tables[0].Rows)
                {
                    dgv1.Rows.Add();
                    DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];

                    dgvr.Cells[accountId.Name].Value = _dr["accountId"].ToString();
                    dgvr.Cells[AccountCode.Name].Value = _dr["accountCode"].ToString();
                    dgvr.Cells[AccountTitle.Name].Value = _dr["title"].ToString();
                    dgvr.Cells[AccountBase.Name].Value = "بدهکار-بستانکار";
                }
            }

            // Level-2 two-sided amounts come from docMiddles lines.
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId, docMiddles.debtor, docMiddles.creditor "
                          + " FROM  docMiddles inner join        docRows on docMiddles.docRowId=docRows.docRowId INNER JOIN"
                          + "             docs ON docRows.docId = docs.docId INNER JOIN"
                          + "        accounts ON docMiddles.accountId = accounts.accountId "  
                          + " WHERE     (docs.fiscalYearId = " + AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingVariables.DocType_MainFirstDoc + "')"
					+ " AND (accounts.accountLevel = 2) AND (accounts.haschild = 0) AND (accounts.accountBase = 2)"
                          + " AND (accounts.isPermanent = 1)  AND"
							+ "(accounts.accountId NOT IN (SELECT AccountID FROM MemberAcountIDs)) AND"
                           + "(accounts.accountId NOT IN (SELECT AccountID FROM HeirAcountIDs))";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow _dr in ds.Tables[0].Rows)
                {
                    foreach (DataGridViewRow dgvr in dgv1.Rows)
                    {
                        if (dgvr.Cells[accountId.Name].Value.ToString().Equals(_dr["accountId"].ToString()))
                        {
                            if (_dr["debtor"] != null)
                                if (!_dr["debtor"].ToString().Equals(""))
                                    dgvr.Cells[Debtor.Name].Value = Convert.ToInt64(_dr["debtor"].ToString());

                            if (_dr["creditor"] != null)
                                if (!_dr["creditor"].ToString().Equals(""))
                                    dgvr.Cells[Creditor.Name].Value = Convert.ToInt64(_dr["creditor"].ToString());
                        }
                    }
                }
            }

            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId "
                          + " FROM  accounts "
                          + " WHERE (accounts.accountLevel = 3) AND (accounts.haschild = 0) AND (accounts.accountBase = 2)"
                          + "AND (accounts.isPermanent = 1)  AND"
							+ "(accounts.accountId NOT IN (SELECT AccountID FROM MemberAcountIDs)) AND"
                           + "(accounts.accountId NOT IN (SELECT AccountID FROM HeirAcountIDs))";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow _dr in ds.Tables[0].Rows)
                {
                    dgv1.Rows.Add();
                    DataGridViewRow dgvr = dgv1.Rows[dgv1.Rows.Count - 1];

                    dgvr.Cells[accountId.Name].Value = _dr["accountId"].ToString();
                    dgvr.Cells[AccountCode.Name].Value = _dr["accountCode"].ToString();
                    dgvr.Cells[AccountTitle.Name].Value = _dr["title"].ToString();
                    dgvr.Cells[AccountBase.Name].Value = "بدهکار-بستانکار";
                }
            }

            // Level-3 two-sided amounts come from docFormals lines.
            db.SelectSql = "SELECT     accounts.accountCode, accounts.title, accounts.accountId, docFormals.debtor, docFormals.creditor "
                          + " FROM         docFormals INNER JOIN"
                          + "                    docMiddles ON docFormals.docMiddleId= docMiddles.docMiddleId INNER JOIN"
                          + "                    docRows ON docMiddles.docRowId= docRows.docRowId INNER JOIN"
                          + "                       docs ON docRows.docId = docs.docId INNER JOIN"
                          + "                       accounts ON docFormals.accountId = accounts.accountId "
                          + " WHERE     (docs.fiscalYearId = " + AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingVariables.DocType_MainFirstDoc + "')"
					+ " AND (accounts.accountLevel = 3) AND (accounts.haschild = 0) AND (accounts.accountBase = 2)"
                          + " AND (accounts.isPermanent = 1)  AND"
							+ "(accounts.accountId NOT IN (SELECT AccountID FROM MemberAcountIDs)) AND"
                           + "(accounts.accountId NOT IN (SELECT AccountID FROM HeirAcountIDs))";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow _dr in ds.Tables[0].Rows)
                {
                    foreach (DataGridViewRow dgvr in dgv1.Rows)
                    {
                        if (dgvr.Cells[accountId.Name].Value.ToString().Equals(_dr["accountId"].ToString()))
                        {
                            if (_dr["debtor"] != null)
                                if (!_dr["debtor"].ToString().Equals(""))
                                    dgvr.Cells[Debtor.Name].Value = Convert.ToInt64(_dr["debtor"].ToString());

                            if (_dr["creditor"] != null)
                                if (!_dr["creditor"].ToString().Equals(""))
                                    dgvr.Cells[Creditor.Name].Value = Convert.ToInt64(_dr["creditor"].ToString());
                        }
                    }
                }
            }
            bool IsLastFiscalYear = AccountingEngin.FiscalYears.isFiscalYearClosed(AppSetting.LoanCenterID, AccountingEngin.FiscalYears.getLastFiscalYearId(AccountingEngin.AccountingVariables.FiscalYearId));

            // Colors each row by its AccountBase label: debit-side rows light cyan, credit-side
            // rows misty rose, two-sided rows light green. This runs before the total row is
            // added, so the total row keeps its own gray.
            foreach (DataGridViewRow dgvr in dgv1.Rows)
            {
                if (dgvr.Cells[AccountBase.Name].Value.ToString().Equals("بدهکار"))
                {
                    dgvr.DefaultCellStyle.BackColor = Color.LightCyan;
                }
                else
                    if (dgvr.Cells[AccountBase.Name].Value.ToString().Equals("بستانکار"))
                    {
                        dgvr.DefaultCellStyle.BackColor = Color.MistyRose;
                    }
                    else
                        if (dgvr.Cells[AccountBase.Name].Value.ToString().Equals("بدهکار-بستانکار"))
                        {
                            dgvr.DefaultCellStyle.BackColor = Color.LightGreen;
                        }
            }
            // The total row is appended last and is recognised only by its position. ShowSum,
            // isDataEntryValid, SaveDoc and FormClosing all treat row Count - 1 as the total, so
            // no row may be added after it. Its accountId cell gets -1 so that cell is never null.
            // Its Debtor and Creditor cells are first filled by the ShowSum call in the
            // constructor.
            dgv1.Rows.Add();
            DataGridViewRow atendanceRow = dgv1.Rows[dgv1.Rows.Count - 1];
            atendanceRow.Cells[accountId.Name].Value = "-1";
            atendanceRow.Cells[AccountCode.Name].Value = "";
            atendanceRow.Cells[AccountTitle.Name].Value = "جمع کل";
            atendanceRow.Cells[AccountBase.Name].Value = "";
            atendanceRow.ReadOnly = true;
            atendanceRow.DefaultCellStyle.BackColor = Color.LightGray;

            // Runs only after every query and row write above is done.
            db.Clear();
        }

   
        /// <summary>
        /// Adds up every row except the last into d and c and writes them into the total row. Each
        /// cell goes through removeNonNumericChar and long.TryParse, and a cell that is null or
        /// fails to parse adds 0. Example: Debtor cells of 1000, null and 250 give a debit total of
        /// 1250.
        /// </summary>
        private void ShowSum()
        {
            // Returns while loading is still in progress, and also while dgv1_CellValueChanged is
            // writing its normalized value back.
            if (IsFirstTime)
                return;

            long d = 0;
            long c = 0;
            long cc;

            foreach (DataGridViewRow dgvr in dgv1.Rows)
            {
                // Skips the total row so its previous totals are not added into the new ones.
                if (dgvr.Index == (dgv1.Rows.Count - 1))
                    continue;

                // cc is reset before each parse, and TryParse also sets it to 0 when parsing
                // fails, so an unparsable cell adds nothing.
                cc = 0;
                if (dgvr.Cells[Debtor.Name].Value != null)
                {
                    long.TryParse(commonFunction.removeNonNumericChar(dgvr.Cells[Debtor.Name].Value.ToString()), out cc);
                    d += cc;
                }

                cc = 0;
                if (dgvr.Cells[Creditor.Name].Value != null)
                {
                    long.TryParse(commonFunction.removeNonNumericChar(dgvr.Cells[Creditor.Name].Value.ToString()), out cc);
                    c += cc;
                }
            }
           // Mono raises CellValueChanged for an unchanged value too, so the flag keeps these
           // writes from re-entering dgv1_CellValueChanged and ShowSum without end.
           IsFirstTime = true;
           dgv1.Rows[dgv1.Rows.Count-1].Cells[Debtor.Name].Value=d;
           dgv1.Rows[dgv1.Rows.Count - 1].Cells[Creditor.Name].Value = c;
           IsFirstTime = false;
        }

        /// <summary>
        /// Returns false with a message on the first rule that fails. The rules are: a row with
        /// both a positive debit and a positive credit (that row gets selected), unequal totals in
        /// the total row, and SallaryPart above KarmozdAmount. Example: a row with Debtor 500 and
        /// Creditor 200 fails the first rule even when the totals balance.
        /// </summary>
        private bool isDataEntryValid()
        {
            long d=0;
            long c=0;

            foreach (DataGridViewRow dgvr in dgv1.Rows)
            {
                if (dgvr.Index == (dgv1.Rows.Count - 1))
                    continue;

                // A cell that is null or fails to parse counts as 0, so only two positive amounts
                // on the same row trigger the message.
                d = 0;
                if (dgvr.Cells[Debtor.Name].Value!=null)
                    long.TryParse(commonFunction.removeNonNumericChar(dgvr.Cells[Debtor.Name].Value.ToString()),out d);

                c = 0;
                if (dgvr.Cells[Creditor.Name].Value != null)
                    long.TryParse(commonFunction.removeNonNumericChar(dgvr.Cells[Creditor.Name].Value.ToString()), out c);

                if (d > 0 && c > 0)
                {
                    dgvr.Selected = true;
                    common.FarsiMSGBox.Show("در يک رديف نمي توان هم مقدار بدهکار و هم مقدار بستانکار وارد نمود");
                    return false;
                }

            }

            // Reads the totals that ShowSum last wrote rather than summing again. This relies on
            // ShowSum having run after the latest edit, which dgv1_CellValueChanged ensures.
            long _DebtorSum =Convert.ToInt64( commonFunction.removeNonNumericChar(dgv1.Rows[dgv1.Rows.Count - 1].Cells[Debtor.Name].Value.ToString()));
            long _CredidorSum =Convert.ToInt64( commonFunction.removeNonNumericChar(dgv1.Rows[dgv1.Rows.Count - 1].Cells[Creditor.Name].Value.ToString()));

            if (_DebtorSum != _CredidorSum)
            {
                string Msg = "جمع بدهکار و بستانکار با هم برابر نمي باشد";

                common.FarsiMSGBox.Show(Msg);
                return false;
            }

            // SallaryPart and KarmozdAmount both start at 0 in the designer and sit in a group box
            // that is hidden there, so with those values this check passes.
            if (SallaryPart.Value > KarmozdAmount.Value)
            {
                SallaryPart.Focus();
                common.FarsiMSGBox.Show("مبلغ مربوط به حقوق هيئت مديره نمی تواند بيشتر از مانده کارمزد باشد");
                return false;
            }

            return true;
        }

        /// <summary>
        /// A validation failure returns without saving and leaves winState unchanged. If SaveDoc
        /// throws, for example when a KossooratCodes list is empty, the exception leaves this
        /// method before DocsCount, the message and winState are touched.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (!isDataEntryValid())
                return;

  
            SaveDoc();
            // Raises the DocsCount application setting by one for each completed save.
            Properties.Settings.Default.DocsCount++;
            common.FarsiMSGBox.Show("با موفقيت ثبت گرديد");
            winState = common.vars.NEXT_STATE;

            // Close() raises FormClosing, which compares the totals again. They were just
            // validated as equal, so no confirmation prompt appears.
            Close();
            return;
        }

        /// <summary>
        /// Rebuilds the opening document from the grid and from the MemberAcountIDs and
        /// HeirAcountIDs lines of the existing opening document. It first settles the document
        /// number, id and issue date. It then adds rows in four passes so that every debit row
        /// comes before every credit row: grid debits, member and heir debits, grid credits, member
        /// and heir credits. Finally it deletes the stored document with that id and saves the new
        /// one through DocWorker.
        /// </summary>
        void SaveDoc()
        {
            Common.KossooratCodes KCode = new Common.KossooratCodes();
            List<KossooratCodes> koro = KCode.GetKossooratCodes(KossooratType.Ghest);
            List<KossooratCodes> paresaham = KCode.GetKossooratCodes(KossooratType.parSaham);

            // Both the Ghest and parSaham lists are required. An empty one aborts the save with an
            // ArgumentException before anything is read or written, and accounts in either list
            // are later left out of the grid passes.
            if (koro.Count <= 0)
                throw new ArgumentException("در فایل کسورات حساب برای کد های کسر وام تعریف نشده اند");

            if (paresaham.Count <= 0)
                throw new ArgumentException("در فایل کسورات حساب برای کد های کسر پاره سهام تعریف نشده اند");

            common.DBAccess db = commonFunction.getDB();
            long docNo = 0;
            long docId = 0;
            long dt = 0;
            
            DataSet ds = new DataSet();

            // Taken when AppSetting.SandooghType is Credit or AppSetting.CurentMonth is not -1.
            // This branch reads DocNo, docId and IssueDate from the existing opening document of
            // the fiscal year and never issues new ones.
            if (AppSetting.SandooghType == enumSandoogType.Credit ||
                 (AppSetting.SandooghType != enumSandoogType.Credit && AppSetting.CurentMonth != -1))
            {
                db.SelectSql = "SELECT * FROM docs WHERE (docs.fiscalYearId = " + AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingVariables.DocType_MainFirstDoc + "')";
			    docNo = db.GetLong("DocNo");
                docId = db.GetLong("docId");
                dt = db.GetLong("IssueDate");

                // Collects the opening document's docFormals lines for accounts in MemberAcountIDs
                // or HeirAcountIDs, which LoadData keeps out of the grid, so they can be carried
                // into the rebuilt document. The ORDER BY puts debit lines first, but the later
                // passes filter on isDebtor themselves.
                db.SelectSql = "SELECT  docRows.isDebtor, docFormals.accountId, docFormals.debtor, docFormals.creditor "
                            + " FROM         docFormals INNER JOIN"
                            + "                    docMiddles ON docFormals.docMiddleId= docMiddles.docMiddleId INNER JOIN"
                            + "                    docRows ON docMiddles.docRowId= docRows.docRowId INNER JOIN"
                        + "                       docs ON docRows.docId = docs.docId "
                        + " WHERE     (docs.fiscalYearId = " + AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingVariables.DocType_MainFirstDoc + "')"
                            + " AND(docFormals.accountId IN (SELECT AccountID FROM MemberAcountIDs)"
                            + "       OR(docFormals.accountId IN (SELECT AccountID FROM HeirAcountIDs))) ORDER BY docRows.isDebtor DESC ";
                ds = db.GetDataSet();

            }
            else
            {
                // In the else branch, a fiscal year with no opening document yet gets a new number
                // and id from DocWorker. The issue date is then the earliest issueDate among the
                // year's documents. Otherwise the existing document's number, id and date are
                // reused.
                db.SelectSql = "SELECT * FROM docs WHERE (docs.fiscalYearId = " + AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingVariables.DocType_MainFirstDoc + "')";

                DataSet Fini_startingDs= db.GetDataSet();
                if (commonFunction.isDataSetEmpty(Fini_startingDs))
                {
                    db.SelectSql = "SELECT MIN(docs.issueDate)AS issueDate FROM docs WHERE (docs.fiscalYearId =" + AccountingVariables.FiscalYearId.ToString() + ") ";
                    DataSet MinIssueDateDs = db.GetDataSet();

                    DocWorker dw1 = new DocWorker();
                    // MIN over no matching rows still returns one row holding NULL, whose
                    // ToString() is empty, and that case takes the current date. When the year
                    // already has documents, the opening document takes the earliest of their
                    // dates.
                    if (!MinIssueDateDs.Tables[0].Rows[0]["IssueDate"].ToString().Equals(""))
                        dt = db.GetLong("IssueDate");
                    else
                        dt = DateTimeManager.GetNowDateLong();

                    docNo = dw1.getProperDocNo(AppSetting.LoanCenterID, AccountingVariables.FiscalYearId);
                    docId = dw1.getProperDocId(db);   
                }
                else
                {
                    docNo = db.GetLong("DocNo");
                    docId = db.GetLong("docId");
                    dt = db.GetLong("IssueDate");
                }

                db.RemoveCondition();
                db.SelectSql = "SELECT  docRows.isDebtor, docFormals.accountId, docFormals.debtor, docFormals.creditor "
                            + " FROM         docFormals INNER JOIN"
                            + "                    docMiddles ON docFormals.docMiddleId= docMiddles.docMiddleId INNER JOIN"
                            + "                    docRows ON docMiddles.docRowId= docRows.docRowId INNER JOIN"
                            + "                       docs ON docRows.docId = docs.docId "
                            + " WHERE     (docs.fiscalYearId = " + AccountingVariables.FiscalYearId.ToString() + ")  AND (docs.DocType = N'" + AccountingVariables.DocType_MainFirstDoc + "')"
                            + " AND(docFormals.accountId IN (SELECT AccountID FROM MemberAcountIDs)"
                            + "       OR(docFormals.accountId IN (SELECT AccountID FROM HeirAcountIDs))) ORDER BY docRows.isDebtor DESC ";
                ds = db.GetDataSet();
                
            }

            // A DocWorker with no db of its own is given the shared one, so the reads above and
            // the final save go through the same DBAccess object.
            DocWorker _docWorker = new DocWorker();
            if (_docWorker.db == null)
                _docWorker.db = db;

            _docWorker.db.KeepConnection = true;
            // Header of the rebuilt document. debtorSum and creditorSum start at 0 and grow as
            // rows are added. The document is marked neither finalized nor manual and carries the
            // five AccountingVariables signers.
            docClass d = new docClass();
            d.attachment = "";
            d.debtorSum = 0;
            d.creditorSum = 0;
            d.docId = docId;
            d.docNo = docNo;
            d.docType = AccountingVariables.DocType_MainFirstDoc;
            d.fiscalYearId = AccountingVariables.FiscalYearId;
            d.isFinalized = false;
            d.isManual = false;
            d.issueDate = dt;
            d.orgId = AppSetting.LoanCenterID;
            d.signer1 = AccountingVariables.signer1;
            d.signer2 = AccountingVariables.signer2;
            d.signer3 = AccountingVariables.signer3;
            d.signer4 = AccountingVariables.signer4;
            d.signer5 = AccountingVariables.signer5;
            d.title = AccountingVariables.DocTitle_MainFirstDoc;
            // i counts the rows added across all four passes, and each row is numbered i + 1, so
            // rows run 1, 2, 3 and on in pass order. Example: two grid debits, one member debit
            // and one grid credit are numbered 1, 2, 3 and 4. Drs starts null and grows through
            // MergDocRows. _Drs is a one-slot array holding the row being merged.
            int i = 0;
            docRowClass[] Drs = null;
            docRowClass[] _Drs= new docRowClass[1];

            // The progress maximum starts at the grid row count plus one and is reset before each
            // later pass to that pass's row count.
            common.frmProgress frm = common.frmProgress.ShowProgress("در حال ايجاد سند افتتاحيه...", dgv1.Rows.Count + 1);
            foreach (DataGridViewRow dgvr in dgv1.Rows)
            {
                frm.Increase();
                
                // The total row is skipped here and again in the credit pass.
                if (dgvr.Index == (dgv1.Rows.Count - 1))
                    continue;

                // Accounts in the Ghest or parSaham list are left out. Convert.ToInt32 on the
                // accountId text has to succeed for every row other than the total row.
                int idx = koro.FindIndex(a => a.accountId == Convert.ToInt32(dgvr.Cells[accountId.Name].Value.ToString()));
                //اگر کد حساب کسر وام باشد نبايد در سند نويسي افتتاحيه ظاهر شود
                if (idx >= 0)
                    continue;

                //اگر کد حساب پاره سهم کسر وام باشد نبايد در سند نويسي افتتاحيه ظاهر شود
                idx = paresaham.FindIndex(a => a.accountId == Convert.ToInt32(dgvr.Cells[accountId.Name].Value.ToString()));
                if (idx >= 0)
                    continue;
           
                long d1 = 0;
                if(dgvr.Cells[Debtor.Name].Value!=null)
                    long.TryParse(commonFunction.removeNonNumericChar(dgvr.Cells[Debtor.Name].Value.ToString()), out d1);

                long c1 = 0;
                if (dgvr.Cells[Creditor.Name].Value != null)
                    long.TryParse(commonFunction.removeNonNumericChar(dgvr.Cells[Creditor.Name].Value.ToString()), out c1);

                // Only rows with a positive debit and no positive credit become lines in this
                // pass. Rows with both amounts at zero are dropped, and rows with both positive
                // were already rejected by isDataEntryValid. Example: Debtor 7000 with Creditor
                // empty gives a debit line of 7000.
                if (d1 <= 0)
                    continue;

                if (c1 > 0)
                    continue;

                // The arguments are the organization, the account, the debit flag (true in this
                // pass since d1 > 0), the amount, the document date and the row number.
                _Drs [0] = _docWorker.createDocRow(
                                                            d.orgId,
                                                            Convert.ToInt64(dgvr.Cells[accountId.Name].Value.ToString()), 
                                                            d1 > 0,
                                                            d1,
                                                            d.issueDate,
                                                            (i + 1),
                                                            null, "");

                // c1 is 0 on every row that reaches this point, so only debtorSum actually grows.
                d.debtorSum += Convert.ToDecimal(d1);
                d.creditorSum += Convert.ToDecimal(c1);


                Drs = _docWorker.MergDocRows(Drs, _Drs, false);


                
                i = i + 1;

            }
            
            // Progress restarts for the member and heir lines, and its maximum is set to their
            // count only when there are any.
            frm.progressBar1.Value = 0;

            if (!commonFunction.isDataSetEmpty(ds))
            {
                frm.progressBar1.Maximum = ds.Tables[0].Rows.Count;
                foreach (DataRow _dr in ds.Tables[0].Rows)
                {
                    frm.Increase();
                    // Only lines whose isDebtor text is '1' are added in this pass, as debit lines
                    // whose amount is debtor plus creditor.
                    if (!_dr["isDebtor"].ToString().Equals("1"))
                        continue;
                    _Drs [0] = _docWorker.createDocRow(
                                                    d.orgId,
                                                    Convert.ToInt64(_dr["accountId"].ToString()), 
                                                    true,
                                                    Convert.ToInt64(_dr["debtor"].ToString()) + Convert.ToInt64(_dr["creditor"].ToString()),
                                                    d.issueDate,
                                                    (i + 1),
                                                    null, "");
                    // The document sums grow by the stored debtor and creditor columns separately.
                    // Example: a line with debtor 4000 and creditor 0 becomes a debit row of 4000
                    // and adds 4000 to debtorSum.
                    d.debtorSum += Convert.ToInt64(_dr["debtor"].ToString());
                    d.creditorSum += Convert.ToInt64(_dr["creditor"].ToString());

                    Drs = _docWorker.MergDocRows(Drs, _Drs, false);
                    i = i + 1;

                }

            }
            
            frm.progressBar1.Value = 0;
            frm.progressBar1.Maximum = dgv1.Rows.Count;
            // The grid credit pass mirrors the debit pass and continues the same row numbering.
            foreach (DataGridViewRow dgvr in dgv1.Rows)
            {
                frm.Increase();

                if (dgvr.Index == (dgv1.Rows.Count - 1))
                    continue;

                int idx = koro.FindIndex(a => a.accountId == Convert.ToInt32(dgvr.Cells[accountId.Name].Value.ToString()));
                //اگر کد حساب کسر وام باشد نبايد در سند نويسي افتتاحيه ظاهر شود
                if (idx >= 0)
                    continue;

                //اگر کد حساب پاره سهم کسر وام باشد نبايد در سند نويسي افتتاحيه ظاهر شود
                idx = paresaham.FindIndex(a => a.accountId == Convert.ToInt32(dgvr.Cells[accountId.Name].Value.ToString()));
                if (idx >= 0)
                    continue;

                long d1 = 0;
                if (dgvr.Cells[Debtor.Name].Value != null)
                    long.TryParse(commonFunction.removeNonNumericChar(dgvr.Cells[Debtor.Name].Value.ToString()), out d1);

                long c1 = 0;
                if (dgvr.Cells[Creditor.Name].Value != null)
                    long.TryParse(commonFunction.removeNonNumericChar(dgvr.Cells[Creditor.Name].Value.ToString()), out c1);

                // Only rows with a positive credit and no positive debit pass. Since d1 is then 0,
                // the d1 > 0 argument marks the line as a credit line.
                if (c1 <= 0)
                    continue;

                if (d1 > 0)
                    continue;

                 _Drs [0] = _docWorker.createDocRow(
                                                            d.orgId,
                                                            Convert.ToInt64(dgvr.Cells[accountId.Name].Value.ToString()), 
                                                            d1 > 0,
                                                            c1,
                                                            d.issueDate,
                                                            (i + 1),
                                                             null, "");

                // d1 is 0 on every row that reaches this point, so only creditorSum actually
                // grows.
                d.debtorSum += Convert.ToDecimal(d1);
                d.creditorSum += Convert.ToDecimal(c1);

                Drs = _docWorker.MergDocRows(Drs, _Drs, false);


                i = i + 1;

            }

            frm.progressBar1.Value = 0;
            // The remaining member and heir lines, those whose isDebtor is anything other than
            // '1', are added as credit lines with amount debtor plus creditor.
            if (!commonFunction.isDataSetEmpty(ds))
            {
                frm.progressBar1.Maximum = ds.Tables[0].Rows.Count;
                foreach (DataRow _dr in ds.Tables[0].Rows)
                {
                    frm.Increase();
                    if (_dr["isDebtor"].ToString().Equals("1"))
                        continue;
                  
                    _Drs [0] = _docWorker.createDocRow(
                                                    d.orgId,
                                                    Convert.ToInt64(_dr["accountId"].ToString()),
                                                    false,
                                                    Convert.ToInt64(_dr["debtor"].ToString()) + Convert.ToInt64(_dr["creditor"].ToString()),
                                                    d.issueDate,
                                                    (i + 1),
                                                    null, "");

                    d.debtorSum += Convert.ToInt64(_dr["debtor"].ToString());
                    d.creditorSum += Convert.ToInt64(_dr["creditor"].ToString());

                    Drs =_docWorker.MergDocRows(Drs, _Drs, false);
                    i = i + 1;

                }

            }

            // The member and heir lines in ds were read before DeleteDoc runs, which is what lets
            // them survive into the rebuilt document. DeleteDoc then removes any stored document
            // with docId and all its nested lines, and the rebuilt document is saved under that
            // same id.
            d.docRows = Drs;
            DeleteDoc(docId);
            d = _docWorker.SaveDoc(d);

            // The progress window is closed only after the save returns.
            frm.Close();
        }

        /// <summary>
        /// Removes a document and all its lines by id, deepest level first. docFormals rows are
        /// found through docMiddles and docRows, and docMiddles rows through docRows. Both of those
        /// deletes therefore have to run while the document's docRows still exist. The docs and
        /// docRows rows go last, through the table and condition calls.
        /// </summary>
        void DeleteDoc(long docID)
        {
            DBAccess db = commonFunction.getDB();
            db.ExecuteSQL( "delete from docFormals " +
                        " where docFormals.docMiddleId in (select docMiddleId  from docMiddles  where docRowId in " +
                        " (select docRowId from docRows where docId=" + docID.ToString() + "))");
            db.ExecuteSQL("delete from docMiddles  where docRowId in  (select docRowId from docRows where docId=" + docID.ToString() + ")");
            db.SetTableName("docs");
            db.SetCondition("docID=" + docID.ToString());
            db.Delete();

            db.SetTableName("docRows");
            db.SetCondition("docID=" + docID.ToString());
            db.Delete();
            db.Clear();
        }

        /// <summary>
        /// Closing still goes through FormClosing, which asks for confirmation when the totals
        /// differ. BTNExit is also the form's CancelButton, so pressing Escape follows the same
        /// path.
        /// </summary>
        private void BTNExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// KeyPreview is set on the form, so every key press reaches this handler before the
        /// focused control. All handling is passed on to Common.CF.HandleKeyDown.
        /// </summary>
        private void frmSelectDate_KeyDown(object sender, KeyEventArgs e)
        {
            string keyvalue = e.KeyCode.ToString().ToUpper();
            Common.CF.HandleKeyDown(this, sender, e);
        }

        /// <summary>
        /// Rewrites the edited cell as a long and refreshes the totals. The text goes through
        /// removeNonNumericChar and long.TryParse, and text that is null or fails to parse becomes
        /// 0. Example: text that does not parse is replaced by 0 in the cell and counts as 0 in the
        /// totals.
        /// </summary>
        private void dgv1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (IsFirstTime)
                return;

            long cc = 0;
            if (dgv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                if (long.TryParse(commonFunction.removeNonNumericChar(dgv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()), out cc))
                {
                }
            // Writing the value back raises CellValueChanged again. The flag makes that nested
            // call return before it parses or sums anything.
            IsFirstTime = true;
            dgv1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = cc;
            IsFirstTime = false;

            // ShowSum is called only after the flag is cleared, since it also returns while the
            // flag is set.
            ShowSum();
        
        }

        private void KarmozdAmount_ValueChanged(object sender, ValueChangedEventArgs e)
        {

        }

        /// <summary>
        /// Runs on every close, including the one after a successful save. When the total row's
        /// debit and credit differ, a yes/no prompt appears, and any answer other than Yes cancels
        /// the close. Example: totals of 9000 and 8500 bring up the prompt, while equal totals
        /// close without one.
        /// </summary>
        private void frmCreateFirstDoc_FormClosing(object sender, FormClosingEventArgs e)
        {
             // Reads the totals from the last grid row, so it relies on the total row that
             // LoadData appended and ShowSum filled.
             long _DebtorSum = Convert.ToInt64(commonFunction.removeNonNumericChar(dgv1.Rows[dgv1.Rows.Count - 1].Cells[Debtor.Name].Value.ToString()));
             long _CredidorSum = Convert.ToInt64(commonFunction.removeNonNumericChar(dgv1.Rows[dgv1.Rows.Count - 1].Cells[Creditor.Name].Value.ToString()));

             if (_DebtorSum != _CredidorSum)
             {
                 string Msg = "جمع بدهکار و بستانکار با هم برابر نمي باشد";

                 Msg = Msg + "\nآيا بستن فرم مطمئن هستيد؟" ;
                 if (common.FarsiMSGBox.Show(Msg, "", FarsiMSGBoxButtons.YES_NO,FarsiMSGBoxButtons.YES_NO_CANCEL) == DialogResult.Yes)
                 {

                 }
                 else
                 {
                     e.Cancel = true;
                 }
                
             } 
        }

        /// <summary>
        /// Looks at the AccountBase cell of the last row. When LoadData calls Rows.Add(), this
        /// event fires before the new row's cells are set, so that cell is still null at this
        /// point.
        /// </summary>
        private void dgv1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (dgv1.Rows[dgv1.Rows.Count - 1].Cells[AccountBase.Name].Value != null)
            {
                string accountBase = dgv1.Rows[dgv1.Rows.Count - 1].Cells[AccountBase.Name].Value.ToString();

                if (accountBase == "0")
                    return;
            }

        }
    }
    
}
