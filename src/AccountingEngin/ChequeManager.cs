/*
 * Chooses cheque serial numbers and reads and writes cheque records through the DBAccess helper,
 * over the chequeBooks, cheques, ebtalcheques and ChequeDocRelation tables. To find a free serial,
 * the code takes the active cheque book's start and end range. It then skips numbers listed in
 * ebtalcheques for the organization and numbers already stored in cheques for that book, and
 * returns the lowest one left, or -1. getCheques joins each cheque to its documents, so a cheque
 * with no ChequeDocRelation row is never returned; DeleteInvalidCheques removes exactly those
 * rows. PrintCheque keeps its arguments in instance fields that the PrintPage handler reads, so
 * one instance should drive one print job at a time.
 */
using System;
using System.Collections.Generic;
using common;
using System.Data;
using LoanCenter;
using Stimulsoft.Report;
using System.Drawing.Printing;
using accounting.report;

namespace AccountingEngin
{
    public class ChequeManager
    {
        /// <summary>
        /// A linear scan, so each lookup costs the length of the list. A null list counts as empty,
        /// which is how getEbtalChequeSerialNos reports that it found no rows.
        /// </summary>
        private static bool checkExistInList(long  item, long[] items)
        {
            if (items == null)
                return false;

            for (int i = 0; i < items.Length; i++)
            {
                if (items[i] == item)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Example: a book with range 100..105, ebtal list {101} and used serials {100, 102}. 100
        /// is used, 101 is in the ebtal list and 102 is used, so 103 is returned. The result is -1
        /// when the bank account has no active book or every number in the range is taken.
        /// </summary>
        public long  getChequeSerialNo( long bankAccountId)
        {
            DBAccess db = commonFunction.getDB("chequeBooks");
            String cond = "(bankAccountId=" + bankAccountId.ToString() + ")AND(isActive=1)";
            db.SetCondition(cond);
            if (db.GetCount() == 0)
            {
                db.Clear();
                return -1;
            }

            // The ebtal list is keyed by organization, not by book, so an excluded number applies
            // to every book of that organization.
            long orgId = db.GetLong("orgId");
            long[] ebtalChqSerialNos = getEbtalChequeSerialNos(orgId);
            long startNo = db.GetLong("startSerialNo");
            long endNo = db.GetLong("endSerialNo");
            long chqBookId = db.GetLong("chequeBookId");


            cond = "(orgId=" + orgId.ToString() + ")";
            cond += "AND(chequeBookId=" + chqBookId.ToString() + ")";
            // The same DBAccess object is pointed at the cheques table, and its condition is
            // replaced before the second query.
            db.SetTableName("cheques");
            db.SetCondition(cond);
            db.SetOrderBy("serialNo");
            long[] usedChqSerialNos = db.GetLongArray("serialNo");
            db.Clear();

          

            // Each candidate is checked against both arrays. The ebtal check runs first, but both
            // must miss for the number to be returned.
            long i = startNo;
            while (i <= endNo)
            {
                if (!checkExistInList(i, ebtalChqSerialNos))
                {
                    if (!checkExistInList(i, usedChqSerialNos))
                    {
                        return i;
                    }
                }
                i++;
   
            }
            return -1;
        }

        /// <summary>
        /// Same search as the overload above, except that the active book is not filtered by bank
        /// account or organization. It uses whichever active chequeBooks row the helper reads.
        /// </summary>
        public long getChequeSerialNo()
        {
            DBAccess db = commonFunction.getDB("chequeBooks");
            String cond = "(isActive=1)";
            db.SetCondition(cond);
            if (db.GetCount() == 0)
            {
                db.Clear();
                return -1;
            }

            long orgId = db.GetLong("orgId");
            long[] ebtalChqSerialNos = getEbtalChequeSerialNos(orgId);
            long startNo = db.GetLong("startSerialNo");
            long endNo = db.GetLong("endSerialNo");
            long chqBookId = db.GetLong("chequeBookId");


            cond = "(orgId=" + orgId.ToString() + ")";
            cond += "AND(chequeBookId=" + chqBookId.ToString() + ")";
            db.SetTableName("cheques");
            db.SetCondition(cond);
            db.SetOrderBy("serialNo");
            long[] usedChqSerialNos = db.GetLongArray("serialNo");
            db.Clear();



            long i = startNo;
            while (i <= endNo)
            {
                if (!checkExistInList(i, ebtalChqSerialNos))
                {
                    if (!checkExistInList(i, usedChqSerialNos))
                    {
                        return i;
                    }
                }
                i++;

            }
            return -1;
        }
      

        /// <summary>
        /// Returns null rather than an empty array when the organization has no ebtal rows;
        /// checkExistInList treats null as an empty list.
        /// </summary>
        public   long[] getEbtalChequeSerialNos(long orgId)
        {
            DBAccess db = commonFunction.getDB("ebtalcheques");
            db.SetCondition("orgId=" + orgId.ToString());
            if (db.GetCount() > 0)
            {
                long[] serialNos = db.GetLongArray("serialNo");
                db.Clear();
                return serialNos;
            }
            else
            {
                db.Clear();
                return null;
            }
        }


        /// <summary>
        /// Deletes every cheque whose chequeId has no ChequeDocRelation entry. These are the rows
        /// that the joined query in getCheques can never return.
        /// </summary>
        public void DeleteInvalidCheques()
        {
            DBAccess db = commonFunction.getDB("cheques");
            string sql = "delete from cheques ";
            sql += " where (chequeId NOT IN (SELECT ChequeId FROM ChequeDocRelation))";
            db.ExecuteSQL(sql);
            db.Clear();
        }

        /// <summary>
        /// Both fiscal-year bounds are inclusive. issueDate is compared as a number against the
        /// bounds' ToString form, so dates must be stored in the same numeric format.
        /// </summary>
        public chequeClass[] getCheques(long orgId, long fiscalYearId)
        {
            string where = "(cheques.orgId=" + orgId.ToString() + ")";
           where += " AND(cheques.issueDate>=" + FiscalYears.getFiscalYearStartDate(fiscalYearId).ToString() + ")";
           where += " AND(cheques.issueDate<=" + FiscalYears.getFiscalYearEndDate(fiscalYearId).ToString() + ")";   
            
            return getCheques(where);
        }


        /// <summary>
        /// Returns null when nothing matches. If a cheque is linked to several documents, the join
        /// yields several rows and the first one in serialNo order is returned.
        /// </summary>
        public chequeClass  getCheque(long chequeId)
        {
            string where = "(cheques.chequeId=" + chequeId.ToString()+ ")";
            chequeClass[] chequeClasss=getCheques(where);
            if (chequeClasss == null)
                return null;

            return chequeClasss[0];
        }
        

        /// <summary>
        /// The caller's condition is applied to the joined select. Callers qualify column names
        /// with "cheques.", since chequeId also appears in ChequeDocRelation.
        /// </summary>
        public chequeClass[] getCheques(string cond)
        {
            
            string sql = "SELECT     cheques.*, docs.docId, docs.docNo  FROM         cheques INNER JOIN                        ChequeDocRelation ON cheques.chequeId = ChequeDocRelation.ChequeId INNER JOIN                        docs ON ChequeDocRelation.DocID = docs.docId ";
            
            DBAccess db = commonFunction.getDB("cheques");
            db.SelectSql = sql;
            db.SetCondition(cond);
            db.SetOrderBy("serialNo");
            DataSet ds = db.GetDataSet();
            
            // No rows gives null, not an empty array, so callers must check for null.
            if (commonFunction.isDataSetEmpty(ds))
            {
                db.Clear();
                return null;
            }
            
            chequeClass[] cheques = new chequeClass[ds.Tables[0].Rows.Count];
            
            int i = 0;

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                cheques[i] = new chequeClass();
                // Every numeric field is parsed from its string form. A DBNull becomes "", and
                // Convert.ToInt64 then throws, so these columns must hold values.
                cheques[i].docId = Convert.ToInt64(row["docId"].ToString());
                cheques[i].docNo = Convert.ToInt64(row["docNo"].ToString());
                cheques[i].chequeId = Convert.ToInt64(row["chequeId"].ToString());
                cheques[i].orgId = Convert.ToInt64(row["orgId"].ToString());
                cheques[i].chequeBookId = Convert.ToInt64(row["chequeBookId"].ToString());
                cheques[i].bankAccountId = Convert.ToInt64(row["bankAccountId"].ToString());
                cheques[i].serialNo = Convert.ToInt64(row["serialNo"].ToString());
                cheques[i].amount = Convert.ToDecimal(row["amount"].ToString());
                cheques[i].issueDate = Convert.ToInt64(row["issueDate"].ToString());
                cheques[i].receiveDate = Convert.ToInt64(row["receiveDate"].ToString());
                cheques[i].signer1 = row["signer1"].ToString();
                cheques[i].signer2 = row["signer2"].ToString();
                cheques[i].signer3 = row["signer3"].ToString();
                cheques[i].signer4 = row["signer4"].ToString();
                cheques[i].signer5 = row["signer5"].ToString();
                cheques[i].sessionID = Convert.ToInt64(row["sessionID"].ToString());
                cheques[i].recieverName = row["recieverName"].ToString();
                cheques[i].recieverBankNo = row["recieverBankNo"].ToString();
                cheques[i].recieverBankName = row["recieverBankName"].ToString();
                cheques[i].recieverBankBranch = row["recieverBankBranch"].ToString();   
                i++;
            }

            db.Clear();
            return cheques;

        }

        /// <summary>
        /// Re-queries the ebtal list on every call, so repeated checks for one organization each
        /// cost a database round trip.
        /// </summary>
        public bool  isEbtaleCheque(long orgId,long serialNo)
        {
            long[] ebtalSerialNos=getEbtalChequeSerialNos(orgId);
            return checkExistInList (serialNo, ebtalSerialNos);
        }
        
        /// <summary>
        /// Returns -1 when the organization has no active book for this bank account.
        /// </summary>
        public long getActiveChequeBook(long orgId,long bankAccountId)
        {
            DBAccess db = commonFunction.getDB("chequeBooks");
            String cond = "(orgId=" + orgId.ToString() + ")AND(bankAccountId="+bankAccountId.ToString()+")AND(isActive=1)";
            db.SetCondition(cond);
            if (db.GetCount() == 0)
            {
                db.Clear();
                return -1;
            }
            long chequeBookId = db.GetLong("chequeBookId");
            db.Clear();
            return chequeBookId;
        }

        /// <summary>
        /// Matches an active book of the organization on any bank account.
        /// </summary>
        public long getActiveChequeBook(long orgId)
        {
            DBAccess db = commonFunction.getDB("chequeBooks");
            String cond = "(orgId=" + orgId.ToString() + ")AND(isActive=1)";
            db.SetCondition(cond);
            if (db.GetCount() == 0)
            {
                db.Clear();
                return -1;
            }
            long chequeBookId = db.GetLong("chequeBookId");
            db.Clear();
            return chequeBookId;
        }

        /// <summary>
        /// Returns the book's bankAccountId, or -1 when the book id is unknown. isActive is not
        /// part of the condition.
        /// </summary>
        public long getActiveChequeBankAccountId(long chequeBookId)
        {
           DBAccess db = commonFunction.getDB("chequeBooks");
           String cond = "(chequeBookId=" + chequeBookId.ToString() + ")";
            db.SetCondition(cond);
            if (db.GetCount() == 0)
            {
                db.Clear();
                return -1;
            }
            long chequeBookId2 = db.GetLong("bankAccountId");
            db.Clear();
            return chequeBookId2;

        }

        /// <summary>
        /// Clears the caller's condition and ordering and switches the table to cheques before
        /// asking for the next id, so the caller's db state changes.
        /// </summary>
        public long getProperChequeId(DBAccess db)
        {
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.SetTableName("cheques");
            return db.GetProperValue("chequeId");
        }

        /// <summary>
        /// Finds the first gap in this book's used serials, ignoring the ebtal list. Example: range
        /// 100..105 with used serials 100, 101 and 103. nextNo goes 100 to 101 to 102, then 103
        /// &gt; 102 returns 102. With 100..105 all used, nextNo reaches 106 and -1 is returned.
        /// Serials below startNo never match nextNo and are skipped.
        /// </summary>
        public long getSerialNo(long chqBookId,DBAccess db)
        {
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.SelectSql = "select * from chequeBooks where chequeBookId="+
                       chqBookId.ToString();
            DataSet ds=db.GetDataSet();
            if (commonFunction.isDataSetEmpty(ds))
            {
                // The caller-supplied db is disconnected on every exit path, including the error
                // returns.
                db.DisConnect ();
                return -1;
            }

            long startNo = 0;
            // TryParse leaves 0 on an unparsable value, which the <= 0 checks below then reject.
            long.TryParse(ds.Tables[0].Rows[0]["startSerialNo"].ToString(), out startNo);
            long endNo = 0;
            long.TryParse(ds.Tables[0].Rows[0]["endSerialNo"].ToString(), out endNo);
            if (startNo <= 0)
            {
                db.DisConnect();
                return -1;
            }
            if (endNo <= 0)
            {
                db.DisConnect();
                return -1;
            }

            db.SelectSql  = "SELECT serialNo  FROM cheques  where chequeBookId = " + chqBookId.ToString() + "  order by serialNo";
            ds = db.GetDataSet();

            db.DisConnect();

            // A book with no cheques yet starts at its first number.
            if (commonFunction.isDataSetEmpty(ds))
                return startNo;

            long nextNo = startNo;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                long serialNo = long.Parse(row["serialNo"].ToString());
                if (nextNo < serialNo)
                    return nextNo;
                if (nextNo == serialNo)
                {
                    nextNo++;
                    if (nextNo > endNo)
                        return -1;
                }
            }
            // Reached when the used serials form an unbroken run from startNo. nextNo is then one
            // past the last used number, and the increment check has already kept it within endNo.
            return nextNo;

        }

