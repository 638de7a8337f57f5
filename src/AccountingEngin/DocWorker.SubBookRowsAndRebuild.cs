/*
 * Builds account ledger listings and renumbers saved documents across the docs, docRows,
 * docMiddles and docFormals tables. getSubBookRows, getPrintBookRows and getBookRowsForExcel
 * follow the same steps: clamp the requested dates to the fiscal year, pick a detail table from
 * the account's level, build SQL text for the shared db object, and walk the result while keeping
 * a running debit/credit balance. The two DataTable builders first sum the postings dated before
 * the start into an opening balance, and that balance seeds their running totals. RebuildDocs runs
 * the maintenance path: it loads the year's documents, copies document numbers into every level's
 * dailyRowIndex, then reassigns daily page numbers. RemoveDocParentAccounts and getDailyPageNos
 * work in memory on one docClass.
 */
using System;
using System.Collections.Generic;
using System.Data;
 using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Windows.Forms;
using ReaportGenerator;
using Janus.Windows.GridEX.EditControls;
using System.Linq;
using LoanCenter;

namespace AccountingEngin
{
    public partial class DocWorker
    {
        /// <summary>
        /// Lists every posting on the direct child accounts of acc, meaning accounts whose parentid
        /// is acc.accountId, with a running balance across the whole result. For main-level
        /// accounts it reads docMiddles rows, and for middle-level accounts it reads docFormals
        /// rows. Any other level returns null, and so does a query that returns no rows.
        /// </summary>
        public BookRowClass[] getSubBookRows(AccountClass acc, long startDate, long endDate,long fiscalYearId, bool ContainEftetahyeh, bool ContainEkhtetahyeh)
        {
            // Dates are compared as plain long values. Any part of the range that falls outside
            // the fiscal year's start and end is cut off, so the query never reaches into another
            // year.
            long fsDate = FiscalYears.getFiscalYearStartDate(fiscalYearId);
            long fEndDate = FiscalYears.getFiscalYearEndDate(fiscalYearId);

            if (startDate < fsDate)
                startDate = fsDate;

            if (endDate > fEndDate)
                endDate = fEndDate;

            // db is a shared field created on first use. Condition and order-by settings left on
            // it by earlier calls are removed before this query's text is set.
            if (db == null)
                db = common.commonFunction.getDB();
            db.RemoveCondition();
            db.RemoveOrderBy();

            #region
            string mainTableName = "";

            string Eftetahyeh = "";
            string Ekhtetahyeh = "";


            // Each filter fragment is filled only when its flag is false. It excludes rows whose
            // document has one of the two listed DocType constants, and it reaches the document
            // through docrowid, the key that links docMiddles back to docRows.
            if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                mainTableName = "docMiddles";

                if (!ContainEftetahyeh)
                    Eftetahyeh = " AND " + mainTableName + ".docrowid not in(select docrowid from Docs inner join docrows on docs.docid=docrows.docid where DocType in (N'" + AccountingVariables.DocType_CreateNewFiscalYear + "', N'" + AccountingVariables.DocType_MainFirstDoc + "') )";
                if (!ContainEkhtetahyeh)
                    Ekhtetahyeh = " AND " + mainTableName + ".docrowid not in(select docrowid from Docs inner join docrows on docs.docid=docrows.docid where DocType in (N'" + AccountingVariables.DocType_CloseFiscalYearDoc + "', N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "') )";

            }
            else if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                mainTableName = "docFormals";

                // docFormals has no direct link to docRows, so the subquery also joins docmiddles
                // and returns docMiddleId values to exclude.
                if (!ContainEftetahyeh)
                    Eftetahyeh = " AND " + mainTableName + ".docMiddleId not in(select docMiddleId from Docs inner join docrows on docs.docid=docrows.docid inner join docmiddles on docrows.docrowid=docmiddles.docrowid where DocType in (N'" + AccountingVariables.DocType_CreateNewFiscalYear + "', N'" + AccountingVariables.DocType_MainFirstDoc + "') )";
                if (!ContainEkhtetahyeh)
                    Ekhtetahyeh = " AND " + mainTableName + ".docMiddleId not in(select docMiddleId from Docs inner join docrows on docs.docid=docrows.docid inner join docmiddles on docrows.docrowid=docmiddles.docrowid where DocType in (N'" + AccountingVariables.DocType_CloseFiscalYearDoc + "', N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "') )";

            }
            else
                return null;
            #endregion
            
            #region Get rows

            string strSql = "";
        // These totals run across every returned row. They are not reset between child accounts,
        // so each balance a later account shows includes the amounts of the accounts ordered
        // before it.
        decimal sumDebtor;sumDebtor=0;
        decimal sumCreditor;sumCreditor=0;
            decimal remainSum;remainSum=0;

            // state changes only when the two totals differ. When they are equal, remainSum is
            // zero and state keeps the marker set by the previous row, or stays empty on the first
            // row.
            string state="";
            
            List<BookRowClass> retList = new List<BookRowClass>();
            #region Get main rows

