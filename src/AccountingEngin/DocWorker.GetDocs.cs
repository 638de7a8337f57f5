/*
 * Loads accounting documents from SQL Server into a tree of doc, row, middle and formal objects
 * with their detail lines, cheque ids and attachments, and offers helpers that total, merge, copy,
 * finalize and lay out those trees for printing. getDocs runs one flattened LEFT JOIN query
 * ordered so that each document's rows, middles and formals come out next to each other, then
 * walks it with a single index shared by three nested while loops. The detail and cheque tables
 * are loaded once and drained by getDetails and GetRelatedChequeIds as each node claims its rows.
 * The merge methods fold entries with the same account and side together and renumber rowOrder
 * from 1. Several methods share the class's db field and reset its table, condition or order
 * around their use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using common;
using System.Windows.Forms;

namespace AccountingEngin
{
    public partial class DocWorker
    {
        /// <summary>
        /// Collects the detail lines whose parentLevel and relationId match one node, comparing
        /// text forms of the values. Matched rows are removed from the caller's table, because a
        /// DataSet is a reference object, so each later call scans only unclaimed rows. Returns
        /// null for an empty dataset or when nothing matches, never an empty array.
        /// </summary>
        private docDetailClass[] getDetails(int parentLevel, long relationId, DataSet ds)
        {
            if (commonFunction.isDataSetEmpty(ds))
                return null;
            List<docDetailClass> lst = new List<docDetailClass>();
            // Indexes of matched rows are kept so removal happens after the foreach, since
            // changing the Rows collection while enumerating it would throw.
            List<int> removeRows = new List<int>();
            docDetailClass temp;
            // i mirrors the foreach position so each match can be recorded by row index.
            int i = -1;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                i++;
                if (!dr["parentLevel"].ToString().Equals(parentLevel.ToString()))
                    continue;
                if (!dr["relationId"].ToString().Equals(relationId.ToString()))
                    continue;
                temp = new docDetailClass();
                temp.docDetailId = Convert.ToInt64(dr["docDetailId"].ToString());
                temp.parentLevel = Convert.ToInt32(dr["parentLevel"].ToString());
                temp.relationId = Convert.ToInt64(dr["relationId"].ToString());
                temp.title = dr["title"].ToString();
                // isDebtor is true only when the column text is exactly "1"; any other value,
                // including an empty one, gives false.
                temp.isDebtor = dr["isDebtor"].ToString().Equals("1");
                temp.amount = Convert.ToDecimal(dr["amount"].ToString());
                temp.rowOrder = Convert.ToInt64(dr["rowOrder"].ToString());
                // billNo starts empty and is then filled from the title column's text.
                temp.billNo = "";
                if (dr["title"] != null)
                    temp.billNo = dr["title"].ToString();
                temp.docId = Convert.ToInt64(dr["docId"].ToString());
                lst.Add(temp);
                removeRows.Add(i);                
            }
            if (removeRows.Count > 0)
            {
                // Removes from the highest index down so the earlier indexes stay valid; with
                // matches at 2 and 5, row 5 goes first, whereas removing 2 first would shift the
                // row at 5 down to 4.
                for (int j = removeRows.Count - 1; j >= 0; j--)
                {
                    ds.Tables[0].Rows.RemoveAt(removeRows[j]);
                }
            }
            if (lst.Count > 0)
                return lst.ToArray();
            return null;
        }
        /// <summary>
        /// Returns the ChequeId values of relation rows linked to one node, identified by its level
        /// and id, using the same claim-and-remove approach as getDetails. Returns null rather than
        /// an empty list when nothing matches.
        /// </summary>
        private List<long> GetRelatedChequeIds(int RelatedLevel, long RelatedId, ref DataSet ds)
        {
            if (commonFunction.isDataSetEmpty(ds))
                return null;

            List<long> result = new List<long>();
            // Level and id are turned into text once, then compared against each row's column
            // text.
            string level = RelatedLevel.ToString();
            string id = RelatedId.ToString();

            List<int> removeRows = new List<int>();
            int i = -1;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                i++;
                if (!dr["RelatetedLevel"].ToString().Equals(level))
                    continue;

                if (!dr["RelatetedId"].ToString().Equals(id))
                    continue;

                result.Add(Convert.ToInt64(dr["ChequeId"].ToString()));
                removeRows.Add(i);
            }
            if (removeRows.Count > 0)
            {
                for (int j = removeRows.Count - 1; j >= 0; j--)
                {
                    ds.Tables[0].Rows.RemoveAt(removeRows[j]);
                }
            }

            if (result.Count == 0)
                return null;
            return result;
        }
        /// <summary>
        /// Loads every document matching cond, a raw SQL boolean expression, together with its full
        /// tree; returns null when none match. cond is placed both in the joined query and in a
        /// docId subquery that selects from docs alone, so it may only name docs columns; both
        /// wrappers below qualify them with "docs.". When a progress bar is given, it tracks the
        /// index of the flattened line being parsed.
        /// </summary>
        public docClass[] getDocs(string cond, ProgressBar progress)
        {
            // Produces one result line per deepest node: a row with formals yields one line per
            // formal, a row with middles but no formals one line per middle, and a bare row a
            // single line, with middle and formal columns DBNull where absent. The R, M and F
            // prefixes keep each level's columns apart.
            string sql = "SELECT docs.*, docRows.docRowId, docMiddles.docMiddleId, docFormals.docFormalId, " +
            " docRows.accountId AS RaccountId, docRows.accountCode AS RaccountCode, docRows.rowOrder AS RrowOrder, " +
            " docRows.title AS Rtitle, docRows.debtor AS Rdebtor, docRows.creditor AS Rcreditor, " +
            " docRows.dailyPageNo AS RdailyPageNo, docRows.dailyRowIndex AS RdailyRowIndex, " +
            " docRows.chequeId AS RchequeId, docRows.fishNo AS RfishNo, " +
            " docMiddles.accountId AS MaccountId, docMiddles.accountCode AS MaccountCode, docMiddles.rowOrder AS MrowOrder, " +
            " docMiddles.title AS Mtitle, docMiddles.debtor AS Mdebtor, docMiddles.creditor AS Mcreditor,  " + 
            " docMiddles.dailyPageNo AS MdailyPageNo, docMiddles.dailyRowIndex AS MdailyRowIndex, " +
            " docMiddles.chequeId AS MchequeId, docMiddles.fishNo AS MfishNo, " +
            " docFormals.accountId AS FaccountId, docFormals.accountCode AS FaccountCode, docFormals.rowOrder AS FrowOrder, " +
            " docFormals.title AS Ftitle, docFormals.debtor AS Fdebtor, docFormals.creditor AS Fcreditor,  " + 
            " docFormals.dailyPageNo AS FdailyPageNo, docFormals.dailyRowIndex AS FdailyRowIndex, " +
            " docFormals.chequeId AS FchequeId, docFormals.fishNo AS FfishNo, " +
            " docRows.isDebtor " + 
              " FROM ((docs LEFT JOIN docRows ON docs.docId = docRows.docId) LEFT JOIN " +
              " docMiddles ON docRows.docRowId = docMiddles.docRowId) LEFT JOIN " +
              " docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId ";
            string docIdFilter = "SELECT docId FROM docs";
            if (!cond.Trim().Equals(""))
            {
                sql += " WHERE " + cond + " ";
                docIdFilter += " WHERE " + cond;
            }
            // The ordering keeps each document's lines together and, inside it, orders rows by
            // rowOrder with debtor rows first, then middles and formals; the parsing loops below
            // depend on lines of the same doc, row and middle being adjacent.
            sql += " ORDER BY docs.issueDate, docs.docNo, docRows.rowOrder ,docRows.isDebtor desc, docMiddles.rowOrder, docFormals.rowOrder ";

            // The shared db is created on first use and its condition cleared, so a condition left
            // by an earlier caller does not leak into the detail queries below.
            if (db == null)
                db = commonFunction.getDB();
            db.RemoveCondition();
            DeleteDocsMissingDocRows();
            // The main query runs on its own SqlConnection and transaction rather than through db;
            // the finally block closes the connection whether Fill succeeds or throws.
            string tsql = SQLDB.SQL_SERVER_CONNECTION;
            SqlConnection connection = new SqlConnection(tsql);
            connection.Open();
            SqlTransaction sqlTransaction = connection.BeginTransaction();
            DataSet ds = new DataSet();
            try
            {
                SqlCommand sqlCommand = new SqlCommand(sql, connection, sqlTransaction);
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                // CommandTimeout is in seconds, so the fill may run for up to an hour; DoEvents
                // lets the form handle pending messages before the fill blocks.
                sqlCommand.CommandTimeout = 3600;
                Application.DoEvents();
                sqlDataAdapter.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sqlTransaction.Dispose();
                connection.Close();
            }
            // Returns null when no document matches, so the parsing below always has at least one
            // line.
            if (commonFunction.isDataSetEmpty(ds))
                return null;
            // Maximum is the line count plus 3 and Value starts at 2, so the bar shows some
            // movement before parsing; afterwards Value is set to the current line index, which
            // always stays below Maximum.
            if (progress != null)
            {
                progress.Value = 0;
                progress.Maximum = ds.Tables[0].Rows.Count + 3;
                progress.Value++;
                progress.Value++;
            }
            // Detail lines and cheque links for all selected documents are read in two queries up
            // front, each filtered by the docId subquery; getDetails and GetRelatedChequeIds then
            // drain them node by node.
            db.SetTableName("docDetails");
            db.SetOrderBy("rowOrder");
            db.SetCondition("docId In (" + docIdFilter + ")");
            DataSet detDailyDs = db.GetDataSet();

            db.SetTableName("ChequeDocRelation");
            db.SetOrderBy("docId");
            db.SetCondition("docId In (" + docIdFilter + ")");
            DataSet detChequeDs = db.GetDataSet();

            List<docClass> lstDocs = new List<docClass>();
            List<docRowClass> lstDocRows;
            List<docMiddleClass> lstDocMiddles;
            List<docFormalClass> lstDocFormals;
            docClass doc;
            docRowClass docRow;
            docMiddleClass docMiddle;
            docFormalClass docFormal;

            DataRow dr;
            // i is shared with the three nested while loops, which advance it over the lines they
            // consume. Each loop level ends by stepping i back one, so i points at the last line
            // it consumed, and this for loop's i++ then reaches the first line of the next
            // document.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                dr = ds.Tables[0].Rows[i];
                doc = new docClass();
                doc.docId = Convert.ToInt64(dr["docId"].ToString());
                doc.orgId = Convert.ToInt64(dr["orgId"].ToString());
                doc.title = dr["title"].ToString();
                doc.fiscalYearId = Convert.ToInt64(dr["fiscalYearId"].ToString());
                doc.issueDate = Convert.ToInt64(dr["issueDate"].ToString());
                doc.docNo = Convert.ToInt64(dr["docNo"].ToString());
                doc.debtorSum = Convert.ToDecimal(dr["debtorSum"].ToString());
                doc.creditorSum = Convert.ToDecimal(dr["creditorSum"].ToString());
                doc.isFinalized = dr["isFinalized"].ToString().Equals("1");
                doc.signer1 = dr["signer1"].ToString();
                doc.signer2 = dr["signer2"].ToString();
                doc.signer3 = dr["signer3"].ToString();
                doc.signer4 = dr["signer4"].ToString();
                doc.signer5 = dr["signer5"].ToString();
                doc.attachment = dr["attachment"].ToString();
                doc.isManual = dr["isManual"].ToString().Equals("1");
                doc.docType = dr["docType"].ToString();
                
                lstDocRows = new List<docRowClass>();
                lstDocRows.Clear();
                // On entry dr is the current line, so the first test passes; later passes compare
                // the last consumed line's docId with the next line and end the document when it
                // changes. Each pass builds one doc row.
                while (dr["docId"].ToString().Equals(ds.Tables[0].Rows[i]["docId"].ToString()))
                {
                    dr = ds.Tables[0].Rows[i];
                    docRow = new docRowClass();
                    // Every line is expected to carry a docRowId; DBNull turns into "", which
                    // Convert.ToInt64 rejects with a FormatException.
                    docRow.docRowId = Convert.ToInt64(dr["docRowId"].ToString());
                    docRow.docId = Convert.ToInt64(dr["docId"].ToString());
                    docRow.orgId = Convert.ToInt64(dr["orgId"].ToString());
                    docRow.issueDate = Convert.ToInt64(dr["issueDate"].ToString());
                    docRow.accountId = Convert.ToInt64(dr["RaccountId"].ToString());
                    docRow.accountCode = Convert.ToInt64(dr["RaccountCode"].ToString());
                    docRow.title = dr["Rtitle"].ToString();
                    docRow.debtor = Convert.ToDecimal(dr["Rdebtor"].ToString());
                    docRow.creditor = Convert.ToDecimal(dr["Rcreditor"].ToString());
                    docRow.rowOrder = Convert.ToInt64(dr["RrowOrder"].ToString());
                    docRow.isDebtor = dr["isDebtor"].ToString().Equals("1");
                    // Cheque ids and details of each node are looked up by its level constant and
                    // its own id, and the matched rows are removed from the shared tables.
                    docRow.chequeIds = GetRelatedChequeIds(AccountingVariables.MainAccountLevel, docRow.docRowId, ref detChequeDs);
                    docRow.fishNo = "";
                    if (dr["RfishNo"] != null)
                        docRow.fishNo = dr["RfishNo"].ToString();
                    docRow.dailyPageNo = 0;
                    // A DBNull page number reads as "", so the empty check keeps the value at 0
                    // instead of converting.
                    if (dr["RdailyPageNo"] != null)
                        if (!dr["RdailyPageNo"].ToString().Equals(""))
                            docRow.dailyPageNo = Convert.ToInt64(dr["RdailyPageNo"].ToString());
                    docRow.dailyRowIndex = 0;
                    if (dr["RdailyRowIndex"] != null)
                        if (!dr["RdailyRowIndex"].ToString().Equals(""))
                            docRow.dailyRowIndex = Convert.ToInt64(dr["RdailyRowIndex"].ToString());
                    docRow.docDetails = getDetails(AccountingVariables.MainAccountLevel, docRow.docRowId, detDailyDs);

                    lstDocMiddles = new List<docMiddleClass>();
                    lstDocMiddles.Clear();
                    // docMiddleId reads as "" when the row has no middle; then the middle loop is
                    // skipped, the row consumes only this line, and docMiddles stays unset.
                    if (dr["docMiddleId"] != null)
                    {
                        if (!dr["docMiddleId"].ToString().Equals(""))
                        {
                            // The same pattern one level down: lines belong to this doc row while
                            // their docRowId matches the last consumed line.
                            while (dr["docRowId"].ToString().Equals(ds.Tables[0].Rows[i]["docRowId"].ToString()))
                            {
                                dr = ds.Tables[0].Rows[i];
                                        docMiddle = new docMiddleClass();
                                        docMiddle.docMiddleId = Convert.ToInt64(dr["docMiddleId"].ToString());
                                        docMiddle.docRowId = Convert.ToInt64(dr["docRowId"].ToString());
                                        docMiddle.orgId = Convert.ToInt64(dr["orgId"].ToString());
                                        docMiddle.issueDate = Convert.ToInt64(dr["issueDate"].ToString());
                                        docMiddle.accountId = Convert.ToInt64(dr["MaccountId"].ToString());
                                        docMiddle.accountCode = Convert.ToInt64(dr["MaccountCode"].ToString());
                                        docMiddle.title = dr["Mtitle"].ToString();
                                        docMiddle.debtor = Convert.ToDecimal(dr["Mdebtor"].ToString());
                                        docMiddle.creditor = Convert.ToDecimal(dr["Mcreditor"].ToString());
                                        docMiddle.rowOrder = Convert.ToInt64(dr["MrowOrder"].ToString());
                                        docMiddle.isDebtor = dr["isDebtor"].ToString().Equals("1");
                                        docMiddle.chequeIds = GetRelatedChequeIds(AccountingVariables.MiddleAccountLevel, docMiddle.docMiddleId, ref detChequeDs);
                                        docMiddle.fishNo = "";
                                        if (dr["MfishNo"] != null)
                                            docMiddle.fishNo = dr["MfishNo"].ToString();
                                        docMiddle.docDetails = getDetails(AccountingVariables.MiddleAccountLevel, docMiddle.docMiddleId, detDailyDs);
                                        docMiddle.dailyPageNo = 0;
                                        if (dr["MdailyPageNo"] != null)
                                            if (!dr["MdailyPageNo"].ToString().Equals(""))
                                                docMiddle.dailyPageNo = Convert.ToInt64(dr["MdailyPageNo"].ToString());
                                        docMiddle.dailyRowIndex = 0;
                                        if (dr["MdailyRowIndex"] != null)
                                            if (!dr["MdailyRowIndex"].ToString().Equals(""))
                                                docMiddle.dailyRowIndex = Convert.ToInt64(dr["MdailyRowIndex"].ToString());

                                        lstDocFormals = new List<docFormalClass>();
                                        lstDocFormals.Clear();
                                        // When the middle has no formal, the formal loop is
                                        // skipped, docFormals stays unset, and the middle consumes
                                        // one line.
                                        if (dr["docFormalId"] != null)
                                        {
                                            if (!dr["docFormalId"].ToString().Equals(""))
                                            {
                                                // Each pass consumes one line holding one formal;
                                                // the loop ends at the first line with a different
                                                // docMiddleId or at the end of the table.
                                                while (dr["docMiddleId"].ToString().Equals(ds.Tables[0].Rows[i]["docMiddleId"].ToString()))
                                                {
                                                    dr = ds.Tables[0].Rows[i];
                                                            docFormal = new docFormalClass();
                                                            docFormal.docMiddleId = Convert.ToInt64(dr["docMiddleId"].ToString());
                                                            docFormal.docFormalId = Convert.ToInt64(dr["docFormalId"].ToString());
                                                            docFormal.orgId = Convert.ToInt64(dr["orgId"].ToString());
                                                            docFormal.issueDate = Convert.ToInt64(dr["issueDate"].ToString());
                                                            docFormal.accountId = Convert.ToInt64(dr["FaccountId"].ToString());
                                                            docFormal.accountCode = Convert.ToInt64(dr["FaccountCode"].ToString());
                                                            docFormal.title = dr["Ftitle"].ToString();
                                                            docFormal.debtor = Convert.ToDecimal(dr["Fdebtor"].ToString());
                                                            docFormal.creditor = Convert.ToDecimal(dr["Fcreditor"].ToString());
                                                            docFormal.rowOrder = Convert.ToInt64(dr["FrowOrder"].ToString());
                                                            docFormal.isDebtor = dr["isDebtor"].ToString().Equals("1");
                                                            docFormal.chequeIds = GetRelatedChequeIds(AccountingVariables.FormalAccountLevel, docFormal.docFormalId, ref detChequeDs);
                                                            docFormal.fishNo = "";
                                                            if (dr["FfishNo"] != null)
                                                                docFormal.fishNo = dr["FfishNo"].ToString();
                                                            docFormal.docDetails = getDetails(AccountingVariables.FormalAccountLevel, docFormal.docFormalId, detDailyDs);
                                                            docFormal.dailyPageNo = 0;
                                                            if (dr["FdailyPageNo"] != null)
                                                                if (!dr["FdailyPageNo"].ToString().Equals(""))
                                                                    docFormal.dailyPageNo = Convert.ToInt64(dr["FdailyPageNo"].ToString());
                                                            docFormal.dailyRowIndex = 0;
                                                            if (dr["FdailyRowIndex"] != null)
                                                                if (!dr["FdailyRowIndex"].ToString().Equals(""))
                                                                    docFormal.dailyRowIndex = Convert.ToInt64(dr["FdailyRowIndex"].ToString());

                                                            lstDocFormals.Add(docFormal);
                                                            if (progress != null)
                                                            {
                                                                progress.Value = i;
                                                            }
                                                            // Moves past the consumed line; at the table end the
                                                            // break leaves i equal to the row count, and the i--
                                                            // after the loop brings it back to the last line.
                                                            i++;
                                                            if (i >= ds.Tables[0].Rows.Count)
                                                                break;
                                                }
                                                // Steps back so i points at the last formal's line
                                                // again; the middle loop's own i++ below then moves
                                                // forward.
                                                i--;
                                                docMiddle.docFormals = lstDocFormals.ToArray();
                                            }
                                        }
                                        
                                        lstDocMiddles.Add(docMiddle);

                                        if (progress != null)
                                        {
                                            progress.Value = i;
                                        }
                                        i++;
                                        if (i >= ds.Tables[0].Rows.Count)
                                            break;
                            }
                            // Steps back to the last line consumed by this row's middles so the
                            // row level's increment below moves forward correctly.
                            i--;

                            docRow.docMiddles = lstDocMiddles.ToArray();
                        }
                    }
                    lstDocRows.Add(docRow);

                    if (progress != null)
                    {
                        progress.Value = i;
                    }
                    i++;
                    if (i >= ds.Tables[0].Rows.Count)
                        break;
                }
                // Steps back to the document's last line so the for loop's increment lands on the
                // next document's first line.
                i--;

                doc.docRows = lstDocRows.ToArray();
                lstDocs.Add(doc);

            }
            // lstDocs has at least one entry here, because the result was not empty and each for
            // pass adds one document. The condition joins every id with OR, so ids 7 and 9 give
            // "(docId=7)OR(docId=9)".
            StringBuilder cond2 = new StringBuilder();
            cond2.Append("(docId=" + lstDocs[0].docId.ToString() + ")");
            for (int i = 1; i < lstDocs.Count; i++)
            {
                cond2.Append("OR(docId=" + lstDocs[i].docId.ToString() + ")");
            }
            db.SetTableName("docAttachments");
            db.SetCondition(cond2.ToString());
            // Clears the order set for the cheque query; db keeps this attachment condition after
            // the method returns.
            db.RemoveOrderBy();
            ds = db.GetDataSet();
            // When no attachment rows exist, attachments stays unset on every document;
            // getDocAttachments returns null for documents without any.
            if (!commonFunction.isDataSetEmpty(ds))
            {
                for (int i = 0; i < lstDocs.Count; i++)
                {
                    lstDocs[i].attachments = getDocAttachments(ds, lstDocs[i].docId);
                }
            }
            return lstDocs.ToArray();
        }
        /// <summary>
        /// Scans all attachment rows for those whose docId text matches; unlike getDetails it
        /// leaves matches in place, so the whole table is scanned again for each document.
        /// </summary>
        private docAttachmentClass[] getDocAttachments(DataSet ds, long docId)
        {
            if (commonFunction.isDataSetEmpty(ds))
                return null;
            List<docAttachmentClass> lst = new List<docAttachmentClass>();
            docAttachmentClass temp;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["docId"].ToString().Equals(docId.ToString()))
                {
                    temp = new docAttachmentClass();
                    temp.docAttachmentId = Convert.ToInt64(dr["docAttachmentId"].ToString());
                    temp.docId = docId;
                    temp.fileName = dr["fileName"].ToString();
                    lst.Add(temp);
                }
            }
            if (lst.Count == 0)
                return null;
            return lst.ToArray();
        }
        /// <summary>
        /// Wraps getDocs with an org and fiscal year filter; orgId 3 and fiscalYearId 12 give
        /// "(docs.orgId=3)AND(docs.fiscalYearId=12)".
        /// </summary>
        public docClass[] getDocs(long orgId, long fiscalYearId, ProgressBar progress)
        {
            return getDocs("(docs.orgId=" + orgId.ToString() + ")" +
                "AND(docs.fiscalYearId=" + fiscalYearId.ToString() + ")", progress);
        }
        /// <summary>
        /// Loads one document by id without a progress bar and returns null when the id is not
        /// found, otherwise the first document of the result.
        /// </summary>
        public docClass getDoc(long docId)
        {
            docClass[] docs = getDocs("(docs.docId=" + docId.ToString() + ")", null);
            if (docs == null)
                return null;
            return docs[0];
        }

        /// <summary>
        /// Sums the debtor amount of top-level rows flagged isDebtor; middles and formals are not
        /// counted. Example: debtor rows of 100 and 25 plus a creditor row of 125 give 125. A null
        /// doc or null rows give zero.
        /// </summary>
        public decimal getDocDebtor(docClass doc)
        {
            if (doc == null)
                return decimal.Zero;
            if (doc.docRows == null)
                return decimal.Zero;
            decimal result;
            result = 0;
            foreach (docRowClass dr in doc.docRows)
            {
                if (dr.isDebtor)
                    result += dr.debtor;
            }
            return result;
        }
        /// <summary>
        /// Mirror of getDocDebtor over rows not flagged isDebtor; with the rows above it also
        /// returns 125, so a balanced document yields equal results from both methods.
        /// </summary>
        public decimal getDocCreditor(docClass doc)
        {
            if (doc == null)
                return decimal.Zero;
            if (doc.docRows == null)
                return decimal.Zero;
            decimal result;
            result = 0;
            foreach (docRowClass dr in doc.docRows)
            {
                if (!dr.isDebtor)
                    result += dr.creditor;
            }
            return result;
        }
        /// <summary>
        /// Gives the next document number for an org and fiscal year as the highest existing docNo
        /// plus one, so 57 gives 58. MAX returns NULL when no documents match, which reads as ""
        /// and gives 1, as does an empty result set.
        /// </summary>
        public long getProperDocNo(long orgId, long fiscalYearId)
        {
            DBAccess tmpDb = commonFunction.getDB("docs");
            tmpDb.SetCondition("(orgId=" + orgId.ToString() + ")" +
                "AND(fiscalYearId=" + fiscalYearId.ToString() + ")");
            tmpDb.SelectSql = "SELECT MAX(docNo) AS maxNo FROM docs";
            DataSet ds = tmpDb.GetDataSet();
            // Clear runs right after the read, since the result is already held in ds.
            tmpDb.Clear();
            if (commonFunction.isDataSetEmpty(ds))
                return 1;
            if (ds.Tables[0].Rows[0]["maxNo"] != null)
            {
                if (!ds.Tables[0].Rows[0]["maxNo"].ToString().Equals(""))
                {
                    return Convert.ToInt64(ds.Tables[0].Rows[0]["maxNo"].ToString()) + 1;
                }
            }
            return 1;
        }
        /// <summary>
        /// Clears the given accessor's condition and order and points it at docs before asking
        /// GetProperValue for a docId, so settings left by earlier calls on the same accessor do
        /// not reach this query.
        /// </summary>
        public long getProperDocId(DBAccess db)
        {
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.SetTableName("docs");
            return db.GetProperValue("docId");
        }
        /// <summary>
        /// Joins two detail arrays, either of which may be null, and renumbers rowOrder from 1 on
        /// the original objects, so holders of the input arrays see the new order. Two details plus
        /// three give five numbered 1 to 5. Returns null when both inputs are null or empty.
        /// </summary>
        public docDetailClass[] MergDocDetails(docDetailClass[] details1, docDetailClass[] details2)
        {
            List<docDetailClass> lstResult = new List<docDetailClass>();
            if (details1 != null)
                lstResult.AddRange(details1);
            if (details2 != null)
                lstResult.AddRange(details2);
            if (lstResult.Count == 0)
                return null;
            int tmpOrder = 1;
            foreach (docDetailClass dd in lstResult)
            {
                dd.rowOrder = tmpOrder;
                tmpOrder++;
            }
            return lstResult.ToArray();
        }
        /// <summary>
        /// Merges formal entries by account and side: each entry of formals2 whose accountId and
        /// isDebtor match an entry already in the result adds its debtor, creditor, cheque ids and
        /// details to it; unmatched entries are appended. Entries from formals1 change in place.
        /// Example: [A debit 100] with [A debit 50, B credit 30] gives [A debit 150 order 1, B
        /// credit 30 order 2].
        /// </summary>
        public docFormalClass[] MergDocFormals(docFormalClass[] formals1, docFormalClass[] formals2)
        {
            // If either side is null the other array is returned as is, without renumbering.
            if (formals1 == null)
                return formals2;
            if (formals2 == null)
                return formals1;
            List<docFormalClass> lstResult = new List<docFormalClass>();
            lstResult.AddRange(formals1);
            foreach (docFormalClass dm in formals2)
            {
                bool isInResult = false;
                // The scan does not stop at the first match, so if the result already holds
                // several entries with the same account and side, each of them receives the
                // amounts.
                foreach (docFormalClass dm1 in lstResult)
                {
                    if (dm1.accountId.Equals(dm.accountId) && dm1.isDebtor.Equals(dm.isDebtor))
                    {
                        isInResult = true;
                        if (isInResult)
                        {
                            dm1.debtor += dm.debtor;
                            dm1.creditor += dm.creditor;
                            if (dm.chequeIds != null)
                            {
                                if (dm.chequeIds.Count > 0)
                                {
                                    if (dm1.chequeIds == null)
                                        dm1.chequeIds = new List<long>();
                                    // Cheque ids are appended, so an id present in both entries
                                    // appears twice in the merged list.
                                    dm1.chequeIds.AddRange(dm.chequeIds.ToArray());
                                }
                            }
                            dm1.docDetails = MergDocDetails(dm1.docDetails, dm.docDetails);
                        }
                    }
                }
                if (!isInResult)
                    lstResult.Add(dm);
            }
            int tmpOrder = 1;
            foreach (docFormalClass dm in lstResult)
            {
                dm.rowOrder = tmpOrder;
                tmpOrder++;
            }
            return lstResult.ToArray();
        }
        /// <summary>
        /// The same folding as MergDocFormals one level up; on a match the two middles' formals and
        /// details merge recursively too, so nested entries with the same account and side also
        /// combine.
        /// </summary>
        public docMiddleClass[] MergDocMiddles(docMiddleClass[] middles1, docMiddleClass[] middles2)
        {
            if (middles1 == null)
                return middles2;
            if (middles2 == null)
                return middles1;
            List<docMiddleClass> lstResult = new List<docMiddleClass>();
            lstResult.AddRange(middles1);
            foreach (docMiddleClass dm in middles2)
            {
                bool isInResult = false;
                foreach (docMiddleClass dm1 in lstResult)
                {
                    if (dm1.accountId.Equals(dm.accountId) && dm1.isDebtor.Equals(dm.isDebtor))
                    {
                        isInResult = true;
                        if (isInResult)
                        {
                            dm1.debtor += dm.debtor;
                            dm1.creditor += dm.creditor;
                            if (dm.chequeIds != null)
                            {
                                if (dm.chequeIds.Count > 0)
                                {
                                    if (dm1.chequeIds == null)
                                        dm1.chequeIds = new List<long>();
                                    dm1.chequeIds.AddRange(dm.chequeIds.ToArray());
                                }
                            }
                            dm1.docFormals = MergDocFormals(dm1.docFormals, dm.docFormals);
                            dm1.docDetails = MergDocDetails(dm1.docDetails, dm.docDetails);
                        }
                    }
                }
                if (!isInResult)
                    lstResult.Add(dm);
            }
            int tmpOrder = 1;
            foreach (docMiddleClass dm in lstResult)
            {
                dm.rowOrder = tmpOrder;
                tmpOrder++;
            }
            return lstResult.ToArray();
        }
        /// <summary>
        /// Merges two arrays of document rows. With manual true, or when ShowDocSameInput is set,
        /// nothing folds and rows2 is appended; otherwise rows matching on accountId and isDebtor
        /// combine amounts, cheque ids, middles and details. rowOrder is renumbered from 1 on the
        /// merged result.
        /// </summary>
        public docRowClass[] MergDocRows(docRowClass[] rows1, docRowClass[] rows2, bool manual)
        {
            // When one side is null, a new array holding the other side's row objects is returned
            // without renumbering; both null gives null.
            if (rows1 == null)
            {
                if (rows2 == null)
                    return null;
                List<docRowClass> lstResult1 = new List<docRowClass>();
                lstResult1.AddRange(rows2);
                return lstResult1.ToArray();

            }
            if (rows2 == null)
            {
                if (rows1 == null)
                    return null;
                List<docRowClass> lstResult1 = new List<docRowClass>();
                lstResult1.AddRange(rows1);
                return lstResult1.ToArray();
            }
            List<docRowClass> lstResult = new List<docRowClass>();
            lstResult.AddRange(rows1);
            foreach (docRowClass dr in rows2)
            {
                bool isInResult = false;

                if (!manual)
                {
                    foreach (docRowClass dr1 in lstResult)
                    {
                        if (dr1.accountId.Equals(dr.accountId) && dr1.isDebtor.Equals(dr.isDebtor))
                            if (!AccountingVariables.ShowDocSameInput)
                            {           
                                isInResult = true;
                                if (isInResult)
                                {
                                    dr1.debtor += dr.debtor;
                                    dr1.creditor += dr.creditor;
                                    if (dr.chequeIds != null)
                                    {
                                        if (dr.chequeIds.Count > 0)
                                        {
                                            if (dr1.chequeIds == null)
                                                dr1.chequeIds = new List<long>();
                                            dr1.chequeIds.AddRange(dr.chequeIds.ToArray());
                                        }
                                    }
                                    // Middles and details of matching rows merge recursively
                                    // through MergDocMiddles and MergDocDetails.
                                    dr1.docMiddles = MergDocMiddles(dr1.docMiddles, dr.docMiddles);
                                    dr1.docDetails = MergDocDetails(dr1.docDetails, dr.docDetails);
                                }
                            }
                    }
                }
                if (!isInResult)
                    lstResult.Add(dr);
            }
            int tmpOrder = 1;
            foreach (docRowClass dr in lstResult)
            {
                dr.rowOrder = tmpOrder;
                tmpOrder++;
            }
            return lstResult.ToArray();
        }
        /// <summary>
        /// Builds a new doc row from a middle entry. The details array is shared with the middle,
        /// while cheque ids go into a new list so later additions to one do not show in the other.
        /// Fields not assigned here, such as ids, nested middles and daily page data, keep the new
        /// object's defaults.
        /// </summary>
        public docRowClass CopyMiddleToRow(docMiddleClass dm)
        {
            docRowClass result = new docRowClass();
            result.accountCode = dm.accountCode;
            result.accountId = dm.accountId;
            result.creditor = dm.creditor;
            result.debtor = dm.debtor;
            result.docDetails = dm.docDetails;
            result.isDebtor = dm.isDebtor;
            result.issueDate = dm.issueDate;
            result.orgId = dm.orgId;
            result.rowOrder = dm.rowOrder;
            result.title = dm.title;
            if (dm.chequeIds == null)
                result.chequeIds = null;
            else
            {
                result.chequeIds = new List<long>();
                result.chequeIds.AddRange(dm.chequeIds.ToArray());
            }
            result.fishNo = dm.fishNo;
            return result;
        }
        /// <summary>
        /// The same copy for a formal entry, sharing its details array and copying its cheque ids
        /// into a new list.
        /// </summary>
        public docRowClass CopyFormalToRow(docFormalClass df)
        {
            docRowClass result = new docRowClass();
            result.accountCode = df.accountCode;
            result.accountId = df.accountId;
            result.creditor = df.creditor;
            result.debtor = df.debtor;
            result.docDetails = df.docDetails;
            result.isDebtor = df.isDebtor;
            result.issueDate = df.issueDate;
            result.orgId = df.orgId;
            result.rowOrder = df.rowOrder;
            result.title = df.title;
            if (df.chequeIds == null)
                result.chequeIds = null;
            else
            {
                result.chequeIds = new List<long>();
                result.chequeIds.AddRange(df.chequeIds.ToArray());
            }
            result.fishNo = df.fishNo;
            return result;
        }
        /// <summary>
        /// Marks a document finalized through the shared db, creating it for docs if absent.
        /// ResetFieldCount and RemoveCondition run after Update so the field and condition set here
        /// do not carry into the next use of db.
        /// </summary>
        public void FinalizeDoc(long docId)
        {
            if (db == null)
                db = commonFunction.getDB("docs");
            db.SetTableName("docs");
            db.AddBoolean("isFinalized", true);
            db.SetCondition("docId=" + docId.ToString());
            db.Update();
            db.ResetFieldCount();
            db.RemoveCondition();
        }
        /// <summary>
        /// Flattens a document into print lines. Each top-level row gets a line numbered from 1
        /// with its creditor and debtor amounts, blank when zero; below it follow middle, formal
        /// and detail lines with the amount in the third position and no number. Each line's final
        /// flag is the negation of its top-level row's isDebtor, so sub-lines follow their row's
        /// side.
        /// </summary>
        public PrintDocRowClass[] getPrintDocRow(docClass doc)
        {
            if (doc == null)
                return null;
            if (doc.docRows == null)
                return null;
            List<PrintDocRowClass> lstResult = new List<PrintDocRowClass>();
            PrintDocRowClass pdr;
            int tmpCount = 0;
            foreach (docRowClass dr in doc.docRows)
            {
                tmpCount++;
                pdr = new PrintDocRowClass(dr.creditor == decimal.Zero ? "" :
                    commonFunction.getFarsiText(commonFunction.changeToCurencyText(dr.creditor.ToString())),
                    dr.debtor == decimal.Zero ? "" :
                        commonFunction.getFarsiText(commonFunction.changeToCurencyText(dr.debtor.ToString())),
                    "", commonFunction.getFarsiText(dr.title),
                     commonFunction.getFarsiText(dr.accountCode.ToString()),
                    commonFunction.getFarsiText(tmpCount.ToString()), !dr.isDebtor);
                lstResult.Add(pdr);
                // A row without middles shows its details only when DetailMustBeInDocPrint is set;
                // a row with middles shows nothing beneath it when MiddleAccountMustBeInDocPrint
                // is off, not even its own details.
                if (dr.docMiddles == null)
                {
                    if (AccountingVariables.DetailMustBeInDocPrint)
                        if (dr.docDetails != null)
                            foreach (docDetailClass dm in dr.docDetails)
                            {
                                pdr = new PrintDocRowClass("", "",
                                    commonFunction.getFarsiText(commonFunction.changeToCurencyText(dm.amount.ToString())),
                                    commonFunction.getFarsiText(dm.title),
                                    "",
                                    "", !dr.isDebtor);
                                lstResult.Add(pdr);
                            }
                    continue;
                }
                if (!AccountingVariables.MiddleAccountMustBeInDocPrint)
                    continue;
                foreach (docMiddleClass dm in dr.docMiddles)
                {
                    // The middle's amount is its debtor or creditor figure chosen by the parent
                    // row's side, not by the middle's own isDebtor.
                    pdr = new PrintDocRowClass("", "",
                        commonFunction.getFarsiText(commonFunction.changeToCurencyText(dr.isDebtor ? dm.debtor.ToString() : dm.creditor.ToString())),
                        commonFunction.getFarsiText(dm.title),
                        commonFunction.getFarsiText(dm.accountCode.ToString()),
                        "", !dr.isDebtor);
                    lstResult.Add(pdr);
                    // The same rule one level down: a middle without formals shows its details if
                    // enabled, while one with formals shows them only when
                    // FormalAccountMustBeInDocPrint is set, and its own details are then skipped.
                    if (dm.docFormals == null)
                    {
                        if (dm.docDetails != null)
                        {
                            if (AccountingVariables.DetailMustBeInDocPrint)
                                foreach (docDetailClass dw in dm.docDetails)
                                {
                                    pdr = new PrintDocRowClass("", "",
                                        commonFunction.getFarsiText(commonFunction.changeToCurencyText(dw.amount.ToString())),
                                        commonFunction.getFarsiText(dw.title),
                                        "",
                                        "", !dr.isDebtor);
                                    lstResult.Add(pdr);
                                }
                        }
                        continue;
                    }
                    if (!AccountingVariables.FormalAccountMustBeInDocPrint)
                        continue;
                    foreach (docFormalClass df in dm.docFormals)
                    {
                        pdr = new PrintDocRowClass("", "",
                            commonFunction.getFarsiText(commonFunction.changeToCurencyText(dr.isDebtor ? df.debtor.ToString() : df.creditor.ToString())),
                            commonFunction.getFarsiText(df.title),
                            commonFunction.getFarsiText(df.accountCode.ToString()),
                            "", !dr.isDebtor);
                        lstResult.Add(pdr);
                        // Formal details are the deepest level and print under each formal when
                        // DetailMustBeInDocPrint is set.
                        if (df.docDetails != null)
                        {
                            if (AccountingVariables.DetailMustBeInDocPrint)
                                foreach (docDetailClass ev in df.docDetails)
                                {
                                    pdr = new PrintDocRowClass("", "",
                                        commonFunction.getFarsiText(commonFunction.changeToCurencyText(ev.amount.ToString())),
                                        commonFunction.getFarsiText(ev.title),
                                        "",
                                        "", !dr.isDebtor);
                                    lstResult.Add(pdr);
                                }
                        }
                    }
                }
            }
            // An empty docRows array yields an empty array here; null comes back only when doc or
            // docRows is null.
            return lstResult.ToArray();
        }
    }
}