        /// <summary>
        /// An update is done as a delete followed by an insert with the same chequeId. A new cheque
        /// gets its id from getProperChequeId. The same object is returned with chequeId filled in.
        /// </summary>
        public chequeClass SaveCheque(chequeClass cheque)
        {
            DBAccess db = commonFunction.getDB("cheques");
            if (cheque.chequeId > 0)
            {
                db.SetCondition("chequeId=" + cheque.chequeId.ToString());
                db.Delete();
                db.RemoveCondition();
            }
            else
            {
                // getProperChequeId resets the condition and table on db, which is why it runs
                // before the Add calls.
                cheque.chequeId = getProperChequeId(db);
            }
            db.AddLong("chequeId", cheque.chequeId);
            db.AddLong("orgId", cheque.orgId );
            db.AddLong("chequeBookId", cheque.chequeBookId);
            db.AddLong("bankAccountId", cheque.bankAccountId);
            db.AddLong("serialNo", cheque.serialNo);
            db.AddDecimal("amount", cheque.amount);
            db.AddLong("issueDate", cheque.issueDate);
            db.AddLong("receiveDate", cheque.receiveDate);
            db.AddString("signer1", cheque.signer1);
            db.AddString("signer2", cheque.signer2);
            db.AddString("signer3", cheque.signer3);
            db.AddString("signer4", cheque.signer4);
            db.AddString("signer5", cheque.signer5);
            db.AddLong("sessionID", cheque.sessionID);    
            db.AddString("recieverName", cheque.recieverName);
            db.AddString("recieverBankNo", cheque.recieverBankNo);
            db.AddString("recieverBankName  ", cheque.recieverBankName);
            db.AddString("recieverBankBranch", cheque.recieverBankBranch);
            
         
            db.Insert();
            db.Clear();
            return cheque;

        }


