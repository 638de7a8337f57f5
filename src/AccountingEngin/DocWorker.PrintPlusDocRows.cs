/*
 * Builds the DataTables behind two printed reports: an accounting document laid out as a tree of
 * main, middle, formal and detail lines, and an account book with a running balance. The two
 * getPrintPlusDocRows overloads write the same row layout. The three-argument one first merges
 * main rows that share an account and side, marks page breaks, and lets its flags override the
 * formal-row setting. Both load the member and heir account lists once, then look up each formal
 * row's remaining balance while a progress form updates. getPrintBookRows builds an opening
 * balance before the start date, then lists that period's lines with cumulative totals and returns
 * the totals through its ref strings.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace AccountingEngin
{
    public partial class DocWorker
    {
        /// <summary>
        /// Returns null when doc or doc.docRows is null. When ForceshowTafsil is true, formal rows
        /// print only if showTafsil is also true, whatever FormalAccountMustBeInDocPrint says. When
        /// ForceshowTafsil is false, FormalAccountMustBeInDocPrint decides. Middle and detail rows
        /// always follow their own AccountingVariables flags.
        /// </summary>
        public DataTable getPrintPlusDocRows(docClass doc, bool showTafsil, bool ForceshowTafsil)
        {
            if (doc == null)
                return null;
            if (doc.docRows == null)
                return null;
            // Holds the rows to print after merging. Each row goes through CopyDocRow first, and
            // the merge changes those converted rows. First appearance sets the order, so the
            // output follows the order in which each account-and-side pair first shows up in the
            // document.
            List<docRowClass> docRows = new List<docRowClass>();

            // Merging example: two debtor-side rows for account 100 with debtor 500 and 300 become
            // one row with debtor 800. A creditor-side row for account 100 stays separate because
            // isDebtor differs. When ShowDocSameInput is true, no row ever matches, so every input
            // row is kept as it is.
            foreach (var inputRow in Array.ConvertAll(doc.docRows, CopyDocRow))
            {
                bool isMerged = false;
                // Every row already in the list is scanned with no break. While merging is on, the
                // list holds at most one row per account-and-side pair, so at most one row
                // matches.
                foreach (var writenRow in docRows)
                {
                    if (writenRow.accountId.Equals(inputRow.accountId) && writenRow.isDebtor.Equals(inputRow.isDebtor) && !AccountingVariables.ShowDocSameInput )
                    {
                        isMerged = true;
                        if (isMerged)
                        {
                            // Both amount columns are added, so a row's debtor and creditor totals
                            // cover every input row merged into it.
                            writenRow.debtor += inputRow.debtor;
                            writenRow.creditor += inputRow.creditor;
                            // Cheque ids of the merged row are appended after the existing ones.
                            // The target list is created the first time it is needed, and repeated
                            // ids are kept.
                            if (inputRow.chequeIds != null)
                                if (inputRow.chequeIds.Count > 0)
                                {
                                    if (writenRow.chequeIds == null)
                                        writenRow.chequeIds = new List<long>();
                                    writenRow.chequeIds.AddRange(inputRow.chequeIds.ToArray());
                                }
                            // The middle and detail lists are combined by MergDocMiddles and
                            // MergDocDetails, and their results replace the lists on the kept row.
                            writenRow.docMiddles = MergDocMiddles(writenRow.docMiddles, inputRow.docMiddles);
                            writenRow.docDetails = MergDocDetails(writenRow.docDetails, inputRow.docDetails);
                        }
                    }
                }
                // A row that matched nothing starts a new group, and later rows with the same key
                // are folded into it.
                if (!isMerged)
                    docRows.Add(inputRow);
            }



            // Columns are added by name only, so they are string columns, and every value below is
            // written as text. Both overloads build this same column set in the same order.
            DataTable dt = new DataTable();
            dt.Columns.Add("RowIndex");
            dt.Columns.Add("AccountCode");
            dt.Columns.Add("RowTitle");
            dt.Columns.Add("TitleAlign");
            dt.Columns.Add("RowDetail");
            dt.Columns.Add("Debtor");
            dt.Columns.Add("Creditor");
            dt.Columns.Add("RemainMemberAccount");
            dt.Columns.Add("PageBreak");
            DataRow row;
            int ind = 0;

            // The balance manager and both lookup tables are created once per call. The tables are
            // read in full and then filtered in memory for each formal row, instead of running a
            // query for each row.
            BalanceManager bMang = new BalanceManager(doc.orgId);
            common.DBAccess db = common.commonFunction.getDB("");
            // Each list is joined to KossooratCodes so that every row carries IsGhest. That value
            // later picks the sign of the remaining balance.
            db.SelectSql = @"SELECT ma.*,k.IsGhest,k.Code  FROM MemberAcountIDs ma inner join KossooratCodes k on ma.KossoratCodeID=k.ID";
            DataTable dtMember = db.GetDataSet().Tables[0];
            db.SelectSql = @"SELECT H.*,k.IsGhest,k.Code FROM HeirAcountIDs H inner join KossooratCodes k on H.KossoratCodeID=k.ID";
            DataTable dtHeir = db.GetDataSet().Tables[0];
           
            // The progress bar maximum is the unmerged row count plus one for the first step.
            // DoEvents lets the form repaint, because the work runs on the calling UI thread.
            common.frmProgress frmP = new common.frmProgress();
            frmP.TopLevel = true;
            frmP.progressBar1.Value = 0;
            frmP.progressBar1.Maximum = doc.docRows.Length + 1;
            frmP.progressBar1.Value++; System.Windows.Forms.Application.DoEvents();
            frmP.Show(); System.Windows.Forms.Application.DoEvents();


            // Main rows get a running index that starts at 1, written in Farsi digits. Child rows
            // below them get an empty index, so only top-level lines are numbered.
            foreach (docRowClass dr in docRows)
            {
                frmP.progressBar1.Value++; System.Windows.Forms.Application.DoEvents();
                ind++;
                row = dt.NewRow();
                row["RowIndex"] = common.commonFunction.getFarsiText(ind.ToString());
                row["AccountCode"] = common.commonFunction.getFarsiText(dr.accountCode.ToString());
                row["RowTitle"] = dr.title;
                // Right alignment marks the debtor side and left the creditor side. Every child
                // row copies its main row's alignment, so it sits under its parent.
                row["TitleAlign"] = dr.isDebtor ? "right" : "left";
                row["RowDetail"] = "";
                // A zero amount prints as an empty cell instead of a formatted zero.
                row["Debtor"] = (dr.debtor == 0) ? "" : common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(dr.debtor.ToString()));
                row["Creditor"] = (dr.creditor == 0) ? "" : common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(dr.creditor.ToString()));
                row["RemainMemberAccount"] = "";
                // When this main row is the Vam or Sarmaye account, the row added just before it
                // gets PageBreak "1", so the break comes before this account. This needs at least
                // two rows already in the table. The previous row may be a child of the last main
                // row, because dt.Rows holds every printed line.
                if (AccountingVariables.VamAccountId == dr.accountId || AccountingVariables.SarmayeAccountId == dr.accountId)
                {
                    if (dt.Rows.Count > 1)
                        dt.Rows[dt.Rows.Count - 1]["PageBreak"] = "1";
                }
                // Each new row starts with "0". It can change to "1" only when a later Vam or
                // Sarmaye main row is reached.
                row["PageBreak"] = "0";
                dt.Rows.Add(row);
                

                // A main row with no middle rows shows its own details, if details are enabled.
                // When middle rows exist, the main row's docDetails are never printed.
                if (dr.docMiddles == null)
                {
                    if (AccountingVariables.DetailMustBeInDocPrint)
                    {
                        if (dr.docDetails != null)
                        {
                            foreach (docDetailClass dd in dr.docDetails)
                            {
                                row = dt.NewRow();
                                row["RowIndex"] = "";
                                row["AccountCode"] = "";
                                row["RowTitle"] = dd.title;
                                row["TitleAlign"] = dr.isDebtor ? "right" : "left";
                                row["RowDetail"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(dd.amount.ToString()));
                                row["Debtor"] = "";
                                row["Creditor"] = "";
                                row["RemainMemberAccount"] = "";
                                row["PageBreak"] = "0";
                                dt.Rows.Add(row);
                            }
                        }
                    }
                }
                else
                {
                    // When middle rows are switched off, nothing below this main row prints,
                    // including formal and detail rows.
                    if (AccountingVariables.MiddleAccountMustBeInDocPrint)
                    {
                        foreach (docMiddleClass dm in dr.docMiddles)
                        {
                            row = dt.NewRow();
                            row["RowIndex"] = "";
                            row["AccountCode"] = common.commonFunction.getFarsiText(dm.accountCode.ToString());
                            row["RowTitle"] = dm.title;
                            row["TitleAlign"] = dr.isDebtor ? "right" : "left";
                            // The amount shown follows the parent's side: the middle row's debtor
                            // for a debtor-side main row, otherwise its creditor.
                            row["RowDetail"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((dr.isDebtor) ? dm.debtor.ToString() : dm.creditor.ToString()));
                            row["Debtor"] = "";
                            row["Creditor"] = "";
                            row["RemainMemberAccount"] = "";
                            row["PageBreak"] = "0";
                            dt.Rows.Add(row);
                            // A middle row without formal rows shows its own details. When formal
                            // rows exist, the middle row's details are skipped and only the formal
                            // rows' details can appear.
                            if (dm.docFormals == null)
                            {
                                if (dm.docDetails != null)
                                {
                                    if (AccountingVariables.DetailMustBeInDocPrint)
                                    {
                                        foreach (docDetailClass dd in dm.docDetails)
                                        {
                                            row = dt.NewRow();
                                            row["RowIndex"] = "";
                                            row["AccountCode"] = "";
                                            row["RowTitle"] = dd.title;
                                            row["TitleAlign"] = dr.isDebtor ? "right" : "left";
                                            row["RowDetail"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(dd.amount.ToString()));
                                            row["Debtor"] = "";
                                            row["Creditor"] = "";
                                            row["RemainMemberAccount"] = "";
                                            row["PageBreak"] = "0";
                                            dt.Rows.Add(row);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // This is the forced branch: showTafsil alone decides whether
                                // formal rows and their details print.
                                if (ForceshowTafsil)
                                {
                                    if (showTafsil)
                                    {
                                        foreach (docFormalClass df in dm.docFormals)
                                        {
                                            row = dt.NewRow();
                                            row["RowIndex"] = "";
                                            row["AccountCode"] = common.commonFunction.getFarsiText(df.accountCode.ToString());
                                            row["RowTitle"] = df.title;
                                            row["TitleAlign"] = dr.isDebtor ? "right" : "left";
                                            row["RowDetail"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((dr.isDebtor) ? df.debtor.ToString() : df.creditor.ToString()));
                                            row["Debtor"] = "";
                                            row["Creditor"] = "";
                                            row["PageBreak"] = "0";
                                            // Member accounts take priority: the heir match is
                                            // used only when the account is not in the member
                                            // list. When the account is in neither list, remainAcc
                                            // stays null and the remain cell is left unset.
                                            DataRow[] mRows = dtMember.Select("AccountID=" + df.accountId);
                                            DataRow[] hRows = dtHeir.Select("AccountID=" + df.accountId);
                                            AccountBalanceClass remainAcc=null;
                                            int kCode=-1;
                                            if (mRows.Length > 0)
                                            {
                                                // The balance is taken at the document's issue date
                                                // within its fiscal year, using the same connection
                                                // that loaded the lookup tables.
                                                remainAcc = bMang.getAccountBalance(df.accountId, doc.fiscalYearId, doc.issueDate, true, db);
                                                // isGhest is parsed with int.Parse, so a value that
                                                // is not an integer, including an empty one, throws
                                                // FormatException.
                                                kCode = int.Parse(mRows[0]["isGhest"].ToString());
                                            }
                                            else if (hRows.Length > 0)
                                            {
                                                remainAcc = bMang.getAccountBalance(df.accountId, doc.fiscalYearId, doc.issueDate, true, db);
                                                kCode = int.Parse(hRows[0]["isGhest"].ToString());
                                            }
                                                // kCode 0 shows creditorRemain minus debtorRemain,
                                                // and kCode 1 shows debtorRemain minus
                                                // creditorRemain. For example, with debtorRemain
                                                // 1,000 and creditorRemain 4,000, kCode 0 prints
                                                // 3,000 and kCode 1 prints -3,000. Any other value
                                                // leaves the cell unset.
                                                if (remainAcc != null)
                                                    if (kCode == 0)
                                                        row["RemainMemberAccount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((remainAcc.creditorRemain - remainAcc.debtorRemain).ToString()));
                                                    else if (kCode == 1)
                                                        row["RemainMemberAccount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((remainAcc.debtorRemain - remainAcc.creditorRemain).ToString()));
                                            // The formal row is added only after its remain cell
                                            // is settled, so its details come right after it.
                                            dt.Rows.Add(row);

                                            
                                            // Details below a formal row print only when
                                            // DetailMustBeInDocPrint is set.
                                            if (df.docDetails != null)
                                            {
                                                if (AccountingVariables.DetailMustBeInDocPrint)
                                                {
                                                    foreach (docDetailClass dd in df.docDetails)
                                                    {
                                                        row = dt.NewRow();
                                                        row["RowIndex"] = "";
                                                        row["AccountCode"] = "";
                                                        row["RowTitle"] = dd.title;
                                                        row["TitleAlign"] = dr.isDebtor ? "right" : "left";
                                                        row["RowDetail"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(dd.amount.ToString()));
                                                        row["Debtor"] = "";
                                                        row["Creditor"] = "";
                                                        row["RemainMemberAccount"] = "";
                                                        row["PageBreak"] = "0";
                                                        dt.Rows.Add(row);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // This is the unforced branch: the global
                                    // FormalAccountMustBeInDocPrint setting decides. The rows are
                                    // built exactly as in the forced branch.
                                    if (AccountingVariables.FormalAccountMustBeInDocPrint)
                                    {
                                        foreach (docFormalClass df in dm.docFormals)
                                        {
                                            row = dt.NewRow();
                                            row["RowIndex"] = "";
                                            row["AccountCode"] = common.commonFunction.getFarsiText(df.accountCode.ToString());
                                            row["RowTitle"] = df.title;
                                            row["TitleAlign"] = dr.isDebtor ? "right" : "left";
                                            row["RowDetail"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((dr.isDebtor) ? df.debtor.ToString() : df.creditor.ToString()));
                                            row["Debtor"] = "";
                                            row["Creditor"] = "";
                                            row["PageBreak"] = "0";
                                            DataRow[] mRows = dtMember.Select("AccountID=" + df.accountId);
                                            DataRow[] hRows = dtHeir.Select("AccountID=" + df.accountId);
                                            AccountBalanceClass remainAcc = null;
                                            int kCode = -1;
                                            if (mRows.Length > 0)
                                            {
                                                remainAcc = bMang.getAccountBalance(df.accountId, doc.fiscalYearId, doc.issueDate, true, db);
                                                kCode = int.Parse(mRows[0]["isGhest"].ToString());
                                            }
                                            else if (hRows.Length > 0)
                                            {
                                                remainAcc = bMang.getAccountBalance(df.accountId, doc.fiscalYearId, doc.issueDate, true, db);
                                                kCode = int.Parse(hRows[0]["isGhest"].ToString());
                                            }
                                            // The same sign rule as the forced branch applies:
                                            // kCode 0 gives creditor minus debtor, and kCode 1
                                            // gives debtor minus creditor.
                                            if (remainAcc != null)
                                                if (kCode == 0)
                                                    row["RemainMemberAccount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((remainAcc.creditorRemain - remainAcc.debtorRemain).ToString()));
                                                else if (kCode == 1)
                                                    row["RemainMemberAccount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((remainAcc.debtorRemain - remainAcc.creditorRemain).ToString()));
                                            dt.Rows.Add(row);

                                            // Details under the formal row follow
                                            // DetailMustBeInDocPrint, as in the forced branch.
                                            if (df.docDetails != null)
                                            {
                                                if (AccountingVariables.DetailMustBeInDocPrint)
                                                {
                                                    foreach (docDetailClass dd in df.docDetails)
                                                    {
                                                        row = dt.NewRow();
                                                        row["RowIndex"] = "";
                                                        row["AccountCode"] = "";
                                                        row["RowTitle"] = dd.title;
                                                        row["TitleAlign"] = dr.isDebtor ? "right" : "left";
                                                        row["RowDetail"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(dd.amount.ToString()));
                                                        row["Debtor"] = "";
                                                        row["Creditor"] = "";
                                                        row["RemainMemberAccount"] = "";
                                                        row["PageBreak"] = "0";
                                                        dt.Rows.Add(row);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The progress form is closed only after every row has been written.
            frmP.Close();
            return dt;
        }

        /// <summary>
        /// Returns null when doc or doc.docRows is null. Unlike the three-argument overload, this
        /// one prints doc.docRows in their original order with no merging. Formal rows are governed
        /// only by FormalAccountMustBeInDocPrint.
        /// </summary>
        public DataTable getPrintPlusDocRows(docClass doc)
        {
            if (doc == null)
                return null;
            if (doc.docRows == null)
                return null;


            // The column set must match the other overload so both tables can feed the same
            // layout.
            DataTable dt = new DataTable();
            dt.Columns.Add("RowIndex");
            dt.Columns.Add("AccountCode");
            dt.Columns.Add("RowTitle");
            dt.Columns.Add("TitleAlign");
            dt.Columns.Add("RowDetail");
            dt.Columns.Add("Debtor");
            dt.Columns.Add("Creditor");
            dt.Columns.Add("RemainMemberAccount");
            dt.Columns.Add("PageBreak");
            DataRow row;
            int ind = 0;

            // As in the other overload, the balance manager and the member and heir lists are
            // loaded once and reused for every formal row.
            BalanceManager bMang = new BalanceManager(doc.orgId);
            common.DBAccess db = common.commonFunction.getDB("");
            db.SelectSql = @"SELECT ma.*,k.IsGhest,k.Code  FROM MemberAcountIDs ma inner join KossooratCodes k on ma.KossoratCodeID=k.ID";
            DataTable dtMember = db.GetDataSet().Tables[0];
            db.SelectSql = @"SELECT H.*,k.IsGhest,k.Code FROM HeirAcountIDs H inner join KossooratCodes k on H.KossoratCodeID=k.ID";
            DataTable dtHeir = db.GetDataSet().Tables[0];

            // The bar maximum equals the row count plus one, and each main row advances it by one
            // step.
            common.frmProgress frmP = new common.frmProgress();
            frmP.TopLevel = true;
            frmP.progressBar1.Value = 0;
            frmP.progressBar1.Maximum = doc.docRows.Length + 1;
            frmP.progressBar1.Value++; System.Windows.Forms.Application.DoEvents();
            frmP.Show(); System.Windows.Forms.Application.DoEvents();
            
            // Rows are read straight from doc.docRows, so two rows for the same account and side
            // print as two numbered lines.
            foreach (docRowClass dr in doc.docRows)
            {
                frmP.progressBar1.Value++; System.Windows.Forms.Application.DoEvents();
                ind++;
                row = dt.NewRow();
                row["RowIndex"] = common.commonFunction.getFarsiText(ind.ToString());
                row["AccountCode"] = common.commonFunction.getFarsiText(dr.accountCode.ToString());
                row["RowTitle"] = dr.title;
                row["TitleAlign"] = dr.isDebtor ? "right" : "left";
                row["RowDetail"] = "";
                row["Debtor"] = (dr.debtor == 0) ? "" : common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(dr.debtor.ToString()));
                row["Creditor"] = (dr.creditor == 0) ? "" : common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(dr.creditor.ToString()));
                row["RemainMemberAccount"] = "";
                // The matching branch sets nothing in this overload, so every row here keeps
                // PageBreak "0".
                if (AccountingVariables.VamAccountId == dr.accountId || AccountingVariables.SarmayeAccountId == dr.accountId)
                {
                }
                row["PageBreak"] = "0";
                dt.Rows.Add(row);


                // Without middle rows, the main row's details print directly below it when details
                // are enabled.
                if (dr.docMiddles == null)
                {
                    if (AccountingVariables.DetailMustBeInDocPrint)
                    {
                        if (dr.docDetails != null)
                        {
                            foreach (docDetailClass dd in dr.docDetails)
                            {
                                row = dt.NewRow();
                                row["RowIndex"] = "";
                                row["AccountCode"] = "";
                                row["RowTitle"] = dd.title;
                                row["TitleAlign"] = dr.isDebtor ? "right" : "left";
                                row["RowDetail"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(dd.amount.ToString()));
                                row["Debtor"] = "";
                                row["Creditor"] = "";
                                row["RemainMemberAccount"] = "";
                                row["PageBreak"] = "0";
                                dt.Rows.Add(row);
                            }
                        }
                    }
                }
                else
                {
                    // When middle rows are switched off, the whole subtree under this main row is
                    // left out.
                    if (AccountingVariables.MiddleAccountMustBeInDocPrint)
                    {
                        foreach (docMiddleClass dm in dr.docMiddles)
                        {
                            row = dt.NewRow();
                            row["RowIndex"] = "";
                            row["AccountCode"] = common.commonFunction.getFarsiText(dm.accountCode.ToString());
                            row["RowTitle"] = dm.title;
                            row["TitleAlign"] = dr.isDebtor ? "right" : "left";
                            row["RowDetail"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((dr.isDebtor) ? dm.debtor.ToString() : dm.creditor.ToString()));
                            row["Debtor"] = "";
                            row["Creditor"] = "";
                            row["RemainMemberAccount"] = "";
                            row["PageBreak"] = "0";
                            dt.Rows.Add(row);
                            // Middle rows that have formal rows show no details of their own.
                            if (dm.docFormals == null)
                            {
                                if (dm.docDetails != null)
                                {
                                    if (AccountingVariables.DetailMustBeInDocPrint)
                                    {
                                        foreach (docDetailClass dd in dm.docDetails)
                                        {
                                            row = dt.NewRow();
                                            row["RowIndex"] = "";
                                            row["AccountCode"] = "";
                                            row["RowTitle"] = dd.title;
                                            row["TitleAlign"] = dr.isDebtor ? "right" : "left";
                                            row["RowDetail"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(dd.amount.ToString()));
                                            row["Debtor"] = "";
                                            row["Creditor"] = "";
                                            row["RemainMemberAccount"] = "";
                                            row["PageBreak"] = "0";
                                            dt.Rows.Add(row);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // There is no forced display here: FormalAccountMustBeInDocPrint
                                // alone decides whether formal rows print.
                                if (AccountingVariables.FormalAccountMustBeInDocPrint)
                                {
                                    foreach (docFormalClass df in dm.docFormals)
                                    {
                                        row = dt.NewRow();
                                        row["RowIndex"] = "";
                                        row["AccountCode"] = common.commonFunction.getFarsiText(df.accountCode.ToString());
                                        row["RowTitle"] = df.title;
                                        row["TitleAlign"] = dr.isDebtor ? "right" : "left";
                                        row["RowDetail"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((dr.isDebtor) ? df.debtor.ToString() : df.creditor.ToString()));
                                        row["Debtor"] = "";
                                        row["Creditor"] = "";
                                        row["PageBreak"] = "0";
                                        // Member rows take priority over heir rows. An account
                                        // found in neither list gets no balance lookup.
                                        DataRow[] mRows = dtMember.Select("AccountID=" + df.accountId);
                                        DataRow[] hRows = dtHeir.Select("AccountID=" + df.accountId);
                                        AccountBalanceClass remainAcc = null;
                                        int kCode = -1;
                                        if (mRows.Length > 0)
                                        {
                                            remainAcc = bMang.getAccountBalance(df.accountId, doc.fiscalYearId, doc.issueDate, true, db);
                                            kCode = int.Parse(mRows[0]["isGhest"].ToString());
                                        }
                                        else if (hRows.Length > 0)
                                        {
                                            remainAcc = bMang.getAccountBalance(df.accountId, doc.fiscalYearId, doc.issueDate, true, db);
                                            kCode = int.Parse(hRows[0]["isGhest"].ToString());
                                        }
                                        // kCode 0 gives creditor minus debtor, and kCode 1 gives
                                        // debtor minus creditor. Other values leave the remain
                                        // cell empty.
                                        if (remainAcc != null)
                                            if (kCode == 0)
                                                row["RemainMemberAccount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((remainAcc.creditorRemain - remainAcc.debtorRemain).ToString()));
                                            else if (kCode == 1)
                                                row["RemainMemberAccount"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((remainAcc.debtorRemain - remainAcc.creditorRemain).ToString()));
                                        dt.Rows.Add(row);

                                        // Formal-row details print only with
                                        // DetailMustBeInDocPrint, right after their formal row.
                                        if (df.docDetails != null)
                                        {
                                            if (AccountingVariables.DetailMustBeInDocPrint)
                                            {
                                                foreach (docDetailClass dd in df.docDetails)
                                                {
                                                    row = dt.NewRow();
                                                    row["RowIndex"] = "";
                                                    row["AccountCode"] = "";
                                                    row["RowTitle"] = dd.title;
                                                    row["TitleAlign"] = dr.isDebtor ? "right" : "left";
                                                    row["RowDetail"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(dd.amount.ToString()));
                                                    row["Debtor"] = "";
                                                    row["Creditor"] = "";
                                                    row["RemainMemberAccount"] = "";
                                                    row["PageBreak"] = "0";
                                                    dt.Rows.Add(row);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The progress form closes once all rows are written.
            frmP.Close();
            return dt;
        }


        /// <summary>
        /// Builds the ledger rows for one account between two dates. The ref strings are cleared
        /// first, so a caller gets empty totals whenever the method returns early. It returns null
        /// when the account level is not the main, middle or formal level.
        /// </summary>
        public DataTable getPrintBookRows(AccountClass acc, long startDate, long endDate, long fiscalYearId, ref string debtorSum, ref string creditorSum, ref string remainState, ref string remainSum)
        {
            debtorSum = "";
            creditorSum = "";
            remainState = "";
            remainSum = "";

            DataTable dt = new DataTable();
            dt.Columns.Add("DocNo");
            dt.Columns.Add("IssueDate");
            dt.Columns.Add("RowTitle");
            dt.Columns.Add("Debtor");
            dt.Columns.Add("Creditor");
            dt.Columns.Add("State");
            dt.Columns.Add("Remain");

            // The range is kept inside the fiscal year: a startDate before the year's start is
            // raised to it, and an endDate after the year's end is lowered to it.
            long fiscalYearStartDate = FiscalYears.getFiscalYearStartDate(fiscalYearId);
            long fiscalYearEndDate = FiscalYears.getFiscalYearEndDate(fiscalYearId);
            if (startDate < fiscalYearStartDate)
                startDate = fiscalYearStartDate;
            if (endDate > fiscalYearEndDate)
                endDate = fiscalYearEndDate;

            // db is reused when it is already set, and it has its condition and order-by cleared
            // before new SQL is assigned.
            if (db == null)
                db = common.commonFunction.getDB();
            db.RemoveCondition();
            db.RemoveOrderBy();
            string table = "";
            // The table chosen here is used by both queries. It names the amount source for the
            // opening sum and the table that the second query's WHERE and GROUP BY filter on.
            if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
                table = "docRows";
            else if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
                table = "docMiddles";
            else if (acc.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
                table = "docFormals";
            else
                return null;

            // The opening balance sums this account's lines for the current loan center, dated
            // from the fiscal-year start up to but not including startDate.
            string sql = "SELECT Sum(" + table + ".debtor) AS debtorSum, Sum(" + table + ".creditor) AS creditorSum " +
                " FROM " + table +
                "  WHERE (" + table + ".issueDate<" + startDate + ") " +
                " AND (" + table + ".issueDate>=" + fiscalYearStartDate + ") AND (" + table + ".orgId=" + LoanCenter.AppSetting.LoanCenterID + ") AND (" + table + ".accountId=" + acc.accountId + ")";
            db.SelectSql = sql;
            decimal debtSum = 0, credSum = 0, remainSum1 = 0;
            DataSet ds = db.GetDataSet();
            string state = "";
            // A NULL sum, which is what the query returns when no lines match, reads as an empty
            // string and leaves the total at 0. For example, a debit of 7,000 and a credit of
            // 2,000 give a remain of 5,000 in the debtor state. Equal sums leave the remain at 0
            // and the state empty.
            if (!common.commonFunction.isDataSetEmpty(ds))
            {
                DataRow drup = ds.Tables[0].Rows[0];
                if (drup["debtorSum"] != null)
                    if (!drup["debtorSum"].ToString().Equals(""))
                        debtSum = Convert.ToDecimal(drup["debtorSum"].ToString());
                if (drup["creditorSum"] != null)
                    if (!drup["creditorSum"].ToString().Equals(""))
                        credSum = Convert.ToDecimal(drup["creditorSum"].ToString());
                if (debtSum > credSum)
                {
                    remainSum1 = debtSum - credSum;
                    state = "بد";
                }
                else if (credSum > debtSum)
                {
                    remainSum1 = credSum - debtSum;
                    state = "بس";
                }
            }

            List<BookRowClass> rows = new List<BookRowClass>();
            // The opening line appears only when the earlier sums do not cancel out. It shows both
            // raw sums plus the net remain and its state.
            if (remainSum1 > 0)
            {
                DataRow row = dt.NewRow();
                row["DocNo"] = "";
                row["IssueDate"] = "";
                row["RowTitle"] = "مانده از قبل";
                row["Debtor"] = (debtSum == 0) ? "" : common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(debtSum.ToString()));
                row["Creditor"] = (credSum == 0) ? "" : common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(credSum.ToString()));
                row["State"] = state;
                row["Remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(remainSum1.ToString()));
                dt.Rows.Add(row);
            }

            // When detail columns are selected without aggregation, tafsilCols adds them to GROUP
            // BY so the grouped query stays valid.
            string tafsilCols = "";

            // With DisplayJozTitleAndAmount set to 1, each line joins its details. The title falls
            // back to the document title when the detail title is null or empty. A debtor-side
            // detail supplies the debtor amount and a creditor-side detail supplies the creditor
            // amount, and otherwise the summed amounts are used. Without the setting, there is one
            // summed line per document and dailyRowIndex.
            if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                if (AccountingVariables.DisplayJozTitleAndAmount != 1)
                    sql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docs.issueDate,sum(docrows.debtor) debtor , sum(docrows.creditor) creditor ,docRows.dailyRowIndex " +
                " FROM docs INNER JOIN docRows ON docs.docId = docRows.docId ";
                else
                {
                    sql = "SELECT docs.docId, docs.docNo,  docDetails.title, docTitle = case when (isnull(docDetails.title,'')) ='' then docs.title else (isnull(docDetails.title,''))   end, docs.issueDate,debtor=case when (docDetails.isDebtor=1) then docDetails.amount else sum(docRows.debtor) end ,creditor=case when (docDetails.isDebtor=0) then docDetails.amount else sum(docRows.creditor) end  ,docRows.dailyRowIndex " +
                " FROM docs INNER JOIN docRows ON docs.docId = docRows.docId left join docDetails on docRows.docRowId=docDetails.relationId ";
                    tafsilCols = ",docDetails.title,docDetails.isDebtor,docDetails.amount";
                }
            }
            else if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                // The middle level joins docMiddles through docRows, and any details hang off
                // docMiddleId.
                if (AccountingVariables.DisplayJozTitleAndAmount != 1)
                    sql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle,docs.issueDate, sum(docMiddles.debtor) debtor , sum(docMiddles.creditor) creditor ,docMiddles.dailyRowIndex  " +
                " FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId ";
                else
                {
                    sql = "SELECT docs.docId, docs.docNo,  docDetails.title, docTitle = case when (isnull(docDetails.title,'')) ='' then docs.title else (isnull(docDetails.title,''))   end,docs.issueDate, debtor=case when (docDetails.isDebtor=1) then docDetails.amount else sum(docMiddles.debtor) end ,creditor=case when (docDetails.isDebtor=0) then docDetails.amount else sum(docMiddles.creditor) end  ,docMiddles.dailyRowIndex  " +
                " FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId left join docDetails on docMiddles.docMiddleId=docDetails.relationId ";
                    tafsilCols = ",docDetails.title,docDetails.isDebtor,docDetails.amount";
                }
            }
            else if (acc.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
            {
                // The formal level goes through docRows and docMiddles to reach docFormals, and
                // any details hang off docFormalId.
                if (AccountingVariables.DisplayJozTitleAndAmount != 1)
                    sql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle,docs.issueDate, sum(docFormals.debtor) debtor , sum(docFormals.creditor) creditor ,docFormals.dailyRowIndex  " +
                " FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId)  INNER JOIN docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId ";
                else
                {
                    sql = "SELECT docs.docId, docs.docNo,  docDetails.title, docTitle = case when (isnull(docDetails.title,'')) ='' then docs.title else (isnull(docDetails.title,''))   end,docs.issueDate, debtor=case when (docDetails.isDebtor=1) then docDetails.amount else sum(docFormals.debtor) end ,creditor=case when (docDetails.isDebtor=0) then docDetails.amount else sum(docFormals.creditor) end  ,docFormals.dailyRowIndex  " +
                " FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId)  INNER JOIN docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId left join docDetails on docFormals.docFormalId=docDetails.relationId ";
                    tafsilCols = ",docDetails.title,docDetails.isDebtor,docDetails.amount";
                }
            }
            



            // Both ends of the clamped range are inclusive here. Rows are grouped by document and
            // dailyRowIndex and ordered by issue date, then document number.
            sql = sql + " WHERE (" + table + ".issueDate>=" + startDate + ") " +
                " AND (" + table + ".issueDate<=" + endDate + ") AND (" + table + ".orgId=" + LoanCenter.AppSetting.LoanCenterID + ") AND (" + table + ".accountId=" + acc.accountId + ") group by docs.docId, docs.docNo, docs.title , docs.issueDate," + table + ".dailyRowIndex " + tafsilCols +
                " ORDER BY docs.issueDate, docs.docNo";

            db.SelectSql = sql;
            ds = db.GetDataSet();
            // When the period has no lines, the table is returned with at most the opening line,
            // and the ref totals stay empty.
            if (common.commonFunction.isDataSetEmpty(ds))
            {
                return dt;
            }
            // Running totals carry on from the opening sums. For example, an opening debit of
            // 5,000 followed by a line with a credit of 8,000 gives totals of 5,000 and 8,000, so
            // the remain is 3,000 in the creditor state. When the totals become equal, the remain
            // is 0 and state keeps its previous value.
            foreach (DataRow drd in ds.Tables[0].Rows)
            {
                decimal debt = 0, cred = 0;
                if (drd["debtor"] != null)
                    if (!drd["debtor"].ToString().Equals(""))
                        debt = Convert.ToDecimal(drd["debtor"].ToString());
                if (drd["creditor"] != null)
                    if (!drd["creditor"].ToString().Equals(""))
                        cred = Convert.ToDecimal(drd["creditor"].ToString());
                debtSum += debt;
                credSum += cred;
                if (debtSum > credSum)
                {
                    remainSum1 = debtSum - credSum;
                    state = "بد";
                }
                else if (credSum > debtSum)
                {
                    remainSum1 = credSum - debtSum;
                    state = "بس";
                }
                else
                    remainSum1 = debtSum - credSum;

                DataRow row = dt.NewRow();
                // The DocNo column is filled from dailyRowIndex, not from docs.docNo.
                row["DocNo"] = common.commonFunction.getFarsiText(drd["dailyRowIndex"].ToString());
                // The stored numeric issue date is turned into display text by
                // DateTimeManager.ChangeDate and then put into Farsi digits.
                row["IssueDate"] = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(Convert.ToInt64(drd["issueDate"].ToString())));
                row["RowTitle"] = drd["docTitle"].ToString();
                // The blank test checks the running totals, but the printed value is this line's
                // own amount. For example, once any debit has accumulated, a line with no debit
                // shows a formatted 0 instead of an empty cell.
                row["Debtor"] = (debtSum == 0) ? "" : common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(debt.ToString()));
                row["Creditor"] = (credSum == 0) ? "" : common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(cred.ToString()));
                row["State"] = state;
                row["Remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(remainSum1.ToString()));
                dt.Rows.Add(row);
            }
           

            // The returned totals include the opening sums. A zero total is returned as an empty
            // string, and remainState is the state left by the last line processed.
            debtorSum = debtSum > 0 ? common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(debtSum.ToString())) : "";
            creditorSum = credSum > 0 ? common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(credSum.ToString())) : "";
            remainState = state;
            remainSum = remainSum1 > 0 ? common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(remainSum1.ToString())) : "";

            return dt;
        }
    }
}
