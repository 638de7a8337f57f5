/*
 * Builds in-memory accounting document rows for a three-level chart of accounts and produces
 * cumulative ledger reports for one account over a fiscal year. createDocRow resolves an account's
 * parents so that the main, middle and formal levels become a nested row, middle and formal chain.
 * AttachDetail and AttachDetails then hang details on the deepest level present.
 * getBookRowsWithTajmi runs SUM queries through the shared db field to build an opening row, up to
 * twelve monthly rows and a closing row. getPrintBookRowsTajmi formats those rows into a DataTable
 * with totals, and PrintBookTajmi passes that table to a Stimulsoft report. getSubAccountBalance
 * collects per-account balances while showing a progress form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using common;
using AccountingEngin;

namespace AccountingEngin
{
    public partial class DocWorker
    {
        /// <summary>
        /// Returns a docRowClass for the main account, with at most one middle child and at most
        /// one formal grandchild, depending on the level of accountId. It returns null when the
        /// account's level is none of the three known levels. It throws when the account or a
        /// required parent cannot be loaded. For a formal-level account with isDebtor true and
        /// amount 500, the result is row(main), then docMiddles[0](middle), then
        /// docFormals[0](formal), each with debtor 500 and creditor 0.
        /// </summary>
        public docRowClass createDocRow(long orgId, long accountId, bool isDebtor, decimal amount, long issueDate, long rowOrder, List<long> chequeIds, string paymentFishNo)
        {
            // Every lookup here goes through the shared db field of the partial class, so db must
            // already be set before this method is called.
            AccountClass acc = Accounts.getAccountById(db, accountId);
            if (acc == null)
                throw new Exception("حساب با کد " + accountId.ToString() + " وجود ندارد");

            AccountClass mainAcc = null;
            AccountClass midAcc = null;
            AccountClass formalAcc = null;

            // Walks upward from the given account. A formal account needs two parent lookups, a
            // middle account needs one and a main account needs none, so mainAcc is always set
            // when the chain is complete.
            if (acc.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
            {
                formalAcc = acc;
                midAcc = Accounts.getParentAccountById(db, formalAcc.accountId);
                if (midAcc == null)
                    throw new Exception("حساب با کد " + formalAcc.accountCode.ToString() + " وجود ندارد");

                mainAcc = Accounts.getParentAccountById(db, midAcc.accountId);
                if (mainAcc == null)
                    throw new Exception("حساب با کد " + midAcc.accountCode.ToString() + " وجود ندارد");
            }
            else if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                midAcc = acc;
                mainAcc = Accounts.getParentAccountById(db, midAcc.accountId);
                if (mainAcc == null)
                    throw new Exception("حساب با کد " + midAcc.accountCode.ToString() + " وجود ندارد");
            }
            else if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                mainAcc = acc;
            }
            else
            {
                // An unrecognised level yields null rather than an exception, so callers must
                // check the result before passing it to AttachDetail or AttachDetails.
                return null;
            }

            // The top-level row always carries the main account, whatever level was passed in.
            docRowClass dr = new docRowClass();

            dr.accountCode = mainAcc.accountCode;
            dr.accountId = mainAcc.accountId;
            // The amount goes into exactly one side: debtor when isDebtor is true and creditor
            // otherwise. The same split is repeated at each level, so every node of the chain
            // shows the same amount on the same side.
            dr.creditor = isDebtor ? 0 : amount;
            dr.dailyPageNo = 0;
            dr.dailyRowIndex = 0;
            dr.debtor = isDebtor ? amount : 0;
            // The ids are set to -1 and the page and row index to 0 because nothing in this method
            // writes the row to db.
            dr.docId = -1;
            dr.docRowId = -1;
            dr.isDebtor = isDebtor;
            dr.issueDate = issueDate;
            dr.orgId = orgId;
            dr.rowOrder = rowOrder;
            dr.title = mainAcc.title;
            // Cheque ids and the fish number are first put on the row. The steps below move them
            // down so that they end up only on the deepest node that exists.
            dr.chequeIds = chequeIds;
            dr.fishNo = paymentFishNo;

            // A main-level account stops here, and the row keeps the cheque ids and fish number.
            if (midAcc == null)
                return dr;

            // A deeper node exists, so these values are cleared on the row and carried by the
            // middle node instead.
            dr.chequeIds = null;
            dr.fishNo = "";
            // The middle node copies the row's amounts, date and org, and uses the middle
            // account's code, id and title.
            docMiddleClass dm = new docMiddleClass();

            dm.accountCode = midAcc.accountCode;
            dm.accountId = midAcc.accountId;
            dm.creditor = isDebtor ? 0 : amount;
            dm.dailyPageNo = 0;
            dm.dailyRowIndex = 0;
            dm.debtor = isDebtor ? amount : 0;
            dm.docMiddleId = -1;
            dm.docRowId = -1;
            dm.isDebtor = isDebtor;
            dm.issueDate = issueDate;
            dm.orgId = orgId;
            // Child nodes get rowOrder 0, while only the top row takes the caller's rowOrder.
            dm.rowOrder = 0;
            dm.title = midAcc.title;
            dm.chequeIds = chequeIds;
            dm.fishNo = paymentFishNo;
            
            // A one-element array holds the middle node. AttachDetail and AttachDetails depend on
            // this layout because they only ever look at index 0.
            dr.docMiddles = new docMiddleClass[1];
            dr.docMiddles[0] = dm;

            // A middle-level account stops here, with the cheque data on the middle node.
            if (formalAcc == null)
                return dr;

            // The cheque data moves once more, this time from the middle node down to the formal
            // node.
            dm.chequeIds = null;
            dm.fishNo = "";
            docFormalClass df = new docFormalClass();

            df.accountCode = formalAcc.accountCode;
            df.accountId = formalAcc.accountId;
            df.creditor = isDebtor ? 0 : amount;
            df.dailyPageNo = 0;
            df.dailyRowIndex = 0;
            df.debtor = isDebtor ? amount : 0;
            df.docFormalId = -1;
            df.docMiddleId = -1;
            df.isDebtor = isDebtor;
            df.issueDate = issueDate;
            df.orgId = orgId;
            df.rowOrder = 0;
            df.title = formalAcc.title;
            df.chequeIds = chequeIds;
            df.fishNo = paymentFishNo;

            // The formal node sits under docMiddles[0] as its only element.
            dr.docMiddles[0].docFormals = new docFormalClass[1];
            dr.docMiddles[0].docFormals[0] = df;

            return dr;
        }

        /// <summary>
        /// Attaches one new detail to the deepest level present in dr and records that level in
        /// parentLevel. Any details array already at that level is replaced by a new one-element
        /// array. The method expects the nested layout from createDocRow, and a null dr causes a
        /// NullReferenceException.
        /// </summary>
        public void AttachDetail(docRowClass dr, string title, bool isDebtor, decimal amount, string billNo)
        {
            docDetailClass dd = new docDetailClass();
            dd.amount = amount;
            dd.billNo = billNo;
            dd.isDebtor = isDebtor;
            dd.rowOrder = 0;
            dd.title = title;

            // With no middle node, the row is main-level and the detail goes straight onto the
            // row.
            if (dr.docMiddles == null)
            {
                dd.parentLevel = AccountingVariables.MainAccountLevel;
                dr.docDetails = new docDetailClass[1];
                dr.docDetails[0] = dd;
                return;
            }

            // With a middle node but no formal node, the detail goes onto docMiddles[0].
            if (dr.docMiddles[0].docFormals == null)
            {
                dd.parentLevel = AccountingVariables.MiddleAccountLevel;
                dr.docMiddles[0].docDetails = new docDetailClass[1];
                dr.docMiddles[0].docDetails[0] = dd;
                return;
            }

            // When both deeper levels exist, the detail goes onto the single formal node.
            dd.parentLevel = AccountingVariables.FormalAccountLevel;
            dr.docMiddles[0].docFormals[0].docDetails = new docDetailClass[1];
            dr.docMiddles[0].docFormals[0].docDetails[0] = dd;
        }

        /// <summary>
        /// Works like AttachDetail but attaches the caller's whole array at the deepest level. It
        /// sets parentLevel on every element of that array.
        /// </summary>
        public void AttachDetails(docRowClass dr, docDetailClass[] details)
        {
            // A null array leaves dr as it is, including any details already attached. An empty
            // array is stored as given.
            if (details == null)
                return;

            if (dr.docMiddles == null)
            {
                foreach (docDetailClass de in details)
                {
                    de.parentLevel = AccountingVariables.MainAccountLevel;
                }
                // The caller's array instance is stored itself, so later changes to that array are
                // seen through dr.
                dr.docDetails = details;
                return;
            }

            if (dr.docMiddles[0].docFormals == null)
            {
                foreach (docDetailClass de in details)
                {
                    de.parentLevel = AccountingVariables.MiddleAccountLevel;
                }
                // The elements' parentLevel was set to the middle level first, so each one matches
                // the node it is attached to.
                dr.docMiddles[0].docDetails = details;
                return;
            }

            foreach (docDetailClass de in details)
            {
                de.parentLevel = AccountingVariables.FormalAccountLevel;
            }
            dr.docMiddles[0].docFormals[0].docDetails = details;
        }

        /// <summary>
        /// Shows the cumulative ledger report for acc. It fills report variables with the totals
        /// from getPrintBookRowsTajmi, with titles and with signer settings, and binds the rows as
        /// the DocRows data source. A null acc shows nothing.
        /// </summary>
        public void PrintBookTajmi(AccountClass acc, long startDate, long endDate)
        {
            if (acc == null)
                return;

            string debtorSum = "";
            string creditorSum = "";
            string remainState = "";
            string remainSum = "";
            string bookTitle = "";

            // The book title depends on the account level. An unknown level leaves the title
            // empty.
            if (acc.accountLevel == AccountingVariables.MainAccountLevel)
                bookTitle = "دفتر کل";

            if (acc.accountLevel == AccountingVariables.MiddleAccountLevel)
                bookTitle = "دفتر معين";

            if (acc.accountLevel == AccountingVariables.FormalAccountLevel)
                bookTitle = "دفتر تفصيل";


            DataTable dt = null;
            // The four ref strings come back already formatted. Each total is empty when it is
            // zero, and the state is empty when the two sides balance.
            dt = getPrintBookRowsTajmi(acc, startDate, endDate, AccountingVariables.FiscalYearId, ref debtorSum, ref creditorSum, ref remainState, ref remainSum);
            Stimulsoft.Report.StiReport sr = new Stimulsoft.Report.StiReport();
            // The layout comes from the AllBookPrint resource. The report variables filled in
            // below must exist in that template, or the casts on the indexer results fail.
            sr.LoadEncryptedReport(LoanCenter.Properties.Resources.AllBookPrint, "REPORT_PASSWORD");
                                                        
            ((Stimulsoft.Report.Components.StiExpression)sr.Dictionary.Variables["DebtorSum"]).Value = debtorSum;
            ((Stimulsoft.Report.Components.StiExpression)sr.Dictionary.Variables["CreditorSum"]).Value = creditorSum;
            ((Stimulsoft.Report.Components.StiExpression)sr.Dictionary.Variables["RemainState"]).Value = remainState;
            ((Stimulsoft.Report.Components.StiExpression)sr.Dictionary.Variables["RemainSum"]).Value = remainSum;
            ((Stimulsoft.Report.Components.StiExpression)sr.Dictionary.Variables["AccountTitle"]).Value = common.commonFunction.getFarsiText(acc.title);
            ((Stimulsoft.Report.Components.StiExpression)sr.Dictionary.Variables["AccountCode"]).Value = common.commonFunction.getFarsiText(acc.accountCode.ToString());
            // The region name comes from ReportTitleForEtebar when SandooghType is Etebar, and
            // from LoanCenterName otherwise.
            if (LoanCenter.AppSetting.SandooghType == LoanCenter.SandooghTypes.Etebar)
                ((Stimulsoft.Report.Components.StiExpression)sr.Dictionary.Variables["RegionName"]).Value = LoanCenter.AppSetting.ReportTitleForEtebar;
            else
                ((Stimulsoft.Report.Components.StiExpression)sr.Dictionary.Variables["RegionName"]).Value = LoanCenter.AppSetting.LoanCenterName;

            ((Stimulsoft.Report.Components.StiExpression)sr.Dictionary.Variables["startDate"]).Value = "";
            ((Stimulsoft.Report.Components.StiExpression)sr.Dictionary.Variables["endDate"]).Value = "";            
            ((Stimulsoft.Report.Components.StiExpression)sr.Dictionary.Variables["BookTitle"]).Value = bookTitle;

            ((Stimulsoft.Report.Components.StiExpression)sr.Dictionary.Variables["Signer1"]).Value = AccountingVariables.signer1;
            ((Stimulsoft.Report.Components.StiExpression)sr.Dictionary.Variables["Signer2"]).Value = AccountingVariables.signer2;
            ((Stimulsoft.Report.Components.StiExpression)sr.Dictionary.Variables["Signer3"]).Value = AccountingVariables.signer3;
            ((Stimulsoft.Report.Components.StiExpression)sr.Dictionary.Variables["Signer4"]).Value = AccountingVariables.signer4;
            ((Stimulsoft.Report.Components.StiExpression)sr.Dictionary.Variables["Signer5"]).Value = AccountingVariables.signer5;
            ((Stimulsoft.Report.Components.StiExpression)sr.Dictionary.Variables["SignerPost1"]).Value = AccountingVariables.signerPost1;
            ((Stimulsoft.Report.Components.StiExpression)sr.Dictionary.Variables["SignerPost2"]).Value = AccountingVariables.signerPost2;
            ((Stimulsoft.Report.Components.StiExpression)sr.Dictionary.Variables["SignerPost3"]).Value = AccountingVariables.signerPost3;
            ((Stimulsoft.Report.Components.StiExpression)sr.Dictionary.Variables["SignerPost4"]).Value = AccountingVariables.signerPost4;
            ((Stimulsoft.Report.Components.StiExpression)sr.Dictionary.Variables["SignerPost5"]).Value = AccountingVariables.signerPost5;

            // The DataTable is registered under the name DocRows and DataBand1 on the first page
            // is pointed at it. The band name must match the template.
            sr.RegData("DocRows", dt);
            ((Stimulsoft.Report.Components.StiDataBand)(((Stimulsoft.Report.Components.StiContainer)sr.Pages[0]).Components["DataBand1"])).DataSourceName = "DocRows";

            // Shows the report in the Stimulsoft viewer once all variables and data are set.
            sr.Show();
        }

        /// <summary>
        /// Turns the rows from getBookRowsWithTajmi into a table of formatted strings and returns
        /// the totals through the ref parameters. The rows cover the whole fiscal year given by
        /// fiscalYearId. The ref values are reset first, so they are empty if an exception occurs
        /// later.
        /// </summary>
        public DataTable getPrintBookRowsTajmi(AccountClass acc, long startDate, long endDate, long fiscalYearId, ref string debtorSum, ref string creditorSum, ref string remainState, ref string remainSum)
        {
            debtorSum = "";
            creditorSum = "";
            remainState = "";
            remainSum = "";

            // Every column is a string column, because each value is stored already formatted by
            // getFarsiText and changeToCurencyText.
            DataTable dt = new DataTable();
            dt.Columns.Add("DocNo");
            dt.Columns.Add("IssueDate");
            dt.Columns.Add("RowTitle");
            dt.Columns.Add("Debtor");
            dt.Columns.Add("Creditor");
            dt.Columns.Add("State");
            dt.Columns.Add("Remain");

            DataRow dr;
            BookRowClass[] bookRows = getBookRowsWithTajmi(acc, fiscalYearId);
            decimal sumDebtor = 0;
            decimal sumCreditor = 0;

            // bookRows holds the opening row, the monthly rows and the closing row in that order,
            // so the table follows the same order.
            for (int i = 0; i < bookRows.Length; i++)
            {
                BookRowClass bookRow = bookRows[i];
                dr = dt.NewRow();
                dr["DocNo"] = common.commonFunction.getFarsiText(bookRow.docNo.ToString());
                dr["IssueDate"] = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(bookRow.issudate));
                dr["RowTitle"] = bookRow.title;
                // A zero debtor or creditor cell is left blank. The Remain cell is always filled,
                // even when it is 0.
                dr["Debtor"] = bookRow.debtor == 0 ? "" : common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(bookRow.debtor.ToString()));
                dr["Creditor"] = bookRow.creditor == 0 ? "" : common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(bookRow.creditor.ToString()));
                dr["State"] = bookRow.state;
                dr["Remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(bookRow.remain.ToString()));
                dt.Rows.Add(dr);

                // The totals add up every row, including the opening and closing rows, not only
                // the monthly ones.
                sumDebtor += bookRow.debtor;
                sumCreditor += bookRow.creditor;
            }

            decimal sumRemain = 0;
            string remainText = "";

            // The balance is the difference between the two totals, labelled with the debtor label
            // or the creditor label. For debtor 1200 and creditor 900, the result is 300 with the
            // debtor label. With equal totals, sumRemain stays 0 and the label stays empty.
            if (sumDebtor > sumCreditor)
            {
                sumRemain = sumDebtor - sumCreditor;
                remainText = "بد";
            }
            else
                if (sumCreditor > sumDebtor)
                {
                    sumRemain = sumCreditor - sumDebtor;
                    remainText = "بس";
                }

            // Zero totals become empty strings rather than a formatted 0.
            debtorSum = sumDebtor > 0 ? common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(sumDebtor.ToString())) : "";
            creditorSum = sumCreditor > 0 ? common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(sumCreditor.ToString())) : "";
            remainState = remainText;
            remainSum = sumRemain > 0 ? common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(sumRemain.ToString())) : "";

            return dt;
        }

        /// <summary>
        /// Builds the same table and totals as getPrintBookRowsTajmi, using the same steps and the
        /// same source rows.
        /// </summary>
        public DataTable getPrintBookRowsSubAccount(AccountClass acc, long startDate, long endDate, long fiscalYearId, ref string debtorSum, ref string creditorSum, ref string remainState, ref string remainSum)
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

            DataRow dr;
            // The rows come from getBookRowsWithTajmi, just as in getPrintBookRowsTajmi.
            BookRowClass[] bookRows = getBookRowsWithTajmi(acc, fiscalYearId);
            decimal sumDebtor = 0;
            decimal sumCreditor = 0;

            for (int i = 0; i < bookRows.Length; i++)
            {
                BookRowClass bookRow = bookRows[i];
                dr = dt.NewRow();
                dr["DocNo"] = common.commonFunction.getFarsiText(bookRow.docNo.ToString());
                dr["IssueDate"] = common.commonFunction.getFarsiText(System.DateTimeManager.ChangeDate(bookRow.issudate));
                dr["RowTitle"] = bookRow.title;
                dr["Debtor"] = bookRow.debtor == 0 ? "" : common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(bookRow.debtor.ToString()));
                dr["Creditor"] = bookRow.creditor == 0 ? "" : common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(bookRow.creditor.ToString()));
                dr["State"] = bookRow.state;
                dr["Remain"] = common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(bookRow.remain.ToString()));
                dt.Rows.Add(dr);

                sumDebtor += bookRow.debtor;
                sumCreditor += bookRow.creditor;
            }

            decimal sumRemain = 0;
            string remainText = "";

            if (sumDebtor > sumCreditor)
            {
                sumRemain = sumDebtor - sumCreditor;
                remainText = "بد";
            }
            else
                if (sumCreditor > sumDebtor)
                {
                    sumRemain = sumCreditor - sumDebtor;
                    remainText = "بس";
                }

            debtorSum = sumDebtor > 0 ? common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(sumDebtor.ToString())) : "";
            creditorSum = sumCreditor > 0 ? common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(sumCreditor.ToString())) : "";
            remainState = remainText;
            remainSum = sumRemain > 0 ? common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(sumRemain.ToString())) : "";

            return dt;
        }

        /// <summary>
        /// Returns the account's ledger summary for one fiscal year. It builds an opening row from
        /// the opening document types, one row for each month that has other activity, and a
        /// closing row from the closing document types. The monthly remain runs cumulatively from
        /// the opening balance. It returns null for an unknown account level.
        /// </summary>
        public BookRowClass[] getBookRowsWithTajmi(AccountClass acc, long fiscalYearId)
        {
            long startDate = FiscalYears.getFiscalYearStartDate(fiscalYearId);
            long endDate = FiscalYears.getFiscalYearEndDate(fiscalYearId);

            // Creates the shared db field if it is missing. Other methods of the class then reuse
            // the same object.
            if (db == null)
                db = common.commonFunction.getDB();

            // Runs before SelectSql is set, so that condition and order-by state left on the
            // shared db object by other calls is cleared before the queries below reuse it.
            db.RemoveCondition();
            db.RemoveOrderBy();

            string tableName = "";
            string condition = "";

            // The table matches the account level: docRows, docMiddles or docFormals. The deeper
            // tables reach Docs through nested IN subqueries, so they can filter on document type
            // and fiscal year.
            if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                tableName = "docRows";
                condition = "(docRows.accountId=" + acc.accountId.ToString() + ")";
                condition += "AND(docRows.docId IN(SELECT docId FROM Docs WHERE ((DocType=N'" + AccountingVariables.DocType_MainFirstDoc + "') or (DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + "'))AND(fiscalYearId=" + fiscalYearId.ToString() + ")))";
            }
            else
                if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
                {
                    tableName = "docMiddles";
                    condition = "(docMiddles.accountId=" + acc.accountId.ToString() + ")";
                    condition += "AND(docMiddles.docRowId IN(SELECT docRowId FROM docRows WHERE (docRows.docId IN(SELECT docId FROM Docs WHERE ((DocType=N'" + AccountingVariables.DocType_MainFirstDoc + "') or (DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + "')) AND(fiscalYearId=" + fiscalYearId.ToString() + ")))))";
                }
                else
                    if (acc.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
                    {
                        tableName = "docFormals";
                        condition = "(docFormals.accountId=" + acc.accountId.ToString() + ")";
                        condition += "AND(docFormals.docMiddleId IN(SELECT docMiddleId FROM docMiddles WHERE (docMiddles.docRowId IN(SELECT docRowId FROM docRows WHERE (docRows.docId IN(SELECT docId FROM Docs WHERE ((DocType=N'" + AccountingVariables.DocType_MainFirstDoc + "') or (DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + "')) AND(fiscalYearId=" + fiscalYearId.ToString() + ")))))))";
                    }
                    else
                    {
                        return null;
                    }

            // SUM returns a single row. Over no matching rows both columns are NULL.
            string str = "SELECT Sum(" + tableName + ".debtor) AS debtorSum, Sum(" + tableName + ".creditor) AS creditorSum  FROM " + tableName + "  WHERE " + condition;

            db.SelectSql = str;

            decimal debtor = 0;
            decimal creditor = 0;
            decimal sumRemain = 0;

            DataSet ds = db.GetDataSet();
            string remainState = "";

            // A NULL sum comes back as DBNull, whose ToString is empty, so the checks below leave
            // that side at 0 instead of calling Convert on it.
            if (!common.commonFunction.isDataSetEmpty(ds))
            {
                DataRow dr = ds.Tables[0].Rows[0];
                if (dr["debtorSum"] != null)
                    if (!dr["debtorSum"].ToString().Equals(""))
                        debtor = Convert.ToDecimal(dr["debtorSum"].ToString());

                if (dr["creditorSum"] != null)
                    if (!dr["creditorSum"].ToString().Equals(""))
                        creditor = Convert.ToDecimal(dr["creditorSum"].ToString());

                if (debtor > creditor)
                {
                    sumRemain = debtor - creditor;
                    remainState = "بد";
                }
                else
                    if (creditor > debtor)
                    {
                        sumRemain = creditor - debtor;
                        remainState = "بس";
                    }
            }

            long fiscalStartDate = FiscalYears.getFiscalYearStartDate(fiscalYearId);
            List<BookRowClass> bookRowList = new List<BookRowClass>();

            // The opening row is added only when the opening documents leave a net balance. If
            // their debits and credits are equal, no opening row appears even when both are
            // non-zero.
            if (sumRemain > 0)
            {
                BookRowClass br = new BookRowClass(0, 0, fiscalStartDate, "سند افتتاحیه", debtor, creditor, sumRemain, remainState);
                bookRowList.Add(br);
            }

            // debtor and creditor still hold the opening sums here, so each month adds to them and
            // the remain stays cumulative.
            for (int i = 1; i <= 12; i++)
            {
                // Uses only the first four characters of the fiscal start date and treats issue
                // dates as eight-digit numbers in year, month, day order. For a start of 20230101
                // and month 3, the range is 20230301 to 20230331.
                string fromDate = fiscalStartDate.ToString().Substring(0, 4) + "0" + i.ToString() + "01";
                string toDate = fiscalStartDate.ToString().Substring(0, 4) + "0" + i.ToString() + "31";

                // For months 10 to 12 the zero padding is dropped. Month 11 gives 20231101 to
                // 20231131.
                if (i >= 10)
                {
                    fromDate = fiscalStartDate.ToString().Substring(0, 4) + i.ToString() + "01";
                    toDate = fiscalStartDate.ToString().Substring(0, 4) + i.ToString() + "31";
                }

                // The table name is still the one chosen in the opening phase, so these column
                // references match the per-level clauses added next.
                condition = " (" + tableName + ".issueDate>=" + fromDate + ")  AND (" + tableName + ".issueDate<=" + toDate + ")";

                if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
                {
                    condition += "AND(docRows.accountId=" + acc.accountId.ToString() + ")";
                    // Monthly sums leave out both opening and both closing document types. Those
                    // are counted only in the first and last phases.
                    condition += "AND(docRows.docId IN(SELECT docId FROM Docs WHERE (DocType<>N'" + AccountingVariables.DocType_MainFirstDoc + "') AND (DocType<>N'" + AccountingVariables.DocType_CreateNewFiscalYear + "') AND (DocType<>N'" + AccountingVariables.DocType_CloseFiscalYearDoc + "') AND (DocType<>N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "') AND(fiscalYearId=" + fiscalYearId.ToString() + ")))";
                }
                else
                    if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
                    {
                        condition += "AND(docMiddles.accountId=" + acc.accountId.ToString() + ")";
                        condition += "AND(docMiddles.docRowId IN(SELECT docRowId FROM docRows WHERE (docRows.docId IN(SELECT docId FROM Docs WHERE (DocType<>N'" + AccountingVariables.DocType_MainFirstDoc + "') AND (DocType<>N'" + AccountingVariables.DocType_CreateNewFiscalYear + "')AND (DocType<>N'" + AccountingVariables.DocType_CloseFiscalYearDoc + "') AND (DocType<>N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "') AND(fiscalYearId=" + fiscalYearId.ToString() + ")))))";
                    }
                    else
                        if (acc.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
                        {
                            condition += "AND(docFormals.accountId=" + acc.accountId.ToString() + ")";
                            condition += "AND(docFormals.docMiddleId IN(SELECT docMiddleId FROM docMiddles WHERE (docMiddles.docRowId IN(SELECT docRowId FROM docRows WHERE (docRows.docId IN(SELECT docId FROM Docs WHERE (DocType<>N'" + AccountingVariables.DocType_MainFirstDoc + "') AND (DocType<>N'" + AccountingVariables.DocType_CreateNewFiscalYear + "')AND (DocType<>N'" + AccountingVariables.DocType_CloseFiscalYearDoc + "') AND (DocType<>N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "') AND(fiscalYearId=" + fiscalYearId.ToString() + ")))))))";
                        }

                // The query for each month replaces the earlier one in SelectSql on the shared db
                // object.
                str = "SELECT Sum(" + tableName + ".debtor) AS debtorSum, Sum(" + tableName + ".creditor) AS creditorSum  FROM " + tableName + "  WHERE " + condition;

                db.SelectSql = str;
                ds = db.GetDataSet();
                remainState = "";

                // These are reset for each month, so a month with no rows adds nothing and
                // produces no row.
                decimal monthDebtor = 0;
                decimal monthCreditor = 0;

                if (!common.commonFunction.isDataSetEmpty(ds))
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    if (dr["debtorSum"] != null)
                        if (!dr["debtorSum"].ToString().Equals(""))
                            monthDebtor = Convert.ToDecimal(dr["debtorSum"].ToString());

                    if (dr["creditorSum"] != null)
                        if (!dr["creditorSum"].ToString().Equals(""))
                            monthCreditor = Convert.ToDecimal(dr["creditorSum"].ToString());


                    // The running totals carry forward into every later month. sumRemain is then
                    // taken again from those running totals, not from the month alone.
                    debtor += monthDebtor;
                    creditor += monthCreditor;
                    sumRemain = 0;
                    if (debtor > creditor)
                    {
                        sumRemain = debtor - creditor;
                        remainState = "بد";
                    }
                    else
                        if (creditor > debtor)
                        {
                            sumRemain = creditor - debtor;
                            remainState = "بس";
                        }
                }
                
                // A month appears only if it had debit or credit activity. Its row carries the
                // month's own sums with the cumulative remain and label.
                if ((monthDebtor > 0) || (monthCreditor > 0))
                {
                    // The row is dated on day 31 of its month, taken from toDate, and the month
                    // number is passed as the second constructor argument.
                    BookRowClass br = new BookRowClass(0, i, Convert.ToInt64(toDate), "تراکنشهای " + Common.CF.GetMonthName(i) + " ماه", monthDebtor, monthCreditor, sumRemain, remainState);
                    bookRowList.Add(br);
                }
            }

            // The closing phase picks the table again using the closing document types for the
            // same fiscal year.
            if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                tableName = "docRows";
                condition = "(docRows.accountId=" + acc.accountId.ToString() + ")";
                condition += "AND(docRows.docId IN(SELECT docId FROM Docs WHERE ((DocType=N'" + AccountingVariables.DocType_CloseFiscalYearDoc + "') or (DocType=N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "'))AND(fiscalYearId=" + fiscalYearId.ToString() + ")))";
            }
            else
                if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
                {
                    tableName = "docMiddles";
                    condition = "(docMiddles.accountId=" + acc.accountId.ToString() + ")";
                    condition += "AND(docMiddles.docRowId IN(SELECT docRowId FROM docRows WHERE (docRows.docId IN(SELECT docId FROM Docs WHERE ((DocType=N'" + AccountingVariables.DocType_CloseFiscalYearDoc + "') or (DocType=N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "')) AND(fiscalYearId=" + fiscalYearId.ToString() + ")))))";
                }
                else
                    if (acc.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
                    {
                        tableName = "docFormals";
                        condition = "(docFormals.accountId=" + acc.accountId.ToString() + ")";
                        condition += "AND(docFormals.docMiddleId IN(SELECT docMiddleId FROM docMiddles WHERE (docMiddles.docRowId IN(SELECT docRowId FROM docRows WHERE (docRows.docId IN(SELECT docId FROM Docs WHERE ((DocType=N'" + AccountingVariables.DocType_CloseFiscalYearDoc + "') or (DocType=N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "')) AND(fiscalYearId=" + fiscalYearId.ToString() + ")))))))";
                    }
                    else
                    {
                        return null;
                    }

            str = "SELECT Sum(" + tableName + ".debtor) AS debtorSum, Sum(" + tableName + ".creditor) AS creditorSum  FROM " + tableName + "  WHERE " + condition;

            db.SelectSql = str;

            // The running totals are reset here, so the closing row shows only the closing
            // documents' own balance and not the cumulative one.
            debtor = 0;
            creditor = 0;
            sumRemain = 0;

            ds = db.GetDataSet();
            remainState = "";

            if (!common.commonFunction.isDataSetEmpty(ds))
            {
                DataRow dr = ds.Tables[0].Rows[0];
                if (dr["debtorSum"] != null)
                    if (!dr["debtorSum"].ToString().Equals(""))
                        debtor = Convert.ToDecimal(dr["debtorSum"].ToString());

                if (dr["creditorSum"] != null)
                    if (!dr["creditorSum"].ToString().Equals(""))
                        creditor = Convert.ToDecimal(dr["creditorSum"].ToString());

                if (debtor > creditor)
                {
                    sumRemain = debtor - creditor;
                    remainState = "بد";
                }
                else
                    if (creditor > debtor)
                    {
                        sumRemain = creditor - debtor;
                        remainState = "بس";
                    }
            }

            // The closing row is dated on the fiscal year's end date.
            long finishFiscalDate = FiscalYears.getFiscalYearEndDate(fiscalYearId);

            // As with the opening row, the closing row is added only when the closing documents
            // leave a net balance.
            if (sumRemain > 0)
            {
                BookRowClass br = new BookRowClass(0, 0, finishFiscalDate, "سند اختتامیه", debtor, creditor, sumRemain, remainState);
                bookRowList.Add(br);
            }

            // The order is opening row, then months in order, then the closing row. Either end row
            // may be missing.
            return bookRowList.ToArray();
        }

        /// <summary>
        /// Returns one balance row per account, for the dates given, through BalanceManager. A
        /// progress form stays up while the accounts are processed. It returns null for a null or
        /// empty account array.
        /// </summary>
        public BookRowClass[] getSubAccountBalance(long orgId, AccountClass[] accs, long startDate, long endDate, long fiscalYearId)
        {
            // Without accounts, no progress form is created and null is returned.
            if (accs == null)
                return null;

            if (accs.Length == 0)
                return null;

            if (db == null)
                db = common.commonFunction.getDB();

            BookRowClass[] bookRowArray = new BookRowClass[accs.Length];
             
            // One BalanceManager for the organisation serves every account in the loop.
            BalanceManager bm = new BalanceManager(orgId);

            int i = 0;
            common.frmProgress p = new common.frmProgress();
            p.TopLevel = true;
            p.progressBar1.Value = 0;
            // The maximum is the account count plus one, and the bar is advanced once before the
            // loop. After the last account it therefore reaches the maximum exactly.
            p.progressBar1.Maximum = accs.Length + 1;
            p.progressBar1.Value++;
            System.Windows.Forms.Application.DoEvents();
            p.Show();
            System.Windows.Forms.Application.DoEvents();

            foreach(AccountClass ac in accs)            
            {
                p.progressBar1.Value++;
                System.Windows.Forms.Application.DoEvents();

                // DoEvents before each call lets the form repaint between accounts while the work
                // stays on the UI thread.
                AccountBalanceClass abc = bm.getAccountBalanceByDate(ac.accountId, startDate, endDate, true, db);
                // An account with no balance is skipped and i does not advance, so filled entries
                // stay packed at the start of the array.
                if (abc == null)
                {
                    continue;
                }                

                BookRowClass br = new BookRowClass();
                br.creditor = abc.creditor;
                br.debtor = abc.debtor;
                br.title = abc.accountTitle;
                // docNo is a running index from 1 over the filled rows, not a document number.
                // docId and issudate are set to -1.
                br.docNo = i + 1;
                br.docId = -1;
                br.issudate = -1;
                // Ties go to the debtor label with remain 0. For debtorRemain 700 and
                // creditorRemain 200, the row gets the debtor label and remain 500.
                br.state = abc.creditorRemain > abc.debtorRemain ? "بس" : "بد";
                br.remain = abc.creditorRemain > abc.debtorRemain ? abc.creditorRemain - abc.debtorRemain : abc.debtorRemain - abc.creditorRemain;
                bookRowArray[i] = br;
                i++;  
            }

            // The progress form is closed only after the loop finishes normally.
            p.Close();
            System.Windows.Forms.Application.DoEvents();
            return bookRowArray;
        }
    }
}