       /// <summary>
       /// Loads one of three embedded encrypted report templates depending on the bank type; any
       /// other bank type returns without showing anything.
       /// </summary>
       public void PrintCheque222(chequeClass cheque, BanksType bank,Boolean PrintPorfarajh,Boolean ShowX)
       {
           StiReport report1 = new StiReport();
           if (bank == BanksType.Meli)
           {
               report1.LoadEncryptedReport(LoanCenter.Properties.Resources.PrintChequeSiba, "REPORT_PASSWORD");
           }
           else if (bank == BanksType.Saderat)
           {
               report1.LoadEncryptedReport(LoanCenter.Properties.Resources.PrintChequeSepehr, "REPORT_PASSWORD");
           }
               else if (bank == BanksType.Melat)
               {
                   report1.LoadEncryptedReport(LoanCenter.Properties.Resources.PrintChequeJam, "REPORT_PASSWORD");
           }
           else return;



           // When ShowX is true, both amount texts are wrapped with "X" on each side; when it is
           // false, no marker is added.
           string x = "X";
           if (!ShowX)
               x = "";

           report1.Dictionary.Variables["DateChar"].Value = commonFunction.getCharactricalOfDate(cheque.issueDate);
           report1.Dictionary.Variables["DateNum"].Value = commonFunction.getFarsiText(DateTimeManager.ChangeDate(cheque.issueDate));
           report1.Dictionary.Variables["AmountChar"].Value = x + commonFunction.getCharactricalOfNumber(cheque.amount ) + " ريال" + x;
           report1.Dictionary.Variables["AmountNum"].Value = x + commonFunction.getFarsiText(commonFunction.changeToCurencyText(cheque.amount.ToString())) + x;


           // The Porfarajh variable gets the same numeric amount text as AmountNum, or an empty
           // string when PrintPorfarajh is false.
           if (PrintPorfarajh)
           {
               report1.Dictionary.Variables["Porfarajh"].Value =x + commonFunction.getFarsiText(commonFunction.changeToCurencyText(cheque.amount.ToString())) + x;
           }
           else
           {
               report1.Dictionary.Variables["Porfarajh"].Value = "";
           }

           // A blank account number after trimming prints the receiver name alone. Otherwise a
           // fixed phrase joins the account number and the name.
           if (cheque.recieverBankNo.Trim().Equals(""))
           {
               report1.Dictionary.Variables["Reciever"].Value = commonFunction.getFarsiText(cheque.recieverName);
           }
           else
           {
               report1.Dictionary.Variables["Reciever"].Value = "حساب شماره " + commonFunction.getFarsiText(cheque.recieverBankNo) + " به نام " + cheque.recieverName;

           }





           report1.Show();
       }


