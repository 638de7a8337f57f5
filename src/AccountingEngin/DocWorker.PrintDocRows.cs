/*
 * Turns a voucher (docClass) into a flat DataTable of print lines. Each voucher line gets one
 * numbered top row, followed by unnumbered rows for its docMiddles, their docFormals and the
 * docDetails hanging off each level. getPrintDocRows first deep-copies the lines with CopyDocRow
 * and CopyDocDetails, folds copies that share an account and a debit/credit side into one, and
 * then lays them out. getPrintDocRows2 lays out doc.docRows as they are, with no merging. Which
 * child levels appear is read from AccountingVariables flags at call time, and getPrintDocRows
 * lets its two bool arguments override the flag for the formal level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using common;

namespace AccountingEngin
{
    public partial class DocWorker
    {

        /// <summary>
        /// Lays out doc.docRows one for one, in array order and without merging. It only reads the
        /// voucher, so the caller's objects come back unchanged.
        /// </summary>
        public DataTable getPrintDocRows2(docClass doc)
        {
            // A null voucher or a null line array gives null rather than an empty table, so
            // callers must check for null. An empty docRows array gets past both checks and yields
            // a table with columns and no rows.
            if (doc == null)
                return null;
            if (doc.docRows == null)
                return null;

            // Columns are added without a type, so each one holds strings. getPrintDocRows builds
            // the same seven columns in the same order, so one print layout can bind to either
            // method's result.
            DataTable dtDocRows = new DataTable();
            dtDocRows.Columns.Add("RowIndex");
            dtDocRows.Columns.Add("AccountCode");
            dtDocRows.Columns.Add("RowTitle");
            dtDocRows.Columns.Add("TitleAlign");
            dtDocRows.Columns.Add("RowDetail");
            dtDocRows.Columns.Add("Debtor");
            dtDocRows.Columns.Add("Creditor");

            DataRow dr;

            // Index is raised only for top rows, so RowIndex counts voucher lines and not table
            // rows. For example, three lines with two docMiddles each give nine table rows
            // numbered 1, 2 and 3.
            int Index = 0;
            foreach (docRowClass drc in doc.docRows)
            {
                Index++;
                dr = dtDocRows.NewRow();
                dr["RowIndex"] = commonFunction.getFarsiText(Index.ToString());
                dr["AccountCode"] = commonFunction.getFarsiText(drc.accountCode.ToString());

                dr["RowTitle"] = drc.title;
                // Child rows below copy this value from the top line's isDebtor, not from their
                // own isDebtor. The whole block therefore aligns to one side: right for a debit
                // line and left for a credit line.
                dr["TitleAlign"] = drc.isDebtor ? "right" : "left";
                dr["RowDetail"] = "";
                // A zero amount leaves the cell empty, so a debit line of 500 with creditor 0
                // shows 500 under Debtor and nothing under Creditor. Child rows never get this
                // zero check; their amounts go into RowDetail as they are.
                dr["Debtor"] = drc.debtor == decimal.Zero ? "" : commonFunction.getFarsiText(commonFunction.changeToCurencyText(drc.debtor.ToString()));
                dr["Creditor"] = drc.creditor == decimal.Zero ? "" : commonFunction.getFarsiText(commonFunction.changeToCurencyText(drc.creditor.ToString()));
                dtDocRows.Rows.Add(dr);
                // A null docMiddles selects the detail branch, and then the line's own docDetails
                // are printed directly beneath it. A non-null array, even an empty one, selects
                // the middle branch, and the line's own docDetails are then not printed at all.
                if (drc.docMiddles == null)
                {
                    // Detail rows carry no index and no code; only their title and amount, in
                    // RowDetail, are shown.
                    if (AccountingVariables.DetailMustBeInDocPrint)
                    {
                        if (drc.docDetails != null)
                        {
                            foreach (docDetailClass dd in drc.docDetails)
                            {
                                dr = dtDocRows.NewRow();
                                dr["RowIndex"] = "";
                                dr["AccountCode"] = "";
                                dr["RowTitle"] = dd.title;
                                dr["TitleAlign"] = drc.isDebtor ? "right" : "left";
                                dr["RowDetail"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(dd.amount.ToString()));
                                dr["Debtor"] = "";
                                dr["Creditor"] = "";

                                dtDocRows.Rows.Add(dr);
                            }
                        }
                    }
                }
                else
                {
                    // When this flag is off, nothing below the top line is printed for lines that
                    // have docMiddles, including their formals and details. The line's
                    // Debtor/Creditor total still appears.
                    if (AccountingVariables.MiddleAccountMustBeInDocPrint)
                    {
                        foreach (docMiddleClass middle in drc.docMiddles)
                        {
                            dr = dtDocRows.NewRow();
                            dr["RowIndex"] = "";
                            dr["AccountCode"] = commonFunction.getFarsiText(middle.accountCode.ToString());
                            dr["RowTitle"] = middle.title;
                            dr["TitleAlign"] = drc.isDebtor ? "right" : "left";
                            // The amount comes from the side of the top line. A debit line shows
                            // each middle's debtor value and a credit line shows its creditor
                            // value, even if the middle's own isDebtor says otherwise.
                            dr["RowDetail"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(drc.isDebtor ? middle.debtor.ToString() : middle.creditor.ToString()));
                            dr["Debtor"] = "";
                            dr["Creditor"] = "";

                            dtDocRows.Rows.Add(dr);
                            // The structure mirrors the top level. A middle with no docFormals
                            // lists its own docDetails (if the detail flag is on); a middle with
                            // docFormals lists the formals instead, and its own docDetails are
                            // skipped.
                            if (middle.docFormals == null)
                            {
                                if (middle.docDetails != null)
                                {
                                    if (AccountingVariables.DetailMustBeInDocPrint)
                                    {
                                        foreach (docDetailClass dd in middle.docDetails)
                                        {
                                            dr = dtDocRows.NewRow();
                                            dr["RowIndex"] = "";
                                            dr["AccountCode"] = "";
                                            dr["RowTitle"] = dd.title;
                                            dr["TitleAlign"] = drc.isDebtor ? "right" : "left";
                                            dr["RowDetail"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(dd.amount.ToString()));
                                            dr["Debtor"] = "";
                                            dr["Creditor"] = "";

                                            dtDocRows.Rows.Add(dr);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With this flag off, a middle that has docFormals prints only its
                                // own row, and neither the formals nor any details below them
                                // appear.
                                if (AccountingVariables.FormalAccountMustBeInDocPrint)
                                {
                                    foreach (docFormalClass formal in middle.docFormals)
                                    {
                                        dr = dtDocRows.NewRow();
                                        dr["RowIndex"] = "";
                                        dr["AccountCode"] = commonFunction.getFarsiText(formal.accountCode.ToString());
                                        dr["RowTitle"] = formal.title;
                                        dr["TitleAlign"] = drc.isDebtor ? "right" : "left";
                                        dr["RowDetail"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(drc.isDebtor ? formal.debtor.ToString() : formal.creditor.ToString()));
                                        dr["Debtor"] = "";
                                        dr["Creditor"] = "";

                                        dtDocRows.Rows.Add(dr);
                                        // Details under a formal obey the same
                                        // DetailMustBeInDocPrint flag as details at the other two
                                        // levels.
                                        if (formal.docDetails != null)
                                        {
                                            if (AccountingVariables.DetailMustBeInDocPrint)
                                            {
                                                foreach (docDetailClass dd in formal.docDetails)
                                                {
                                                    dr = dtDocRows.NewRow();
                                                    dr["RowIndex"] = "";
                                                    dr["AccountCode"] = "";
                                                    dr["RowTitle"] = dd.title;
                                                    dr["TitleAlign"] = drc.isDebtor ? "right" : "left";
                                                    dr["RowDetail"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(dd.amount.ToString()));
                                                    dr["Debtor"] = "";
                                                    dr["Creditor"] = "";

                                                    dtDocRows.Rows.Add(dr);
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
            return dtDocRows;
        }

        /// <summary>
        /// Merges voucher lines before laying them out. When ForceshowTafsil is true, showTafsil
        /// alone decides whether formal rows print; when it is false, FormalAccountMustBeInDocPrint
        /// decides, as in getPrintDocRows2.
        /// </summary>
        public DataTable getPrintDocRows(docClass doc, bool showTafsil, bool ForceshowTafsil)
        {

            // Returns null on a null voucher or line array, as getPrintDocRows2 does.
            if (doc == null)
                return null;
            if (doc.docRows == null)
                return null;

            // Holds the lines to print in first-seen order. While ShowDocSameInput is false, no
            // two entries share both accountId and isDebtor, because a matching copy is folded in
            // instead of added. Each copy therefore matches at most one entry.
            List<docRowClass> DrsMarge = new List<docRowClass>();

            
            // Merging works on copies made by CopyDocRow, so the sums, cheque lists and merged
            // child arrays written below never reach doc.docRows.
            foreach (docRowClass drcOrignal in Array.ConvertAll(doc.docRows, CopyDocRow))
            {
                bool marged = false;
                foreach (docRowClass drcMarge in DrsMarge)
                {
                    // A line merges only with an earlier line on the same account and the same
                    // side. A debit of 100 and a credit of 40 on one account stay as two printed
                    // lines. When ShowDocSameInput is true, nothing merges and every line prints
                    // as entered.
                    if(drcMarge.accountId.Equals(drcOrignal.accountId) &&
                        drcMarge.isDebtor.Equals(drcOrignal.isDebtor) && !AccountingVariables.ShowDocSameInput)
                    {
                        // The flag tells the code after the inner loop not to add this copy to
                        // DrsMarge, because its amounts now live in the earlier entry.
                        marged = true;
                        if (marged)
                        {

                            // The totals are written into the copy of the line that came first
                            // in doc.docRows, so the caller's voucher lines stay as they were. For
                            // example, debits of 100 and 250 on one account print as a single line
                            // of 350.
                            drcMarge.debtor += drcOrignal.debtor;
                            drcMarge.creditor += drcOrignal.creditor;

                            // Cheque ids are appended, so the merged line lists every cheque from
                            // both lines. Duplicates are kept. The target list is created only
                            // when the incoming line actually has at least one id.
                            if(drcOrignal.chequeIds != null)
                            {
                                if(drcOrignal.chequeIds.Count > 0)
                                {
                                    if (drcMarge.chequeIds == null)
                                        drcMarge.chequeIds = new List<long>();
                                    drcMarge.chequeIds.AddRange(drcOrignal.chequeIds.ToArray());
                                }
                            }

                            // The results of MergDocMiddles and MergDocDetails replace the kept
                            // copy's arrays. The merged line keeps the first line's title,
                            // accountCode and ids.
                            drcMarge.docMiddles = MergDocMiddles(drcMarge.docMiddles, drcOrignal.docMiddles);
                            drcMarge.docDetails = MergDocDetails(drcMarge.docDetails, drcOrignal.docDetails);

                        }
                    }
                }
                // The copy is added only when no earlier entry absorbed it. For example, debit A
                // on account 10, credit B on 20 and debit C on 10 yield two entries, A (holding A
                // plus C) and then B, numbered 1 and 2.
                if(!marged)
                DrsMarge.Add(drcOrignal);
                
                
            }


            // Same seven string columns as getPrintDocRows2, built in the same order.
            DataTable dtDocRows = new DataTable();
            dtDocRows.Columns.Add("RowIndex");
            dtDocRows.Columns.Add("AccountCode");
            dtDocRows.Columns.Add("RowTitle");
            dtDocRows.Columns.Add("TitleAlign");
            dtDocRows.Columns.Add("RowDetail");
            dtDocRows.Columns.Add("Debtor");
            dtDocRows.Columns.Add("Creditor");

            DataRow dr;

            int Index = 0;
            // From here the layout repeats getPrintDocRows2 over the merged list. RowIndex
            // therefore numbers merged lines, and the Debtor and Creditor cells show the summed
            // amounts.
            foreach (docRowClass drc in DrsMarge)
            {
                Index++;
                dr = dtDocRows.NewRow();
                dr["RowIndex"] = commonFunction.getFarsiText(Index.ToString());
                dr["AccountCode"] = commonFunction.getFarsiText(drc.accountCode.ToString());
              
                dr["RowTitle"] = drc.title;
                dr["TitleAlign"] = drc.isDebtor ? "right" : "left";
                dr["RowDetail"] = "";
                dr["Debtor"] =  drc.debtor == decimal.Zero ? "" : commonFunction.getFarsiText(commonFunction.changeToCurencyText(drc.debtor.ToString()));
                dr["Creditor"] = drc.creditor == decimal.Zero ? "" : commonFunction.getFarsiText(commonFunction.changeToCurencyText(drc.creditor.ToString()));
                dtDocRows.Rows.Add(dr);
                // A null docMiddles on the merged copy leads to its docDetails. A non-null one
                // leads to the middles, exactly as in getPrintDocRows2.
                if (drc.docMiddles == null)
                {
                    if (AccountingVariables.DetailMustBeInDocPrint)
                    {
                        if (drc.docDetails != null)
                        {
                            foreach (docDetailClass dd in drc.docDetails)
                            {
                                dr = dtDocRows.NewRow();
                                dr["RowIndex"] = "";
                                dr["AccountCode"] = "";
                                dr["RowTitle"] = dd.title;
                                dr["TitleAlign"] = drc.isDebtor ? "right" : "left";
                                dr["RowDetail"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(dd.amount.ToString()));
                                dr["Debtor"] = "";
                                dr["Creditor"] = "";

                                dtDocRows.Rows.Add(dr);
                            }
                        }
                    }
                }
                else
                {
                    // Turning this flag off hides every level below the top line for lines with
                    // docMiddles. The two bool arguments cannot bring those levels back.
                    if (AccountingVariables.MiddleAccountMustBeInDocPrint)
                    {
                        foreach (docMiddleClass middle in drc.docMiddles)
                        {
                            dr = dtDocRows.NewRow();
                            dr["RowIndex"] = "";
                            dr["AccountCode"] = commonFunction.getFarsiText(middle.accountCode.ToString());
                            dr["RowTitle"] = middle.title;
                            dr["TitleAlign"] = drc.isDebtor ? "right" : "left";
                            dr["RowDetail"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(drc.isDebtor ? middle.debtor.ToString() : middle.creditor.ToString()));
                            dr["Debtor"] = "";
                            dr["Creditor"] = "";

                            dtDocRows.Rows.Add(dr);
                            if (middle.docFormals == null)
                            {
                                if (middle.docDetails != null)
                                {
                                    if (AccountingVariables.DetailMustBeInDocPrint)
                                    {
                                        foreach (docDetailClass dd in middle.docDetails)
                                        {
                                            dr = dtDocRows.NewRow();
                                            dr["RowIndex"] = "";
                                            dr["AccountCode"] = "";
                                            dr["RowTitle"] = dd.title;
                                            dr["TitleAlign"] = drc.isDebtor ? "right" : "left";
                                            dr["RowDetail"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(dd.amount.ToString()));
                                            dr["Debtor"] = "";
                                            dr["Creditor"] = "";

                                            dtDocRows.Rows.Add(dr);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The forced path ignores FormalAccountMustBeInDocPrint. Formal
                                // rows follow showTafsil, while details under them still follow
                                // DetailMustBeInDocPrint.
                                if (ForceshowTafsil)
                                {

                                    // A forced call with showTafsil false prints only the middle
                                    // row. The middle's own docDetails are not printed either,
                                    // because this branch is reached only when docFormals is
                                    // non-null.
                                    if (showTafsil)
                                    {
                                        foreach (docFormalClass formal in middle.docFormals)
                                        {
                                            dr = dtDocRows.NewRow();
                                            dr["RowIndex"] = "";
                                            dr["AccountCode"] = commonFunction.getFarsiText(formal.accountCode.ToString());
                                            dr["RowTitle"] = formal.title;
                                            dr["TitleAlign"] = drc.isDebtor ? "right" : "left";
                                            dr["RowDetail"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(drc.isDebtor ? formal.debtor.ToString() : formal.creditor.ToString()));
                                            dr["Debtor"] = "";
                                            dr["Creditor"] = "";

                                            dtDocRows.Rows.Add(dr);
                                            if (formal.docDetails != null)
                                            {
                                                if (AccountingVariables.DetailMustBeInDocPrint)
                                                {
                                                    foreach (docDetailClass dd in formal.docDetails)
                                                    {
                                                        dr = dtDocRows.NewRow();
                                                        dr["RowIndex"] = "";
                                                        dr["AccountCode"] = "";
                                                        dr["RowTitle"] = dd.title;
                                                        dr["TitleAlign"] = drc.isDebtor ? "right" : "left";
                                                        dr["RowDetail"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(dd.amount.ToString()));
                                                        dr["Debtor"] = "";
                                                        dr["Creditor"] = "";

                                                        dtDocRows.Rows.Add(dr);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // Without the force argument, the formal level falls back to
                                    // the global flag, so this branch matches getPrintDocRows2.
                                    if (AccountingVariables.FormalAccountMustBeInDocPrint)
                                    {
                                        foreach (docFormalClass formal in middle.docFormals)
                                        {
                                            dr = dtDocRows.NewRow();
                                            dr["RowIndex"] = "";
                                            dr["AccountCode"] = commonFunction.getFarsiText(formal.accountCode.ToString());
                                            dr["RowTitle"] = formal.title;
                                            dr["TitleAlign"] = drc.isDebtor ? "right" : "left";
                                            dr["RowDetail"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(drc.isDebtor ? formal.debtor.ToString() : formal.creditor.ToString()));
                                            dr["Debtor"] = "";
                                            dr["Creditor"] = "";

                                            dtDocRows.Rows.Add(dr);
                                            if (formal.docDetails != null)
                                            {
                                                if (AccountingVariables.DetailMustBeInDocPrint)
                                                {
                                                    foreach (docDetailClass dd in formal.docDetails)
                                                    {
                                                        dr = dtDocRows.NewRow();
                                                        dr["RowIndex"] = "";
                                                        dr["AccountCode"] = "";
                                                        dr["RowTitle"] = dd.title;
                                                        dr["TitleAlign"] = drc.isDebtor ? "right" : "left";
                                                        dr["RowDetail"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(dd.amount.ToString()));
                                                        dr["Debtor"] = "";
                                                        dr["Creditor"] = "";

                                                        dtDocRows.Rows.Add(dr);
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
            // The table holds only strings, so it is ready to bind to a print layout as it is.
            return dtDocRows;
        }

        /// <summary>
        /// Copies a voucher line with its sub-accounts, detail accounts, details and cheque ids, so
        /// that lines merged for print change the copies and not the voucher.
        /// </summary>
        private docRowClass CopyDocRow(docRowClass dr)
        {
            // Builds new list and array objects at every level. Merging can then add cheque ids to
            // a copy, or reassign a copy's docMiddles and docDetails, without touching the
            // voucher. Null collections stay null rather than becoming empty. This matters because
            // the layout picks its branch on null versus non-null docMiddles and docFormals.
            return new docRowClass
            {
                docId = dr.docId, docRowId = dr.docRowId, orgId = dr.orgId, issueDate = dr.issueDate,
                accountId = dr.accountId, accountCode = dr.accountCode, dailyPageNo = dr.dailyPageNo,
                dailyRowIndex = dr.dailyRowIndex, title = dr.title, debtor = dr.debtor, creditor = dr.creditor,
                rowOrder = dr.rowOrder, isDebtor = dr.isDebtor, fishNo = dr.fishNo,
                chequeIds = dr.chequeIds == null ? null : new List<long>(dr.chequeIds),
                docDetails = CopyDocDetails(dr.docDetails),
                docMiddles = dr.docMiddles == null ? null : Array.ConvertAll(dr.docMiddles, dm => new docMiddleClass
                {
                    docMiddleId = dm.docMiddleId, docRowId = dm.docRowId, orgId = dm.orgId, issueDate = dm.issueDate,
                    accountId = dm.accountId, accountCode = dm.accountCode, dailyPageNo = dm.dailyPageNo,
                    dailyRowIndex = dm.dailyRowIndex, title = dm.title, debtor = dm.debtor, creditor = dm.creditor,
                    rowOrder = dm.rowOrder, isDebtor = dm.isDebtor, fishNo = dm.fishNo,
                    chequeIds = dm.chequeIds == null ? null : new List<long>(dm.chequeIds),
                    docDetails = CopyDocDetails(dm.docDetails),
                    docFormals = dm.docFormals == null ? null : Array.ConvertAll(dm.docFormals, df => new docFormalClass
                    {
                        docMiddleId = df.docMiddleId, docFormalId = df.docFormalId, orgId = df.orgId, issueDate = df.issueDate,
                        accountId = df.accountId, accountCode = df.accountCode, dailyPageNo = df.dailyPageNo,
                        dailyRowIndex = df.dailyRowIndex, title = df.title, debtor = df.debtor, creditor = df.creditor,
                        rowOrder = df.rowOrder, isDebtor = df.isDebtor, fishNo = df.fishNo,
                        chequeIds = df.chequeIds == null ? null : new List<long>(df.chequeIds),
                        docDetails = CopyDocDetails(df.docDetails)
                    })
                })
            };
        }

        /// <summary>
        /// Copies a detail array field by field for CopyDocRow at all three levels, so merged lines
        /// never share a detail array with the voucher.
        /// </summary>
        private docDetailClass[] CopyDocDetails(docDetailClass[] details)
        {
            // A null array stays null and an empty array becomes a new empty array. The layout
            // code treats null docDetails as nothing to print, so either form prints no detail
            // rows.
            return details == null ? null : Array.ConvertAll(details, dd => new docDetailClass
            {
                docDetailId = dd.docDetailId, parentLevel = dd.parentLevel, relationId = dd.relationId, title = dd.title,
                amount = dd.amount, rowOrder = dd.rowOrder, isDebtor = dd.isDebtor, billNo = dd.billNo, docId = dd.docId
            });
        }
    }
}