            if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                // At main level, docTitle is the document title. At middle level, the query below
                // builds it from the formal row's title, a space, and the document title.
                strSql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docMiddles.*  FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId ";
            }
            #endregion

            #region Get Middle rows
            else if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                strSql = "SELECT docs.docId, docs.docNo, docFormals.title + ' ' + docs.title AS docTitle, docFormals.*  FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId)  INNER JOIN docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId ";
            }
            #endregion
            else
                return null;

            // issueDate is inclusive at both ends, orgId comes from AppSetting.LoanCenterID, and
            // accountId must be a child of acc. Sorting by accountId first keeps each child
            // account's rows together; within an account, rows follow date, document number and
            // rowOrder.
            strSql += " WHERE (" + mainTableName + ".issueDate>=" + startDate.ToString() + ")  AND (" + mainTableName + ".issueDate<=" + endDate.ToString() + ") AND (" + mainTableName + ".orgId=" + AppSetting.LoanCenterID.ToString() + ") AND (" + mainTableName + ".accountId in (select accountId from accounts where parentid=" + acc.accountId.ToString() + "))" + Eftetahyeh + Ekhtetahyeh + " ORDER BY " + mainTableName + ".accountId, " + mainTableName + ".issueDate, docs.docNo, " + mainTableName + ".rowOrder ";
            db.SelectSql=strSql;

            DataSet ds = db.GetDataSet();
            if (common.commonFunction.isDataSetEmpty(ds))
            {
                return null;
            }
            foreach (DataRow row in ds.Tables[0].Rows)
            {
            
   decimal debtor;debtor=0;
   decimal creditor;creditor=0;

                // If the column is DBNull, its text is empty and the amount stays zero, so
                // Convert.ToDecimal never sees an empty string.
                if (row["debtor"] != null)
                    if (!row["debtor"].ToString().Equals(""))
                        debtor = Convert.ToDecimal(row["debtor"].ToString());
                if (row["creditor"] != null)
                    if (!row["creditor"].ToString().Equals(""))
                        creditor = Convert.ToDecimal(row["creditor"].ToString());

                sumDebtor += debtor;
                sumCreditor += creditor;

                // remainSum is always the non-negative difference, and the marker names the larger
                // side. Example: debtor 100 and creditor 40 give sums 100/40, remainSum 60 and the
                // debit marker. A following row with creditor 80 gives sums 100/120, remainSum 20
                // and the credit marker.
                if (sumDebtor > sumCreditor)
                {
                    remainSum = sumDebtor - sumCreditor;
                    state = "بد";
                }
                else if (sumCreditor > sumDebtor)
                {
                    remainSum = sumCreditor - sumDebtor ;
                    state = "بس";
                }
                else
                    remainSum = sumDebtor - sumCreditor ;


                // The second argument is dailyRowIndex, which RebuildDocNos and RebuildDocNo fill
                // with the document number.
                BookRowClass br = new BookRowClass(Convert.ToInt64(row["docId"].ToString()), Convert.ToInt64(row["dailyRowIndex"].ToString()), Convert.ToInt64(row["issueDate"].ToString()), row["docTitle"].ToString(), debtor,creditor , remainSum, state);

                retList.Add(br);
            }
            if (retList.Count==0)
                return null;
            return retList.ToArray();
            #endregion
        }



        /// <summary>
        /// ایجاد فهرست ردیف های دفتر روزنامه
        /// </summary>
        public System.Data.DataTable getPrintBookRows(AccountClass acc, long startDate, long endDate, long fiscalYearId, ref string debtorSum, ref string creditorSum, ref string remainState, ref string remainSum, bool ContainEftetahyeh, bool ContainEkhtetahyeh)
        {
            // The ref outputs are cleared first. Every return path, including the null return for
            // an unsupported level, therefore leaves them empty unless the final assignments are
            // reached.
            debtorSum = "";
            creditorSum = "";
            remainState = "";
            remainSum = "";


            // All seven columns are untyped. Each cell receives text that is already formatted for
            // display.
            DataTable printDt = new DataTable();
            printDt.Columns.Add("DocNo");
            printDt.Columns.Add("IssueDate");
            printDt.Columns.Add("RowTitle");
            printDt.Columns.Add("Debtor");
            printDt.Columns.Add("Creditor");
            printDt.Columns.Add("State");
            printDt.Columns.Add("Remain");
            
            
            // The fiscal year start is kept separately because the opening-balance query below
            // uses it as its lower bound.
            long fsDate = FiscalYears.getFiscalYearStartDate(fiscalYearId);
            long fEndDate = FiscalYears.getFiscalYearEndDate(fiscalYearId);

            if (startDate < fsDate)
                startDate = fsDate;

            if (endDate > fEndDate)
                endDate = fEndDate;

            if (db == null)
                db = common.commonFunction.getDB();
            db.RemoveCondition();
            db.RemoveOrderBy();


            #region Get sum asle ghabl

            string mainTableName = "";

        string Eftetahyeh="";
        string Ekhtetahyeh="";



            // This method reads the account's own postings, so the table is one level below the
            // one getSubBookRows uses: main uses docRows, middle uses docMiddles and formal uses
            // docFormals. Each exclusion fragment matches on the key that leads from its table
            // back to Docs: docid, docrowid or docMiddleId.
            if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                mainTableName = "docRows";

                if (!ContainEftetahyeh)
                    Eftetahyeh = " AND " + mainTableName + ".docid not in(select Docid from Docs where DocType in (N'" + AccountingVariables.DocType_CreateNewFiscalYear + "', N'" + AccountingVariables.DocType_MainFirstDoc + "') )";
                if (!ContainEkhtetahyeh)
                    Ekhtetahyeh = " AND " + mainTableName + ".docid not in(select Docid from Docs where DocType in (N'" + AccountingVariables.DocType_CloseFiscalYearDoc + "', N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "') )";

            }
            else if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                mainTableName = "docMiddles";

                if (!ContainEftetahyeh)
                    Eftetahyeh = " AND " + mainTableName + ".docrowid not in(select docrowid from Docs inner join docrows on docs.docid=docrows.docid where DocType in (N'" + AccountingVariables.DocType_CreateNewFiscalYear + "', N'" + AccountingVariables.DocType_MainFirstDoc + "') )";
                if (!ContainEkhtetahyeh)
                    Ekhtetahyeh = " AND " + mainTableName + ".docrowid not in(select docrowid from Docs inner join docrows on docs.docid=docrows.docid where DocType in (N'" + AccountingVariables.DocType_CloseFiscalYearDoc + "', N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "') )";

            }
            else if (acc.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
            {
                mainTableName = "docFormals";

                if (!ContainEftetahyeh)
                    Eftetahyeh = " AND " + mainTableName + ".docMiddleId not in(select docMiddleId from Docs inner join docrows on docs.docid=docrows.docid inner join docmiddles on docrows.docrowid=docmiddles.docrowid where DocType in (N'" + AccountingVariables.DocType_CreateNewFiscalYear + "', N'" + AccountingVariables.DocType_MainFirstDoc + "') )";
                if (!ContainEkhtetahyeh)
                    Ekhtetahyeh = " AND " + mainTableName + ".docMiddleId not in(select docMiddleId from Docs inner join docrows on docs.docid=docrows.docid inner join docmiddles on docrows.docrowid=docmiddles.docrowid where DocType in (N'" + AccountingVariables.DocType_CloseFiscalYearDoc + "', N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "') )";

            }
            else
                return null;

            // Opening balance: the debits and credits of this exact account, dated from the fiscal
            // year start up to but not including startDate, with the same exclusions as the detail
            // query. If startDate was clamped to fsDate, no rows match and SUM returns NULL; the
            // empty-text checks below then leave both sums at zero.
            string strSql = "SELECT Sum(" + mainTableName + ".debtor) AS debtorSum, Sum(" + mainTableName + ".creditor) AS creditorSum  FROM " + mainTableName + "  WHERE (" + mainTableName + ".issueDate<" + startDate.ToString() + ")  AND (" + mainTableName + ".issueDate>=" + fsDate.ToString() + ") AND (" + mainTableName + ".orgId=" + AppSetting.LoanCenterID.ToString() + ") AND (" + mainTableName + ".accountId=" + acc.accountId.ToString() + ")"+Eftetahyeh+Ekhtetahyeh;

            db.SelectSql = strSql;

            decimal asleGhablDebtor;asleGhablDebtor=0;
            decimal asleGhablCreditor;asleGhablCreditor=0;
            decimal asleGhablRemain;asleGhablRemain=0;
            DataSet ds = db.GetDataSet();
            string asleGhablState = "";
            if (!common.commonFunction.isDataSetEmpty(ds))
            {
                DataRow row = ds.Tables[0].Rows[0];
                if (row["debtorSum"] != null)
                {
                    if (!row["debtorSum"].ToString().Equals(""))
                        asleGhablDebtor = Convert.ToDecimal(row["debtorSum"].ToString());
                }
                if (row["creditorSum"] != null)
                {
                    if (!row["creditorSum"].ToString().Equals(""))
                        asleGhablCreditor = Convert.ToDecimal(row["creditorSum"].ToString());
                }
                // The opening remainder is the positive difference, and the marker names the
                // larger side. Equal sums leave the remainder at 0 and the state empty.
                if (asleGhablDebtor > asleGhablCreditor)
                {
                    asleGhablRemain = asleGhablDebtor - asleGhablCreditor;
                    asleGhablState = "بد";
                }
                else if (asleGhablCreditor > asleGhablDebtor)
                {
                    asleGhablRemain = asleGhablCreditor - asleGhablDebtor;
                    asleGhablState = "بس";
                }
            }

            #endregion


            #region Get rows

            strSql = "";
            List<BookRowClass> retList = new List<BookRowClass>();

            // An opening row is added only when the prior sums differ. Even without that row,
            // asleGhablDebtor and asleGhablCreditor still seed the running totals, so the final
            // sums include them.
            if (asleGhablRemain > 0)
            {

                DataRow aRow=printDt.NewRow();
                aRow["DocNo"]="";
                aRow["IssueDate"]="";
                aRow["RowTitle"]="مانده از قبل";
                // A zero amount prints as a blank cell. Other amounts go through
                // changeToCurencyText and then getFarsiText.
                aRow["Debtor"]=   asleGhablDebtor == 0 ? "" : common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(asleGhablDebtor.ToString()));
                aRow["Creditor"]= asleGhablCreditor == 0 ? "" : common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(asleGhablCreditor.ToString()));
                aRow["State"]=   asleGhablState;
                aRow["Remain"]= common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(asleGhablRemain.ToString()));
                     
                  printDt.Rows.Add(aRow);
            }



            #region Get main rows

            if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                // The reader loop expects debtor, creditor, issueDate and dailyRowIndex from the
                // chosen table's columns, which the .* selection provides.
                strSql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docRows.*  FROM docs INNER JOIN docRows ON docs.docId = docRows.docId ";
            }
            #endregion

            #region Get Middle rows
            else if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                strSql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docMiddles.*  FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId ";
            }
            #endregion                       
            #region Get Formal rows
            else if (acc.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
            {
                strSql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docFormals.*  FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId)  INNER JOIN docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId ";
            }
            #endregion

            // Here accountId must equal acc itself, not one of its children. Rows are ordered by
            // date, document number and rowOrder so the running balance follows posting order.
            strSql += " WHERE (" + mainTableName + ".issueDate>=" + startDate.ToString() + ")  AND (" + mainTableName + ".issueDate<=" + endDate.ToString() + ") AND (" + mainTableName + ".orgId=" + AppSetting.LoanCenterID.ToString() + ") AND (" + mainTableName + ".accountId=" + acc.accountId.ToString() + ")" + Eftetahyeh + Ekhtetahyeh + " ORDER BY " + mainTableName + ".issueDate, docs.docNo, " + mainTableName + ".rowOrder ";

            db.SelectSql=strSql;

            ds = db.GetDataSet();
            // This early return can hand back a table holding only the opening row. The ref totals
            // stay empty here because they are assigned only after the loop.
            if (common.commonFunction.isDataSetEmpty(ds))
            {
                return printDt;
            }
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                decimal debtor;debtor=0;
                decimal creditor;creditor=0;

                if (row["debtor"] != null)
                    if (!row["debtor"].ToString().Equals(""))
                        debtor = Convert.ToDecimal(row["debtor"].ToString());
                if (row["creditor"] != null)
                    if (!row["creditor"].ToString().Equals(""))
                        creditor = Convert.ToDecimal(row["creditor"].ToString());

                // The running totals continue from the opening sums, so each Remain cell is the
                // cumulative balance since the fiscal year start. Example: an opening of 500 debit
                // and 200 credit (remain 300 debit), then a line crediting 400, gives totals
                // 500/600 and a remain of 100 on the credit side.
                asleGhablDebtor += debtor;
                asleGhablCreditor += creditor;

                if (asleGhablDebtor > asleGhablCreditor)
                {
                    asleGhablRemain = asleGhablDebtor - asleGhablCreditor ;
                    asleGhablState = "بد";
                }
                else if (asleGhablCreditor > asleGhablDebtor)
                {
                    asleGhablRemain = asleGhablCreditor - asleGhablDebtor ;
                    asleGhablState = "بس";
                }
                else
                    asleGhablRemain = asleGhablDebtor -asleGhablCreditor ;
                {
                   DataRow aRow=printDt.NewRow();
                   // The DocNo column shows dailyRowIndex. The issue date is converted by
                   // DateTimeManager.ChangeDate before getFarsiText is applied.
                   aRow["DocNo"]=common.commonFunction.getFarsiText(row["dailyRowIndex"].ToString());
                   aRow["IssueDate"]=common.commonFunction.getFarsiText( DateTimeManager.ChangeDate(Convert.ToInt64(row["issueDate"].ToString())));
                   aRow["RowTitle"]=row["docTitle"].ToString();
                    aRow["Debtor"]= debtor == 0 ? "" : common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(debtor.ToString()));
                    aRow["Creditor"]= creditor == 0 ? "" : common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(creditor.ToString()));
                   aRow["State"]=   asleGhablState;
                    aRow["Remain"]= common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(asleGhablRemain.ToString()));
                    printDt.Rows.Add(aRow);
                }
            }

            // The outputs cover the opening and period amounts together, and each is blank when
            // its value is zero. remainState is the marker left by the last balance step.
            debtorSum =asleGhablDebtor > 0 ? common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(asleGhablDebtor.ToString())) : "";
            creditorSum = asleGhablCreditor > 0 ? common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(asleGhablCreditor.ToString())) : "";
            remainState = asleGhablState;
            remainSum = asleGhablRemain > 0 ? common.commonFunction.getFarsiText(common.commonFunction.changeToCurencyText(asleGhablRemain.ToString())) : "";

            return printDt;
            #endregion
        }

        /// <summary>
        /// ایجاد فهرست ردیف های دفتر روزنامه
        /// </summary>
        public System.Data.DataTable getBookRowsForExcel(AccountClass acc, long startDate, long endDate, long fiscalYearId, ref string debtorSum, ref string creditorSum, ref string remainState, ref string remainSum)
        {
  
            // Same output layout as getPrintBookRows, with two differences. Amounts go only
            // through changeToCurencyText, without getFarsiText. There are no DocType exclusion
            // flags, so both the opening sum and the detail query include every document type.
            debtorSum = "";
            creditorSum = "";
            remainState = "";
            remainSum = "";


            DataTable retDt = new DataTable();
            retDt.Columns.Add("DocNo");
            retDt.Columns.Add("IssueDate");
            retDt.Columns.Add("RowTitle");
            retDt.Columns.Add("Debtor");
            retDt.Columns.Add("Creditor");
            retDt.Columns.Add("State");
            retDt.Columns.Add("Remain");
            
            
            long fsDate = FiscalYears.getFiscalYearStartDate(fiscalYearId);
            long fEndDate = FiscalYears.getFiscalYearEndDate(fiscalYearId);

            if (startDate < fsDate)
                startDate = fsDate;

            if (endDate > fEndDate)
                endDate = fEndDate;

            if (db == null)
                db = common.commonFunction.getDB();
            db.RemoveCondition();
            db.RemoveOrderBy();


            #region Get sum asle ghabl

            string mainTableName = "";
            

            // The level selects the account's own posting table, the same mapping getPrintBookRows
            // uses. An unsupported level returns null with the ref outputs already cleared.
            if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                mainTableName = "docRows";
            }
            else if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                mainTableName = "docMiddles";
            }
            else if (acc.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
            {
                mainTableName = "docFormals";
            }
            else
                return null;

            // Sums every posting of this account from the fiscal year start up to, but not
            // including, startDate. No DocType filter is applied.
            string strSql = "SELECT Sum(" + mainTableName + ".debtor) AS debtorSum, Sum(" + mainTableName + ".creditor) AS creditorSum  FROM " + mainTableName + "  WHERE (" + mainTableName + ".issueDate<" + startDate.ToString() + ")  AND (" + mainTableName + ".issueDate>=" + fsDate.ToString() + ") AND (" + mainTableName + ".orgId=" + AppSetting.LoanCenterID.ToString() + ") AND (" + mainTableName + ".accountId=" + acc.accountId.ToString() + ")";

            db.SelectSql = strSql;

            decimal asleGhablDebtor;asleGhablDebtor=0;
            decimal asleGhablCreditor;asleGhablCreditor=0;
            decimal asleGhablRemain;asleGhablRemain=0;
            DataSet ds = db.GetDataSet();
            string asleGhablState = "";
            if (!common.commonFunction.isDataSetEmpty(ds))
            {
                DataRow row = ds.Tables[0].Rows[0];
                if (row["debtorSum"] != null)
                {
                    if (!row["debtorSum"].ToString().Equals(""))
                        asleGhablDebtor = Convert.ToDecimal(row["debtorSum"].ToString());
                }
                if (row["creditorSum"] != null)
                {
                    if (!row["creditorSum"].ToString().Equals(""))
                        asleGhablCreditor = Convert.ToDecimal(row["creditorSum"].ToString());
                }
                if (asleGhablDebtor > asleGhablCreditor)
                {
                    asleGhablRemain = asleGhablDebtor - asleGhablCreditor;
                    asleGhablState = "بد";
                }
                else if (asleGhablCreditor > asleGhablDebtor)
                {
                    asleGhablRemain = asleGhablCreditor - asleGhablDebtor;
                    asleGhablState = "بس";
                }
            }

            #endregion


            #region Get rows

            strSql = "";
            List<BookRowClass> retList = new List<BookRowClass>();

            // As in the print version, a row titled with the fixed opening label appears only when
            // the prior debits and credits differ.
            if (asleGhablRemain > 0)
            {

                DataRow aRow=retDt.NewRow();
                   
                   aRow["DocNo"]="";
                   aRow["IssueDate"]="";
                   aRow["RowTitle"]="مانده از قبل";
                aRow["Debtor"]=   asleGhablDebtor == 0 ? "" : common.commonFunction.changeToCurencyText(asleGhablDebtor.ToString());
                aRow["Creditor"]= asleGhablCreditor == 0 ? "" : common.commonFunction.changeToCurencyText(asleGhablCreditor.ToString());
                aRow["State"]=   asleGhablState;
                aRow["Remain"]= common.commonFunction.changeToCurencyText(asleGhablRemain.ToString());
                    retDt.Rows.Add(aRow);

            }



            #region Get main rows

            // colDetailDoc stays empty unless docDetails is joined. In that case it appends the
            // detail columns to the GROUP BY, because they appear in the select list without an
            // aggregate.
            string colDetailDoc = "";
            if (acc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                // When DisplayJozTitleAndAmount is not 1, postings are combined per document: rows
                // sharing docId, docNo, title, issueDate and dailyRowIndex collapse into one line
                // with summed debtor and creditor. Example: two docRows in one document debiting
                // 50 and 70 become a single line debiting 120.
                if (AccountingVariables.DisplayJozTitleAndAmount != 1)
                    strSql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docs.issueDate,sum(docrows.debtor) debtor , sum(docrows.creditor) creditor ,docRows.dailyRowIndex  FROM docs INNER JOIN docRows ON docs.docId = docRows.docId ";
                else
                {
                    // When the setting is 1, docDetails rows linked by relationId are left-joined
                    // and grouped too, so each detail gets its own line. A non-empty detail title
                    // replaces the document title. The detail amount replaces the debit when
                    // isDebtor is 1, or the credit when it is 0. The other side, and rows with no
                    // detail, keep the summed value.
                    strSql = "SELECT docs.docId, docs.docNo,  docDetails.title, docTitle = case when (isnull(docDetails.title,'')) ='' then docs.title else (isnull(docDetails.title,''))   end, docs.issueDate,debtor=case when (docDetails.isDebtor=1) then docDetails.amount else sum(docRows.debtor) end ,creditor=case when (docDetails.isDebtor=0) then docDetails.amount else sum(docRows.creditor) end  ,docRows.dailyRowIndex  FROM docs INNER JOIN docRows ON docs.docId = docRows.docId left join docDetails on docRows.docRowId=docDetails.relationId ";
                    colDetailDoc = ",docDetails.title,docDetails.isDebtor,docDetails.amount";
                }

            }
            #endregion

            #region Get Middle rows
            else if (acc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                    if (AccountingVariables.DisplayJozTitleAndAmount != 1)
                        strSql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle,docs.issueDate, sum(docMiddles.debtor) debtor , sum(docMiddles.creditor) creditor ,docMiddles.dailyRowIndex   FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId ";
                    else
                    {

                        // At middle level, details are linked to docMiddles through docMiddleId.
                        strSql = "SELECT docs.docId, docs.docNo,  docDetails.title, docTitle = case when (isnull(docDetails.title,'')) ='' then docs.title else (isnull(docDetails.title,''))   end,docs.issueDate, debtor=case when (docDetails.isDebtor=1) then docDetails.amount else sum(docMiddles.debtor) end ,creditor=case when (docDetails.isDebtor=0) then docDetails.amount else sum(docMiddles.creditor) end  ,docMiddles.dailyRowIndex   FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId left join docDetails on docMiddles.docMiddleId=docDetails.relationId ";
                        colDetailDoc = ",docDetails.title,docDetails.isDebtor,docDetails.amount";
                    }
                
            }
            #endregion
                       
            #region Get Formal rows
            else if (acc.accountLevel.Equals(AccountingVariables.FormalAccountLevel))
            {
                    if (AccountingVariables.DisplayJozTitleAndAmount != 1)
                        strSql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle,docs.issueDate, sum(docFormals.debtor) debtor , sum(docFormals.creditor) creditor ,docFormals.dailyRowIndex   FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId)  INNER JOIN docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId ";
                    else
                    {
                        // At formal level, details are linked to docFormals through docFormalId.
                        strSql = "SELECT docs.docId, docs.docNo,  docDetails.title, docTitle = case when (isnull(docDetails.title,'')) ='' then docs.title else (isnull(docDetails.title,''))   end,docs.issueDate, debtor=case when (docDetails.isDebtor=1) then docDetails.amount else sum(docFormals.debtor) end ,creditor=case when (docDetails.isDebtor=0) then docDetails.amount else sum(docFormals.creditor) end  ,docFormals.dailyRowIndex   FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId)  INNER JOIN docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId left join docDetails on docFormals.docFormalId=docDetails.relationId ";
                        colDetailDoc = ",docDetails.title,docDetails.isDebtor,docDetails.amount";
                    }
            }
            #endregion


            // The date range, orgId and account are filtered on the detail table. Ordering and the
            // displayed date come from docs.issueDate, because the detail table's own columns are
            // aggregated away by the grouping.
            strSql += " WHERE (" + mainTableName + ".issueDate>=" + startDate.ToString() + ")  AND (" + mainTableName + ".issueDate<=" + endDate.ToString() + ") AND (" + mainTableName + ".orgId=" + AppSetting.LoanCenterID.ToString() + ") AND (" + mainTableName + ".accountId=" + acc.accountId.ToString() + ") group by docs.docId, docs.docNo, docs.title , docs.issueDate,"+mainTableName+".dailyRowIndex "+colDetailDoc+ " ORDER BY docs.issueDate, docs.docNo";

            db.SelectSql=strSql;

            ds = db.GetDataSet();
            if (common.commonFunction.isDataSetEmpty(ds))
            {
            return retDt;
            }
            // The running balance here works as in getPrintBookRows, but each step now covers one
            // grouped line instead of one posting row.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                decimal debtor;debtor=0;
                decimal creditor;creditor=0;

                if (row["debtor"] != null)
                    if (!row["debtor"].ToString().Equals(""))
                        debtor = Convert.ToDecimal(row["debtor"].ToString());
                if (row["creditor"] != null)
                    if (!row["creditor"].ToString().Equals(""))
                        creditor = Convert.ToDecimal(row["creditor"].ToString());

            

                asleGhablDebtor += debtor;
                asleGhablCreditor += creditor;

                if (asleGhablDebtor > asleGhablCreditor)
                {
                    asleGhablRemain = asleGhablDebtor - asleGhablCreditor ;
                    asleGhablState = "بد";
                }
                else if (asleGhablCreditor > asleGhablDebtor)
                {
                    asleGhablRemain = asleGhablCreditor - asleGhablDebtor ;
                    asleGhablState = "بس";
                }
                else
                    asleGhablRemain = asleGhablDebtor - asleGhablCreditor ;
                {
                   DataRow aRow=retDt.NewRow();
                   // DocNo shows the grouped dailyRowIndex, written as plain text with no Farsi
                   // conversion.
                   aRow["DocNo"]=row["dailyRowIndex"].ToString();
                   aRow["IssueDate"]=DateTimeManager.ChangeDate(Convert.ToInt64(row["issueDate"].ToString()));
                   aRow["RowTitle"]=row["docTitle"].ToString();
                
                    aRow["Debtor"]= debtor == 0 ? "" : common.commonFunction.changeToCurencyText(debtor.ToString());
                    aRow["Creditor"]= creditor == 0 ? "" : common.commonFunction.changeToCurencyText(creditor.ToString());
                   aRow["State"]=   asleGhablState;
                    aRow["Remain"]= common.commonFunction.changeToCurencyText(asleGhablRemain.ToString());
                    retDt.Rows.Add(aRow);
                }
            }
            // The totals include the opening sums and are blank when zero. remainState is the last
            // marker set.
            debtorSum =asleGhablDebtor > 0 ? common.commonFunction.changeToCurencyText(asleGhablDebtor.ToString()) : "";
            creditorSum = asleGhablCreditor > 0 ? common.commonFunction.changeToCurencyText(asleGhablCreditor.ToString()) : "";
            remainState = asleGhablState;
            remainSum = asleGhablRemain > 0 ? common.commonFunction.changeToCurencyText(asleGhablRemain.ToString()) : "";

            return retDt;
            #endregion
        }

        /// <summary>
        /// Flattens a document so that docRows holds only the deepest postings. A row with null
        /// docMiddles is kept as is. A middle with null docFormals becomes a row through
        /// CopyMiddleToRow. A middle with formals adds one row per formal through CopyFormalToRow
        /// and is not kept itself. An empty array, unlike null, adds nothing, so that row or middle
        /// disappears. The same doc instance is changed and returned.
        /// </summary>
        public docClass RemoveDocParentAccounts(docClass doc)
        {
            if (doc == null)
                return null;
            if (doc.docRows == null)
                return doc;

            // Rows are collected in the same nested order as the original hierarchy, so posting
            // order is preserved.
            List<docRowClass> newDocRows = new List<docRowClass>();

            foreach (docRowClass docRow in doc.docRows)
            {
                if (docRow.docMiddles == null)
                {
                    newDocRows.Add(docRow);
                    continue;
                }
                foreach (docMiddleClass middle in docRow.docMiddles)
                {
                    if (middle.docFormals == null)
                    {
                        newDocRows.Add(CopyMiddleToRow(middle));
                        continue;
                    }
                    foreach (docFormalClass formal in middle.docFormals)
                    {
                        newDocRows.Add(CopyFormalToRow(formal));
                    }
                }
            }
            // The original docRows array is replaced with the flattened one. Callers holding the
            // same doc object see the change.
            doc.docRows = newDocRows.ToArray();
            return doc;
        }


        /// <summary>
        /// بدست اوردن مقادیز صفحاتی که یک سند پوشش می دهد
        /// </summary>
        public string getDailyPageNos(docClass doc)
        {
            
        // Returns "0" when there is no document, when docRows is null, or when the only page
        // present is 0.
        if (doc == null)
            return "0";
        if (doc.docRows == null)
            return "0";
            
            
            // Page numbers are collected once each, in first-seen order; IndexOf returning -1 is
            // what filters out duplicates.
            List<long> pages0 = new List<long>();
            string strPageNos;

        foreach (docRowClass dr in doc.docRows)
        {
            if (pages0.IndexOf(dr.dailyPageNo)==-1)
                pages0.Add(dr.dailyPageNo);
        }
            // Page 0 is dropped. Because the list holds each value only once, a single RemoveAt
            // removes it completely.
            if (!(pages0.IndexOf(0) < 0))
            pages0.RemoveAt(pages0.IndexOf(0));

            if (pages0.Count == 0)
                return "0";

            // The first page starts the text, and each following page is appended after the
            // separator literal below. Example: rows on pages 3, 3, 4 and 0 give 3, the separator,
            // then 4.
            strPageNos = pages0[0].ToString();
        
            for (int i=1;i<pages0.Count;i ++)
        {
                strPageNos += "æ" + pages0[i].ToString();
        }

            return strPageNos;
        }
    


        /// <summary>
        /// تغییر در شماره های سند اعماز سند ثبت گردیده اصلی و موقت و شماره صفحات مربوطه
        /// </summary>
        public void RebuildDocs(long orgId, long fiscalYearId)
        {
     
            // The progress form is shown before the work starts. Application.DoEvents lets it
            // repaint between steps, since all the steps run synchronously inside this call.
            common.frmProgress frmPro = new common.frmProgress();
            frmPro.Show();
            Application.DoEvents();
            frmPro.TopLevel = true;
                
            // The documents and their current dailyPageNo values are loaded before any
            // renumbering. RebuildPageNos later walks this array in the order getDocs returns it,
            // so that order sets the page sequence.
            docClass[] docs = getDocs(orgId, fiscalYearId, frmPro.progressBar1);

             // The bar is reused for the three remaining steps, each of which advances it by one.
             frmPro.progressBar1.Value = 0;
            frmPro.progressBar1.Maximum = 3;

            
            // Document numbers are copied into dailyRowIndex first, and page numbers follow. The
            // two steps write different columns.
            RebuildDocNos(orgId, fiscalYearId);
            frmPro.progressBar1.Value++;
            Application.DoEvents();

            
            RebuildPageNos(docs);

            frmPro.progressBar1.Value++;
            Application.DoEvents();

            // The fiscal year is flagged as updated only after both rebuild steps have run.
            FiscalYears.setFiscalYearUpdated(orgId, fiscalYearId, true);

            frmPro.progressBar1.Value++;
            Application.DoEvents();
            frmPro.Close();
        }


        /// <summary>
        /// جایگزین گزدن شماره سند جدید در داده های مربوطه مثل مورد گردیدن دفتر روزنامه
        /// که از روی شماره سند باید ان را بدست اورد
        /// همجنین شماره ایندکس روردیهای ان سند باید شماره سند مورد نظر باشد
        /// به همین خاطر شماره های سند مربوطه جایگزین می گردد
        /// </summary>
        public void RebuildDocNo(long docId, long newDocNo,common.DBAccess db)
        {
            // Renumbers one document through the db passed in, not the shared field. docs.docNo is
            // set, and the same number is written to dailyRowIndex at every level: docRows by
            // docId, docMiddles through their docRowId, and docFormals through docMiddleId and
            // then docRowId. Each update sets its own table, field and condition before calling
            // Update.
            db.RemoveOrderBy();

            db.SetTableName("docs");
            db.ResetFieldCount();
            db.AddLong("docNo", newDocNo);
            db.SetCondition("docId=" + docId.ToString());
            db.Update();

            db.SetTableName("docRows");
            db.ResetFieldCount();
            db.AddLong("dailyRowIndex", newDocNo);
            db.SetCondition("docId=" + docId.ToString());
            db.Update();

            db.SetTableName("docMiddles");
            db.ResetFieldCount();
            db.AddLong("dailyRowIndex", newDocNo);
            db.SetCondition("docRowId IN (SELECT docRowId FROM docRows WHERE docId=" + docId.ToString() + ")");
            db.Update();

            db.SetTableName("docFormals");
            db.ResetFieldCount();
            db.AddLong("dailyRowIndex", newDocNo);
            db.SetCondition("docMiddleId IN (SELECT docMiddleId FROM docMiddles WHERE docRowId IN (SELECT docRowId FROM docRows WHERE docId=" + docId.ToString() + ") )"); 
            
            db.Update();
        }

        /// <summary>
        /// جایگزین گزدن شماره اسناد جدید در داده های مربوطه مثل مورد گردیدن دفتر روزنامه
        /// که از روی شماره سند باید ان را بدست اورد
        /// همجنین شماره ایندکس روردیهای ان سند باید شماره سند مورد نظر باشد
        /// به همین خاطر شماره های سند مربوطه جایگزین می گردد
        /// </summary>
        public void RebuildDocNos(long orgId, long fiscalYearId)
        {
            // Runs three set-based UPDATEs from the top level down. docRows takes docNo from its
            // document, docMiddles take dailyRowIndex from their docRow, and docFormals take it
            // from their docMiddle. The order matters because each level copies the value the
            // level above has just received; in any other order, lower levels would keep old
            // numbers.
            if (db == null)
                db = common.commonFunction.getDB();

            db.RemoveCondition();
            db.RemoveOrderBy();
            // The connection is held open across the three statements, and db.Clear runs after the
            // last one.
            db.KeepConnection = true;

            // A correlated subquery joins the table to itself under the alias t1, matches on the
            // row's own id to reach its parent, and uses top (1) to return a single value.
            string strSQL = "UPDATE docRows SET dailyRowIndex=(" +                
                " SELECT     top (1) docs.docNo " +
                " FROM         docs INNER JOIN " +
                "                       docRows AS t1 ON t1.docId = docs.docId" +
                " WHERE docRows.docRowId=t1.docRowId " +
                " ) ";
        db.ExecuteSQL(strSQL);

        strSQL = "UPDATE docMiddles SET dailyRowIndex=(" +
            " SELECT     top (1) docRows.dailyRowIndex " +
            " FROM         docRows INNER JOIN " +
            "                       docMiddles AS t1 ON t1.docRowId = docRows.docRowId" +
            " WHERE docMiddles.docMiddleId=t1.docMiddleId " +
            " ) ";
            db.ExecuteSQL(strSQL);

            strSQL = "UPDATE docFormals SET dailyRowIndex=(" +
            " SELECT     top (1) docMiddles.dailyRowIndex " +
            " FROM         docMiddles INNER JOIN " +
            "                       docFormals AS t1 ON t1.docMiddleId = docMiddles.docMiddleId" +
            " WHERE docFormals.docFormalId=t1.docFormalId " +
            " ) ";
            db.ExecuteSQL(strSQL);

        db.Clear();
        }


        /// <summary>
        /// Gives daily book page numbers to every row across docs, in array order, starting at page
        /// 1, with up to DailyBookMaxRow lines per page. A row is written only when its stored
        /// dailyPageNo differs from the computed page. The update is keyed by docRowId, and the
        /// in-memory row is changed as well.
        /// </summary>
        public void RebuildPageNos(docClass[] docs)
        {
            if (docs == null)
                return;
         
            if (db == null)
                db = common.commonFunction.getDB();
            db.SetTableName("docRows");
            db.KeepConnection = true;
            db.RemoveOrderBy();
            long pg=1;
            long rowCount= 0;
            docRowClass dr;
            for (int i = 0; i < docs.Length; i++)
            {
                if (docs[i].docRows == null)
                    continue;
                for (int j = 0; j < docs[i].docRows.Length;j++)
                {
                    dr = docs[i].docRows[j];
                    // The page is assigned before the counter advances, so a row that fills the
                    // last line still belongs to the current page.
                    if (dr.dailyPageNo != pg)
                    {
                        dr.dailyPageNo = pg;
                        db.ResetFieldCount();
                        db.AddLong("dailyPageNo", dr.dailyPageNo);
                        db.SetCondition("docRowId=" + dr.docRowId.ToString());
                        db.Update();

                    }
                    // Each row takes one line. When the count reaches DailyBookMaxRow, the counter
                    // resets and the page number advances.
                    rowCount++;
                    if (rowCount == AccountingVariables.DailyBookMaxRow)
                    {
                        rowCount = 0;
                        pg++;
                    }
                }
                // After each document, one extra line is counted as a gap before the next. If the
                // document ended exactly at a page break, the count is 1 and resets to 0, so a new
                // page never starts with a gap. Example with DailyBookMaxRow 5: a 3-row document
                // leaves the count at 4; the next document's first row fills page 1, and its
                // second row goes to page 2.
                rowCount++;
                if (rowCount == 1)
                    rowCount = 0;
                if (rowCount == AccountingVariables.DailyBookMaxRow)
                {
                    rowCount = 0;
                    pg++;
                }
                
            }
            // KeepConnection was set above, so the connection is closed explicitly here. Any
            // exception from DisConnect is ignored.
            try
            {
                db.DisConnect();
            }
            catch { }
        }

        
    }
}