        #region New Cheque Printing




        /// <summary>
        /// State shared between PrintCheque and pd_PrintCheque. isFirstTime tells the handler to
        /// build a new rptCheque on the next page.
        /// </summary>
        bool isFirstTime = true;
        rptCheque  chequePrint = null;
        string[] signers = null;
        string ChequeName = null;
        chequeClass cheque = null;
        /// <summary>
        /// Stores the arguments for the handler. It sizes the document from the ChequePrintSetting
        /// width and height and hooks pd_PrintCheque to PrintPage before handing the document to
        /// ShowPrintedPages.
        /// </summary>
        public void PrintCheque(chequeClass cheque, string[] signers, string ChequeName)
        {
            // Reset so that an earlier job that stopped partway does not leave its rptCheque in
            // use.
            this.isFirstTime = true;
            

            this.cheque = cheque;
            this.signers = signers;
            this.ChequeName = ChequeName;

            PrintDocument pDocument = new PrintDocument();
             Common.ChequePrintSetting CPS = new Common.ChequePrintSetting(this.ChequeName);

           common.PaperTypeClass pType2 = common.PrintManagment.GetPaperSetting(common.PrintManagment.GetPrintFontsFileName());


            pType2.Width = CPS.Width;
            pType2.Height = CPS.Height;
            pType2.IsLandscape = false;
            pType2.size = common.PageSizes.Cheques_768x212;
            common.PrintManagment.SetDocumntSize(pDocument, pType2);



            pDocument.PrintPage += new PrintPageEventHandler(pd_PrintCheque);
            common.PrintManagment.ShowPrintedPages(pDocument, "doc", 3, pType2);
            
        }

