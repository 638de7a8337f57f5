/*
 * Builds sub-account book reports for a parent account and shows them as a Stimulsoft report
 * loaded from the encrypted AllBookPrint resource, and also removes document headers that have no
 * rows. The one-row variant asks BalanceManager for each given account's balance over a date
 * window and writes one line per account. The detailed variant queries the journal rows of the
 * parent's direct children one level down and writes a running-balance line per row. Both fill the
 * same seven-column DataTable, register it as "DocRows", set the total, heading and signer
 * variables, adjust four text components and show the report. The shared db field is created on
 * first use and disconnected in the finalizer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using common;
using LoanCenter;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Export;
using System.Windows.Forms;

namespace AccountingEngin
{
  public partial class DocWorker
    {
        /// <summary>
        /// Shared by both print methods, each of which fills it from commonFunction.getDB only when
        /// it is null, so one connection object lives as long as this DocWorker instance.
        /// </summary>
        public DBAccess db = null;//creat as much db as u need
        /// <summary>
        /// Prints one summary line per account in accs, using balances between startDate and
        /// endDate for orgId; parentAcc only supplies the report's account title and code. An
        /// account whose balance comes back null is skipped but still uses up a sequence number, so
        /// with three accounts and the second one null, the lines are numbered 1 and 3.
        /// </summary>
        public void PrintBookSubAccountInOneRow(AccountClass parentAcc , AccountClass[] accs , long startDate , long endDate , long orgId)
        {
            // Null or empty input returns before the progress form or the database is touched, so
            // nothing is shown at all.
            if (accs == null) return;
            if (accs.Length == 0) return;

            if (db == null) db = commonFunction.getDB();

            string debtorTotal = "";
            string creditorTotal = "";
            string remainState = "";
            string remainTotal = "";
            string bookTitle = "";

            bookTitle = "گزارش حساب های زیرمجموعه به صورت تجمیع یک ردیفی";
            


            // Columns are added without a type, so each holds strings; every amount is formatted
            // as Farsi currency text before it is stored, and the report binds to these exact
            // column names.
            DataTable docRows = new DataTable();            
            docRows.Columns.Add("DocNo");
            docRows.Columns.Add("IssueDate");
            docRows.Columns.Add("RowTitle");
            docRows.Columns.Add("Debtor");
            docRows.Columns.Add("Creditor");
            docRows.Columns.Add("State");
            docRows.Columns.Add("Remain");

            decimal deb = 0;
            decimal cred = 0;
            decimal rem = decimal.Zero;
            string state = "";

            // The manager is scoped to orgId, while each balance lookup below reuses the shared db
            // connection.
            BalanceManager balMang = new BalanceManager(orgId);
            frmProgress pForm = new frmProgress();
            pForm.TopLevel = true;
            pForm.progressBar1.Value = 0;
            // Maximum is the account count plus one because the bar is advanced once here and once
            // per account, so it reaches Maximum exactly after the last account.
            pForm.progressBar1.Maximum = accs.Length + 1;
            pForm.progressBar1.Value++;
            // DoEvents lets the progress form paint while the loop runs on the UI thread.
            Application.DoEvents();
            pForm.Show();
            Application.DoEvents();

            for (int i = 0; i < accs.Length; i++)
            {
                
                pForm.progressBar1.Value++;
                Application.DoEvents();

                // Every account is read over the same date window, with the fourth argument passed
                // as false each time.
                AccountBalanceClass balance = balMang.getAccountBalanceByDate(accs[i].accountId, startDate, endDate, false, db);

                if (balance == null)
                {
                    continue;
                }

                DataRow row = docRows.NewRow();
                row["DocNo"] = i + 1;
                row["IssueDate"] = "";
                row["RowTitle"] = balance.accountTitle;
                row["Debtor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(balance.debtor.ToString()));
                row["Creditor"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(balance.creditor.ToString()));
                // The creditor-side label is chosen only when creditorRemain is strictly larger;
                // equal remainders get the debtor-side label.
                row["State"] = (balance.creditorRemain > balance.debtorRemain ? "بس" : "بد");
               
                // Remain is the absolute difference of the two remainders, so the direction lives
                // only in State; debtorRemain 500 and creditorRemain 800 give Remain 300 with the
                // creditor-side label.
                row["Remain"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(((balance.creditorRemain > balance.debtorRemain) ? (balance.creditorRemain - balance.debtorRemain) : (balance.debtorRemain - balance.creditorRemain)).ToString()));
                docRows.Rows.Add(row);
                
                // The totals sum the period debtor and creditor turnover, not the remainders shown
                // in each line.
                deb += balance.debtor;
                cred += balance.creditor;


            }
            // The progress form is closed before the report is built, so it is gone when the
            // preview opens.
            pForm.Close();
            Application.DoEvents();



            debtorTotal = deb.ToString();
            creditorTotal = cred.ToString();
            remainTotal = rem.ToString();
            // Here a positive deb minus cred gives the debtor-side label and zero or a negative
            // difference gives the creditor-side label, so an exact tie is labelled creditor at
            // the total level but debtor in a line.
            remainState = ((deb - cred) > decimal.Zero ? "بد" : "بس");

            #region

            // The variable lookups below assume each name exists in the loaded AllBookPrint
            // layout; the sums are rendered as Farsi currency text, and RemainSum is the absolute
            // difference of the two totals.
            StiReport r = new StiReport();

            r.LoadEncryptedReport(LoanCenter.Properties.Resources.AllBookPrint, "REPORT_PASSWORD");

            ((StiExpression)r.Dictionary.Variables["DebtorSum"]).Value = commonFunction.getFarsiText(commonFunction.changeToCurencyText(debtorTotal.ToString()));
            ((StiExpression)r.Dictionary.Variables["CreditorSum"]).Value = commonFunction.getFarsiText(commonFunction.changeToCurencyText(creditorTotal.ToString()));
            ((StiExpression)r.Dictionary.Variables["RemainState"]).Value = remainState;
            ((StiExpression)r.Dictionary.Variables["RemainSum"]).Value = commonFunction.getFarsiText(commonFunction.changeToCurencyText(((deb > cred) ? (deb - cred) : (cred - deb)).ToString()));
            ((StiExpression)r.Dictionary.Variables["AccountTitle"]).Value = parentAcc.title;
            ((StiExpression)r.Dictionary.Variables["AccountCode"]).Value = parentAcc.accountCode.ToString();

            // RegionName depends on the fund type setting: Etebar installs show the dedicated
            // report title, all others the loan center name. startDate and endDate are set to
            // empty strings, so no period is printed.
            if (AppSetting.SandooghType == SandooghTypes.Etebar)
                ((StiExpression)r.Dictionary.Variables["RegionName"]).Value = AppSetting.ReportTitleForEtebar;
            else
                ((StiExpression)r.Dictionary.Variables["RegionName"]).Value = AppSetting.LoanCenterName;
            ((StiExpression)r.Dictionary.Variables["startDate"]).Value = "";
            ((StiExpression)r.Dictionary.Variables["endDate"]).Value = "";

            ((StiExpression)r.Dictionary.Variables["BookTitle"]).Value = bookTitle;
            ((StiExpression)r.Dictionary.Variables["Signer1"]).Value = AccountingVariables.signer1;
            ((StiExpression)r.Dictionary.Variables["Signer2"]).Value = AccountingVariables.signer2;
            ((StiExpression)r.Dictionary.Variables["Signer3"]).Value = AccountingVariables.signer3;
            ((StiExpression)r.Dictionary.Variables["Signer4"]).Value = AccountingVariables.signer4;
            ((StiExpression)r.Dictionary.Variables["Signer5"]).Value = AccountingVariables.signer5;

            ((StiExpression)r.Dictionary.Variables["SignerPost1"]).Value = AccountingVariables.signerPost1;
            ((StiExpression)r.Dictionary.Variables["SignerPost2"]).Value = AccountingVariables.signerPost2;
            ((StiExpression)r.Dictionary.Variables["SignerPost3"]).Value = AccountingVariables.signerPost3;
            ((StiExpression)r.Dictionary.Variables["SignerPost4"]).Value = AccountingVariables.signerPost4;
            ((StiExpression)r.Dictionary.Variables["SignerPost5"]).Value = AccountingVariables.signerPost5;

            // The table must be registered and DataBand1 pointed at "DocRows" before Show, or the
            // band has no rows to iterate.
            r.RegData("DocRows" , docRows);
            ((StiDataBand)r.Pages[0].Components["DataBand1"]).DataSourceName = "DocRows";

            // Text20 and Text21 are disabled and Text22 and Text23 are set to width 3.6; the same
            // four components are adjusted in both print methods.
            StiText databand = r.GetComponentByName("Text20") as StiText;
            StiText databand2 = r.GetComponentByName("Text21") as StiText;
            StiText databand3 = r.GetComponentByName("Text22") as StiText;
            StiText databand4 = r.GetComponentByName("Text23") as StiText;

            databand.Enabled = false;
            databand2.Enabled = false;

            databand3.Width = 3.6;
            databand4.Width = 3.6;

            // Show opens the report preview; nothing is printed or exported directly from here.
            r.Show();
            #endregion
        }
        /// <summary>
        /// Prints every journal row of the parent's direct children in the date window. Only a
        /// main-level or middle-level parent is accepted, and any other level or a null parent
        /// returns without showing anything.
        /// </summary>
        public void PrintBookSubAccount(AccountClass parentAcc , long startDate , long endDate)
        {
            if (parentAcc == null) return;

            string docLevel = "";
            // docLevel names the table whose issueDate, orgId, accountId and rowOrder columns the
            // WHERE and ORDER BY clauses use, so it must match the table joined in the query
            // chosen below.
            if (parentAcc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
                docLevel = "docMiddles";
            else if (parentAcc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
                docLevel = "docFormals";
            else
                return;

            if (db == null) db = commonFunction.getDB();

            string debtorTotal = "";
            string creditorTotal = "";
            string remainState = "";
            string remainTotal = "";
            string bookTitle = "";

            bookTitle = "گزارش حساب های زیرمجموعه ";



            DataTable docRows = new DataTable();            
            docRows.Columns.Add("DocNo");
            docRows.Columns.Add("IssueDate");
            docRows.Columns.Add("RowTitle");
            docRows.Columns.Add("Debtor");
            docRows.Columns.Add("Creditor");
            docRows.Columns.Add("State");
            docRows.Columns.Add("Remain");

            string sql = "";
            if (parentAcc.accountLevel.Equals(AccountingVariables.MainAccountLevel))
            {
                // Main-level parents read docMiddles rows, and each line's title is the document's
                // own title.
                sql = "SELECT docs.docId, docs.docNo, docs.title AS docTitle, docMiddles.*  FROM (docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId ";
            }
            else if (parentAcc.accountLevel.Equals(AccountingVariables.MiddleAccountLevel))
            {
                // Middle-level parents read docFormals rows through docMiddles, and each line's
                // title is the formal row's title followed by a space and the document's title.
                sql = "SELECT docs.docId, docs.docNo, docFormals.title + ' ' + docs.title AS docTitle, docFormals.*  FROM ((docs INNER JOIN docRows ON docs.docId = docRows.docId)  INNER JOIN docMiddles ON docRows.docRowId = docMiddles.docRowId)  INNER JOIN docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId ";
            }
            else
                return;
           
            // Both date bounds are inclusive and compared as plain numbers. The organisation comes
            // from AppSetting.LoanCenterID, and only accounts whose parentid equals the parent's
            // id match. Rows are ordered by account, then date, document number and row order, and
            // the running balance below runs across all child accounts in that order without
            // resetting.
            sql += " WHERE ("+docLevel+".issueDate>=" + startDate.ToString() + ")  AND ("+docLevel+".issueDate<=" + endDate.ToString() + ") AND ("+docLevel+".orgId=" + AppSetting.LoanCenterID.ToString() + ") AND ("+docLevel+".accountId in (select accountId from accounts where parentid="+parentAcc.accountId.ToString()+")) ORDER BY "+docLevel+".accountId, "+docLevel+".issueDate, docs.docNo, "+docLevel+".rowOrder ";
            db.SelectSql = sql ;
            DataSet ds = db.GetDataSet();

            // The connection is disconnected as soon as the data set is read, and the rows are
            // processed from memory afterwards.
            db.DisConnect();

            // With no matching rows the method returns before any report is built.
            if (commonFunction.isDataSetEmpty(ds)) return;

            decimal debRow = 0;
            decimal credRow = 0;
            decimal deb = 0;
            decimal cred = 0;
            decimal rem = 0;
            string state = "";

            foreach (DataRow row in ds.Tables[0].Rows)
            {
             
                // Per-row amounts restart at zero; an empty cell, which includes a DBNull value,
                // counts as zero.
                debRow = 0;
                credRow = 0;
                if (row["debtor"] != null)
                    if(!row["debtor"].ToString().Equals(""))
                    debRow = System.Convert.ToDecimal(row["debtor"].ToString());

                if (row["creditor"] != null)
                    if (!row["creditor"].ToString().Equals(""))
                    credRow = System.Convert.ToDecimal(row["creditor"].ToString());


                // Running totals drive Remain and State: a debit row of 100 followed by a credit
                // row of 250 gives Remain 100 with the debtor-side label, then Remain 150 with the
                // creditor-side label. On a tie Remain is zero and State keeps the previous row's
                // label, or stays empty on the first row.
                deb += debRow;
                cred += credRow;
                if (deb > cred)
                {
                    rem = deb - cred;
                    state = "بد";
                }
                else if (cred > deb)
                {
                    rem = cred - deb;
                    state = "بس";
                }
                else
                    rem = deb - cred;


                DataRow doc = docRows.NewRow();
                // DocNo shows the selected row's dailyRowIndex, and IssueDate is the stored long
                // date passed through DateTimeManager.ChangeDate.
                doc["DocNo"] = commonFunction.getFarsiText(row["dailyRowIndex"].ToString());
                doc["IssueDate"] = commonFunction.getFarsiText(System.DateTimeManager.ChangeDate( System.Convert.ToInt64( row["issueDate"].ToString() )));
                doc["RowTitle"] = row["docTitle"].ToString();
                // Each cell shows the row's own amount but is blank while the running total on
                // that side is still zero; once a debit has been seen, a credit-only row shows its
                // debit as a formatted zero.
                doc["Debtor"] = (deb == decimal.Zero ? "" : commonFunction.getFarsiText(commonFunction.changeToCurencyText(debRow.ToString())));
                doc["Creditor"] = (cred == decimal.Zero ? "" : commonFunction.getFarsiText(commonFunction.changeToCurencyText(credRow.ToString())));
                doc["State"] = state;
                doc["Remain"] = commonFunction.getFarsiText(commonFunction.changeToCurencyText(rem.ToString()));
                docRows.Rows.Add(doc);
            }

            // Zero totals become empty strings, and the totals are formatted when assigned to the
            // report variables.
            debtorTotal = deb > decimal.Zero ?  deb.ToString() : ""; 
            creditorTotal = cred > decimal.Zero ?  cred.ToString() : "";
            // The report's overall state is the label left by the last processed row.
            remainState = state;
            remainTotal = rem > decimal.Zero ? commonFunction.getFarsiText(commonFunction.changeToCurencyText(rem.ToString())) : "" ;

            #region

            StiReport r = new StiReport();

            // Same layout, variables and component adjustments as the one-row report; the title,
            // the totals and the rows are what differ.
            r.LoadEncryptedReport(LoanCenter.Properties.Resources.AllBookPrint, "REPORT_PASSWORD");

            ((StiExpression)r.Dictionary.Variables["DebtorSum"]).Value = commonFunction.getFarsiText(commonFunction.changeToCurencyText(debtorTotal.ToString()));
            ((StiExpression)r.Dictionary.Variables["CreditorSum"]).Value = commonFunction.getFarsiText(commonFunction.changeToCurencyText(creditorTotal.ToString()));
            ((StiExpression)r.Dictionary.Variables["RemainState"]).Value = remainState;
            ((StiExpression)r.Dictionary.Variables["RemainSum"]).Value = commonFunction.getFarsiText(commonFunction.changeToCurencyText(((deb > cred) ? (deb - cred) : (cred - deb)).ToString()));
            ((StiExpression)r.Dictionary.Variables["AccountTitle"]).Value = parentAcc.title;
            ((StiExpression)r.Dictionary.Variables["AccountCode"]).Value = parentAcc.accountCode.ToString();

            if (AppSetting.SandooghType == SandooghTypes.Etebar)
                ((StiExpression)r.Dictionary.Variables["RegionName"]).Value = AppSetting.ReportTitleForEtebar;
            else
                ((StiExpression)r.Dictionary.Variables["RegionName"]).Value = AppSetting.LoanCenterName;
            ((StiExpression)r.Dictionary.Variables["startDate"]).Value = "";
            ((StiExpression)r.Dictionary.Variables["endDate"]).Value = "";

            ((StiExpression)r.Dictionary.Variables["BookTitle"]).Value = bookTitle;
            ((StiExpression)r.Dictionary.Variables["Signer1"]).Value = AccountingVariables.signer1;
            ((StiExpression)r.Dictionary.Variables["Signer2"]).Value = AccountingVariables.signer2;
            ((StiExpression)r.Dictionary.Variables["Signer3"]).Value = AccountingVariables.signer3;
            ((StiExpression)r.Dictionary.Variables["Signer4"]).Value = AccountingVariables.signer4;
            ((StiExpression)r.Dictionary.Variables["Signer5"]).Value = AccountingVariables.signer5;

            ((StiExpression)r.Dictionary.Variables["SignerPost1"]).Value = AccountingVariables.signerPost1;
            ((StiExpression)r.Dictionary.Variables["SignerPost2"]).Value = AccountingVariables.signerPost2;
            ((StiExpression)r.Dictionary.Variables["SignerPost3"]).Value = AccountingVariables.signerPost3;
            ((StiExpression)r.Dictionary.Variables["SignerPost4"]).Value = AccountingVariables.signerPost4;
            ((StiExpression)r.Dictionary.Variables["SignerPost5"]).Value = AccountingVariables.signerPost5;

            r.RegData("DocRows" , docRows);
            ((StiDataBand)r.Pages[0].Components["DataBand1"]).DataSourceName = "DocRows";

            StiText databand = r.GetComponentByName("Text20") as StiText;
            StiText databand2 = r.GetComponentByName("Text21") as StiText;
            StiText databand3 = r.GetComponentByName("Text22") as StiText;
            StiText databand4 = r.GetComponentByName("Text23") as StiText;

            databand.Enabled = false;
            databand2.Enabled = false;

            databand3.Width = 3.6;
            databand4.Width = 3.6;

            r.Show();
            #endregion
        }
        /// <summary>
        /// Deletes every docs row whose docId appears nowhere in docRows, using its own SqlClient
        /// connection from SQLDB.SQL_SERVER_CONNECTION rather than the shared db field.
        /// </summary>
        public void DeleteDocsMissingDocRows()
        {
            string connectionStr = SQLDB.SQL_SERVER_CONNECTION;
            System.Data.SqlClient.SqlConnection sConn = new System.Data.SqlClient.SqlConnection(connectionStr);
            sConn.Open();
            System.Data.SqlClient.SqlTransaction trans;
            trans = sConn.BeginTransaction();
            try
            {
                // The id snapshot in temp table #a, the delete and the drop run as one batch
                // inside trans, with a 180-second timeout for large tables.
                System.Data.SqlClient.SqlCommand sCmd = new System.Data.SqlClient.SqlCommand("select docId into #a from docRows; delete from docs where docId not in (select docId from #a); drop table #a;", sConn, trans);
                sCmd.CommandTimeout = 180;
                sCmd.ExecuteNonQuery();
                trans.Commit();
            }
            catch (Exception x)
            {
                // On failure the transaction is rolled back and the message shown in a box; the
                // exception is not rethrown, so the caller gets no failure signal.
                trans.Rollback();
                FarsiMSGBox.Show(x.Message);
            }
            finally
            {
                // Runs on both paths, releasing the transaction and closing the connection.
                trans.Dispose();
                sConn.Close();
            }
        }

        /// <summary>
        /// Disconnects the shared db if one was created; any exception is swallowed, since an
        /// exception escaping a finalizer ends the process.
        /// </summary>
        ~DocWorker()
        {
            if (db != null)
            {
                try
                {
                    db.DisConnect();
                }
                catch
                {
                }
            }
        }
    }
}
