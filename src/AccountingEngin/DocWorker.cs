/*
 * Persists, removes and prints accounting documents. SaveDoc writes a document header and then a
 * three-level tree of rows, middles and formals, each with optional detail lines and cheque links.
 * It assigns ids from the top down, so each child can store the id its parent has just received.
 * When a document already has an id, SaveDoc first calls DeleteDoc without cheque deletion and
 * then re-inserts everything under the same docId. DeleteDoc reverses the loan, refund, salary and
 * membership effects tied to the docId, then deletes the document tree from the leaves up to the
 * header. Both methods share the class's db field and reset its table name, conditions and field
 * list before each statement.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using common;
using LoanCenter;

namespace AccountingEngin
{
    public partial class DocWorker
    {
        /// <summary>
        /// Saves the document and returns the same object with generated ids filled in on the
        /// header and on every nested row, middle, formal and detail. The header is written first,
        /// then each level in parent-to-child order.
        /// </summary>
        public docClass SaveDoc(docClass doc)
        {
            #region
            // A null document returns null before any database object is created or touched.
            if (doc == null)
                return null;
            // The db field is created lazily: the first call on a worker gets it from
            // commonFunction.getDB, and later calls reuse it until it is set to null at the end of
            // a full save.
            if (db == null)
                db = commonFunction.getDB();
            // Records whether the caller already kept the connection open. The early return below
            // disconnects only when the caller had not, so an open connection the caller owns is
            // left alone.
            bool db_noConnection = true;
            if (db.KeepConnection)
                db_noConnection = false;
            // Keeps one connection open across the many inserts that follow.
            db.KeepConnection = true;
            // Short issue dates get "13" prepended as text before parsing. For example, 980101 has
            // six digits and becomes 13980101, while an eight-digit value is left unchanged.
            if (doc.issueDate.ToString().Length < 8)
            {
                doc.issueDate = long.Parse("13" + doc.issueDate.ToString());
            }
            // Clears fields, ordering and conditions left on the shared db object by earlier
            // calls, so no stale column or WHERE clause leaks into this statement.
            db.ResetFieldCount();
            db.SetTableName("docs");
            db.RemoveOrderBy();
            db.RemoveCondition();
            // An existing document is rewritten by deleting its stored tree and inserting it again
            // under the same docId. Passing false keeps the cheque records themselves. Their
            // ChequeDocRelation links are still removed by DeleteDoc and are rebuilt below from
            // the chequeIds lists.
            if (doc.docId > 0)  //existing Doc
            {
                DeleteDoc(doc,false);
            }
            else
            {
                // A new document takes its id from getProperDocId before any child row uses it.
                doc.docId = getProperDocId(db);
            }
            // DeleteDoc leaves its own table, condition and fields on db, so these are cleared
            // again before the header insert.
            db.RemoveOrderBy();
            db.RemoveCondition();
            db.ResetFieldCount();
            // The header row carries every document-level value, including totals, signers,
            // attachment and type; the children inserted below copy only orgId, issueDate and
            // docNo from it.
            db.AddLong("orgId", doc.orgId);
            db.AddLong("docId", doc.docId);
            db.AddLong("docNo", doc.docNo);
            db.AddLong("issueDate", doc.issueDate);
            db.AddLong("fiscalYearId", doc.fiscalYearId);
            db.AddString("title", doc.title);
            db.AddDecimal("debtorSum", doc.debtorSum);
            db.AddDecimal("creditorSum", doc.creditorSum);
            db.AddBoolean("isFinalized", doc.isFinalized);

            db.AddString("signer1", doc.signer1);
            db.AddString("signer2", doc.signer2);
            db.AddString("signer3", doc.signer3);
            db.AddString("signer4", doc.signer4);
            db.AddString("signer5", doc.signer5);

            db.AddString("attachment", doc.attachment);
            db.AddBoolean("isManual", doc.isManual);
            db.AddString("docType", doc.docType);

            db.Insert();
            // With no rows, only the header is stored. The connection is closed only if this
            // method opened it, and the fiscal-year call and settings counter at the end are
            // skipped.
            if (doc.docRows == null)
            {
                if (db_noConnection)
                    db.DisConnect();
                return doc;
            }
            // Cheque links go through a separate DBAccess object, so db keeps its table and field
            // list while links are inserted between row inserts.
            DBAccess dbCheque = commonFunction.getDB("ChequeDocRelation");
            dbCheque.KeepConnection = true;
            //save mSimpleAccountDoc rows
            db.SetTableName("docRows");
            // GetProperValue supplies the first docRowId, and ids then increase by one per row.
            // Three rows starting at 40 get 40, 41 and 42.
            long row_i = db.GetProperValue("docRowId");
            for (int i = 0; i < doc.docRows.Length; i++)
            {
                // Each row inherits docId, orgId and issueDate from the header, and its
                // dailyRowIndex is set to the header's docNo.
                doc.docRows[i].docId = doc.docId;
                doc.docRows[i].docRowId = row_i;
                doc.docRows[i].orgId = doc.orgId;
                doc.docRows[i].issueDate = doc.issueDate;
                doc.docRows[i].dailyRowIndex = doc.docNo;

                row_i++;
                //insert
                db.ResetFieldCount();
                db.AddLong("docId", doc.docRows[i].docId);
                db.AddLong("docRowId", doc.docRows[i].docRowId);
                db.AddLong("orgId", doc.docRows[i].orgId);
                db.AddLong("issueDate", doc.issueDate);
                db.AddLong("accountId", doc.docRows[i].accountId);
                db.AddLong("accountCode", doc.docRows[i].accountCode);
                db.AddString("title", doc.docRows[i].title);
                db.AddDecimal("debtor", doc.docRows[i].debtor);
                db.AddDecimal("creditor", doc.docRows[i].creditor);
                db.AddLong("rowOrder", doc.docRows[i].rowOrder);

                db.AddBoolean("isDebtor", doc.docRows[i].isDebtor);
                db.AddLong("dailyPageNo", doc.docRows[i].dailyPageNo);
                db.AddLong("dailyRowIndex", doc.docRows[i].dailyRowIndex);
                db.AddString("fishNo", doc.docRows[i].fishNo);

                db.Insert();

                // Adds one ChequeDocRelation row per cheque id, tagged with MainAccountLevel and
                // the row's docRowId, so the link records which tree level the cheque hangs from.
                // A null chequeIds list adds nothing.
                if (doc.docRows[i].chequeIds != null)
                {
                    foreach (long chequeId in doc.docRows[i].chequeIds)
                    {
                        dbCheque.ResetFieldCount();
                        dbCheque.AddLong("DocID", doc.docId);
                        dbCheque.AddLong("RelatetedLevel", (long)AccountingVariables.MainAccountLevel);
                        dbCheque.AddLong("RelatetedId", doc.docRows[i].docRowId);
                        dbCheque.AddLong("ChequeId", chequeId);
                        dbCheque.Insert();
                    }
                }

            }
            //save mSimpleAccountDoc details
            db.SetTableName("docDetails");
            // detail_i is fetched once and keeps counting through all three detail passes (row,
            // middle and formal details), so ids stay unique within this save. If row-level
            // details use 50 to 52, the first middle-level detail gets 53.
            long detail_i = db.GetProperValue("docDetailId");

            // This pass runs only after every row has its docRowId. Each detail stores that id as
            // relationId, with parentLevel set to MainAccountLevel.
            for (int i = 0; i < doc.docRows.Length; i++)
            {
                if (doc.docRows[i].docDetails == null)
                    continue;
                for (int j = 0; j < doc.docRows[i].docDetails.Length; j++)
                {
                    doc.docRows[i].docDetails[j].parentLevel = AccountingVariables.MainAccountLevel;
                    doc.docRows[i].docDetails[j].relationId = doc.docRows[i].docRowId;

                    doc.docRows[i].docDetails[j].docDetailId = detail_i;
                    doc.docRows[i].docDetails[j].docId = doc.docId;

                    detail_i++;
                    //insert
                    db.ResetFieldCount();
                    db.AddLong("docDetailId", doc.docRows[i].docDetails[j].docDetailId);
                    db.AddLong("parentLevel", doc.docRows[i].docDetails[j].parentLevel);
                    db.AddLong("relationId", doc.docRows[i].docDetails[j].relationId);
                    db.AddString("title", doc.docRows[i].docDetails[j].title);
                    db.AddBoolean("isDebtor", doc.docRows[i].docDetails[j].isDebtor);
                    db.AddDecimal("amount", doc.docRows[i].docDetails[j].amount);
                    db.AddLong("rowOrder", doc.docRows[i].docDetails[j].rowOrder);
                    db.AddString("billNo", doc.docRows[i].docDetails[j].billNo);
                    db.AddLong("docId", doc.docRows[i].docDetails[j].docId);
                    db.Insert();
                }
            }
            //save docMiddle
            db.SetTableName("docMiddles");
            // Middle ids start from GetProperValue and increase per middle across all rows. Each
            // middle points back at its row through docRowId and, like rows, takes docNo as
            // dailyRowIndex.
            long middle_i = db.GetProperValue("docMiddleId");

            for (int i = 0; i < doc.docRows.Length; i++)
            {
                if (doc.docRows[i].docMiddles == null)
                    continue;
                for (int j = 0; j < doc.docRows[i].docMiddles.Length; j++)
                {
                    doc.docRows[i].docMiddles[j].docRowId = doc.docRows[i].docRowId;
                    doc.docRows[i].docMiddles[j].docMiddleId = middle_i;
                    doc.docRows[i].docMiddles[j].orgId = doc.orgId;
                    doc.docRows[i].docMiddles[j].issueDate = doc.issueDate;
                    doc.docRows[i].docMiddles[j].dailyRowIndex = doc.docNo;

                    middle_i++;
                    //insert
                    db.ResetFieldCount();
                    db.AddLong("docRowId", doc.docRows[i].docMiddles[j].docRowId);
                    db.AddLong("docMiddleId", doc.docRows[i].docMiddles[j].docMiddleId);
                    db.AddLong("orgId", doc.docRows[i].docMiddles[j].orgId);
                    db.AddLong("issueDate", doc.issueDate);
                    db.AddLong("accountId", doc.docRows[i].docMiddles[j].accountId);
                    db.AddLong("accountCode", doc.docRows[i].docMiddles[j].accountCode);
                    db.AddString("title", doc.docRows[i].docMiddles[j].title);
                    db.AddDecimal("debtor", doc.docRows[i].docMiddles[j].debtor);
                    db.AddDecimal("creditor", doc.docRows[i].docMiddles[j].creditor);
                    db.AddLong("rowOrder", doc.docRows[i].docMiddles[j].rowOrder);

                    db.AddBoolean("isDebtor", doc.docRows[i].docMiddles[j].isDebtor);
                    db.AddLong("dailyPageNo", doc.docRows[i].docMiddles[j].dailyPageNo);
                    db.AddLong("dailyRowIndex", doc.docRows[i].docMiddles[j].dailyRowIndex);
                    db.AddString("fishNo", doc.docRows[i].docMiddles[j].fishNo);
                    db.Insert();

                    // Uses the same cheque link scheme as the rows, but tagged MiddleAccountLevel
                    // and keyed by docMiddleId.
                    if (doc.docRows[i].docMiddles[j].chequeIds != null)
                    {
                        foreach (long chequeId in doc.docRows[i].docMiddles[j].chequeIds)
                        {
                            dbCheque.ResetFieldCount();
                            dbCheque.AddLong("DocID", doc.docId);
                            dbCheque.AddLong("RelatetedLevel", (long)AccountingVariables.MiddleAccountLevel);
                            dbCheque.AddLong("RelatetedId", doc.docRows[i].docMiddles[j].docMiddleId);
                            dbCheque.AddLong("ChequeId", chequeId);
                            dbCheque.Insert();
                        }
                    }

                }
            }
            //save docMiddle details

            db.SetTableName("docDetails");
            // The table has switched back to docDetails without a new GetProperValue call. This
            // relies on detail_i continuing from where the row-level pass stopped.
            for (int i = 0; i < doc.docRows.Length; i++)
            {
                if (doc.docRows[i].docMiddles == null)
                    continue;
                for (int j = 0; j < doc.docRows[i].docMiddles.Length; j++)
                {
                    if (doc.docRows[i].docMiddles[j].docDetails == null)
                        continue;
                    for (int k = 0; k < doc.docRows[i].docMiddles[j].docDetails.Length; k++)
                    {
                        // Middle-level details are told apart from row-level ones by parentLevel
                        // MiddleAccountLevel, with relationId holding the docMiddleId.
                        doc.docRows[i].docMiddles[j].docDetails[k].parentLevel = AccountingVariables.MiddleAccountLevel;
                        doc.docRows[i].docMiddles[j].docDetails[k].relationId = doc.docRows[i].docMiddles[j].docMiddleId;

                        doc.docRows[i].docMiddles[j].docDetails[k].docDetailId = detail_i;
                        doc.docRows[i].docMiddles[j].docDetails[k].docId = doc.docId;

                        detail_i++;
                        //insert
                        db.ResetFieldCount();
                        db.AddLong("docDetailId", doc.docRows[i].docMiddles[j].docDetails[k].docDetailId);
                        db.AddLong("parentLevel", doc.docRows[i].docMiddles[j].docDetails[k].parentLevel);
                        db.AddLong("relationId", doc.docRows[i].docMiddles[j].docDetails[k].relationId);
                        db.AddString("title", doc.docRows[i].docMiddles[j].docDetails[k].title);
                        db.AddBoolean("isDebtor", doc.docRows[i].docMiddles[j].docDetails[k].isDebtor);
                        db.AddDecimal("amount", doc.docRows[i].docMiddles[j].docDetails[k].amount);
                        db.AddLong("rowOrder", doc.docRows[i].docMiddles[j].docDetails[k].rowOrder);
                        db.AddString("billNo", doc.docRows[i].docMiddles[j].docDetails[k].billNo);
                        db.AddLong("docId", doc.docRows[i].docMiddles[j].docDetails[k].docId);
                        db.Insert();
                    }
                }
            }
            //save docFormal
            db.SetTableName("docFormals");
            // Formals hang under middles, so rows or middles with null lists are skipped. Formal
            // ids start from GetProperValue and count up across the whole document.
            long formal_i = db.GetProperValue("docFormalId");

            for (int i = 0; i < doc.docRows.Length; i++)
            {
                if (doc.docRows[i].docMiddles == null)
                    continue;
                for (int j = 0; j < doc.docRows[i].docMiddles.Length; j++)
                {
                    if (doc.docRows[i].docMiddles[j].docFormals == null)
                        continue;
                    for (int k = 0; k < doc.docRows[i].docMiddles[j].docFormals.Length; k++)
                    {
                        doc.docRows[i].docMiddles[j].docFormals[k].docMiddleId = doc.docRows[i].docMiddles[j].docMiddleId;
                        doc.docRows[i].docMiddles[j].docFormals[k].docFormalId = formal_i;
                        doc.docRows[i].docMiddles[j].docFormals[k].orgId = doc.orgId;
                        doc.docRows[i].docMiddles[j].docFormals[k].issueDate = doc.issueDate;
                        doc.docRows[i].docMiddles[j].docFormals[k].dailyRowIndex = doc.docNo;

                        formal_i++;
                        //insert
                        db.ResetFieldCount();
                        db.AddLong("docMiddleId", doc.docRows[i].docMiddles[j].docFormals[k].docMiddleId);
                        db.AddLong("docFormalId", doc.docRows[i].docMiddles[j].docFormals[k].docFormalId);
                        db.AddLong("orgId", doc.docRows[i].docMiddles[j].docFormals[k].orgId);
                        db.AddLong("issueDate", doc.issueDate);
                        db.AddLong("accountId", doc.docRows[i].docMiddles[j].docFormals[k].accountId);
                        db.AddLong("accountCode", doc.docRows[i].docMiddles[j].docFormals[k].accountCode);
                        db.AddString("title", doc.docRows[i].docMiddles[j].docFormals[k].title);
                        db.AddDecimal("debtor", doc.docRows[i].docMiddles[j].docFormals[k].debtor);
                        db.AddDecimal("creditor", doc.docRows[i].docMiddles[j].docFormals[k].creditor);
                        db.AddLong("rowOrder", doc.docRows[i].docMiddles[j].docFormals[k].rowOrder);

                        db.AddBoolean("isDebtor", doc.docRows[i].docMiddles[j].docFormals[k].isDebtor);
                        db.AddLong("dailyPageNo", doc.docRows[i].docMiddles[j].docFormals[k].dailyPageNo);
                        db.AddLong("dailyRowIndex", doc.docRows[i].docMiddles[j].docFormals[k].dailyRowIndex);
                        db.AddString("fishNo", doc.docRows[i].docMiddles[j].docFormals[k].fishNo);

                        db.Insert();
                        // Formal-level cheque links carry FormalAccountLevel and the docFormalId.
                        if (doc.docRows[i].docMiddles[j].docFormals[k].chequeIds != null)
                        {
                            foreach (long chequeId in doc.docRows[i].docMiddles[j].docFormals[k].chequeIds)
                            {
                                dbCheque.ResetFieldCount();
                                dbCheque.AddLong("DocID", doc.docId);
                                dbCheque.AddLong("RelatetedLevel", (long)AccountingVariables.FormalAccountLevel);
                                dbCheque.AddLong("RelatetedId", doc.docRows[i].docMiddles[j].docFormals[k].docFormalId);
                                dbCheque.AddLong("ChequeId", chequeId);
                                dbCheque.Insert();
                            }
                        }
                    }
                }
            }
            //save docFormal details
            db.SetTableName("docDetails");
            // Last detail pass. detail_i continues after the middle-level details, and relationId
            // holds the docFormalId with parentLevel FormalAccountLevel.
            for (int i = 0; i < doc.docRows.Length; i++)
            {
                if (doc.docRows[i].docMiddles == null)
                    continue;
                for (int j = 0; j < doc.docRows[i].docMiddles.Length; j++)
                {
                    if (doc.docRows[i].docMiddles[j].docFormals == null)
                        continue;
                    for (int k = 0; k < doc.docRows[i].docMiddles[j].docFormals.Length; k++)
                    {
                        if (doc.docRows[i].docMiddles[j].docFormals[k].docDetails == null)
                            continue;
                        for (int l = 0; l < doc.docRows[i].docMiddles[j].docFormals[k].docDetails.Length; l++)
                        {
                            doc.docRows[i].docMiddles[j].docFormals[k].docDetails[l].parentLevel = AccountingVariables.FormalAccountLevel;
                            doc.docRows[i].docMiddles[j].docFormals[k].docDetails[l].relationId = doc.docRows[i].docMiddles[j].docFormals[k].docFormalId;

                            doc.docRows[i].docMiddles[j].docFormals[k].docDetails[l].docDetailId = detail_i;
                            doc.docRows[i].docMiddles[j].docFormals[k].docDetails[l].docId = doc.docId;

                            detail_i++;
                            //insert
                            db.ResetFieldCount();
                            db.AddLong("docDetailId", doc.docRows[i].docMiddles[j].docFormals[k].docDetails[l].docDetailId);
                            db.AddLong("parentLevel", doc.docRows[i].docMiddles[j].docFormals[k].docDetails[l].parentLevel);
                            db.AddLong("relationId", doc.docRows[i].docMiddles[j].docFormals[k].docDetails[l].relationId);
                            db.AddString("title", doc.docRows[i].docMiddles[j].docFormals[k].docDetails[l].title);
                            db.AddBoolean("isDebtor", doc.docRows[i].docMiddles[j].docFormals[k].docDetails[l].isDebtor);
                            db.AddDecimal("amount", doc.docRows[i].docMiddles[j].docFormals[k].docDetails[l].amount);
                            db.AddLong("rowOrder", doc.docRows[i].docMiddles[j].docFormals[k].docDetails[l].rowOrder);
                            db.AddString("billNo", doc.docRows[i].docMiddles[j].docFormals[k].docDetails[l].billNo);
                            db.AddLong("docId", doc.docRows[i].docMiddles[j].docFormals[k].docDetails[l].docId);
                            db.Insert();
                        }
                    }
                }
            }

            
            // Clears both access objects and drops the db field, so the next call on this worker
            // obtains a fresh one through getDB.
            dbCheque.Clear();
            db.Clear();
            db = null;
            // Called with the document's org and fiscal year and false, only on the path where
            // rows were saved.
            FiscalYears.setFiscalYearUpdated(doc.orgId, doc.fiscalYearId, false);
            // DocsCount is incremented in the in-memory settings; this method does not call Save
            // on them.
            LoanCenter.Properties.Settings.Default.DocsCount++;
            return doc;
            #endregion
        }
        /// <summary>
        /// Removes everything tied to doc.docId and reverses its effects on loans, refunds and
        /// members. Returns false for a null document or when a delete inside either try block
        /// throws; steps finished before the throw stay done. doc.docType must be non-null, because
        /// Equals is called on it several times. DeleteCheque decides whether the cheque rows
        /// themselves go, not just their links.
        /// </summary>
        public bool DeleteDoc(docClass doc, bool DeleteCheque)
        {
            #region
            if (doc == null)
                return false;
            if (db == null)
                db = commonFunction.getDB();


            db.RemoveOrderBy();
            db.RemoveCondition();
            // Cheque rows are deleted first because their subquery reads ChequeDocRelation, which
            // is emptied for this docId in the next step.
            if (DeleteCheque)
            {
                db.SetTableName("cheques");
                string selectCondition = "(chequeId IN (SELECT ChequeId FROM ChequeDocRelation WHERE DocId=" +
                    doc.docId.ToString() + "))";
                db.SetCondition(selectCondition);
                db.Delete();
            }
            //ChequeDocRelation
            db.SetTableName("ChequeDocRelation");
            {
                // Links are always removed, whatever DeleteCheque says.
                string selectCondition = "(docId=" + doc.docId.ToString() + ")";
                db.SetCondition(selectCondition);
                db.Delete();
            }

            // An error while deleting details returns false at once, after the cheques and their
            // links are already gone.
            try
            {
                db.SetTableName("docDetails");
                {
                    string selectCondition = "(docId=" + doc.docId.ToString() + ")";
                    db.SetCondition(selectCondition);
                    db.Delete();
                }
            }
            catch { return false; }

            db.SetTableName("SalaryFileDocs");
            {
                string selectCondition = "(docId=" + doc.docId.ToString() + ")";
                db.SetCondition(selectCondition);
                db.Delete();
            }

            DataSet ds;
            // For the two loan-payment types, the document's VamKarmozdStates rows are deleted
            // outright through raw SQL.
            if (doc.docType.Equals(AccountingVariables.DocType_PaymentLoan_And_ReturnCapital) ||
                doc.docType.Equals(AccountingVariables.DocType_PaymentLoan))
            {
                //اگر برگشت وام باشد باید ماندده وام و فرم3 پشت را پاک و بازگردانی کرد
                db.RemoveOrderBy();
                db.RemoveCondition();
                string query = "DELETE FROM VamKarmozdStates WHERE (docId=" + 
                    doc.docId.ToString() + ")";
                db.ExecuteSQL(query);

            }
            // For SetLoanKarmozd documents, rows in three tables are not deleted. Their docid is
            // set to -2, so they stay in place and no longer match this document.
            if (doc.docType.Equals(AccountingVariables.DocType_SetLoanKarmozd))
            {
                //اگر دسترسی به کارمزد باشد همه چیز به حالت قبل بر میگردد
                db.RemoveOrderBy();
                db.RemoveCondition();
                string query = "update KarmozdMonthTable set docid=-2 WHERE (docId=" +
                    doc.docId.ToString() + ")";
                db.ExecuteSQL(query);
                db.RemoveOrderBy();
                db.RemoveCondition();
                query = "update VamKarmozdStates set docid=-2 WHERE (docId=" +
                    doc.docId.ToString() + ")";
                db.ExecuteSQL(query);
                db.RemoveOrderBy();
                db.RemoveCondition();
                query = "update Form3Behind set docid=-2 WHERE (docId=" +
                    doc.docId.ToString() + ")";
                db.ExecuteSQL(query);
            }
            // For a debt transfer, the child loans created by this document have ParentVamId
            // greater than zero, and only the first one returned is used.
            if (doc.docType.Equals(AccountingVariables.DocType_TransferDebtorToOther))
            {
                Common.LoanManager lm = new Common.LoanManager();
                Common.LoanClass[] loans = lm.GetLoans(db, "(docId=" +
                    doc.docId.ToString() + ")AND(ParentVamId>0)");
                if (loans != null)
                {
                    Common.LoanClass loan = loans[0];
                    db.RemoveOrderBy();
                    db.RemoveCondition();
                    // The parent loan gets the child's remaining amount added back and its state
                    // reset. A parent with 1000 remaining and a child with 400 ends at 1400. The
                    // child loan rows are then deleted by docId.
                    string query = "UPDATE Vams SET LoanState=" +
                        ((int)Common.LoanStateEnum.wasRegistered).ToString() +
                        " , RemainAmount=RemainAmount+" + loan.RemainAmount.ToString() + " WHERE ID=" +
                        loan.ParentVamId.ToString();
                    db.ExecuteSQL(query);

                    db.SetTableName("Vams");
                    {
                        string selectCondition = "(docId=" + doc.docId.ToString() + ")";
                        db.SetCondition(selectCondition);
                        db.Delete();
                    }
                    db.RemoveOrderBy();
                }
            }
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.ResetFieldCount();
            // This select runs after the transfer step, so child loans deleted there are not
            // found; any other loan still pointing at this docId is reverted below.
            db.SelectSql = "select ID,PaymentAmount,RemainAmount,KarmozdAmount from vams where (docId=" +
                doc.docId.ToString() + ")";

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))//this Doc has related loan
            {

                db.KeepConnection = true;
                db.SetTableName("Vams");
                // When KarmozdReduceFromVam is 0, each loan whose PaymentAmount equals
                // RemainAmount has KarmozdAmount subtracted from both. A loan with 10000 paid and
                // a 500 fee ends with both at 9500. Loans whose two amounts differ are left
                // untouched.
                if (AccountingVariables.KarmozdReduceFromVam == 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        //این فیلد نشانده اینست که نحوه اعمال کارمزد چطوری بوده
                        //اگر کارمزد از مبلغ پرداختی تام بخشی کسر شده باشد مبلغ پرداختی تام تغییر میکند
                        //برای برگشت باید تغییرات دوباره اعمال شوند

                        if (long.Parse(dr["PaymentAmount"].ToString()) ==
                            long.Parse(dr["RemainAmount"].ToString()))
                        {
                            //عمل مورد نظر قبلا فراخوانی شده
                            //این عمل باعث میشده که مقدار پرداختی وام تغییر کند و ماندده وام
                            //کمتر شود
                            //برای بازگشت باید این دو مقدار به همان حالت قبل بر گردند
                            db.RemoveCondition();
                            db.RemoveOrderBy();
                            db.ResetFieldCount();
                            db.AddLong("PaymentAmount", long.Parse(dr["PaymentAmount"].ToString()) -
                                long.Parse(dr["KarmozdAmount"].ToString()));
                            db.AddLong("RemainAmount", long.Parse(dr["PaymentAmount"].ToString()) -
                                long.Parse(dr["KarmozdAmount"].ToString()));
                            // The condition uses both docId and ID, so only this loan changes.
                            // docId is still set at this point, which the bulk update below also
                            // depends on.
                            string selectCondition = "(docId=" + doc.docId.ToString() +
                               " AND ID=" + dr["ID"].ToString() + ")";
                            db.SetCondition(selectCondition);
                            db.Update();
                        }
                    }
                }
                // Only after the per-loan fixes are all loans with this docId set to getMoney,
                // with PayDate 0, SendToCenterState notSend and a null docId. Doing this first
                // would make the docId conditions above match nothing.
                db.RemoveCondition();
                db.RemoveOrderBy();
                db.ResetFieldCount();

                db.AddLong("LoanState", (long)Common.LoanStateEnum.getMoney);

                db.AddLong("PayDate", 0);
                db.AddLong("SendToCenterState", (long)Common.SendToCenterStateState.notSend);
                db.AddNull("docId");
                //update vams
                {
                    string selectCondition = "(docId=" + doc.docId.ToString() + ")";
                    db.SetCondition(selectCondition);
                    db.Update();
                }
            }
            // Clears the Vams fields from the previous update so they are not carried into the
            // next one.
            db.ResetFieldCount();
            if (doc.docType.Equals(AccountingVariables.DocType_DeactiveMeberOfRegion))
            {
                //update vams
                // اگر سند مربوط به غیر فعال سازی عضویت عضو بود 
                // قبل از حدف سند باید مقدلا های عضو را پرداخت کرد
                db.SetTableName("Vams");
                // Loans marked by this document through docIdDeactiveMeberOfRegion go back to
                // wasRegistered with FinishDate 0, and that column is nulled.
                db.AddLong("LoanState", (long)Common.LoanStateEnum.wasRegistered);
                db.AddLong("FinishDate", 0);
                db.AddNull("docIdDeactiveMeberOfRegion");
                {
                    /* 
                     * در مرحله ساخت سند اگر عضو برای غیرفعال سازی آماده شود 
                     * فیلد مربوط به این شماره سند در وضعیت وام به روز میشود و تغییر مییابد
                     */

                    string selectCondition = "(docIdDeactiveMeberOfRegion=" + doc.docId.ToString() + ")";
                    db.SetCondition(selectCondition);
                    db.Update();

                    db.ResetFieldCount();
                    db.RemoveCondition();
                    // Members whose accounts appear at the formal level of this document get
                    // SuspendState Ok. The query joins docs, docRows, docMiddles and docFormals,
                    // so it must run before those tables are emptied at the end of this method.
                    string query = "update Member set SuspendState=" + ((int)MemberSuspendState.Ok).ToString() +
                        " where ID in (select distinct MemberId from MemberAcountIDs where accountid in " +
                        "(select df.accountId from docs d inner join docRows dr on d.docId=dr.docId inner join docMiddles dm " +
                        "on dr.docRowId=dm.docRowId inner join docFormals df on dm.docMiddleId=df.docMiddleId " +
                        "where d.docId=" + doc.docId.ToString() + "))";
                    db.ExecuteSQL(query);
                    db.ResetFieldCount();
                    db.RemoveCondition();
                }
            }
            // Runs for every document type: refunds pointing at this docId are reset to
            // wasRegistered (a LoanStateEnum value), PayDate 0, SendToCenterState notSend and a
            // null docId.
            db.SetTableName("Esterdads");
            db.AddLong("EsterdadState", (long)Common.LoanStateEnum.wasRegistered);
            db.AddLong("PayDate", 0);
            db.AddLong("SendToCenterState", (long)Common.SendToCenterStateState.notSend);
            db.AddNull("docId");
            {
                string selectCondition = "(docId=" + doc.docId.ToString() + ")";
                db.SetCondition(selectCondition);
                db.Update();
            }
            db.ResetFieldCount();
            // For these four types, the manual payments are read before the Delete so their VamId
            // and Amount survive. Each amount is then added back to the loan's RemainAmount, so
            // 2000 remaining plus 300 gives 2300, with state wasRegistered and FinishDate 0.
            if (doc.docType.Equals(AccountingVariables.DocType_DecreaseLoanAndIncreaseCapital) ||
                doc.docType.Equals(AccountingVariables.DocType_DecreaseLoanDebt) ||
                doc.docType.Equals(AccountingVariables.DocType_IncreaseCapital)||
                doc.docType.Equals(AccountingVariables.DocType_SaveUnMemberGhestDoc))
            {
                db.SetTableName("ManuallyPaymentLoanRemain");
                string selectCondition = "(DocId=" + doc.docId.ToString() + ")";
                db.SetCondition(selectCondition);
                DataSet ds2 = db.GetDataSet();
                db.Delete();
                if (!commonFunction.isDataSetEmpty(ds2))
                {
                    foreach (DataRow dr in ds2.Tables[0].Rows)
                    {
                        long vamId = Convert.ToInt64(dr["VamId"].ToString());
                        long amount = Convert.ToInt64(dr["Amount"].ToString());
                        db.SetTableName("Vams");
                        db.SetCondition("ID=" + vamId.ToString());
                        // GetLong reads under the ID condition just set, and Update reuses that
                        // same condition after the fields are reset.
                        long remainAmount = db.GetLong("RemainAmount");
                        db.ResetFieldCount();
                        db.AddLong("RemainAmount", remainAmount + amount);
                        db.AddInteger("LoanState", (int)Common.LoanStateEnum.wasRegistered);
                        db.AddLong("FinishDate", 0);
                        db.Update();
                    }
                }
            }

            // Deletes the document tree from the leaves upward. Formals are found through
            // docMiddles and docRows, and middles through docRows, so deleting a parent table
            // first would leave its children out of reach of these subqueries.
            try
            {
                db.SetTableName("SallaryPayment");
                {
                    string selectCondition = "(docId=" + doc.docId.ToString() + ")";
                    db.SetCondition(selectCondition);
                    db.Delete();
                }

                db.SetTableName("Form3Behind");
                {
                    string selectCondition = "(docId=" + doc.docId.ToString() + ")";
                    db.SetCondition(selectCondition);
                    db.Delete();
                }

                db.SetTableName("docformals");
                {
                    string selectCondition = "(docMiddleId in (select docMiddleId from docMiddles where " +
                    "docMiddles.docRowId in (select docRowId from docRows where  docId=" +
                    doc.docId.ToString() + ")))";
                    db.SetCondition(selectCondition);
                    db.Delete();
                }
                db.SetTableName("docMiddles");
                {
                    string selectCondition = "(docRowId in (select docRowId from docRows where  docId=" +
                    doc.docId.ToString() + "))";
                    db.SetCondition(selectCondition);
                    db.Delete();
                }

                db.SetTableName("docRows");
                {
                    string selectCondition = "(docId=" + doc.docId.ToString() + ")";
                    db.SetCondition(selectCondition);
                    db.Delete();
                }

                db.SetTableName("docs");
                {
                    string selectCondition = "(docId=" + doc.docId.ToString() + ")";
                    db.SetCondition(selectCondition);
                    db.Delete();
                }
            }
            catch { return false; }
            return true;
            #endregion
        }
        /// <summary>
        /// The default deletion also removes the cheque rows linked to the document, unlike the
        /// call SaveDoc makes when rewriting.
        /// </summary>
        public bool DeleteDoc(docClass doc)
        {
            return DeleteDoc(doc, true);
        }

        /// <summary>
        /// Shows a report for the document; a null document shows nothing. showTafsil and
        /// ForceshowTafsil are passed unchanged to getPrintDocRows, which builds the table of
        /// printed rows.
        /// </summary>
        public void PrintDoc(docClass doc, bool showTafsil, bool ForceshowTafsil)
        {
            if (doc == null)
                return;
            // The layout is loaded from the encrypted DocPrint report stored in the application
            // resources.
            Stimulsoft.Report.StiReport rep = new Stimulsoft.Report.StiReport();
            rep.LoadEncryptedReport(LoanCenter.Properties.Resources.DocPrint, "REPORT_PASSWORD");
            // Sums are formatted as currency text and then passed through getFarsiText, the same
            // wrapper used for most text variables here.
            rep.Dictionary.Variables["DebtorAmountSum"].Value =
                commonFunction.getFarsiText(commonFunction.changeToCurencyText(doc.debtorSum.ToString()) );
            rep.Dictionary.Variables["CreditorAmountSum"].Value =
                commonFunction.getFarsiText(commonFunction.changeToCurencyText(doc.creditorSum.ToString()));
            rep.Dictionary.Variables["DocTitle"].Value = commonFunction.getFarsiText(doc.title);
            rep.Dictionary.Variables["IssueDate"].Value = commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(doc.issueDate));
            // When DocNoMustBeshowInPrint is off, the DocNo variable is set to an empty string.
            if (AccountingVariables.DocNoMustBeshowInPrint)
                rep.Dictionary.Variables["DocNo"].Value =
                    commonFunction.getFarsiText(doc.docNo.ToString());
            else
                rep.Dictionary.Variables["DocNo"].Value = "";
            rep.Dictionary.Variables["RegionName"].Value =commonFunction.getFarsiText(LoanCenter.AppSetting.ReportTitleForEtebar);
            // DailyPages takes its text from getDailyPageNos for this document.
            rep.Dictionary.Variables["DailyPages"].Value = commonFunction.getFarsiText(getDailyPageNos(doc));
            rep.Dictionary.Variables["Attachment"].Value = commonFunction.getFarsiText(doc.attachment);
            // Signer names are set without getFarsiText, unlike the other text variables. Signer
            // posts come from AccountingVariables, not from the document.
            rep.Dictionary.Variables["Signer1"].Value = doc.signer1;
            rep.Dictionary.Variables["Signer2"].Value = doc.signer2;
            rep.Dictionary.Variables["Signer3"].Value = doc.signer3;
            rep.Dictionary.Variables["Signer4"].Value = doc.signer4;
            rep.Dictionary.Variables["Signer5"].Value = doc.signer5;
            rep.Dictionary.Variables["SignerPost1"].Value = AccountingVariables.signerPost1;
            rep.Dictionary.Variables["SignerPost2"].Value = AccountingVariables.signerPost2;
            rep.Dictionary.Variables["SignerPost3"].Value = AccountingVariables.signerPost3;
            rep.Dictionary.Variables["SignerPost4"].Value = AccountingVariables.signerPost4;
            rep.Dictionary.Variables["SignerPost5"].Value = AccountingVariables.signerPost5;

            DataTable tbl = getPrintDocRows(doc, showTafsil, ForceshowTafsil);

            // The table is registered under "DocRows" and DataBand1 is bound to the same name. The
            // two strings must match, or the band has no data.
            rep.RegData("DocRows", tbl);
            ((Stimulsoft.Report.Components.StiDataBand)rep.Pages[0].Components["DataBand1"]).DataSourceName = "DocRows";
            // Show displays the rendered report in a viewer window.
            rep.Show();
        }
    }
}