        /// <summary>
        /// On the first page, builds rptCheque with the same paper settings PrintCheque used. Every
        /// page then rebinds it to the current event args, prints header, content and footer, and
        /// sets HasMorePages. After the last page, isFirstTime is set again, so a later run of the
        /// same document starts with a new rptCheque.
        /// </summary>
        private void pd_PrintCheque(object sender, PrintPageEventArgs ev)
        {


            common.PrintManager pp;
            
            if (this.isFirstTime)
            {
                isFirstTime = false;
                Common.ChequePrintSetting CPS = new Common.ChequePrintSetting(this.ChequeName);
                common.PaperTypeClass  pType2 = common.PrintManagment.GetPaperSetting(common.PrintManagment.GetPrintFontsFileName());

                pType2.Width = CPS.Width;
                pType2.Height = CPS.Height;
                pType2.IsLandscape = false;
                pType2.size = common.PageSizes.Cheques_768x212;
                this.chequePrint = new rptCheque(ev, cheque, this.signers, this.ChequeName, pType2);

            }
            pp = this.chequePrint;
            // The event args, and their graphics surface, change on each page, so they are passed
            // in again before drawing.
            pp.setDocument(ev);
            pp.printHeader();

            pp.printContent();
            pp.printFooter();
            ev.HasMorePages = pp.hasNextPage();

            if (pp.hasNextPage() == false)
            {
                this.isFirstTime = true;
            }
        }

