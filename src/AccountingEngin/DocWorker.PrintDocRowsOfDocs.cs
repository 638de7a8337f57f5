/*
 * Builds the table of strings used to print accounting documents, with one group of lines for each
 * document in the array. For each document the rows are copied first. Unless
 * AccountingVariables.ShowDocSameInput is set, rows with the same account and the same side are
 * folded into one. Each remaining row becomes a numbered main line, followed by sub-lines for its
 * middle accounts, formal accounts and details, as allowed by several AccountingVariables switches
 * and the showTafsil and ForceshowTafsil arguments. Every line repeats the document's header and
 * signer values, and each document ends with a totals line whose PageBreak is "1".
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
        #region 'function for print doc'
        /// <summary>
        /// ایجاد جدول جهت چاپ سند
        /// </summary>
        public void getPrintDocRows(ref DataTable dtDocs, docClass[] docs, bool showTafsil,bool ForceshowTafsil)
        {
            // A null array returns before any column is added, so the table is left as the caller
            // passed it. An empty array adds the columns and no rows. Each column is added by name
            // only, which in ADO.NET gives a string column, so all values below, amounts included,
            // are stored as formatted text. DataColumnCollection.Add throws on a name that already
            // exists, so the table must not already have any of these columns and this can run
            // only once per table.
            if (docs == null) return;
            dtDocs.Columns.Add("RowIndex");
            dtDocs.Columns.Add("AccountCode");
            dtDocs.Columns.Add("RowTitle");
            dtDocs.Columns.Add("TitleAlign");
            dtDocs.Columns.Add("RowDetail");
            dtDocs.Columns.Add("Debtor");
            dtDocs.Columns.Add("Creditor");
            dtDocs.Columns.Add("DocTitle");
            dtDocs.Columns.Add("IssueDate");
            dtDocs.Columns.Add("DocNo");
            dtDocs.Columns.Add("RegionName");
            dtDocs.Columns.Add("DailyPages");
            dtDocs.Columns.Add("Attachment");

            // The five signer columns are filled per document from doc.signer1 to doc.signer5. The
            // five SignerPost columns take the same AccountingVariables values for every document
            // in the run.
            dtDocs.Columns.Add("Signer1");
            dtDocs.Columns.Add("Signer2");
            dtDocs.Columns.Add("Signer3");
            dtDocs.Columns.Add("Signer4");
            dtDocs.Columns.Add("Signer5");
            dtDocs.Columns.Add("SignerPost1");
            dtDocs.Columns.Add("SignerPost2");
            dtDocs.Columns.Add("SignerPost3");
            dtDocs.Columns.Add("SignerPost4");
            dtDocs.Columns.Add("SignerPost5");
            // PageBreak is "0" on every line except the totals line that closes each document,
            // which gets "1". It is the only column that marks where one document ends and the
            // next begins.
            dtDocs.Columns.Add("PageBreak");

            // vrows is reused for every document and cleared at the start of each one, so it only
            // ever holds the merged rows of the document being rendered.
            List<docRowClass> vrows = new List<docRowClass>();

            // Documents are written one after another into the same table, so its rows are grouped
            // by document in array order.
            foreach (docClass doc in docs)
            {
                // A document with a null row array is skipped entirely and gets no lines and no
                // totals line. A document whose array is empty still reaches the totals line,
                // which is printed with zero sums.
                if (doc.docRows == null)
                {
                    continue;
                }
                vrows.Clear();
                // Rows are visited in their stored order. A merged row keeps the position of the
                // first row with its account and side, so the printed order follows first
                // occurrence.
                foreach (docRowClass x in Array.ConvertAll(doc.docRows, CopyDocRow))
                {
                    bool drminus = false;
                    // The merged rows are copies of the caller's docRowClass objects, so folding a
                    // duplicate into them leaves the amounts, cheque lists, docMiddles and
                    // docDetails of the vouchers the caller passed in as they were.
                    foreach (docRowClass y in vrows)
                    {
                        // The match key is the pair of accountId and isDebtor, so a debit and a
                        // credit on the same account stay as two lines. When ShowDocSameInput is
                        // true the test never passes and every input row is printed as it is. A
                        // matched row is never added, so vrows holds at most one row per key and
                        // at most one y can match. Example: debit 100 to A, credit 100 to B, then
                        // debit 50 to A gives two lines: A debit 150 and B credit 100.
                        if (y.accountId.Equals(x.accountId) && y.isDebtor.Equals(x.isDebtor) && !AccountingVariables.ShowDocSameInput)
                        {
                            drminus = true;
                            #region 'Set Row To Table'
                            if (drminus)
                            {
                                // Both amounts are summed, not just the side named by isDebtor, so
                                // a folded row also passes on any value it carries on its other
                                // side.
                                y.debtor += x.debtor;
                                y.creditor += x.creditor;
                                // Cheque ids of the folded row are appended after the kept row's
                                // own ids. A null or empty list on x adds nothing, and a list is
                                // created on y only when there is something to append. Duplicate
                                // ids are kept.
                                if(x.chequeIds != null)
                                {
                                    if (x.chequeIds.Count > 0)
                                    {
                                        if(y.chequeIds == null) y.chequeIds = new List<long>();
                                        y.chequeIds .AddRange(x.chequeIds.ToArray());
                                    }
                                }

                                // The breakdowns are combined through MergDocMiddles and
                                // MergDocDetails, and the results replace the kept row's lists, so
                                // the sub-lines printed later cover every folded row.
                                y.docMiddles = MergDocMiddles(y.docMiddles, x.docMiddles);
                                y.docDetails = MergDocDetails(y.docDetails, x.docDetails);
                            }                            
                            #endregion 
                        }
                    }
                    // Only a row with a new key is added, or every row when merging is off.
                    if (!drminus) vrows.Add(x);
                }

                DataRow dr;
                // rowCount, DebtorSum and CreditorSum are declared inside the document loop, so
                // numbering restarts at 1 and the sums restart at zero for each document.
                int rowCount = 0;
                decimal DebtorSum = 0;
                decimal CreditorSum = 0;

                #region 'Render Output'
                // Each merged row yields one main line that carries the account code and amount.
                // It is followed by zero or more sub-lines, which leave RowIndex, Debtor and
                // Creditor blank and put their amount in RowDetail instead.
                foreach (docRowClass r in vrows)
                {
                    rowCount++;

                    dr = dtDocs.NewRow();

                    // Only main lines are numbered, so the numbers count merged rows. Three rows
                    // are numbered 1, 2 and 3, however many sub-lines each one has.
                    dr["RowIndex"] = common.commonFunction.getFarsiText(rowCount.ToString());
                    dr["AccountCode"] = common.commonFunction.getFarsiText(r.accountCode.ToString());
                    dr["RowTitle"] = r.title;
                    // Debit lines are tagged "right" and credit lines "left". Every sub-line
                    // copies the tag of its parent row r rather than deriving it from its own
                    // values.
                    dr["TitleAlign"] = (r.isDebtor == true ? "right" : "left");
                    dr["RowDetail"] = "";
                    // A zero amount prints as an empty cell instead of a formatted zero. In the
                    // usual case a debit line therefore shows only Debtor and a credit line only
                    // Creditor.
                    dr["Debtor"] = (r.debtor == decimal.Zero ? "" : common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(r.debtor.ToString())));
                    dr["Creditor"] = (r.creditor == decimal.Zero ? "" : common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(r.creditor.ToString())));

                    // The document header is written on every line, not just the first, so any
                    // single row carries its document's title, date, number, region, daily pages
                    // and attachment.
                    dr["DocTitle"] = common.commonFunction.getFarsiText(doc.title);
                    dr["IssueDate"] = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(doc.issueDate));
                    // DocNo is filled only when AccountingVariables.DocNoMustBeshowInPrint is set.
                    // Otherwise it is an empty string on every line of the document, including the
                    // totals line.
                    if (AccountingVariables.DocNoMustBeshowInPrint) dr["DocNo"] = common.commonFunction.getFarsiText(doc.docNo.ToString());
                    else dr["DocNo"] = "";
                    // RegionName is read from LoanCenter.AppSetting.LoanCenterName, so it is the
                    // same for every document in the run.
                    dr["RegionName"] = common.commonFunction.getFarsiText(LoanCenter.AppSetting.LoanCenterName);
                    // getDailyPageNos is called again for each line written for the document, not
                    // once per document.
                    dr["DailyPages"] = common.commonFunction.getFarsiText(getDailyPageNos(doc));
                    dr["Attachment"] = common.commonFunction.getFarsiText(doc.attachment);

                    dr["Signer1"] = doc.signer1;
                    dr["Signer2"] = doc.signer2;
                    dr["Signer3"] = doc.signer3;
                    dr["Signer4"] = doc.signer4;
                    dr["Signer5"] = doc.signer5;
                    dr["SignerPost1"] = AccountingVariables.signerPost1;
                    dr["SignerPost2"] = AccountingVariables.signerPost2;
                    dr["SignerPost3"] = AccountingVariables.signerPost3;
                    dr["SignerPost4"] = AccountingVariables.signerPost4;
                    dr["SignerPost5"] = AccountingVariables.signerPost5;

                    dr["PageBreak"] = "0";

                    // The main line is added before its sub-lines, so in the table each row is
                    // directly followed by its breakdown.
                    dtDocs.Rows.Add(dr);

                    // Only main lines add to the sums, so amounts shown in sub-lines are not
                    // counted twice. Folding only moves amounts between rows, so after merging the
                    // sums still equal the totals of the original rows.
                    DebtorSum += r.debtor;
                    CreditorSum += r.creditor;

                    // Sub-lines follow one of two paths. With no middle accounts, the row's own
                    // details may be printed. With middle accounts, the row's own docDetails are
                    // not printed here, and the middle, formal and detail lines below are used
                    // instead.
                    if (r.docMiddles == null)
                    {
                        // Detail lines need both the DetailMustBeInDocPrint switch and a non-null
                        // detail list.
                        if (AccountingVariables.DetailMustBeInDocPrint)
                        {
                            if (r.docDetails != null)
                            {
                                foreach (docDetailClass td in r.docDetails)
                                {
                                    dr = dtDocs.NewRow();

                                    dr["RowIndex"] = "";
                                    dr["AccountCode"] = "";
                                    dr["RowTitle"] = td.title;
                                    dr["TitleAlign"] = (r.isDebtor == true ? "right" : "left");
                                    // A detail amount is printed even when it is zero, unlike the
                                    // blanked zeros on main lines.
                                    dr["RowDetail"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(td.amount.ToString()));
                                    dr["Debtor"] = "";
                                    dr["Creditor"] = "";

                                    dr["DocTitle"] = common.commonFunction.getFarsiText(doc.title);
                                    dr["IssueDate"] = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(doc.issueDate));
                                    if (AccountingVariables.DocNoMustBeshowInPrint) dr["DocNo"] = common.commonFunction.getFarsiText(doc.docNo.ToString());
                                    else dr["DocNo"] = "";
                                    dr["RegionName"] = common.commonFunction.getFarsiText(LoanCenter.AppSetting.LoanCenterName);
                                    dr["DailyPages"] = common.commonFunction.getFarsiText(getDailyPageNos(doc));
                                    dr["Attachment"] = common.commonFunction.getFarsiText(doc.attachment);

                                    dr["Signer1"] = doc.signer1;
                                    dr["Signer2"] = doc.signer2;
                                    dr["Signer3"] = doc.signer3;
                                    dr["Signer4"] = doc.signer4;
                                    dr["Signer5"] = doc.signer5;
                                    dr["SignerPost1"] = AccountingVariables.signerPost1;
                                    dr["SignerPost2"] = AccountingVariables.signerPost2;
                                    dr["SignerPost3"] = AccountingVariables.signerPost3;
                                    dr["SignerPost4"] = AccountingVariables.signerPost4;
                                    dr["SignerPost5"] = AccountingVariables.signerPost5;

                                    dr["PageBreak"] = "0";

                                    dtDocs.Rows.Add(dr);
                                }
                            }
                        }
                    }
                    else
                    {
                        // If MiddleAccountMustBeInDocPrint is off, nothing is printed under this
                        // row, including formal accounts and details, whatever showTafsil and
                        // ForceshowTafsil are set to.
                        if (AccountingVariables.MiddleAccountMustBeInDocPrint)
                        {
                            // Middle accounts are printed in list order, and each is followed
                            // right away by its own formal or detail lines before the next middle
                            // line.
                            foreach (docMiddleClass m in r.docMiddles)
                            {
                                dr = dtDocs.NewRow();

                                dr["RowIndex"] = "";
                                // Middle lines show their own account code but no row number,
                                // which sets them one level below the main line.
                                dr["AccountCode"] = common.commonFunction.getFarsiText(m.accountCode.ToString());
                                dr["RowTitle"] = m.title;
                                dr["TitleAlign"] = (r.isDebtor == true ? "right" : "left");
                                // The amount comes from the side of the parent row. For a debit
                                // row m.debtor is printed and for a credit row m.creditor, and the
                                // other value of m is not shown.
                                dr["RowDetail"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((r.isDebtor == true ? m.debtor.ToString() : m.creditor.ToString())));
                                dr["Debtor"] = "";
                                dr["Creditor"] = "";

                                dr["DocTitle"] = common.commonFunction.getFarsiText(doc.title);
                                dr["IssueDate"] = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(doc.issueDate));
                                if (AccountingVariables.DocNoMustBeshowInPrint) dr["DocNo"] = common.commonFunction.getFarsiText(doc.docNo.ToString());
                                else dr["DocNo"] = "";
                                dr["RegionName"] = common.commonFunction.getFarsiText(LoanCenter.AppSetting.LoanCenterName);
                                dr["DailyPages"] = common.commonFunction.getFarsiText(getDailyPageNos(doc));
                                dr["Attachment"] = common.commonFunction.getFarsiText(doc.attachment);

                                dr["Signer1"] = doc.signer1;
                                dr["Signer2"] = doc.signer2;
                                dr["Signer3"] = doc.signer3;
                                dr["Signer4"] = doc.signer4;
                                dr["Signer5"] = doc.signer5;
                                dr["SignerPost1"] = AccountingVariables.signerPost1;
                                dr["SignerPost2"] = AccountingVariables.signerPost2;
                                dr["SignerPost3"] = AccountingVariables.signerPost3;
                                dr["SignerPost4"] = AccountingVariables.signerPost4;
                                dr["SignerPost5"] = AccountingVariables.signerPost5;

                                dr["PageBreak"] = "0";

                                dtDocs.Rows.Add(dr);

                                // Under each middle line, formal accounts take precedence. The
                                // middle account's own details are printed only when it has no
                                // formal list, and only when DetailMustBeInDocPrint is set.
                                if (m.docFormals == null)
                                {
                                    if (m.docDetails != null)
                                    {
                                        if (AccountingVariables.DetailMustBeInDocPrint)
                                        {
                                            foreach (docDetailClass td in m.docDetails)
                                            {
                                                dr = dtDocs.NewRow();

                                                dr["RowIndex"] = "";
                                                dr["AccountCode"] = "";
                                                dr["RowTitle"] = td.title;
                                                dr["TitleAlign"] = (r.isDebtor == true ? "right" : "left");
                                                dr["RowDetail"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(td.amount.ToString()));
                                                dr["Debtor"] = "";
                                                dr["Creditor"] = "";

                                                dr["DocTitle"] = common.commonFunction.getFarsiText(doc.title);
                                                dr["IssueDate"] = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(doc.issueDate));
                                                if (AccountingVariables.DocNoMustBeshowInPrint) dr["DocNo"] = common.commonFunction.getFarsiText(doc.docNo.ToString());
                                                else dr["DocNo"] = "";
                                                dr["RegionName"] = common.commonFunction.getFarsiText(LoanCenter.AppSetting.LoanCenterName);
                                                dr["DailyPages"] = common.commonFunction.getFarsiText(getDailyPageNos(doc));
                                                dr["Attachment"] = common.commonFunction.getFarsiText(doc.attachment);

                                                dr["Signer1"] = doc.signer1;
                                                dr["Signer2"] = doc.signer2;
                                                dr["Signer3"] = doc.signer3;
                                                dr["Signer4"] = doc.signer4;
                                                dr["Signer5"] = doc.signer5;
                                                dr["SignerPost1"] = AccountingVariables.signerPost1;
                                                dr["SignerPost2"] = AccountingVariables.signerPost2;
                                                dr["SignerPost3"] = AccountingVariables.signerPost3;
                                                dr["SignerPost4"] = AccountingVariables.signerPost4;
                                                dr["SignerPost5"] = AccountingVariables.signerPost5;

                                                dr["PageBreak"] = "0";

                                                dtDocs.Rows.Add(dr);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // ForceshowTafsil hands the choice to the caller. When it is
                                    // true, formal lines are printed only if showTafsil is true,
                                    // and FormalAccountMustBeInDocPrint is not read. When it is
                                    // false, showTafsil is ignored and that setting decides.
                                    // Example: ForceshowTafsil true with showTafsil false prints
                                    // no formal lines, even if the setting is on.
                                    if (ForceshowTafsil)
                                    {
                                        if (showTafsil)
                                        {
                                            foreach (docFormalClass f in m.docFormals)
                                            {
                                                dr = dtDocs.NewRow();

                                                dr["RowIndex"] = "";
                                                dr["AccountCode"] = common.commonFunction.getFarsiText(f.accountCode.ToString());
                                                dr["RowTitle"] = f.title;
                                                dr["TitleAlign"] = (r.isDebtor == true ? "right" : "left");
                                                // As with middle lines, the formal amount is taken
                                                // from the side of the parent row r, not from
                                                // whichever of f.debtor or f.creditor is non-zero.
                                                dr["RowDetail"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((r.isDebtor == true ? f.debtor.ToString() : f.creditor.ToString())));
                                                dr["Debtor"] = "";
                                                dr["Creditor"] = "";

                                                dr["DocTitle"] = common.commonFunction.getFarsiText(doc.title);
                                                dr["IssueDate"] = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(doc.issueDate));
                                                if (AccountingVariables.DocNoMustBeshowInPrint) dr["DocNo"] = common.commonFunction.getFarsiText(doc.docNo.ToString());
                                                else dr["DocNo"] = "";
                                                dr["RegionName"] = common.commonFunction.getFarsiText(LoanCenter.AppSetting.LoanCenterName);
                                                dr["DailyPages"] = common.commonFunction.getFarsiText(getDailyPageNos(doc));
                                                dr["Attachment"] = common.commonFunction.getFarsiText(doc.attachment);

                                                dr["Signer1"] = doc.signer1;
                                                dr["Signer2"] = doc.signer2;
                                                dr["Signer3"] = doc.signer3;
                                                dr["Signer4"] = doc.signer4;
                                                dr["Signer5"] = doc.signer5;
                                                dr["SignerPost1"] = AccountingVariables.signerPost1;
                                                dr["SignerPost2"] = AccountingVariables.signerPost2;
                                                dr["SignerPost3"] = AccountingVariables.signerPost3;
                                                dr["SignerPost4"] = AccountingVariables.signerPost4;
                                                dr["SignerPost5"] = AccountingVariables.signerPost5;

                                                dr["PageBreak"] = "0";

                                                dtDocs.Rows.Add(dr);

                                                // The details of a formal account come straight
                                                // after its formal line, so each formal line is
                                                // followed by its own details before the next formal
                                                // line.
                                                if (f.docDetails != null)
                                                {
                                                    if (AccountingVariables.DetailMustBeInDocPrint)
                                                    {
                                                        foreach (docDetailClass td in f.docDetails)
                                                        {
                                                            dr = dtDocs.NewRow();

                                                            dr["RowIndex"] = "";
                                                            dr["AccountCode"] = "";
                                                            dr["RowTitle"] = td.title;
                                                            dr["TitleAlign"] = (r.isDebtor == true ? "right" : "left");
                                                            dr["RowDetail"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(td.amount.ToString()));
                                                            dr["Debtor"] = "";
                                                            dr["Creditor"] = "";

                                                            dr["DocTitle"] = common.commonFunction.getFarsiText(doc.title);
                                                            dr["IssueDate"] = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(doc.issueDate));
                                                            if (AccountingVariables.DocNoMustBeshowInPrint) dr["DocNo"] = common.commonFunction.getFarsiText(doc.docNo.ToString());
                                                            else dr["DocNo"] = "";
                                                            dr["RegionName"] = common.commonFunction.getFarsiText(LoanCenter.AppSetting.LoanCenterName);
                                                            dr["DailyPages"] = common.commonFunction.getFarsiText(getDailyPageNos(doc));
                                                            dr["Attachment"] = common.commonFunction.getFarsiText(doc.attachment);

                                                            dr["Signer1"] = doc.signer1;
                                                            dr["Signer2"] = doc.signer2;
                                                            dr["Signer3"] = doc.signer3;
                                                            dr["Signer4"] = doc.signer4;
                                                            dr["Signer5"] = doc.signer5;
                                                            dr["SignerPost1"] = AccountingVariables.signerPost1;
                                                            dr["SignerPost2"] = AccountingVariables.signerPost2;
                                                            dr["SignerPost3"] = AccountingVariables.signerPost3;
                                                            dr["SignerPost4"] = AccountingVariables.signerPost4;
                                                            dr["SignerPost5"] = AccountingVariables.signerPost5;

                                                            dr["PageBreak"] = "0";

                                                            dtDocs.Rows.Add(dr);
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                    }
                                    else if (AccountingVariables.FormalAccountMustBeInDocPrint)
                                    {
                                        // This branch writes the same formal lines and details as
                                        // the forced branch above. The two differ only in which
                                        // flag allows them.
                                        foreach (docFormalClass f in m.docFormals)
                                        {
                                            dr = dtDocs.NewRow();

                                            dr["RowIndex"] = "";
                                            dr["AccountCode"] = common.commonFunction.getFarsiText(f.accountCode.ToString());
                                            dr["RowTitle"] = f.title;
                                            dr["TitleAlign"] = (r.isDebtor == true ? "right" : "left");
                                            // The side is again chosen by r.isDebtor, so a formal
                                            // account under a credit row always shows f.creditor.
                                            dr["RowDetail"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText((r.isDebtor == true ? f.debtor.ToString() : f.creditor.ToString())));
                                            dr["Debtor"] = "";
                                            dr["Creditor"] = "";

                                            dr["DocTitle"] = common.commonFunction.getFarsiText(doc.title);
                                            dr["IssueDate"] = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(doc.issueDate));
                                            if (AccountingVariables.DocNoMustBeshowInPrint) dr["DocNo"] = common.commonFunction.getFarsiText(doc.docNo.ToString());
                                            else dr["DocNo"] = "";
                                            dr["RegionName"] = common.commonFunction.getFarsiText(LoanCenter.AppSetting.LoanCenterName);
                                            dr["DailyPages"] = common.commonFunction.getFarsiText(getDailyPageNos(doc));
                                            dr["Attachment"] = common.commonFunction.getFarsiText(doc.attachment);

                                            dr["Signer1"] = doc.signer1;
                                            dr["Signer2"] = doc.signer2;
                                            dr["Signer3"] = doc.signer3;
                                            dr["Signer4"] = doc.signer4;
                                            dr["Signer5"] = doc.signer5;
                                            dr["SignerPost1"] = AccountingVariables.signerPost1;
                                            dr["SignerPost2"] = AccountingVariables.signerPost2;
                                            dr["SignerPost3"] = AccountingVariables.signerPost3;
                                            dr["SignerPost4"] = AccountingVariables.signerPost4;
                                            dr["SignerPost5"] = AccountingVariables.signerPost5;

                                            dr["PageBreak"] = "0";

                                            dtDocs.Rows.Add(dr);

                                            // Formal details are printed only when
                                            // DetailMustBeInDocPrint is set, the same switch that
                                            // governs details at every other level.
                                            if (f.docDetails != null)
                                            {
                                                if (AccountingVariables.DetailMustBeInDocPrint)
                                                {
                                                    foreach (docDetailClass td in f.docDetails)
                                                    {
                                                        dr = dtDocs.NewRow();

                                                        dr["RowIndex"] = "";
                                                        dr["AccountCode"] = "";
                                                        dr["RowTitle"] = td.title;
                                                        dr["TitleAlign"] = (r.isDebtor == true ? "right" : "left");
                                                        dr["RowDetail"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(td.amount.ToString()));
                                                        dr["Debtor"] = "";
                                                        dr["Creditor"] = "";

                                                        dr["DocTitle"] = common.commonFunction.getFarsiText(doc.title);
                                                        dr["IssueDate"] = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(doc.issueDate));
                                                        if (AccountingVariables.DocNoMustBeshowInPrint) dr["DocNo"] = common.commonFunction.getFarsiText(doc.docNo.ToString());
                                                        else dr["DocNo"] = "";
                                                        dr["RegionName"] = common.commonFunction.getFarsiText(LoanCenter.AppSetting.LoanCenterName);
                                                        dr["DailyPages"] = common.commonFunction.getFarsiText(getDailyPageNos(doc));
                                                        dr["Attachment"] = common.commonFunction.getFarsiText(doc.attachment);

                                                        dr["Signer1"] = doc.signer1;
                                                        dr["Signer2"] = doc.signer2;
                                                        dr["Signer3"] = doc.signer3;
                                                        dr["Signer4"] = doc.signer4;
                                                        dr["Signer5"] = doc.signer5;
                                                        dr["SignerPost1"] = AccountingVariables.signerPost1;
                                                        dr["SignerPost2"] = AccountingVariables.signerPost2;
                                                        dr["SignerPost3"] = AccountingVariables.signerPost3;
                                                        dr["SignerPost4"] = AccountingVariables.signerPost4;
                                                        dr["SignerPost5"] = AccountingVariables.signerPost5;

                                                        dr["PageBreak"] = "0";

                                                        dtDocs.Rows.Add(dr);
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

                // One totals line closes every document that reaches this point, even one with no
                // rows.
                dr = dtDocs.NewRow();

                dr["RowIndex"] = "";
                dr["AccountCode"] = "";
                dr["RowTitle"] = "";
                // The label goes into TitleAlign and RowDetail while RowTitle and AccountCode stay
                // blank. This sets the totals line apart from ordinary lines, whose TitleAlign is
                // "right" or "left".
                dr["TitleAlign"] = "مجموع";
                dr["RowDetail"] = "مجموع";
                // Totals are printed even when zero, unlike the blanked zeros on main lines.
                // Example: main lines of debit 150, credit 100 and credit 50 give totals of 150
                // and 150.
                dr["Debtor"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(DebtorSum.ToString()));
                dr["Creditor"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(CreditorSum.ToString()));

                dr["DocTitle"] = common.commonFunction.getFarsiText(doc.title);
                dr["IssueDate"] = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(doc.issueDate));
                if (AccountingVariables.DocNoMustBeshowInPrint) dr["DocNo"] = common.commonFunction.getFarsiText(doc.docNo.ToString());
                else dr["DocNo"] = "";
                dr["RegionName"] = common.commonFunction.getFarsiText(LoanCenter.AppSetting.LoanCenterName);
                dr["DailyPages"] = common.commonFunction.getFarsiText(getDailyPageNos(doc));
                dr["Attachment"] = common.commonFunction.getFarsiText(doc.attachment);

                dr["Signer1"] = doc.signer1;
                dr["Signer2"] = doc.signer2;
                dr["Signer3"] = doc.signer3;
                dr["Signer4"] = doc.signer4;
                dr["Signer5"] = doc.signer5;
                dr["SignerPost1"] = AccountingVariables.signerPost1;
                dr["SignerPost2"] = AccountingVariables.signerPost2;
                dr["SignerPost3"] = AccountingVariables.signerPost3;
                dr["SignerPost4"] = AccountingVariables.signerPost4;
                dr["SignerPost5"] = AccountingVariables.signerPost5;

                // This "1" closes the document's group, and every line written before it for this
                // document carries "0".
                dr["PageBreak"] = "1";

                dtDocs.Rows.Add(dr);

                DebtorSum = decimal.Zero;
                CreditorSum = decimal.Zero;
                #endregion
            }
        } 
        #endregion
    }
}