        #endregion


    }

   

    /// <summary>
    /// Plain holder for one chequeBooks row; its fields are int, while the ids used elsewhere are
    /// long.
    /// </summary>
    public class ChequeBook
    {
        public int chequeBookId;
        public int bankAccountId;
        public string title;
        public int startSerialNo;
        public int endSerialNo;
        public int isActive;
        public int orgId;

        /// <summary>
        /// Returns a default ChequeBook (zeros and a null title) when no row matches, never null.
        /// int.Parse throws if a column is empty or not an integer.
        /// </summary>
        public static ChequeBook GetChequeBook(long chequeBookId)
        {

            common.DBAccess db = commonFunction.getDB("ChequeBooks");
            db.SelectSql = "select * from ChequeBooks where chequeBookId=" + chequeBookId.ToString();
            System.Data.DataSet ds = db.GetDataSet();
            // Disconnecting right after the fetch is fine because the DataSet already holds the
            // rows in memory.
            db.DisConnect();
            ChequeBook result = new ChequeBook();
            if (commonFunction.isDataSetEmpty(ds))
                return result;
            System.Data.DataRow row = ds.Tables[0].Rows[0];
            result.chequeBookId = int.Parse(row["chequeBookId"].ToString());
            result.bankAccountId = int.Parse(row["bankAccountId"].ToString());
            result.title = row["title"].ToString();
            result.startSerialNo = int.Parse(row["startSerialNo"].ToString());
            result.endSerialNo = int.Parse(row["endSerialNo"].ToString());
            result.isActive = int.Parse(row["isActive"].ToString());
            result.orgId = int.Parse(row["orgId"].ToString());
            return result;

        }
    }
}
