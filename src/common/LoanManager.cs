using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using common;
using System.Reflection;
using System.Diagnostics;
using LoanCenter;
using System.IO;
using System.Runtime.InteropServices;


namespace Common
{
    public class LoanManager
    {
        public enum LoanStates { FinalPaid = 32 }

        /// <summary>
        /// Default fee rate as a fraction, 1 percent as the settings' default. GetLoans passes it
        /// straight into CalcVamKarmozd as the per-year multiplier.
        /// </summary>
        public static float LoanFee = 0.01f;
        /// <summary>
        /// Name of the subfolder under commonFunction.getInstallPath where PrintTaahodForm creates
        /// one folder per borrower and copies the filled forms; changing it moves where later forms
        /// are saved.
        /// </summary>
        public static string FormTaahodDirectoryName = "فرم هاي تعهد";
        /// <summary>
        /// Name of the subfolder under the install path shared by both Saham print methods:
        /// PrintOneSahamFormInWord creates one folder per personnel code inside it, and
        /// PrintAllSahamForm keeps allForm1.doc and allForm2.doc directly in it.
        /// </summary>
        public static string FormSahamDirectoryName = "فرم هاي سهام";
        
        public static bool UseSingleVamType = true;//آيا در فرم ثبت و ويرايش وام , نوع وام را با يک کاربر گر راديويي نمايش دهيم يا نه
        public static decimal SarmayeZarib = 3;
       
        public static decimal SarmayeZarib2=0;
        public static long LoanMaxAmount = 40000000;
        public static int NahveyeMohasebeyeKarmozd = 0;//0=معمولی  1=بین دو سال
        public static int NahveyeDaryaftKarmozd = 0;//0=پرداخت اول وام  1=هر قسط  

        /// <summary>
        /// One static list shared by every caller in the process; it starts empty and any code that
        /// adds to it changes what all others see.
        /// </summary>
        public static List<VamAmountTypeClass> VamAmountTypes = new List<VamAmountTypeClass>();

        /// <summary>
        /// Splits a loan's fee into the fee of the pay year and one fee per following year, and
        /// returns their sum in AllKarmozd. Each year charges the rate times the principal still
        /// unpaid at that year's start, prorated by months/12 when fewer than 12 installments
        /// remain; after each year 12 installments of ghest are taken off the principal. The three
        /// ref outputs are reset at the start, so values from an earlier call never leak into this
        /// one. Each year's entry also gets the id of an account found by code and year.
        /// </summary>
        public static void CalcVamKarmozd(long vam, int KarmozdDivision, long ghest, double LoanFee, long PayDate, ref long AllKarmozd, ref KarmozdSalhayeAti KarmozdSaleJari, ref List<KarmozdSalhayeAti> KarmozdSalhayeAtiList)
        {
            // Outputs are cleared before any work so that the early return after the first year
            // still leaves an empty future-years list and a consistent total.
            KarmozdSalhayeAtiList.Clear();
            KarmozdSaleJari.accountid = 0;
            KarmozdSaleJari.amount = 0;
            KarmozdSaleJari.Sal = 0;
            AllKarmozd = 0;
            // Year defaults to 1400 and is taken from the first four digits of PayDate only when
            // PayDate is above 14000101: PayDate 14020315 gives 1402, while 0 or 13991229 keep
            // 1400.
            int Year = 1400;
            if (PayDate > 14000101)
                Year = int.Parse(PayDate.ToString().Substring(0, 4));

            // From here the amounts are handled as float; ghest must be positive because it
            // divides the principal to get the installment count.
            float Vam = vam;
            float ShredAmount = ghest;
            // Installment count is the number of whole installments in the principal, plus one for
            // any remainder. Example: vam 10,500,000 and ghest 1,000,000 give 10 whole
            // installments and a 500,000 remainder, so count is 11.
            int count = (int)((Vam - Vam % ShredAmount) / ShredAmount);
            if ((Vam % ShredAmount) > 0)
                count++;

            float lFee = (float)LoanFee;
            // First-year fee is principal times rate; below 12 installments it is prorated.
            // Example: vam 24,000,000, ghest 1,000,000 and rate 0.01 give count 24 and a fee of
            // 240,000; vam 10,000,000 with the same ghest gives count 10 and 10,000,000 × 0.01 ×
            // 10 / 12, about 83,333, before CF.GetLongValue turns it into a whole value.
            KarmozdSaleJari.amount = CF.GetLongValue(Vam * lFee);
            if (count < 12)
                    KarmozdSaleJari.amount = CF.GetLongValue(Vam * lFee * count / 12);
            // AllKarmozd starts with the first-year fee; every later year found in the loop adds
            // its own fee to it.
            AllKarmozd = KarmozdSaleJari.amount;
            KarmozdSaleJari.Sal = Year;
            // A separate DBAccess from commonFunction.getDB is opened only for account lookups;
            // each return path below disconnects it.
            common.DBAccess db = common.commonFunction.getDB();
            long ParentKarmozdSalhayeAtiID = 0;
            db.RemoveCondition();
            // Reads the accountCode of the configured future-years fee account,
            // AccountingVariables.KarmozeSalhayeAtiAccountId. When that account has a parent, the
            // parent's code replaces it, and the per-year accounts are then looked up by that
            // code.
            db.SetTableName("Accounts");
            db.SetCondition("accountid=" + AccountingEngin.AccountingVariables.KarmozeSalhayeAtiAccountId.ToString());
            long AccoundCode = db.GetLong("accountCode");
            // GetCount confirms the row exists before its parentid is read; ResetFieldCount clears
            // the earlier field selection so that the next GetLong reads accountCode from the
            // parent row rather than reusing the first result.
            if (db.GetCount() > 0)
            {
                ParentKarmozdSalhayeAtiID = db.GetLong("parentid");
                db.RemoveCondition();
                db.ResetFieldCount();
                db.SetCondition("accountid=" + ParentKarmozdSalhayeAtiID.ToString());
                if (ParentKarmozdSalhayeAtiID > 0)
                    AccoundCode = db.GetLong("accountCode");
            }


            if (ParentKarmozdSalhayeAtiID == 0)
                ParentKarmozdSalhayeAtiID = AccountingEngin.AccountingVariables.KarmozeSalhayeAtiAccountId;

            db.RemoveCondition();
            // Per-year accounts are found by appending the four-digit year to the code as text:
            // code 5105 and year 1402 search accountCode=51051402. When no such account exists,
            // accountid stays 0.
            db.SetCondition("accountCode=" + AccoundCode.ToString() + Year.ToString());
            if (db.GetCount() > 0)
                KarmozdSaleJari.accountid = db.GetLong("accountid");

            // A loan repaid within 12 installments has no later-year fee, so the method returns
            // with an empty future list and AllKarmozd equal to the first-year fee.
            if (count <= 12)
            {
                db.DisConnect();
                return;
            }

            // Moves to the next year by removing 12 installments from the principal; count above
            // 12 guarantees the result is still above zero.
            Vam = Vam - 12 * ShredAmount;

            // kount caps the loop at 15 later years, so even a very small ghest produces at most
            // 15 entries in KarmozdSalhayeAtiList.
            int kount = 0;
            while (Vam > 0)
            {
                kount++;
                if (kount > 15)
                {
                    break;
                }

                // Same whole-plus-remainder installment count as above, now on the reduced
                // principal.
                count = (int)((Vam - Vam % ShredAmount) / ShredAmount);
                if ((Vam % ShredAmount) > 0)
                    count++;

                // Continuing vam 24,000,000 and ghest 1,000,000: after the first year 12,000,000
                // remains, count is 12, so this year's fee is 12,000,000 × 0.01 = 120,000 without
                // prorating, and AllKarmozd becomes 240,000 + 120,000 = 360,000.
                long KarmozdFi = (long)CF.GetLongValue(Vam * lFee);
                if (count < 12)
                    KarmozdFi = (long)CF.GetLongValue(Vam * lFee * count / 12);

                // Each later year gets the next year number and, when one exists, the account
                // whose code is the base code followed by that year.
                Year++;
                KarmozdSalhayeAti p = new KarmozdSalhayeAti();
                p.Sal = Year;
                p.amount = KarmozdFi;
                db.RemoveCondition();
                db.SetCondition("accountCode=" + AccoundCode.ToString() + Year.ToString());
                if (db.GetCount() > 0)
                    p.accountid = db.GetLong("accountid");
                KarmozdSalhayeAtiList.Add(p);

                AllKarmozd = AllKarmozd + p.amount;

                // Twelve or fewer installments left means this year clears the loan, so the method
                // ends here after clearing and disconnecting the DBAccess.
                if (count <= 12)
                {
                    db.Clear();
                    db.DisConnect();
                    return;
                }
                Vam = Vam - 12 * ShredAmount;

            }
            // Reached only through the 15-year cap, because a count above 12 always leaves
            // principal above zero after the subtraction, so the while condition alone never ends
            // the loop.
            db.Clear();
            db.DisConnect();
        }


        /// <summary>
        /// Counts rows in vams whose PayDate and FinishDate both lie within the current fiscal year
        /// of AccountingVariables.FiscalYearId, whose PaymentAmount is at least 10,000,000 and
        /// whose FinishDate is not 0. The whole matching rows are fetched and counted on the client
        /// side. The condition text is identical to the one in deleteInvalidVam, so this count
        /// tells how many rows that method removes; the two strings must be kept the same.
        /// </summary>
        public static long getCountInvalidVam()
        {
            DBAccess t = commonFunction.getDB("vams");
            // The fiscal-year start and end dates are requested twice each, once for PayDate and
            // once for FinishDate; both columns are compared as numbers, so they must use the same
            // date format as those bounds.
            string s = " PayDate>=" + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() + " AND PayDate<="
                    + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() + " AND FinishDate>="
                    + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() + " AND FinishDate<="
                    + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() + " AND PaymentAmount >= 10000000  AND FinishDate!=0";
            t.SetCondition(s);
            DataSet ds = t.GetDataSet();
            t.Clear();
            t.DisConnect();
            return ds.Tables[0].Rows.Count;
        }
        /// <summary>
        /// Deletes exactly the set of rows that getCountInvalidVam counts, using the same
        /// condition. It neither asks for confirmation nor reports how many rows were removed, so
        /// any check has to happen before calling it.
        /// </summary>
        public static void deleteInvalidVam()
        {
            DBAccess t = commonFunction.getDB("vams");
            string s = " PayDate>=" + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() + " AND PayDate<="
                    + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() + " AND FinishDate>="
                    + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() + " AND FinishDate<="
                    + AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString() + " AND PaymentAmount >= 10000000  AND FinishDate!=0";
            t.SetCondition(s);
            t.Delete();
            t.Clear();
            t.DisConnect();
        }

        public static long CalculateVamNumber(long curDate)
        {
            return 0;
        }

        /// <summary>
        /// Returns every loan in which PersonalCode appears as guarantor
        /// (VamZamen.ZamenPersonCode), or null when there is none. A non-numeric PersonalCode
        /// parses to 0 and is searched as guarantor 0. The first query joins Vams with VamZamen for
        /// the loans; the second loads this person's guarantor rows with cheque and Safte columns
        /// once, and getZamenHa(ds2, id) hands each loan its rows. Borrower names come from
        /// GetMembers or GetHeirs, which add further queries for every loan.
        /// </summary>
        public static LoanClass[] GetZamenLoan(common.DBAccess db, string PersonalCode)
        {
            long personalCodeValue = 0;
            long.TryParse(PersonalCode, out personalCodeValue);

            string selectSql = "SELECT   dbo.VamZamen.*,dbo.Vams.*   FROM  dbo.Vams INNER JOIN  dbo.VamZamen ON dbo.Vams.ID = dbo.VamZamen.VamId ";

            string selectSql2 = "SELECT     VamZamen.VamId, Personnel.PersonnelCode, Personnel.FirstName, Personnel.LastName"
                            + "  ,VamZamen.ChequeSerialNo, VamZamen.ChequeAmount, VamZamen.SafteSerialNo, VamZamen.SafteAmount, VamZamen.Comment "
                            + " FROM         Personnel INNER JOIN                        VamZamen ON Personnel.PersonnelCode = VamZamen.ZamenPersonCode ";
            // SelectSql, condition and order are set on the caller's DBAccess, replacing whatever
            // the caller had set there.
            db.SelectSql = selectSql;

            string condition = " VamZamen.ZamenPersonCode= " + personalCodeValue.ToString();
            db.SetCondition(condition);
            db.SetOrderBy(" ZamenPersonCode,PayDate,RequestDate ");
            DataSet ds = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(ds))
            {
                return null;
            }
            // Condition and order are removed before SelectSql is switched; otherwise the
            // guarantor filter and the PayDate ordering of the first query would be applied to the
            // Personnel query.
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.SelectSql = selectSql2;
            // Filtering on the same personnel code means each loan's zamenHa lists only this
            // guarantor, not the loan's other guarantors.
            db.SetCondition(" Personnel.PersonnelCode=" + personalCodeValue.ToString());
            DataSet ds2 = db.GetDataSet();
            List<LoanClass> ret = new List<LoanClass>();
            LoanClass l;
            LoanManager lm = new LoanManager();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                l = new LoanClass();


                // TryParse stores 0 when the column is empty or not numeric, and 0 is treated
                // below as no member and no heir.
                long.TryParse(r["MemberID"].ToString(), out l.MemberID);
                long.TryParse(r["HeirId"].ToString(), out l.HeirId);
                // When both MemberID and HeirId are positive, the heir block runs second and its
                // code and names replace the member's.
                if (l.MemberID > 0)
                {
                    MemberClass[] memArray = lm.GetMembers("Member.ID=" + l.MemberID.ToString(), "");
                    if (memArray != null)
                    {
                        if (memArray.Length != 0)
                        {
                            l.PersonCode = Convert.ToInt64(memArray[0].PersonCode.ToString());
                            l.firstName = memArray[0].firstName;
                            l.lastName = memArray[0].lastName;
                            l.HeirRow = 0;
                        }
                    }
                }
                if (l.HeirId > 0)
                {
                    HeirClass[] hrArray = lm.GetHeirs(" Heir.ID=" + l.HeirId.ToString(), "");
                    if (hrArray != null)
                    {
                        if (hrArray.Length != 0)
                        {
                            // For a heir, PersonCode holds the parent's personnel code and HeirRow
                            // says which heir it is; a member gets HeirRow 0.
                            l.PersonCode = Convert.ToInt64(hrArray[0].ParentPersonnelCode.ToString());
                            l.firstName = hrArray[0].firstName;
                            l.lastName = hrArray[0].lastName;
                            l.HeirRow = hrArray[0].HeirRow;
                        }
                    }
                }

                l.FinishDate = Convert.ToInt64(r["FinishDate"].ToString());
                l.GhestAmount = Convert.ToInt64(r["GhestAmount"].ToString());
                l.GhestCode = Convert.ToInt64(r["GhestCode"].ToString());
                l.GhestCount = Convert.ToInt64(r["GhestCount"].ToString());
                l.ID = Convert.ToInt64(r["ID"].ToString());
                l.LastGhestMonth = Convert.ToInt32(r["LastGhestMonth"].ToString());
                l.LastGhestYear = Convert.ToInt32(r["LastGhestYear"].ToString());
                l.ParentVamId = -1;
                long.TryParse(r["ParentVamId"].ToString(), out l.ParentVamId);
                l.OrderNumber = Convert.ToInt64(r["OrderNumber"].ToString());
                l.PaymentAmount = Convert.ToInt64(r["PaymentAmount"].ToString());
                l.RemainAmount = Convert.ToInt64(r["RemainAmount"].ToString());
                l.KarmozdAmount = Convert.ToInt64(r["KarmozdAmount"].ToString());
                l.LastGhestAmount = Convert.ToInt64(r["LastGhestAmount"].ToString());
                l.ReqNum = r["ReqNum"].ToString();
                l.RequestAmount = Convert.ToInt64(r["RequestAmount"].ToString());
                l.RequestDate = Convert.ToInt64(r["RequestDate"].ToString());
                l.PayDate = Convert.ToInt64(r["PayDate"].ToString());
                l.state = (LoanState)Convert.ToInt32(r["LoanState"].ToString());
                l.VamAmountTypeID = -1;
                long.TryParse(r["VamAmountTypeID"].ToString(), out l.VamAmountTypeID);
                l.TransferToCapitalAmount = -1;
                long.TryParse(r["TransferToCapitalAmount"].ToString(), out l.TransferToCapitalAmount);
                // Passing ds2 lets getZamenHa remove the rows it returns, so later loans scan a
                // smaller table. That overload returns null rather than an empty array when a loan
                // has no rows.
                l.zamenHa = getZamenHa(ds2, l.ID);

                ret.Add(l);
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Loads all guarantors of one loan with a fresh DBAccess, joining VamZamen to Personnel so
        /// guarantors without a Personnel row are left out. Returns an empty array, not null, when
        /// there are none, which differs from the DataSet overload.
        /// </summary>
        private static ZamenClass[] getZamenHa(long vamId)
        {
            List<ZamenClass> ret = new List<ZamenClass>();
            common.DBAccess db = common.commonFunction.getDB();
            db.KeepConnection = true;
            db.SelectSql = "select * from vamzamen inner join Personnel" +
                " on Personnel.PersonnelCode = VamZamen.ZamenPersonCode where vamid=" + vamId.ToString();
            DataSet ds = db.GetDataSet();
            db.DisConnect();
            if (commonFunction.isDataSetEmpty(ds))
                return ret.ToArray();
            else
            {
                ZamenClass z;
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    // The query already filters on vamid, so this test passes for every row; in
                    // the DataSet overload the same test is what does the selecting.
                    if (r["VamId"].ToString().Equals(vamId.ToString()))
                    {

                        z = new ZamenClass();
                        z.firstName = r["FirstName"].ToString();
                        z.lastName = r["LastName"].ToString();
                        z.PersonCode = Convert.ToInt64(r["PersonnelCode"].ToString());
                        // DataRow returns DBNull.Value rather than null for a SQL NULL, so these
                        // checks pass and a NULL column becomes an empty string through ToString.
                        if (r["ChequeAmount"] != null)
                            z.ChequeAmount = r["ChequeAmount"].ToString();
                        if (r["ChequeSerialNo"] != null)
                            z.ChequeSerialNo = r["ChequeSerialNo"].ToString();
                        if (r["SafteAmount"] != null)
                            z.SafteAmount = r["SafteAmount"].ToString();
                        if (r["SafteSerialNo"] != null)
                            z.SafteSerialNo = r["SafteSerialNo"].ToString();
                        if (r["Comment"] != null)
                            z.Comment = r["Comment"].ToString();

                        ret.Add(z);
                    }
                }
                return ret.ToArray();
            }
        }

        /// <summary>
        /// Picks the rows of a prefetched guarantor table that belong to vamId, then deletes those
        /// rows from the table, so the DataSet shrinks as the caller walks through its loans.
        /// Returns null both for an empty table and for a loan with no matching rows.
        /// </summary>
        private static ZamenClass[] getZamenHa(DataSet ds, long vamId)
        {
            if (commonFunction.isDataSetEmpty(ds))
                return null;
            else
            {
                List<int> RemovedRows = new List<int>();
                List<ZamenClass> ret = new List<ZamenClass>();
                ZamenClass z;
                // c holds the current row index because rows cannot be removed while foreach is
                // enumerating the collection; the matching indices are collected and removed after
                // the loop.
                int c = -1;
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    c++;
                    if (r["VamId"].ToString().Equals(vamId.ToString()))
                    {

                        z = new ZamenClass();
                        z.firstName = r["FirstName"].ToString();
                        z.lastName = r["LastName"].ToString();
                        z.PersonCode = Convert.ToInt64(r["PersonnelCode"].ToString());
                        if (r["ChequeAmount"] != null)
                            z.ChequeAmount = r["ChequeAmount"].ToString();
                        if (r["ChequeSerialNo"] != null)
                            z.ChequeSerialNo = r["ChequeSerialNo"].ToString();
                        if (r["SafteAmount"] != null)
                            z.SafteAmount = r["SafteAmount"].ToString();
                        if (r["SafteSerialNo"] != null)
                            z.SafteSerialNo = r["SafteSerialNo"].ToString();
                        if (r["Comment"] != null)
                            z.Comment = r["Comment"].ToString();

                        ret.Add(z);
                        RemovedRows.Add(c);
                    }
                }
                if (RemovedRows.Count > 0)
                {
                    // Removal runs from the highest index down so the lower indices stay valid.
                    // Example: matches at 1 and 3 are removed as 3 then 1; removing 1 first would
                    // shift the old row 3 to index 2 and delete the wrong row.
                    for (int i = RemovedRows.Count - 1; i >= 0; i--)
                    {
                        ds.Tables[0].Rows.RemoveAt(RemovedRows[i]);
                    }
                }
                if (ret.Count > 0)
                    return ret.ToArray();
                else
                    return null;
            }
        }

        /// <summary>
        /// Loads loans from the VamRequestList2 view that match condition, ordered by OrderNumber,
        /// as LoanClass objects, or null when none match. condition is placed after WHERE as given
        /// and may refer to the SqlParameter names supplied in parameters. The query runs on its
        /// own SqlConnection from SQLDB.SQL_SERVER_CONNECTION; db is used only afterwards, for each
        /// loan's account lookup. Every loan also triggers a guarantor query and, when
        /// KarmozdDivision is positive, a fee recalculation with its own account lookups.
        /// </summary>
        public LoanClass[] GetLoans(common.DBAccess db, string condition, params SqlParameter[] parameters)
        {
            string cs = SQLDB.SQL_SERVER_CONNECTION;
            SqlConnection sqlconnection = new SqlConnection(cs);
            sqlconnection.Open();
            // The transaction wraps only this read and is disposed in finally without a commit,
            // which for a SELECT leaves the data unchanged.
            SqlTransaction txn = sqlconnection.BeginTransaction();
            DataSet ds = new DataSet();
            try
            {
                string sql = "";
                sql = "SELECT * FROM VamRequestList2 where " + condition + " order by OrderNumber";
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql.ToString(), sqlconnection, txn);
                // The caller's SqlParameter objects are attached to this command; ADO.NET lets a
                // parameter belong to one collection at a time, so callers should pass new
                // parameter instances on each call.
                cmd.Parameters.AddRange(parameters);
                System.Data.SqlClient.SqlDataAdapter sqlda = new System.Data.SqlClient.SqlDataAdapter(cmd);
                // CommandTimeout is 1800 seconds, thirty minutes, for large view scans.
                cmd.CommandTimeout = 1800;

                // DoEvents lets the WinForms message loop run once before the blocking Fill so
                // pending repaints are processed; the interface is still unresponsive while Fill
                // itself runs.
                System.Windows.Forms.Application.DoEvents();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // finally disposes the transaction and closes the connection after success and
                // failure alike.
                txn.Dispose();
                sqlconnection.Close();
            }
            // The caller's DBAccess is cleared here because GetMemberAccountidFromKasrCode reuses
            // it for every loan below.
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.ResetFieldCount();
            if (commonFunction.isDataSetEmpty(ds))
            {
                return null;
            }
            else
            {
                List<LoanClass> ret = new List<LoanClass>();
                LoanClass l;
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    l = new LoanClass();

                    l.PersonCode = Convert.ToInt64(r["PersonnelCode"].ToString());
                    l.firstName = r["FirstName"].ToString();
                    l.lastName = r["LastName"].ToString();

                    l.FinishDate = Convert.ToInt64(r["FinishDate"].ToString());
                    l.GhestAmount = Convert.ToInt64(r["GhestAmount"].ToString());
                    l.GhestCode = Convert.ToInt64(r["GhestCode"].ToString());
                    l.GhestCount = Convert.ToInt64(r["GhestCount"].ToString());
                    l.ID = Convert.ToInt64(r["ID"].ToString());
                    l.LastGhestMonth = Convert.ToInt32(r["LastGhestMonth"].ToString());
                    l.LastGhestYear = Convert.ToInt32(r["LastGhestYear"].ToString());
                    // -1 marks an absent parent loan, member or heir; a SQL NULL turns into an
                    // empty string through ToString, which is what the inner test catches.
                    l.ParentVamId = -1;
                    if (r["ParentVamId"] != null)
                    {
                        if (!r["ParentVamId"].ToString().Equals(""))
                        {
                            l.ParentVamId = Convert.ToInt64(r["ParentVamId"].ToString());
                        }
                    }
                    l.MemberID = -1;
                    if (r["MemberID"] != null)
                    {
                        if (!r["MemberID"].ToString().Equals(""))
                        {
                            l.MemberID = Convert.ToInt64(r["MemberID"].ToString());
                        }
                    }
                    l.HeirId = -1;
                    if (r["HeirId"] != null)
                    {
                        if (!r["HeirId"].ToString().Equals(""))
                        {
                            l.HeirId = Convert.ToInt64(r["HeirId"].ToString());
                        }
                    }
                    l.OrderNumber = Convert.ToInt64(r["OrderNumber"].ToString());
                    l.PaymentAmount = Convert.ToInt64(r["PaymentAmount"].ToString());
                    l.RemainAmount = Convert.ToInt64(r["RemainAmount"].ToString());
                    // KarmozdDivision stays 0 when the column is empty, which selects the stored
                    // fee below.
                    l.KarmozdDivision = 0;
                    if (r["KarmozdDivision"] != null)
                        if (r["KarmozdDivision"].ToString() != "")
                            l.KarmozdDivision = Convert.ToInt32(r["KarmozdDivision"].ToString());

                    // With a positive KarmozdDivision the stored KarmozdAmount is not read; the
                    // fee is recomputed by CalcVamKarmozd with the static rate, the per-year split
                    // is discarded and only the total is kept. CalcVamKarmozd opens its own
                    // DBAccess for each such loan.
                    if (l.KarmozdDivision > 0)
                    {
                        float LoanFee = LoanManager.LoanFee;
                        List<KarmozdSalhayeAti> KarmozdSalhayeAti1 = new List<KarmozdSalhayeAti>();
                        long AllKarmozd = 0;
                        KarmozdSalhayeAti KarmozdSaleJari1 = new KarmozdSalhayeAti();

                        LoanManager.CalcVamKarmozd(l.PaymentAmount, l.KarmozdDivision, l.GhestAmount, LoanFee, l.PayDate, ref AllKarmozd, ref KarmozdSaleJari1, ref KarmozdSalhayeAti1);
                        l.KarmozdAmount = AllKarmozd;
                    }
                    else
                        l.KarmozdAmount = Convert.ToInt64(r["KarmozdAmount"].ToString());

                    l.LastGhestAmount = Convert.ToInt64(r["LastGhestAmount"].ToString());
                    l.ReqNum = r["ReqNum"].ToString();
                    l.RequestAmount = Convert.ToInt64(r["RequestAmount"].ToString());
                    l.RequestDate = Convert.ToInt64(r["RequestDate"].ToString());
                    l.PayDate = Convert.ToInt64(r["PayDate"].ToString());
                    l.state = (LoanState)Convert.ToInt32(r["LoanState"].ToString());
                    // VamNumber stays 0 when the column is empty or not numeric.
                    l.VamNumber = 0;
                    long.TryParse(r["VamNumber"].ToString(), out l.VamNumber);
                    l.VamAmountTypeID = -1;
                    if (r["VamAmountTypeID"] != null)
                    {
                        if (!r["VamAmountTypeID"].ToString().Equals(""))
                        {
                            l.VamAmountTypeID = Convert.ToInt64(r["VamAmountTypeID"].ToString());
                        }
                    }
                    l.TransferToCapitalAmount = -1;
                    if (r["TransferToCapitalAmount"] != null)
                    {
                        if (!r["TransferToCapitalAmount"].ToString().Equals(""))
                        {
                            l.TransferToCapitalAmount = Convert.ToInt64(r["TransferToCapitalAmount"].ToString());
                        }
                    }
                    // getZamenHa(long) opens a separate connection for every loan and gives an
                    // empty array when the loan has no guarantors.
                    l.zamenHa = getZamenHa(l.ID);
                    l.MemberNum = r["MemberNum"].ToString();
                    // Account linked to the installment deduction code GhestCode for the member,
                    // or for the heir when MemberID is not positive; -1 when there is no link.
                    l.MemberAccountId = this.GetMemberAccountidFromKasrCode(db, l.GhestCode, l.MemberID, l.HeirId);
                    // YearMonth, soorathesabdebt and soorathesabcred are set only for non-blank
                    // text, so whitespace-only values are skipped through Trim and the LoanClass
                    // defaults remain; KarmozdWayBankMarkazi and PayMonth below are likewise set
                    // only when non-empty.
                    if (r["YearMonth"] != null)
                        if (r["YearMonth"].ToString().Trim() != "")
                            l.YearMonth = int.Parse(r["YearMonth"].ToString());

                    if (r["soorathesabdebt"] != null)
                        if (r["soorathesabdebt"].ToString().Trim() != "")
                            l.soorathesabdebt = long.Parse(r["soorathesabdebt"].ToString());
                    if (r["soorathesabcred"] != null)
                        if (r["soorathesabcred"].ToString().Trim() != "")
                            l.soorathesabcred = long.Parse(r["soorathesabcred"].ToString());

                    if (r["KarmozdWayBankMarkazi"] != null)
                    {
                        if (!r["KarmozdWayBankMarkazi"].ToString().Equals(""))
                        {
                            l.KarmozdWayBankMarkazi = Convert.ToInt32(r["KarmozdWayBankMarkazi"].ToString());
                        }
                    }
                    if (r["PayMonth"] != null)
                    {
                        if (!r["PayMonth"].ToString().Equals(""))
                        {
                            l.PayMonth = Convert.ToInt32(r["PayMonth"].ToString());
                        }
                    }
                    // BelaAvaz and DocId default to 0; BelaAvaz uses TryParse, so a non-numeric
                    // value also gives 0, while a non-numeric docid makes int.Parse throw.
                    int bb = 0;
                    if (r["BelaAvaz"] != null)
                        if (r["BelaAvaz"].ToString() != "")
                            int.TryParse(r["BelaAvaz"].ToString(), out bb);
                    l.BelaAvaz = bb;
                    int docid = 0;
                    if (r["docid"] != null)
                        if (r["docid"].ToString() != "")
                            docid = int.Parse(r["docid"].ToString());
                    l.DocId = docid;
                    ret.Add(l);
                }

                return ret.ToArray();
            }


        }




        /// <summary>
        /// Returns loans matching condition as a raw DataTable with an extra VamZamenCount column
        /// holding the number of guarantors of each loan, or null when nothing matches. The left
        /// join keeps loans without guarantors with a count of 0, and because of the COUNT
        /// aggregate every selected view column must appear in the GROUP BY tail.
        /// AppSetting.LoanCenterID 2300 reads the VamRequestList view, any other value
        /// VamRequestList2, each with its own tail.
        /// </summary>
        public DataTable GetLoansAsDataTable(common.DBAccess db, string condition)
        {

            // GROUP BY and ORDER BY tail for VamRequestList, appended directly after condition, so
            // condition must be a plain boolean expression with no clauses of its own. A column
            // added to the view must be added to this list as well, or the SELECT with
            // VamRequestList.* cannot be grouped.
            string gr = " group by VamRequestList.id,VamRequestList.MemberID,VamRequestList.ReqNum,VamRequestList.RequestDate,VamRequestList.RequestAmount,VamRequestList.LoanState,VamRequestList.OrderNumber,\r\n" +
                "\t   VamRequestList.PaymentAmount,VamRequestList.RemainAmount,VamRequestList.GhestCode,VamRequestList.GhestAmount,VamRequestList.GhestCount,VamRequestList.LastGhestYear,\r\n" +
               "\t   VamRequestList.LastGhestMonth,VamRequestList.LastGhestAmount,VamRequestList.FinishDate,VamRequestList.PayDate,VamRequestList.KarmozdAmount,VamRequestList.SendToCenterState,\r\n" +
               "\t   VamRequestList.SendToCenterDate,VamRequestList.FromCenterDeliveryDate,VamRequestList.docId,VamRequestList.HeirId,VamRequestList.VamAmountTypeID,VamRequestList.TransferToCapitalAmount,VamRequestList.ParentVamId,\r\n" +
               "\t   VamRequestList.VamNumber,VamRequestList.docIdDeactiveMeberOfRegion,VamRequestList.KarmozdWayBankMarkazi,VamRequestList.PayMonth,VamRequestList.KarmozdFee,\r\n" +
               "\t   VamRequestList.KarmozdDivision,VamRequestList.KarmozdDocId,VamRequestList.LastKarmozd,VamRequestList.VamSeri,VamRequestList.YearMonth,VamRequestList.PayYear,\r\n" +
               "\t   VamRequestList.KarmozdSalhayeAti,VamRequestList.PersonnelCode,VamRequestList.FirstName,VamRequestList.LastName,VamRequestList.AreaCodeID,\r\n" +
               "\t   VamRequestList.AccountNum,VamRequestList.HeirRow,VamRequestList.MemberNum,VamRequestList.soorathesabdebt,VamRequestList.soorathesabcred,VamRequestList.BelaAvaz\r\n" +
               "       order by VamRequestList.OrderNumber";

            // Same tail for VamRequestList2; each list has to follow the columns of its own view.
            string gr2 = "group by VamRequestList2.id,VamRequestList2.MemberID,VamRequestList2.ReqNum,VamRequestList2.RequestDate,VamRequestList2.RequestAmount,VamRequestList2.LoanState,VamRequestList2.OrderNumber,\r\n" +
                "\t   VamRequestList2.PaymentAmount,VamRequestList2.RemainAmount,VamRequestList2.GhestCode,VamRequestList2.GhestAmount,VamRequestList2.GhestCount,VamRequestList2.LastGhestYear,\r\n" +
               "\t   VamRequestList2.LastGhestMonth,VamRequestList2.LastGhestAmount,VamRequestList2.FinishDate,VamRequestList2.PayDate,VamRequestList2.KarmozdAmount,VamRequestList2.SendToCenterState,\r\n" +
               "\t   VamRequestList2.SendToCenterDate,VamRequestList2.FromCenterDeliveryDate,VamRequestList2.docId,VamRequestList2.HeirId,VamRequestList2.VamAmountTypeID,VamRequestList2.TransferToCapitalAmount,VamRequestList2.ParentVamId,\r\n" +
               "\t   VamRequestList2.VamNumber,VamRequestList2.docIdDeactiveMeberOfRegion,VamRequestList2.KarmozdWayBankMarkazi,VamRequestList2.PayMonth,VamRequestList2.KarmozdFee,\r\n" +
               "\t   VamRequestList2.KarmozdDivision,VamRequestList2.KarmozdDocId,VamRequestList2.LastKarmozd,VamRequestList2.VamSeri,VamRequestList2.YearMonth,VamRequestList2.PayYear,\r\n" +
               "\t   VamRequestList2.KarmozdSalhayeAti,VamRequestList2.PersonnelCode,VamRequestList2.FirstName,VamRequestList2.LastName,VamRequestList2.AreaCodeID,\r\n" +
               "\t   VamRequestList2.AccountNum,VamRequestList2.HeirRow,VamRequestList2.MemberNum,VamRequestList2.soorathesabdebt,VamRequestList2.soorathesabcred,VamRequestList2.BelaAvaz\r\n" +
               "       order by VamRequestList2.OrderNumber";

            string cs = SQLDB.SQL_SERVER_CONNECTION;
            SqlConnection sqlconnection = new SqlConnection(cs);
            sqlconnection.Open();
            SqlTransaction txn = sqlconnection.BeginTransaction();
            DataSet ds = new DataSet();
            try
            {
                string sql = "";
                // condition sits between WHERE and the GROUP BY tail, so any unqualified column
                // name in it must be unambiguous between the view and VamZamen.
                if (AppSetting.LoanCenterID == 2300)
                    sql = "SELECT VamRequestList.*,count(VamZamen.VamId) VamZamenCount FROM VamRequestList left join VamZamen on VamRequestList.id=VamZamen.VamId where " + condition + gr;
                else
                    sql = "SELECT VamRequestList2.*,count(VamZamen.VamId) VamZamenCount FROM VamRequestList2 left join VamZamen on VamRequestList2.id=VamZamen.VamId where " + condition + gr2;
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql.ToString(), sqlconnection, txn);
                System.Data.SqlClient.SqlDataAdapter sqlda = new System.Data.SqlClient.SqlDataAdapter(cmd);
                cmd.CommandTimeout = 1800;

                System.Windows.Forms.Application.DoEvents();
                sqlda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                txn.Dispose();
                sqlconnection.Close();
            }

            if (commonFunction.isDataSetEmpty(ds))
                return null;
            else
                return ds.Tables[0];
        }

        /// <summary>
        /// Finds the account linked to a deduction code (KossooratCodes.Code) for a member, or for
        /// a heir when MemebrID is 0 or less. Returns -1 when there is no link; with several links
        /// the first row is used. The caller's DBAccess condition and field list are reset and its
        /// SelectSql replaced.
        /// </summary>
        public long GetMemberAccountidFromKasrCode(common.DBAccess db, long kasrCode, long MemebrID, long HeirID)
        {
            db.RemoveCondition();
            db.ResetFieldCount();
            if (MemebrID > 0)
                db.SelectSql = "select MemberAcountIDs.accountid from MemberAcountIDs inner join KossooratCodes on MemberAcountIDs.KossoratCodeID=KossooratCodes.ID " +
                    " where KossooratCodes.Code=" + kasrCode.ToString() + " and  MemberId=" + MemebrID.ToString();
            else
                db.SelectSql = "select HeirAcountIDs.accountid from HeirAcountIDs inner join KossooratCodes on HeirAcountIDs.KossoratCodeID=KossooratCodes.ID " +
                   " where KossooratCodes.Code=" + kasrCode.ToString() + " and  HeirID=" + HeirID.ToString();
            DataSet ds = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(ds))
                return -1;
            else
            {
                if (ds.Tables[0].Rows[0][0] == null)
                    return -1;
                else if (ds.Tables[0].Rows[0][0] == (object)"")
                    return -1;
                else
                    return long.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
        }


        /// <summary>
        /// Returns the member account links matching condition, each with its deduction code,
        /// installment flag IsGhest, the code's parent account and the member's ShredShareAmount
        /// for that code, or an empty array, not null, when none match. The ShredShareAmount
        /// subquery takes the first matching MemberHeirDeductionsCodes row and falls back to 0.
        /// condition follows WHERE and may use the aliases ma, k and p.
        /// </summary>
        public MemberAccountsClass[] GetMemberAccounts(common.DBAccess db, string condition)
        {
            List<MemberAccountsClass> list = new List<MemberAccountsClass>();
            // KossooratCodes is left-joined, so a link without a code returns empty Code, IsGhest,
            // ParentAccountID and RegionId, and the Parse calls below throw; every link row needs
            // a matching deduction code.
            string selectSql = "select ma.id,ma.PersonelCode,0 as HeirRow,ma.MemberId,ma.AccountID "
                            + ",ma.KossoratCodeID,k.Code,k.IsGhest,k.accountId as ParentAccountID  "
                            + ",isnull((select top 1 mhd.ShredShareAmount from MemberHeirDeductionsCodes mhd where mhd.memberID=ma.MemberId and k.Code=mhd.DeductionsCodeID),0) ShredShareAmount"
                            + ",k.RegionId   from MemberAcountIDs ma left join KossooratCodes k on ma.KossoratCodeID=k.ID "
                            + "left join  Personnel p on p.PersonnelCode=ma.PersonelCode and k.RegionId=p.AreaCodeID where " + condition;
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.SelectSql = selectSql;
            DataSet ds = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(ds))
                return list.ToArray();
            else
            {
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    MemberAccountsClass a = new MemberAccountsClass();
                    a.ID = long.Parse(r["ID"].ToString());
                    a.PersonelCode = long.Parse(r["PersonelCode"].ToString());
                    a.MemberId = long.Parse(r["MemberId"].ToString());
                    a.AccountID = long.Parse(r["AccountID"].ToString());
                    a.KossoratCodeID = int.Parse(r["KossoratCodeID"].ToString());
                    a.KasrCode = int.Parse(r["Code"].ToString());

                    a.IsGhest = int.Parse(r["IsGhest"].ToString());
                    a.ParentAccountID = long.Parse(r["ParentAccountID"].ToString());
                    a.ShredShareAmount = long.Parse(r["ShredShareAmount"].ToString());
                    a.RegionId = long.Parse(r["RegionId"].ToString());
                    
                    list.Add(a);
                }
                return list.ToArray();
            }
        }

        /// <summary>
        /// Finds the OtherMemberAccounts account of the given AccountTypes value for a person:
        /// HeirRow 0 or less searches members by personnel code, a positive HeirRow searches the
        /// heir with that parent code and row. Returns 0 when nothing matches; with several matches
        /// the first row is used.
        /// </summary>
        public static long GetOtherMemberAccount(common.DBAccess db, long personelCode, long HeirRow, AccountingEngin.AccountTypes acctype)
        {
            string selectSql = "";
            if (HeirRow <= 0)
                selectSql = "select accountId from OtherMemberAccounts where memberid in(select id from member" +
                    " where PersonelCode=" + personelCode.ToString() + ") and AccountState=" + ((int)acctype).ToString();
            else
                selectSql = "select accountId from OtherMemberAccounts where HeirId in" +
                    "(select id from Heir where ParentPersonnelCode=" + personelCode.ToString() + " and HeirRow="
                    + HeirRow.ToString() + ") and AccountState=" + ((int)acctype).ToString();
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.SelectSql = selectSql;
            DataSet ds = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(ds))
                return 0;
            else
                return long.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// Same lookup by id instead of personnel code: MemberId is a member id, or a heir id when
        /// isHeir is true, and is compared directly without going through Member or Heir. Returns 0
        /// when nothing matches.
        /// </summary>
        public static long GetOtherMemberAccount(common.DBAccess db, long MemberId, bool isHeir, AccountingEngin.AccountTypes acctype)
        {
            string selectSql = "";
            if (!isHeir)
                selectSql = "select accountId from OtherMemberAccounts where memberid=" + MemberId.ToString()
                    + " and AccountState=" + ((int)acctype).ToString();
            else
                selectSql = "select accountId from OtherMemberAccounts where HeirId=" + MemberId.ToString()
                    + " and AccountState=" + ((int)acctype).ToString();
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.SelectSql = selectSql;
            DataSet ds = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(ds))
                return 0;
            else
                return long.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// Sums RemainAmount and ShredShareAmount over MemberHeirDeductionsCodes rows that belong
        /// to members. With a condition, totals are per deduction code over all matching members
        /// and memberID and HeirID come back as 0; with an empty condition, totals are per member,
        /// heir and code across the whole table. condition may use the aliases mh and m, for
        /// example m.PersonelCode=12345 as GetMembers passes. Returns an empty array when nothing
        /// matches.
        /// </summary>
        public MemberHeirDeductionsCodes[] GetMemberDeDuctionCodes(common.DBAccess db, string condition)
        {
            List<MemberHeirDeductionsCodes> list = new List<MemberHeirDeductionsCodes>();
            string selectSql = "";
            if (condition != "")
                selectSql = "select  0 as memberID,0 as HeirID, mh.DeductionsCodeID,sum(mh.RemainAmount) RemainAmount, sum(mh.ShredShareAmount) ShredShareAmount "
                    + " from MemberHeirDeductionsCodes mh inner join Member m on mh.memberID=m.ID where mh.memberID is not null and " + condition
                    + " group by mh.DeductionsCodeID ";
            else
                selectSql = "select mh.memberID, mh.HeirID, mh.DeductionsCodeID,sum(mh.RemainAmount) RemainAmount, sum(mh.ShredShareAmount) ShredShareAmount "
                + " from MemberHeirDeductionsCodes mh inner join Member m on mh.memberID=m.ID where mh.memberID is not null "
                + " group by mh.memberID, mh.HeirID,mh.DeductionsCodeID ";

            db.RemoveCondition();
            db.RemoveOrderBy();
            db.SelectSql = selectSql;
            DataSet ds = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(ds))
                return list.ToArray();
            else
            {
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    MemberHeirDeductionsCodes m = new MemberHeirDeductionsCodes();
                    m.ID = 0;
                    m.memberID = long.Parse(r["memberID"].ToString());
                    // HeirID is read with int.Parse, so its text must be a number that fits in an
                    // int.
                    m.HeirID = int.Parse(r["HeirID"].ToString());
                    m.DeductionsCodeID = long.Parse(r["DeductionsCodeID"].ToString());
                    m.RemainAmount = long.Parse(r["RemainAmount"].ToString());
                    m.ShredShareAmount = long.Parse(r["ShredShareAmount"].ToString());
                    list.Add(m);
                }
                return list.ToArray();
            }
        }

        /// <summary>
        /// Loads members matching condition with personnel data, region, summed ShredShareAmount
        /// and, per member, deduction-code totals, loans and account links; returns null when none
        /// match. It opens its own DBAccess with KeepConnection and closes it at the end. The
        /// nested calls reuse that DBAccess and overwrite its SelectSql, which works because the
        /// member rows are already in memory. Loans come from GetLoans, so every member costs a
        /// view query plus further queries per loan.
        /// </summary>
        public MemberClass[] GetMembers(string condition, string OrderBy)
        {
            
                // BirthDate values between 0 and 13,000,000 get 13,000,000 added, turning a
                // six-digit date into eight digits: 650312 becomes 13650312. Every non-aggregated
                // column is repeated in GROUP BY because ShredShareAmount is a SUM over the
                // member's deduction-code rows; condition sits right before GROUP BY, so it must
                // be a plain filter.
                string selectSql = " SELECT     Member.ID AS MemberId, Member.MembershipStartDate, Personnel.PersonnelCode, " +
                #region
                 " BirthDate =case when (Personnel.BirthDate<13000000 and Personnel.BirthDate>0) then Personnel.BirthDate +13000000 else Personnel.BirthDate end, Personnel.NationalCode, Personnel.FirstName, Personnel.LastName, " +
                    " ActiveRegions.ID AS RegionId, ActiveRegions.Code AS RegionCode,  " +
                    " ActiveRegions.Title AS RegionTitle, Personnel.NetPayments, Personnel.NetHokm,  " +
                    " Personnel.AcountNum,sum(MemberHeirDeductionsCodes.ShredShareAmount) ShredShareAmount,  " +
                    " Personnel.FatherName, Personnel.BirthCertificate, Personnel.BirthPlace, Personnel.OrganizationalUnitDesc, Personnel.SumTotal,  Personnel.PhoneNum, Personnel.Email, Personnel.Address, " +
                    " Personnel.EmployeeTypeID , Personnel.IsManuallyCreated ,  Member.creditorAcountID, Member.DebtorAcountID, Member.DeductionsCodeID, Member.MemberNum, Member.AvordehAvalieh," +
                    "isnull(AreaCodeID_Old,0) as AreaCodeID_Old  " +
                    " FROM         Member left JOIN " +
                    "               MemberHeirDeductionsCodes on  Member.ID=MemberHeirDeductionsCodes.memberID left JOIN " +
                    "                Personnel ON Member.PersonelCode = Personnel.PersonnelCode left JOIN " +
                    "               ActiveRegions ON Personnel.AreaCodeID = ActiveRegions.ID  where " + condition + " group by " +
                    " Member.ID, Member.MembershipStartDate, Personnel.PersonnelCode,Personnel.BirthDate,  Personnel.NationalCode, Personnel.FirstName, Personnel.LastName, " +
                    "   \r\n                  ActiveRegions.ID,ActiveRegions.Code, ActiveRegions.Title,Personnel.NetPayments,Personnel.NetHokm, " +
                     "           Personnel.AcountNum ,Personnel.FatherName, \r\n" +
                    "\t\t          Personnel.BirthCertificate, Personnel.BirthPlace, Personnel.OrganizationalUnitDesc, Personnel.SumTotal,  \r\n" +
                    "\t\t        Personnel.PhoneNum, Personnel.Email, Personnel.Address, " +
                     "           Personnel.EmployeeTypeID , Personnel.IsManuallyCreated ,  Member.creditorAcountID, \r\n" +
                    "\t\t        Member.DebtorAcountID, Member.DeductionsCodeID, Member.MemberNum, Member.AvordehAvalieh,AreaCodeID_Old";
                #endregion
            common.DBAccess db = common.commonFunction.getDB();
            db.KeepConnection = true;
            db.SelectSql = selectSql;
            // A null OrderBy skips ordering; an empty string is still passed to SetOrderBy, as
            // GetMember does.
            if (OrderBy != null)
                db.SetOrderBy(OrderBy);
            DataSet ds = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(ds))
            {
                db.Clear();
                db.DisConnect();
                return null;
            }
            else
            {
                List<MemberClass> members = new List<MemberClass>();
                MemberClass m;



                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    m = new MemberClass();
                    m.AcountNum = r["AcountNum"].ToString();
                    m.CreditorAccountId = 0;
                    m.DebtorAccountId = 0;
                    m.PersonCode = Convert.ToInt64(r["PersonnelCode"].ToString());
                    m.firstName = r["FirstName"].ToString();
                    m.lastName = r["LastName"].ToString();
                    m.FatherName = r["FatherName"].ToString();
                    m.BirthCertificate = r["BirthCertificate"].ToString();
                    m.BirthPlace = "";
                    if (r["BirthPlace"] != null)
                        m.BirthPlace = r["BirthPlace"].ToString();
                    m.PhoneNum = "";

                    // An EmployeeTypeID of 0, below 0 or non-numeric gives EmployType.sayer1;
                    // otherwise the number is cast to EmployType, and a cast accepts values that
                    // have no named member.
                    long ett = 0;
                    long.TryParse(r["EmployeeTypeID"].ToString(), out ett);
                    if (ett > 0)
                        m.employType = (EmployType)Convert.ToInt32(r["EmployeeTypeID"].ToString());
                    else
                        m.employType = EmployType.sayer1;
                    if (r["PhoneNum"] != null)
                        m.PhoneNum = r["PhoneNum"].ToString();
                    m.Email = "";
                    if (r["Email"] != null)
                        m.Email = r["Email"].ToString();
                    m.Address = "";
                    if (r["Address"] != null)
                        m.Address = r["Address"].ToString();
                    m.OrganizationalUnitDesc = r["OrganizationalUnitDesc"].ToString();
                    m.MemberId = Convert.ToInt64(r["MemberId"].ToString());
                    m.MembershipStartDate = Convert.ToInt64(r["MembershipStartDate"].ToString());
                    m.NationalCode = r["NationalCode"].ToString();
                    m.NetHokm = Convert.ToInt64(r["NetHokm"].ToString());
                    m.NetPayments = Convert.ToInt64(r["NetPayments"].ToString());
                    m.SumTotal = Convert.ToInt64(r["SumTotal"].ToString());
                    // Deduction totals are filtered by personnel code through the m alias, so all
                    // Member rows sharing that code contribute to the sums.
                    m.DeductionsCode =
                        GetMemberDeDuctionCodes(db, " m.PersonelCode=" + Convert.ToInt64(r["PersonnelCode"].ToString()).ToString());
                    m.regionCode = Convert.ToInt64(r["RegionCode"].ToString());
                    m.regionId = Convert.ToInt64(r["RegionId"].ToString());
                    m.regionTitle = r["RegionTitle"].ToString();
                    m.BirthDate = Convert.ToInt64(r["BirthDate"].ToString());
                    m.AreaCodeID_Old = Convert.ToInt64(r["AreaCodeID_Old"].ToString());
                    m.ShredShareAmount = 0;
                    // TryParse stores 0 on failure, so a member without deduction rows keeps a
                    // ShredShareAmount of 0.
                    long.TryParse(r["ShredShareAmount"].ToString(), out m.ShredShareAmount);
                    // IsManuallyCreated is true only when the column's text is exactly 1.
                    m.IsManuallyCreated = r["IsManuallyCreated"].ToString().Equals("1");
                    m.loans = GetLoans(db, "MemberID=" + m.MemberId.ToString());
                    m.Accounts = GetMemberAccounts(db, "MemberID=" + m.MemberId.ToString());
                    m.MemberNum = r["MemberNum"] == null ? "" : r["MemberNum"].ToString();
                    // AvordehAvalieh falls back to 0 both for a SQL NULL and for blank text.
                    if (r["AvordehAvalieh"] != null)
                        if (r["AvordehAvalieh"].ToString().Trim() != "")
                            m.AvordehAvalieh = long.Parse(r["AvordehAvalieh"].ToString());
                        else m.AvordehAvalieh = 0;
                    else m.AvordehAvalieh = 0;
                    members.Add(m);
                }
                db.Clear();
                db.DisConnect();

                return members.ToArray();
            }
        }

        /// <summary>
        /// Light member list with only member id, personnel code and names, using an inner join so
        /// members without a Personnel row are left out. The connection is closed before the rows
        /// are mapped; returns null when nothing matches.
        /// </summary>
        public MemberSimpleClass[] GetMembersSimple(string condition, string OrderBy)
        {
            string selectSql = " SELECT     Member.ID AS MemberId, Personnel.PersonnelCode, " +
                " Personnel.FirstName, Personnel.LastName  " +
                " FROM         Member INNER JOIN " +
                "                       Personnel ON Member.PersonelCode = Personnel.PersonnelCode ";
            common.DBAccess db = common.commonFunction.getDB();
            db.SelectSql = selectSql;
            db.SetCondition(condition);
            if (OrderBy != null)
                db.SetOrderBy(OrderBy);
            DataSet ds = db.GetDataSet();
            db.Clear();
            db.DisConnect();
            if (commonFunction.isDataSetEmpty(ds))
                return null;
            else
            {
                List<MemberSimpleClass> members = new List<MemberSimpleClass>();
                MemberSimpleClass m;
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    m = new MemberSimpleClass();
                    m.firstName = r["FirstName"].ToString();
                    m.lastName = r["LastName"].ToString();
                    m.MemberId = Convert.ToInt64(r["MemberId"].ToString());
                    m.PersonCode = Convert.ToInt64(r["PersonnelCode"].ToString());

                    members.Add(m);
                }
                return members.ToArray();
            }
        }

        /// <summary>
        /// Finds the owner of an account: first a Personnel row linked through MemberAcountIDs,
        /// otherwise a Heir row linked through HeirAcountIDs. The returned object exists in every
        /// case; when neither lookup finds a row, its fields keep their defaults. ShabaNum is read
        /// from the Email column in both branches. The caller's DBAccess table and condition are
        /// changed.
        /// </summary>
        public MemberSimpleClass GetMemberSimple(common.DBAccess db, long AccountID)
        {
            MemberSimpleClass ret = new MemberSimpleClass();
            db.RemoveOrderBy();
            db.SetTableName("Personnel");
            db.SetCondition("PersonnelCode IN(SELECT PersonelCode FROM MemberAcountIDs WHERE AccountID =" + AccountID.ToString() + ")");
            DataSet ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                ret.PersonCode = long.Parse(ds.Tables[0].Rows[0]["PersonnelCode"].ToString());
                ret.firstName = ds.Tables[0].Rows[0]["firstName"].ToString();
                ret.lastName = ds.Tables[0].Rows[0]["lastName"].ToString();
                ret.AccountNum = "";
                if (ds.Tables[0].Rows[0]["AcountNum"] != null)
                    ret.AccountNum = ds.Tables[0].Rows[0]["AcountNum"].ToString();
                ret.ShabaNum = "";
                if (ds.Tables[0].Rows[0]["Email"] != null)
                    ret.ShabaNum = ds.Tables[0].Rows[0]["Email"].ToString();
                ret.HeirRow = 0;
                return ret;
            }
            else
            {
                db.SetTableName("Heir");
                // A heir matches when its parent code and its row each appear among the account's
                // HeirAcountIDs rows; the two IN lists are tested separately, not as a pair.
                db.SetCondition("ParentPersonnelCode IN(SELECT HeirPersCode FROM HeirAcountIDs WHERE AccountID ="
                    + AccountID.ToString() + ") and HeirRow in("
                    + "SELECT HeirRow FROM HeirAcountIDs WHERE AccountID =" + AccountID.ToString() + ")");
                ds = db.GetDataSet();
                if (!commonFunction.isDataSetEmpty(ds))
                {
                    ret.PersonCode = long.Parse(ds.Tables[0].Rows[0]["ParentPersonnelCode"].ToString());
                    ret.firstName = ds.Tables[0].Rows[0]["firstName"].ToString();
                    ret.lastName = ds.Tables[0].Rows[0]["lastName"].ToString();
                    ret.AccountNum = "";
                    if (ds.Tables[0].Rows[0]["AccountNum"] != null)
                        ret.AccountNum = ds.Tables[0].Rows[0]["AccountNum"].ToString();
                    ret.ShabaNum = "";
                    if (ds.Tables[0].Rows[0]["Email"] != null)
                        ret.ShabaNum = ds.Tables[0].Rows[0]["Email"].ToString();
                    // HeirRow is parsed only for heirs; the member branch sets it to 0.
                    ret.HeirRow = int.Parse(ds.Tables[0].Rows[0]["HeirRow"].ToString());
                    return ret;
                }
                else
                    return ret;
            }
        }

        /// <summary>
        /// Maps Personnel rows joined with ActiveRegions into MemberClass objects for people
        /// handled as non-members: MemberId, MembershipStartDate and both account ids are -1,
        /// ShredShareAmount is 0, loans is null, and no deduction codes or accounts are loaded.
        /// Unlike GetMembers, EmployeeTypeID, BirthPlace and BirthDate are parsed without fallback,
        /// so an empty EmployeeTypeID or BirthDate makes Convert throw. Returns null when nothing
        /// matches.
        /// </summary>
        public MemberClass[] GetNotMembersPersons(string condition, string OrderBy)
        {
            string selectSql = " SELECT  Personnel.*, ActiveRegions.Title AS RegionTitle, " +
                               " ActiveRegions.Code AS RegionCode FROM         ActiveRegions INNER JOIN " +
                                "                       Personnel ON ActiveRegions.ID = Personnel.AreaCodeID";
            common.DBAccess db = common.commonFunction.getDB();
            db.SelectSql = selectSql;
            db.SetCondition(condition);
            if (OrderBy != null)
                db.SetOrderBy(OrderBy);
            DataSet ds = db.GetDataSet();
            db.Clear();
            db.DisConnect();
            if (commonFunction.isDataSetEmpty(ds))
                return null;
            else
            {
                List<MemberClass> members = new List<MemberClass>();
                MemberClass m;



                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    m = new MemberClass();
                    m.AcountNum = r["AcountNum"].ToString();
                    m.CreditorAccountId = -1;
                    m.DebtorAccountId = -1;
                    m.PersonCode = Convert.ToInt64(r["PersonnelCode"].ToString());
                    m.firstName = r["FirstName"].ToString();
                    m.lastName = r["LastName"].ToString();
                    m.FatherName = r["FatherName"].ToString();
                    m.BirthCertificate = r["BirthCertificate"].ToString();
                    m.BirthPlace = r["BirthPlace"].ToString();
                    m.BirthDate = Convert.ToInt64(r["BirthDate"].ToString());
                    m.employType = (EmployType)Convert.ToInt32(r["EmployeeTypeID"].ToString());
                    m.PhoneNum = "";
                    if (r["PhoneNum"] != null)
                        m.PhoneNum = r["PhoneNum"].ToString();
                    m.Email = "";
                    if (r["Email"] != null)
                        m.Email = r["Email"].ToString();
                    m.Address = "";
                    if (r["Address"] != null)
                        m.Address = r["Address"].ToString();
                    m.OrganizationalUnitDesc = r["OrganizationalUnitDesc"].ToString();
                    m.MemberId = -1;
                    m.MembershipStartDate = -1;
                    m.NationalCode = r["NationalCode"].ToString();
                    m.NetHokm = Convert.ToInt64(r["NetHokm"].ToString());
                    m.NetPayments = Convert.ToInt64(r["NetPayments"].ToString());
                    m.SumTotal = Convert.ToInt64(r["SumTotal"].ToString());
                    m.regionCode = Convert.ToInt64(r["RegionCode"].ToString());
                    m.regionId = Convert.ToInt64(r["AreaCodeID"].ToString());
                    m.regionTitle = r["RegionTitle"].ToString();
                    m.AreaCodeID_Old = Convert.ToInt64(r["AreaCodeID_Old"].ToString());

                    m.ShredShareAmount = 0;
                    m.IsManuallyCreated = r["IsManuallyCreated"].ToString().Equals("1");
                    m.loans = null;
                    members.Add(m);
                }
                return members.ToArray();
            }
        }

        /// <summary>
        /// Returns the first member with this personnel code, or null. It runs the full GetMembers
        /// load, loans and accounts included.
        /// </summary>
        public MemberClass GetMember(long PersonCode)
        {
            string condition = "(Personnel.PersonnelCode=" + PersonCode.ToString() + ")";
            MemberClass[] mem = GetMembers(condition, "");
            if (mem == null)
                return null;
            else
                return mem[0];
        }

        /// <summary>
        /// Loan-amount ranges for GetGhestCount, scanned in array order; null makes every nonzero
        /// amount get one installment.
        /// </summary>
        public static AccountingEngin.LoanRangeClass[] LoanRanges = null;

        /// <summary>
        /// Returns the installment count of the first range whose Max is at least LoanAmount, so
        /// the ranges must be ordered by ascending Max. An amount above every Max gets the last
        /// range's count; 0 gives 0 and an empty array gives 1. Example with ranges (Max
        /// 10,000,000, 10 installments) and (Max 30,000,000, 20 installments): 8,000,000 gives 10,
        /// 25,000,000 gives 20 and 50,000,000 also gives 20.
        /// </summary>
        public int GetGhestCount(long LoanAmount)
        {
            if (LoanAmount == 0)
                return 0;

            if (LoanRanges == null)
                return 1;
            else
            {
                int ret = 1;
                foreach (AccountingEngin.LoanRangeClass l in LoanRanges)
                {
                    ret = l.GhestCount;
                    if (LoanAmount <= l.Max)
                    {
                        return l.GhestCount;
                    }

                }
                return ret;
            }

        }

        /// <summary>
        /// Heirs without any HeirAcountIDs row, that is, heirs with no account link.
        /// </summary>
        public HeirClass[] GetHeirsNotMember(string OrderBy)
        {
            string condition = " Heir.ID not in (select distinct HeirID from HeirAcountIDs)";
            return GetHeirs(condition, OrderBy);
        }

        /// <summary>
        /// Heirs that have at least one HeirAcountIDs row.
        /// </summary>
        public HeirClass[] GetHeirsMember(string OrderBy)
        {
            string condition = " Heir.ID in (select distinct HeirID from HeirAcountIDs)";
            return GetHeirs(condition, OrderBy);
        }

        /// <summary>
        /// Heir version of GetMemberAccounts: returns the HeirAcountIDs links matching condition
        /// with code, installment flag, parent account and ShredShareAmount (first match, else 0),
        /// or an empty array. Here both joins are inner, so a link is kept only when its code
        /// exists and the heir's Personnel row lies in the code's region. condition may use the
        /// aliases ha, k and p.
        /// </summary>
        public HeirAccountsClass[] GetHeirAccounts(common.DBAccess db, string condition)
        {
            List<HeirAccountsClass> list = new List<HeirAccountsClass>();
            string selectSql = "select ha.id,ha.HeirPersCode,ha.HeirRow,ha.HeirID,ha.AccountID, "
                + "ha.KossoratCodeID,k.Code,k.IsGhest,k.accountId as ParentAccountID  "
                + ",isnull((select top 1 mhd.ShredShareAmount from MemberHeirDeductionsCodes mhd "
                + "where mhd.HeirID=ha.HeirID and k.Code=mhd.DeductionsCodeID),0) ShredShareAmount  "
                + "from HeirAcountIDs ha inner join KossooratCodes k on ha.KossoratCodeID=k.ID "
                + "inner join  Personnel p on p.PersonnelCode=ha.HeirPersCode and k.RegionId=p.AreaCodeID"
                + " where " + condition;
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.SelectSql = selectSql;
            DataSet ds = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(ds))
                return list.ToArray();
            else
            {
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    HeirAccountsClass a = new HeirAccountsClass();
                    a.ID = long.Parse(r["ID"].ToString());
                    a.HeirPersCode = long.Parse(r["HeirPersCode"].ToString());
                    a.HeirRow = int.Parse(r["HeirRow"].ToString());
                    a.HeirID = long.Parse(r["HeirID"].ToString());
                    a.AccountID = long.Parse(r["AccountID"].ToString());
                    a.KossoratCodeID = int.Parse(r["KossoratCodeID"].ToString());
                    a.KasrCode = int.Parse(r["Code"].ToString());

                    a.IsGhest = int.Parse(r["IsGhest"].ToString());
                    a.ParentAccountID = long.Parse(r["ParentAccountID"].ToString());
                    a.ShredShareAmount = long.Parse(r["ShredShareAmount"].ToString());


                    list.Add(a);
                }
                return list.ToArray();
            }
        }

        /// <summary>
        /// Heir version of GetMemberDeDuctionCodes over rows with a HeirID, joined to Heir under
        /// alias H. With a condition, totals are per deduction code with memberID and HeirID set to
        /// 0; with an empty condition, totals are per member, heir and code across the table.
        /// Returns an empty array when nothing matches.
        /// </summary>
        public MemberHeirDeductionsCodes[] GetHeirDeDuctionCodes(common.DBAccess db, string condition)
        {
            List<MemberHeirDeductionsCodes> list = new List<MemberHeirDeductionsCodes>();
            string selectSql = "";
            if (condition != "")
                selectSql = "select  0 as memberID,0 as HeirID, mh.DeductionsCodeID,sum(mh.RemainAmount) RemainAmount, sum(mh.ShredShareAmount) ShredShareAmount "
                    + " from MemberHeirDeductionsCodes mh inner join Heir H on mh.HeirID=H.ID where mh.HeirID is not null and " +
                    condition + " group by mh.DeductionsCodeID ";
            else
                selectSql = "select mh.memberID, mh.HeirID, mh.DeductionsCodeID,sum(mh.RemainAmount) RemainAmount, sum(mh.ShredShareAmount) ShredShareAmount "
                + " from MemberHeirDeductionsCodes mh inner join Heir H on mh.HeirID=H.ID where mh.HeirID is not null "
                + " group by mh.memberID, mh.HeirID,mh.DeductionsCodeID ";

            db.RemoveCondition();
            db.RemoveOrderBy();
            db.SelectSql = selectSql;
            DataSet ds = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(ds))
                return list.ToArray();
            else
            {
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    MemberHeirDeductionsCodes m = new MemberHeirDeductionsCodes();
                    m.ID = 0;
                    m.memberID = long.Parse(r["memberID"].ToString());
                    m.HeirID = int.Parse(r["HeirID"].ToString());
                    m.DeductionsCodeID = long.Parse(r["DeductionsCodeID"].ToString());
                    m.RemainAmount = long.Parse(r["RemainAmount"].ToString());
                    m.ShredShareAmount = long.Parse(r["ShredShareAmount"].ToString());
                    list.Add(m);
                }
                return list.ToArray();
            }
        }

        /// <summary>
        /// Loads heirs matching condition with region data from the parent's Personnel row, summed
        /// ShredShareAmount (0 when none), deduction totals, loans and account links; returns null
        /// when none match. It opens its own DBAccess with KeepConnection, lets the nested calls
        /// reuse it after the heir rows are in memory, and closes it at the end.
        /// </summary>
        public HeirClass[] GetHeirs(string condition, string OrderBy)
        {
            // Region and AreaCodeID_Old come through the parent's Personnel row; condition is
            // placed between WHERE and GROUP BY, and every non-aggregated column must stay in the
            // GROUP BY list because ShredShareAmount is a SUM.
            string selectSql = " SELECT     Heir.ID AS HeirId, Heir.MembershipStartDate, Heir.HeirRow, Heir.ParentPersonnelCode, " +
            " Heir.FirstName, Heir.LastName,  Heir.Relation, " +
            " Heir.Address,  " +
            " Heir.PhoneNum, Heir.Email,  ActiveRegions.ID AS RegionId, ActiveRegions.Code AS RegionCode,   " +
            "ActiveRegions.Title AS RegionTitle, Heir.NetPay,   " +
            "Heir.AccountNum,isnull(sum(MemberHeirDeductionsCodes.ShredShareAmount),0) ShredShareAmount, Heir.HeirNum ,  Heir.CreditorACID, " +
            " Heir.DebtorACID, Heir.DeductionsCodeID,Heir.AvordehAvalieh ,isnull(Personnel.AreaCodeID_Old,0) as AreaCodeID_Old" +

            " FROM         Heir left JOIN" +
                    "                        Personnel ON Heir.ParentPersonnelCode = Personnel.PersonnelCode left JOIN " +
                    "                        ActiveRegions ON Personnel.AreaCodeID = ActiveRegions.ID left JOIN" +
            "               MemberHeirDeductionsCodes on  Heir.ID=MemberHeirDeductionsCodes.HeirID   " +
                    "    where " + condition + "group by Heir.ID , Heir.MembershipStartDate, Heir.HeirRow, Heir.ParentPersonnelCode, " +
            "  Heir.FirstName, Heir.LastName,  Heir.Relation, Heir.Address,\r\n" +
            "                          Heir.PhoneNum, Heir.Email,  ActiveRegions.ID , ActiveRegions.Code ,   " +
            "ActiveRegions.Title , Heir.NetPay,   \r\n                          " +
            "Heir.AccountNum, Heir.HeirNum ,  Heir.CreditorACID, Heir.DebtorACID, \r\n" +
            "                          Heir.DeductionsCodeID ,Heir.AvordehAvalieh,Personnel.AreaCodeID_Old";

            common.DBAccess db = common.commonFunction.getDB();
            db.KeepConnection = true;
            db.SelectSql = selectSql;
            if (OrderBy != null)
                db.SetOrderBy(OrderBy);
            DataSet ds = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(ds))
            {
                db.Clear();
                db.DisConnect();
                return null;
            }
            else
            {
                List<HeirClass> members = new List<HeirClass>();
                HeirClass m;



                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    m = new HeirClass();
                    m.AcountNum = r["AccountNum"].ToString();
                    m.CreditorACID = 0;
                    m.DebtorACID = 0;
                    m.HeirRow = Convert.ToInt32(r["HeirRow"].ToString());
                    m.ParentPersonnelCode = Convert.ToInt64(r["ParentPersonnelCode"].ToString());
                    m.firstName = r["FirstName"].ToString();
                    m.lastName = r["LastName"].ToString();
                    m.Relation = r["Relation"].ToString();
                    m.HeirId = Convert.ToInt64(r["HeirId"].ToString());
                    m.MembershipStartDate = Convert.ToInt64(r["MembershipStartDate"].ToString());
                    m.NetPay = Convert.ToInt64(r["NetPay"].ToString());

                    // Deduction totals are summed over every heir of the same parent personnel
                    // code, because the filter is H.ParentPersonnelCode and not this heir's id.
                    m.DeductionsCode =
                        GetHeirDeDuctionCodes(db, " H.ParentPersonnelCode=" + Convert.ToInt64(r["ParentPersonnelCode"].ToString()).ToString());
                    m.regionCode = Convert.ToInt64(r["RegionCode"].ToString());
                    m.regionId = Convert.ToInt64(r["RegionId"].ToString());
                    m.regionTitle = r["RegionTitle"].ToString();
                    m.AreaCodeID_Old = Convert.ToInt64(r["AreaCodeID_Old"].ToString());

                    m.ShredShareAmount = Convert.ToInt64(r["ShredShareAmount"].ToString());
                    m.PhoneNum = "";
                    if (r["PhoneNum"] != null)
                        m.PhoneNum = r["PhoneNum"].ToString();
                    m.Email = "";
                    if (r["Email"] != null)
                        m.Email = r["Email"].ToString();
                    m.Address = "";
                    if (r["Address"] != null)
                        m.Address = r["Address"].ToString();
                    // Loans and account links, unlike the deduction totals, are filtered by this
                    // heir's own id.
                    m.loans = GetLoans(db, "HeirId=" + m.HeirId.ToString());
                    m.Accounts = GetHeirAccounts(db, "HeirId=" + m.HeirId.ToString());
                    m.HeirNum = "";
                    if (r["HeirNum"] != null)
                        m.HeirNum = r["HeirNum"].ToString();
                    if (r["AvordehAvalieh"] != null)
                        if (r["AvordehAvalieh"].ToString().Trim() != "")
                            m.AvordehAvalieh = long.Parse(r["AvordehAvalieh"].ToString());
                        else m.AvordehAvalieh = 0;
                    else m.AvordehAvalieh = 0;
                    members.Add(m);
                }
                db.Clear();
                db.DisConnect();
                return members.ToArray();
            }
        }

        /// <summary>
        /// First heir with this parent personnel code and heir row, or null; loans and accounts are
        /// loaded as in GetHeirs.
        /// </summary>
        public HeirClass GetHeir(long ParentPersonnelCode, int heirRow)
        {
            string condition = "(Heir.ParentPersonnelCode=" + ParentPersonnelCode.ToString() + ")AND(heir.HeirRow=" + heirRow.ToString() + ")";
            HeirClass[] hs = GetHeirs(condition, "");
            if (hs == null)
                return null;
            else
                return hs[0];
        }

        /// <summary>
        /// Heir by its Heir.ID, or null, with the full GetHeirs load.
        /// </summary>
        public HeirClass GetHeir(long heirId)
        {
            string condition = "(Heir.ID=" + heirId.ToString() + ")";
            HeirClass[] hs = GetHeirs(condition, "");
            if (hs == null)
                return null;
            else
                return hs[0];
        }

        /// <summary>
        /// Heirs of one parent that also have an account link whose HeirPersCode is that same
        /// parent code.
        /// </summary>
        public HeirClass[] GetHeirsMember(long ParentPersonnelCode)
        {
            string condition = "(Heir.ParentPersonnelCode=" + ParentPersonnelCode.ToString() + ")";
            condition += "AND Heir.ID in (select distinct HeirID from HeirAcountIDs where HeirPersCode=" + ParentPersonnelCode.ToString() + " )";
            return GetHeirs(condition, "");
        }

        /// <summary>
        /// Reads the MemberHeirDeductionsCodes row for one deduction code. A positive HeirRow
        /// switches the filter to HeirID, so MemberID must then carry the heir id. Returns null
        /// when no row exists; with several rows the first is used, and empty columns read as 0.
        /// </summary>
        public static MemberHeirDeductionsCodes GetMemberHeirDeductionsCodes(common.DBAccess db, long MemberID, long HeirRow, long KasrCode)
        {
            db.RemoveCondition();
            db.RemoveOrderBy();
            if (HeirRow <= 0)
                db.SelectSql = " select * from  MemberHeirDeductionsCodes where MemberID=" + MemberID.ToString() + " AND DeductionsCodeID=" + KasrCode.ToString();
            else
                db.SelectSql = " select * from  MemberHeirDeductionsCodes where HeirID=" + MemberID.ToString() + " AND DeductionsCodeID=" + KasrCode.ToString();
            DataSet ds = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(ds))
                return null;
            else
            {
                DataRow r = ds.Tables[0].Rows[0];
                MemberHeirDeductionsCodes m = new MemberHeirDeductionsCodes();

                long.TryParse(r["ID"].ToString(), out m.ID);
                long.TryParse(r["memberID"].ToString(), out m.memberID);
                long.TryParse(r["HeirID"].ToString(), out m.HeirID);
                long.TryParse(r["DeductionsCodeID"].ToString(), out m.DeductionsCodeID);
                long.TryParse(r["RemainAmount"].ToString(), out m.RemainAmount);
                long.TryParse(r["ShredShareAmount"].ToString(), out m.ShredShareAmount);
                return m;

            }
        }

        /// <summary>
        /// All MemberHeirDeductionsCodes rows of one member, or of one heir when HeirRow is
        /// positive (MemberID then carries the heir id). Returns null, not an empty list, when no
        /// row exists.
        /// </summary>
        public static List<MemberHeirDeductionsCodes> GetMemberHeirDeductionsCodes(common.DBAccess db, long MemberID, long HeirRow)
        {
            db.RemoveCondition();
            db.RemoveOrderBy();
            if (HeirRow <= 0)
                db.SelectSql = " select * from  MemberHeirDeductionsCodes where MemberID=" + MemberID.ToString();
            else
                db.SelectSql = " select * from  MemberHeirDeductionsCodes where HeirID=" + MemberID.ToString();
            DataSet ds = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(ds))
                return null;
            else
            {
                List<MemberHeirDeductionsCodes> ret = new List<MemberHeirDeductionsCodes>();
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    MemberHeirDeductionsCodes m = new MemberHeirDeductionsCodes();

                    long.TryParse(r["ID"].ToString(), out m.ID);
                    long.TryParse(r["memberID"].ToString(), out m.memberID);
                    long.TryParse(r["HeirID"].ToString(), out m.HeirID);
                    long.TryParse(r["DeductionsCodeID"].ToString(), out m.DeductionsCodeID);
                    long.TryParse(r["RemainAmount"].ToString(), out m.RemainAmount);
                    long.TryParse(r["ShredShareAmount"].ToString(), out m.ShredShareAmount);
                    ret.Add(m);
                }
                return ret;
            }
        }

        /// <summary>
        /// Returns the Conflict rows of a region with the person's full name and member number; the
        /// inner joins drop conflicts whose person has no Personnel or Member row.
        /// </summary>
        public System.Data.DataTable GetConflicts(long RegionCode)
        {
            DataTable ret = new DataTable();
            string selectSql = @"	SELECT c.*,(p.FirstName + ' ' + p.LastName) AS NameAndFamily ,m.memberNum
                 	  FROM Conflict c INNER JOIN Personnel p ON c.PersonnelCode = p.PersonnelCode inner join member m on c.PersonnelCode=m.personelCode
                      where c.RegionCode=" + RegionCode.ToString();
            DBAccess db = commonFunction.getDB();
            db.SelectSql = selectSql;
            // The table is copied before db.Clear so the returned data does not depend on the
            // DataSet that DBAccess cleans up.
            ret = db.GetDataSet().Tables[0].Copy();
            db.Clear();
            db.DisConnect();
            return ret;
        }

        /// <summary>
        /// Bank account number of an account's owner: Personnel.AcountNum for a member link,
        /// otherwise Heir.AccountNum for a heir link, else an empty string. The two tables spell
        /// the column differently.
        /// </summary>
        private string getPersonBankAccount(common.DBAccess db, long accountId)
        {
            db.RemoveOrderBy();
            db.SetTableName("Personnel");
            db.SetCondition("PersonnelCode IN(SELECT PersonelCode FROM MemberAcountIDs WHERE AccountID =" + accountId.ToString() + ")");
            DataSet ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                return ds.Tables[0].Rows[0]["AcountNum"].ToString();
            }
            else
            {
                db.SetTableName("Heir");
                db.SetCondition("ParentPersonnelCode IN(SELECT HeirPersCode FROM HeirAcountIDs WHERE AccountID =" + accountId.ToString() + ") and HeirRow in(" +
                    "SELECT HeirRow FROM HeirAcountIDs WHERE AccountID =" + accountId.ToString() + ")");
                ds = db.GetDataSet();
                if (!commonFunction.isDataSetEmpty(ds))
                {
                    return ds.Tables[0].Rows[0]["AccountNum"].ToString();
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// Region (AreaCodeId) of an account's owner, tried first through MemberAcountIDs and then
        /// through HeirAcountIDs; 0 when neither matches, which the document scanners treat as a
        /// line to skip.
        /// </summary>
        private long getPersonRegionCodeID(common.DBAccess db, long accountId)
        {
            db.RemoveOrderBy();
            db.SetTableName("Personnel");
            db.SetCondition("PersonnelCode IN(SELECT PersonelCode FROM MemberAcountIDs WHERE AccountID =" + accountId.ToString() + ")");
            DataSet ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                return long.Parse(ds.Tables[0].Rows[0]["AreaCodeId"].ToString());
            }
            else
            {
                db.SetTableName("Personnel");
                db.SetCondition("PersonnelCode IN(SELECT HeirPersCode FROM HeirAcountIDs WHERE AccountID =" + accountId.ToString() + ") and HeirRow in(" +
                    "SELECT HeirRow FROM HeirAcountIDs WHERE AccountID =" + accountId.ToString() + ")");
                ds = db.GetDataSet();
                if (!commonFunction.isDataSetEmpty(ds))
                {
                    return long.Parse(ds.Tables[0].Rows[0]["AreaCodeId"].ToString());
                }
                else
                    return 0;
            }
        }

        /// <summary>
        /// Installment count of the loan in document docId owned by the holder of accountId, tried
        /// first as a member loan and then as a heir loan; 0 when neither matches.
        /// </summary>
        private int getVamGhestCount(common.DBAccess db, long docId, long accountId)
        {
            db.RemoveOrderBy();
            db.SetTableName("Vams");
            db.SetCondition("(docId=" + docId.ToString() + ")AND(MemberID IN(SELECT MemberId FROM MemberAcountIDs WHERE (AccountID=" + accountId.ToString() + ")))");
            DataSet ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                return Convert.ToInt32(ds.Tables[0].Rows[0]["GhestCount"].ToString());
            }
            else
            {
                db.SetCondition("(docId=" + docId.ToString() + ")AND(HeirId IN(SELECT HeirID FROM HeirAcountIDs WHERE (AccountID=" + accountId.ToString() + ")))");
                ds = db.GetDataSet();
                if (!commonFunction.isDataSetEmpty(ds))
                {
                    return Convert.ToInt32(ds.Tables[0].Rows[0]["GhestCount"].ToString());
                }
                else
                    return 0;
            }
        }

        /// <summary>
        /// Builds bank-file rows from the Vams loans of one payment document: members first, then
        /// heirs, each row carrying the net amount, bank account and region. regionId 0 or less
        /// takes every region. AllAmount returns the sum of the net amounts, and null is returned
        /// when no row was found. Rows are not merged, so a person with two loans in the document
        /// gives two rows.
        /// </summary>
        private BankFileClass[] ScanDocForRegionFromVamsTable(long docId, long regionId, out long AllAmount)
        {
            AllAmount = 0;
            long amount = 0;
            long karmozd = 0, transamount = 0;
            List<BankFileClass> ret = new List<BankFileClass>();
            BankFileClass b;
            DBAccess db = commonFunction.getDB();
            db.KeepConnection = true;
            string condition = "SELECT     Vams.PaymentAmount, Vams.KarmozdAmount,vams.TransferToCapitalAmount, Personnel.AcountNum, Personnel.AreaCodeID " +
        " FROM         Vams INNER JOIN" +
             "                       Member ON Vams.MemberID = Member.ID INNER JOIN" +
             "                       Personnel ON Member.PersonelCode = Personnel.PersonnelCode " +
        " WHERE     (Vams.docId = " + docId.ToString() + ") ";
            if (regionId > 0)
            {
                condition += " AND (Personnel.AreaCodeID = " + regionId.ToString() + ") ";
            }
            db.SelectSql = condition;

            DataSet ds = db.GetDataSet();

            AllAmount = 0;
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    amount = Convert.ToInt64(r["PaymentAmount"].ToString());
                    karmozd = Convert.ToInt64(r["KarmozdAmount"].ToString());
                    transamount = 0;
                    long.TryParse(r["TransferToCapitalAmount"].ToString(), out transamount);
                    // Net amount is PaymentAmount minus fee and the part moved to capital; an
                    // empty TransferToCapitalAmount counts as 0. Example: 50,000,000 − (500,000 +
                    // 2,000,000) = 47,500,000.
                    amount = amount - (karmozd + transamount);
                    AllAmount = AllAmount + amount;
                    b = new BankFileClass();
                    b.RegionId = Convert.ToInt64(r["AreaCodeID"].ToString());
                    b.amount = amount;
                    b.accountNo = r["AcountNum"].ToString();
                    ret.Add(b);
                }
            }




            // Heirs are paid into Heir.AccountNum but filtered and labelled by the region of the
            // parent's Personnel row.
            condition = "SELECT     Vams.PaymentAmount, Vams.KarmozdAmount,vams.TransferToCapitalAmount, Heir.AccountNum, Personnel.AreaCodeID " +
              " FROM         Vams INNER JOIN" +
                   "                       Heir ON Vams.HeirId = Heir.ID INNER JOIN" +
             "                       Personnel ON Heir.ParentPersonnelCode = Personnel.PersonnelCode " +
              " WHERE     (Vams.docId = " + docId.ToString() + ") ";
            if (regionId > 0)
            {
                condition += " AND (Personnel.AreaCodeID = " + regionId.ToString() + ") ";
            }
            db.SelectSql = condition;

            ds = db.GetDataSet();

            // The connection is closed as soon as both queries have run, before the heir rows are
            // mapped from memory.
            db.DisConnect();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    amount = Convert.ToInt64(r["PaymentAmount"].ToString());
                    karmozd = Convert.ToInt64(r["KarmozdAmount"].ToString());
                    transamount = 0;
                    long.TryParse(r["TransferToCapitalAmount"].ToString(), out transamount);
                    amount = amount - (karmozd + transamount);
                    AllAmount = AllAmount + amount;
                    b = new BankFileClass();
                    b.RegionId = Convert.ToInt64(r["AreaCodeID"].ToString());
                    b.amount = amount;
                    b.accountNo = r["AccountNum"].ToString();
                    ret.Add(b);
                }
            }
            if (ret.Count == 0)
                return null;
            else
                return ret.ToArray();
        }

        /// <summary>
        /// Runs the single-region scan for each region in regs and concatenates rows and totals;
        /// regions without rows add nothing. Returns null when no region produced a row.
        /// </summary>
        private BankFileClass[] ScanDocForRegionFromVamsTable(long docId, List<RegionClass> regs, out long AllAmount)
        {
            AllAmount = 0;
            List<BankFileClass> ret = new List<BankFileClass>();

            foreach (RegionClass r in regs)
            {
                long a = 0;
                BankFileClass[] v = ScanDocForRegionFromVamsTable(docId, r.ID, out a);
                if (v != null)
                {
                    AllAmount += a;
                    ret.AddRange(v);
                }
            }

            if (ret.Count == 0)
                return null;
            else
                return ret.ToArray();
        }

        /// <summary>
        /// Writes path\BatchFile.txt in UTF-8 with one comma-separated line per payee: net amount,
        /// bank account, personnel code and full name. Documents of other types return null.
        /// DocType_PaymentLoan reads the document's Vams loans, DocType_ReturnCapital reads the
        /// debtor amounts of the document's formal lines, and the other two accepted types leave
        /// the new file empty and return an empty string. Returns OK after writing; any earlier
        /// file of that name is replaced.
        /// </summary>
        public string CreateBatchBankFile(string path, AccountingEngin.docClass doc)
        {
            if (!doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_PaymentLoan)
                    && !doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_PaymentLoan_And_ReturnCapital)
                    && !doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_ReturnCapital) && !doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_DecreaseCapital))
                return null;
            // The target folder is created when missing, so path may name a folder that does not
            // exist yet.
            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);
            string file = path + "\\BatchFile.txt";

            if (System.IO.File.Exists(file))
                System.IO.File.Delete(file);

            StreamWriter strm = new StreamWriter(System.IO.File.Open(file, System.IO.FileMode.Create), System.Text.Encoding.UTF8);

            DBAccess db = commonFunction.getDB();
            db.KeepConnection = true;
            long DocId = doc.docId;
            if (doc.docType == AccountingEngin.AccountingVariables.DocType_PaymentLoan)
            {
                string condition = "SELECT     Vams.PaymentAmount, Vams.KarmozdAmount,vams.TransferToCapitalAmount, Personnel.AcountNum, Personnel.AreaCodeID,PersonnelCode,FirstName,LastName " +
                " FROM         Vams INNER JOIN" +
                     "                       Member ON Vams.MemberID = Member.ID INNER JOIN" +
                     "                       Personnel ON Member.PersonelCode = Personnel.PersonnelCode " +
                " WHERE     (Vams.docId = " + DocId.ToString() + ") ";
                db.SelectSql = condition;
                DataSet ds = db.GetDataSet();
                if (!commonFunction.isDataSetEmpty(ds))
                {
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        long amount = Convert.ToInt64(r["PaymentAmount"].ToString());
                        long karmozd = Convert.ToInt64(r["KarmozdAmount"].ToString());
                        long transamount = 0;
                        long.TryParse(r["TransferToCapitalAmount"].ToString(), out transamount);
                        amount = amount - (karmozd + transamount);
                        string accNo = r["AcountNum"].ToString();
                        string persCode = r["PersonnelCode"].ToString();
                        string firstname = r["firstName"].ToString();
                        string lastname = r["lastName"].ToString();
                        // Example line: 47500000,0123456789,12345,First Last, with first and last
                        // name joined by a space.
                        strm.WriteLine(amount.ToString() + "," + accNo + "," + persCode + "," + firstname + " " + lastname);
                    }
                }

                condition = "SELECT     Vams.PaymentAmount, Vams.KarmozdAmount,vams.TransferToCapitalAmount, Heir.AccountNum, Personnel.AreaCodeID,ParentPersonnelCode as PersonnelCode,Heir.FirstName,Heir.LastName,Heir.HeirRow " +
                " FROM         Vams INNER JOIN" +
                     "                       Heir ON Vams.HeirId = Heir.ID INNER JOIN" +
             "                       Personnel ON Heir.ParentPersonnelCode = Personnel.PersonnelCode " +
                " WHERE     (Vams.docId = " + DocId.ToString() + ") ";
                db.SelectSql = condition;

                ds = db.GetDataSet();

                if (!commonFunction.isDataSetEmpty(ds))
                {
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        long amount = Convert.ToInt64(r["PaymentAmount"].ToString());
                        long karmozd = Convert.ToInt64(r["KarmozdAmount"].ToString());
                        long transamount = 0;
                        long.TryParse(r["TransferToCapitalAmount"].ToString(), out transamount);
                        amount = amount - (karmozd + transamount);
                        string accNo = r["AccountNum"].ToString();
                        // A heir is identified by parent code followed by heir row: 12345 with row
                        // 2 gives 123452.
                        string persCode = r["PersonnelCode"].ToString() + r["HeirRow"].ToString();
                        string firstname = r["firstName"].ToString();
                        string lastname = r["lastName"].ToString();
                        strm.WriteLine(amount.ToString() + "," + accNo + "," + persCode + "," + firstname + " " + lastname);
                    }
                }
            }
            else if (doc.docType == AccountingEngin.AccountingVariables.DocType_ReturnCapital)
            {
                // Debtor amounts of the document's formal lines are matched to a member through
                // MemberAcountIDs or to a heir through HeirAcountIDs. UNION removes identical
                // result rows, so two equal lines for the same person are written once.
                string condition = "select docFormals.debtor,Personnel.AcountNum as AccountNum,Personnel.PersonnelCode,0 as HeirRow,Personnel.FirstName,Personnel.LastName  from docFormals " +
                    " inner join docMiddles on docFormals.docMiddleId = docMiddles.docMiddleId inner join docRows on docRows.docRowId = docMiddles.docRowId " +
                    " inner join docs on docs.docid = docRows.docid inner join MemberAcountIDs on MemberAcountIDs.AccountID = docFormals.accountId " +
                    " inner join Personnel on Personnel.PersonnelCode = MemberAcountIDs.PersonelCode " +
                    " where docs.docid = " + DocId.ToString() +
                    " union " +
                    " select docFormals.debtor,Heir.AccountNum,Heir.ParentPersonnelCode as PersonnelCode, Heir.HeirRow   ,Heir.FirstName,Heir.LastName   from  docFormals inner join docMiddles on docFormals.docMiddleId = docMiddles.docMiddleId " +
                    " inner join  docRows on docRows.docRowId = docMiddles.docRowId inner join docs on docs.docid = docRows.docid " +
                    " inner join HeirAcountIDs on HeirAcountIDs.AccountID = docFormals.accountId inner join Heir on Heir.ID = HeirAcountIDs.HeirID  " +
                    " where docs.docid = " + DocId.ToString();
                db.SelectSql = condition;
                DataSet ds = db.GetDataSet();

                if (!commonFunction.isDataSetEmpty(ds))
                {
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        long amount = Convert.ToInt64(r["debtor"].ToString());

                        string accNo = r["AccountNum"].ToString();

                        string persCode = "0";
                        // A personnel code of 0 is written as is; any other code gets HeirRow
                        // appended, and member rows carry HeirRow 0, so member 12345 is written as
                        // 123450.
                        if (r["PersonnelCode"].ToString() == "0")
                            persCode = r["PersonnelCode"].ToString();
                        else
                            persCode = r["PersonnelCode"].ToString() + r["HeirRow"].ToString();
                        string firstname = r["firstName"].ToString();
                        string lastname = r["lastName"].ToString();
                        strm.WriteLine(amount.ToString() + "," + accNo + "," + persCode + "," + firstname + " " + lastname);
                    }
                }
            }
            else
            {

                db.DisConnect();
                db.Clear();
                db.DisConnect();
                strm.Close();
                return "";
            }
            db.DisConnect();
            db.Clear();
            db.DisConnect();
            strm.Close();
            return "OK";
        }

        /// <summary>
        /// Builds a DataTable for a spreadsheet payout list with row number, net amount, account,
        /// name, two empty columns and national code, then renames the columns to Persian headers.
        /// Unsupported document types return null; DocType_PaymentLoan_And_ReturnCapital and
        /// DocType_DecreaseCapital return the table without rows.
        /// </summary>
        public DataTable CreateExcelBatchBankFile(AccountingEngin.docClass doc)
        {
            if (!doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_PaymentLoan)
                   && !doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_PaymentLoan_And_ReturnCapital)
                   && !doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_ReturnCapital) && !doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_DecreaseCapital))
                return null;

            DataTable ret = new DataTable();
            // Columns are created under English names so rows can be filled by name; the renaming
            // waits until all rows are in.
            ret.Columns.Add("RowIndex");
            ret.Columns.Add("PaymentAmount");
            ret.Columns.Add("AcountNum");
            ret.Columns.Add("firstLastName");
            ret.Columns.Add("Babate");
            ret.Columns.Add("ShenasehVariz");
            ret.Columns.Add("NationalCode");



            DBAccess db = commonFunction.getDB();
            db.KeepConnection = true;
            long DocId = doc.docId;
            int rowindex = 1;
            if (doc.docType == AccountingEngin.AccountingVariables.DocType_PaymentLoan)
            {
                // UNION ALL keeps duplicates, so each loan gives one row. Heirs are paid into
                // Heir.AccountNum and get the parent's national code; '0' as HeirRow gives the
                // member half the same columns as the heir half.
                string condition = "SELECT     Vams.PaymentAmount, Vams.KarmozdAmount,vams.TransferToCapitalAmount, " +
                    " Personnel.AcountNum, Personnel.AreaCodeID,PersonnelCode,FirstName+ ' ' + LastName as firstLastName, '0' as HeirRow " +
                    " ,Personnel.NationalCode  FROM         Vams INNER JOIN" +
                     "                       Member ON Vams.MemberID = Member.ID INNER JOIN" +
                     "                       Personnel ON Member.PersonelCode = Personnel.PersonnelCode " +
                " WHERE     (Vams.docId = " + DocId.ToString() + ")"  +
                " UNION ALL SELECT     Vams.PaymentAmount, Vams.KarmozdAmount,vams.TransferToCapitalAmount, " +
                " Heir.AccountNum as AcountNum, Personnel.AreaCodeID,ParentPersonnelCode as PersonnelCode," +
                "Heir.FirstName+ ' ' + Heir.LastName as firstLastName ,Heir.HeirRow,Personnel.NationalCode " +
                " FROM         Vams INNER JOIN" +
                     "                       Heir ON Vams.HeirId = Heir.ID INNER JOIN" +
                     "                       Personnel ON Heir.ParentPersonnelCode = Personnel.PersonnelCode " +
                " WHERE     (Vams.docId = " + DocId.ToString() + ") ";
                db.SelectSql = condition;
                DataSet ds = db.GetDataSet();
                if (!commonFunction.isDataSetEmpty(ds))
                {
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        long amount = Convert.ToInt64(r["PaymentAmount"].ToString());
                        long karmozd = Convert.ToInt64(r["KarmozdAmount"].ToString());
                        long transamount = 0;
                        long.TryParse(r["TransferToCapitalAmount"].ToString(), out transamount);
                        // Same net amount as the text batch file: payment minus fee and transfer
                        // to capital.
                        amount = amount - (karmozd + transamount);

                        DataRow row = ret.NewRow();
                        row["RowIndex"] = rowindex.ToString();
                        row["PaymentAmount"] = amount.ToString();
                        row["AcountNum"] = r["AcountNum"].ToString();
                        row["firstLastName"] = r["firstLastName"].ToString();
                        row["Babate"] = "";
                        row["ShenasehVariz"] = "";
                        row["NationalCode"] = r["NationalCode"].ToString();
                        ret.Rows.Add(row);
                        rowindex++;
                    }
                }
            }
            else if (doc.docType == AccountingEngin.AccountingVariables.DocType_ReturnCapital)
            {
                // Unlike CreateBatchBankFile, UNION ALL keeps identical debtor lines as separate
                // rows, and heirs get an empty national code here.
                string condition = "select docFormals.debtor,Personnel.AcountNum as AccountNum,Personnel.PersonnelCode,0 as HeirRow,"+
                    "Personnel.FirstName + ' ' + Personnel.LastName as firstLastName ,Personnel.NationalCode  from docFormals " +
                    " inner join docMiddles on docFormals.docMiddleId = docMiddles.docMiddleId inner join docRows on docRows.docRowId = docMiddles.docRowId " +
                    " inner join docs on docs.docid = docRows.docid inner join MemberAcountIDs on MemberAcountIDs.AccountID = docFormals.accountId " +
                    " inner join Personnel on Personnel.PersonnelCode = MemberAcountIDs.PersonelCode " +
                    " where docs.docid = " + DocId.ToString() +
                    " union all " +
                    " select docFormals.debtor,Heir.AccountNum,Heir.ParentPersonnelCode as PersonnelCode, Heir.HeirRow   "+
                    ",Heir.FirstName + ' ' + Heir.LastName as firstLastName ,'' as NationalCode  from  docFormals inner join docMiddles on docFormals.docMiddleId = docMiddles.docMiddleId " +
                    " inner join  docRows on docRows.docRowId = docMiddles.docRowId inner join docs on docs.docid = docRows.docid " +
                    " inner join HeirAcountIDs on HeirAcountIDs.AccountID = docFormals.accountId inner join Heir on Heir.ID = HeirAcountIDs.HeirID  " +
                    " where docs.docid = " + DocId.ToString();
                db.SelectSql = condition;
                DataSet ds = db.GetDataSet();

                if (!commonFunction.isDataSetEmpty(ds))
                {
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        long amount = Convert.ToInt64(r["debtor"].ToString());
                        DataRow row = ret.NewRow();
                        row["RowIndex"] = rowindex.ToString();
                        row["PaymentAmount"] = amount.ToString();
                        row["AcountNum"] = r["AccountNum"].ToString();
                        row["firstLastName"] = r["firstLastName"].ToString();
                        row["Babate"] = "";
                        row["ShenasehVariz"] = "";
                        row["NationalCode"] = r["NationalCode"].ToString();
                        ret.Rows.Add(row);
                        rowindex++;
                    }
                }
            }

            db.DisConnect();
            db.Clear();
            db.DisConnect();
            
            // Renaming must come after the rows are filled, since the code above addresses the
            // columns by their English names.
            ret.Columns["RowIndex"].ColumnName = "ردیف";
            ret.Columns["PaymentAmount"].ColumnName = "مبلغ";
            ret.Columns["AcountNum"].ColumnName = "شماره حساب ملی / شبا مقصد";
            ret.Columns["firstLastName"].ColumnName = "نام گیرنده";
            ret.Columns["Babate"].ColumnName = "بابت";
            ret.Columns["ShenasehVariz"].ColumnName = "شناسه واریز";
            ret.Columns["NationalCode"].ColumnName = "کد ملی";
            return ret;
        }

        /// <summary>
        /// Writes one fixed-width bank file per region whose BankBranchCode is positive, through
        /// CreateBankFileForRegion, and returns the paths of the files written. Returns null when
        /// the document type is unsupported, no regions exist or no region produced a file.
        /// </summary>
        public string[] CreateBankFilePerRegions(string path, AccountingEngin.docClass doc, int Step, int monthNo, int SepehrFixNo)
        {
            if (!doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_PaymentLoan)
                    && !doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_PaymentLoan_And_ReturnCapital)
                    && !doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_ReturnCapital) && !doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_DecreaseCapital))
                return null;

            RegionClass[] regs = Regions.GetAllRegions();
            if (regs == null)
                return null;

            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);
            List<string> list = new List<string>();
            foreach (RegionClass r in regs)
            {
                if (r.BankBranchCode <= 0)
                    continue;
                string s = CreateBankFileForRegion(path, doc, r, Step, monthNo, SepehrFixNo);
                if (!s.Equals(""))
                    list.Add(s);
            }

            if (list.Count == 0)
                return null;
            else
                return list.ToArray();
        }

        /// <summary>
        /// Writes the bank file of one region under path\&lt;region code&gt;\ and returns its full
        /// name, or an empty string when the region has no payees, the total is 0 or its BankType
        /// is none of Meli, Saderat and Melat. Rows come from ScanDocForRegion; header and body
        /// follow the region's bank type and are written as ASCII.
        /// </summary>
        public string CreateBankFileForRegion(string path, AccountingEngin.docClass doc, RegionClass reg, int Step, int monthNo, int SepehrFixNo)
        {
            long allAmount = 0;
            BankFileClass[] b = ScanDocForRegion(doc, reg, out allAmount);
            if (b == null)
                return "";
            int count = b.Length;
            if (count == 0 || allAmount == 0)
                return "";
            path = path + "\\" + reg.Code + "\\";

            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);
            string file = path;
            if (reg.BankType == BanksType.Meli)
            {
                // BanksType.Meli file name: organization code fitted to 6 characters, branch code
                // to 4, and Step fitted to 2 characters as the extension.
                file += CF.StringFitter(reg.OrganizationCode.ToString(), 6, '0');
                file += CF.StringFitter(reg.BankBranchCode.ToString(), 4, '0');
                file += "." + CF.StringFitter(Step.ToString(), 2, '0');
            }
            else if (reg.BankType == BanksType.Saderat)
            {
                // BanksType.Saderat uses the same name with SepehrFixNo fitted to 3 characters as
                // the extension.
                file += CF.StringFitter(reg.OrganizationCode.ToString(), 6, '0');
                file += CF.StringFitter(reg.BankBranchCode.ToString(), 4, '0');
                file += "." + CF.StringFitter(SepehrFixNo.ToString(), 3, '0');
            }
            else if (reg.BankType == BanksType.Melat)
            {



                // BanksType.Melat uses fl, the issue date without its first two characters, and
                // .pay: an issue date of 14020315 gives fl020315.pay.
                file += "fl" + doc.issueDate.ToString().Substring(2);
                file += ".pay";
            }
            else
                return "";

            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);
            // FileMode.Create overwrites a file of the same name, such as one from an earlier run
            // with the same Step.
            FileStream fs = new FileStream(file, FileMode.Create);
            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
            String header = BuildHeaderForRegion(reg, count, allAmount, doc.issueDate, Step);
            String content = BuildContentForRegion(reg, b);
            // ASCIIEncoding produces one byte per character, so the string Length is also the byte
            // count passed to Write.
            fs.Write(ascii.GetBytes(header), 0, header.Length);
            fs.Write(ascii.GetBytes(content), 0, content.Length);
            fs.Close();
            return file;
        }
        /// <summary>
        /// Collects the payees of one region. DocType_PaymentLoan reads the Vams loans; any other
        /// type walks every debtor row of the in-memory document, each middle and formal line,
        /// resolves the account owner's region and bank account, and keeps lines whose region is
        /// reg. Lines with the same trimmed account number in the same region are merged by adding
        /// their amounts. Returns null when nothing matched.
        /// </summary>
        private BankFileClass[] ScanDocForRegion(AccountingEngin.docClass doc, RegionClass reg, out long AllAmount)
        {
            AllAmount = 0;
            if (doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_PaymentLoan))
                return ScanDocForRegionFromVamsTable(doc.docId, reg.ID, out AllAmount);

            long t = 0;
            List<BankFileClass> ret = new List<BankFileClass>();
            BankFileClass b;
            AccountingEngin.docRowClass row = null;
            DBAccess db = commonFunction.getDB();
            db.KeepConnection = true;
            AllAmount = 0;
            foreach (AccountingEngin.docRowClass r in doc.docRows)
            {
                // Credit rows are skipped; only debtor rows are treated as payouts.
                if (r.isDebtor)
                    row = r;
                else
                    continue;
                foreach (AccountingEngin.docMiddleClass m in row.docMiddles)
                {
                    foreach (AccountingEngin.docFormalClass f in m.docFormals)
                    {
                        // Each formal line costs two queries, region here and bank account below;
                        // an owner who cannot be found gets region 0 and the line is skipped.
                        long regionid = getPersonRegionCodeID(db, f.accountId);
                        if (regionid <= 0)
                            continue;
                        if (regionid == reg.ID)
                        {
                            // The debtor amount is cast to long, which drops any fractional part.
                            t = (long)f.debtor;

                            string accNo = getPersonBankAccount(db, f.accountId);
                            // Merge example: two lines of 1,000,000 and 500,000 for the same
                            // account in this region give one row of 1,500,000, and AllAmount
                            // grows by the same 1,500,000 either way.
                            int i = ret.FindIndex(delegate(BankFileClass x) { return ((x.accountNo.Trim() == accNo.Trim()) && (x.RegionId == regionid)); });
                            if (i >= 0)
                            {
                                ret[i].amount += t;
                                AllAmount += t;
                            }
                            else
                            {
                                AllAmount += t;
                                b = new BankFileClass();
                                b.RegionId = reg.ID;
                                b.amount = t;
                                b.accountNo = accNo;
                                ret.Add(b);
                            }
                        }
                    }
                }
            }
            db.Clear();
            db.DisConnect();
            if (ret.Count > 0)
                return ret.ToArray();
            else
                return null;
        }
        /// <summary>
        /// BanksType.Melat header: total fitted to 15 characters and payee count to 10, with no
        /// line break after it. Other banks: branch 4, organization 6, Step 6, issue date without
        /// its first two characters 6, total 15, count 5 and a 6-character filler, followed by a
        /// line break; 48 characters in all.
        /// </summary>
        private String BuildHeaderForRegion(RegionClass reg, int count, long allAmount, long date, int Step)
        {
            String ret = string.Empty;

            if (reg.BankType == BanksType.Melat)
            {
                ret += CF.StringFitter(allAmount.ToString(), 15, '0');
                ret += CF.StringFitter(count.ToString(), 10, '0');
            }
            else
            {
                ret += CF.StringFitter(reg.BankBranchCode.ToString(), 4, '0');
                ret += CF.StringFitter(reg.OrganizationCode.ToString(), 6, '0');
                ret += CF.StringFitter(Step.ToString(), 6, '0');
                ret += CF.StringFitter(date.ToString().Substring(2), 6, '0');
                ret += CF.StringFitter(allAmount.ToString(), 15, '0');
                ret += CF.StringFitter(count.ToString(), 5, '0');
                ret += CF.StringFitter("", 6, '0');
                ret += Environment.NewLine;
            }
            return ret;
        }
        /// <summary>
        /// BanksType.Melat body lines: account fitted to 10 characters, amount to 15 and a fixed
        /// description to 30. Other banks: a row number counted from 1 fitted to 5, account to 13,
        /// amount to 15 and a 15-character filler, 48 characters per line.
        /// </summary>
        private String BuildContentForRegion(RegionClass reg, BankFileClass[] rows)
        {
            String ret = string.Empty;

            if (reg.BankType == BanksType.Melat)
            {
                foreach (BankFileClass b in rows)
                {
                    ret += CF.StringFitter(b.accountNo, 10, '0');
                    ret += CF.StringFitter(b.amount.ToString(), 15, '0');
                    ret += CF.StringFitter("وام صندوق ضروري", 30, '0');
                    ret += Environment.NewLine;
                }
            }
            else
            {
                int rowId = 1;
                foreach (BankFileClass b in rows)
                {
                    ret += CF.StringFitter(rowId.ToString(), 5, '0');
                    if (b.accountNo.Length > 13)
                    {
                        // An account longer than 13 characters loses only its first character, so
                        // 14 characters become 13 before CF.StringFitter fits it; the shortened
                        // number is written back into the BankFileClass, so the caller's array
                        // sees it too.
                        b.accountNo = b.accountNo.Substring(1);
                    }
                    ret += CF.StringFitter(b.accountNo, 13, '0');
                    ret += CF.StringFitter(b.amount.ToString(), 15, '0');
                    ret += CF.StringFitter("", 15, '0');
                    ret += Environment.NewLine;
                    rowId++;
                }
            }
            return ret;
        }

        /// <summary>
        /// Writes at most three files, in the order Melat, Meli, Saderat, each covering all regions
        /// of that bank type and named after the base region from Regions.GetBaseRegion. Requires a
        /// positive branch code on the base region; returns the paths written, or null.
        /// </summary>
        public string[] CreateBankFilePerBankTypes(string path, AccountingEngin.docClass doc, int Step, int monthNo, int SepehrFixNo)
        {
            if (!doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_PaymentLoan)
                    && !doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_PaymentLoan_And_ReturnCapital)
                    && !doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_ReturnCapital) && !doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_DecreaseCapital))
                return null;

            if (Regions.GetBaseRegion().BankBranchCode <= 0)
                return null;
            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);
            List<string> list = new List<string>();
            string s;
            s = CreateBankFileForBankType(path, doc, BanksType.Melat, Step, monthNo, SepehrFixNo);
            if (!s.Equals(""))
                list.Add(s);
            s = CreateBankFileForBankType(path, doc, BanksType.Meli, Step, monthNo, SepehrFixNo);
            if (!s.Equals(""))
                list.Add(s);
            s = CreateBankFileForBankType(path, doc, BanksType.Saderat, Step, monthNo, SepehrFixNo);
            if (!s.Equals(""))
                list.Add(s);

            if (list.Count == 0)
                return null;
            else
                return list.ToArray();
        }

        /// <summary>
        /// Gathers the regions whose BankType is bankType, scans the document over them and writes
        /// one file under path\&lt;base region code&gt;\. Naming follows CreateBankFileForRegion
        /// but with the base region's organization and branch codes. Returns an empty string when
        /// no region has this bank type, there are no payees or the total is 0.
        /// </summary>
        public string CreateBankFileForBankType(string path, AccountingEngin.docClass doc, BanksType bankType, int Step, int monthNo, int SepehrFixNo)
        {
            long allAmount = 0;
            RegionClass[] regs = Regions.GetAllRegions();
            if (regs == null)
                return "";
            List<RegionClass> negs = new List<RegionClass>();

            foreach (RegionClass r in regs)
            {
                if (r.BankType == bankType)
                    negs.Add(r);
            }

            if (negs.Count == 0)
                return "";
            BankFileClass[] b = ScanDocForBankType(doc, negs, out allAmount);
            if (b == null)
                return "";
            int count = b.Length;
            if (count == 0 || allAmount == 0)
                return "";
            path = path + "\\" + Regions.GetBaseRegion().Code + "\\";



            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);
            string file = path;
            if (bankType == BanksType.Meli)
            {
                file += CF.StringFitter(Regions.GetBaseRegion().OrganizationCode.ToString(), 6, '0');
                file += CF.StringFitter(Regions.GetBaseRegion().BankBranchCode.ToString(), 4, '0');
                file += "." + CF.StringFitter(Step.ToString(), 2, '0');
            }
            else if (bankType == BanksType.Saderat)
            {
                file += CF.StringFitter(Regions.GetBaseRegion().OrganizationCode.ToString(), 6, '0');
                file += CF.StringFitter(Regions.GetBaseRegion().BankBranchCode.ToString(), 4, '0');
                file += "." + CF.StringFitter(SepehrFixNo.ToString(), 3, '0');
            }
            else if (bankType == BanksType.Melat)
            {



                file += "fl" + doc.issueDate.ToString().Substring(2);
                file += ".pay";
            }
            else
                return "";


            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);
            FileStream fs = new FileStream(file, FileMode.Create);
            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
            String header = BuildHeaderForBankType(bankType, count, allAmount, doc.issueDate, Step);
            String content = BuildContentForBankType(bankType, b);
            fs.Write(ascii.GetBytes(header), 0, header.Length);
            fs.Write(ascii.GetBytes(content), 0, content.Length);
            fs.Close();
            return file;
        }
        /// <summary>
        /// Like ScanDocForRegion, except a formal line is kept when its owner's region is any
        /// region in regs, and rows merge only within one region, so one account paid from two
        /// regions gives two rows with their own RegionId.
        /// </summary>
        private BankFileClass[] ScanDocForBankType(AccountingEngin.docClass doc, List<RegionClass> regs, out long AllAmount)
        {
            AllAmount = 0;
            if (doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_PaymentLoan))
                return ScanDocForRegionFromVamsTable(doc.docId, regs, out AllAmount);

            long t = 0;
            List<BankFileClass> ret = new List<BankFileClass>();
            BankFileClass b;
            AccountingEngin.docRowClass row = null;
            DBAccess db = commonFunction.getDB();
            db.KeepConnection = true;
            AllAmount = 0;
            foreach (AccountingEngin.docRowClass r in doc.docRows)
            {
                if (r.isDebtor)
                    row = r;
                else
                    continue;
                foreach (AccountingEngin.docMiddleClass m in row.docMiddles)
                {
                    foreach (AccountingEngin.docFormalClass f in m.docFormals)
                    {
                        long regionid = getPersonRegionCodeID(db, f.accountId);
                        if (regionid <= 0)
                            continue;
                        // Find returns null for a region outside regs, which is how lines of other
                        // bank types are left out.
                        RegionClass region = regs.Find(u => u.ID == regionid);
                        if (region == null)
                            continue;
                        if (region.ID <= 0)
                            continue;

                        t = (long)f.debtor;

                        string accNo = getPersonBankAccount(db, f.accountId);
                        int i = ret.FindIndex(delegate(BankFileClass x) { return ((x.accountNo.Trim() == accNo.Trim()) && (x.RegionId == regionid)); });
                        if (i >= 0)
                        {
                            ret[i].amount += t;
                            AllAmount += t;
                        }
                        else
                        {
                            AllAmount += t;
                            b = new BankFileClass();
                            b.RegionId = regionid;
                            b.amount = t;
                            b.accountNo = accNo;
                            ret.Add(b);
                        }
                    }
                }
            }
            db.Clear();
            db.DisConnect();
            if (ret.Count > 0)
                return ret.ToArray();
            else
                return null;
        }
        /// <summary>
        /// BanksType.Melat header as in the region version. BanksType.Saderat: base branch 4, Step
        /// 4, filler 4, date 6, total 15, count 5, filler 10. Meli and any other type: base branch
        /// 4, organization 6, Step 6, date 6, total 15, count 5, filler 6. Both non-Melat headers
        /// are 48 characters and end with a line break.
        /// </summary>
        private String BuildHeaderForBankType(BanksType bankType, int count, long allAmount, long date, int Step)
        {
            String ret = string.Empty;

            if (bankType == BanksType.Melat)
            {
                ret += CF.StringFitter(allAmount.ToString(), 15, '0');
                ret += CF.StringFitter(count.ToString(), 10, '0');
            }
            else if (bankType == BanksType.Saderat)
            {
                ret += CF.StringFitter(Regions.GetBaseRegion().BankBranchCode.ToString(), 4, '0');
                ret += CF.StringFitter(Step.ToString(), 4, '0');
                ret += CF.StringFitter("", 4, '0');
                ret += CF.StringFitter(date.ToString().Substring(2), 6, '0');
                ret += CF.StringFitter(allAmount.ToString(), 15, '0');
                ret += CF.StringFitter(count.ToString(), 5, '0');
                ret += CF.StringFitter("", 10, '0');
                ret += Environment.NewLine;
            }
            else
            {
                ret += CF.StringFitter(Regions.GetBaseRegion().BankBranchCode.ToString(), 4, '0');
                ret += CF.StringFitter(Regions.GetBaseRegion().OrganizationCode.ToString(), 6, '0');
                ret += CF.StringFitter(Step.ToString(), 6, '0');
                ret += CF.StringFitter(date.ToString().Substring(2), 6, '0');
                ret += CF.StringFitter(allAmount.ToString(), 15, '0');
                ret += CF.StringFitter(count.ToString(), 5, '0');
                ret += CF.StringFitter("", 6, '0');
                ret += Environment.NewLine;
            }
            return ret;
        }
        /// <summary>
        /// BanksType.Saderat lines put a 6-character filler between account and amount, 5 + 13 + 6
        /// + 15 + 15 = 54 characters; the other non-Melat layout is 48 characters. Accounts longer
        /// than 13 characters lose their first character, written back into the row.
        /// </summary>
        private String BuildContentForBankType(BanksType bankType, BankFileClass[] rows)
        {
            String ret = string.Empty;

            if (bankType == BanksType.Melat)
            {
                foreach (BankFileClass b in rows)
                {
                    ret += CF.StringFitter(b.accountNo, 10, '0');
                    ret += CF.StringFitter(b.amount.ToString(), 15, '0');
                    ret += CF.StringFitter("وام صندوق ضروري", 30, '0');
                    ret += Environment.NewLine;
                }
            }
            else if (bankType == BanksType.Saderat)
            {
                int rowId = 1;
                foreach (BankFileClass b in rows)
                {
                    ret += CF.StringFitter(rowId.ToString(), 5, '0');
                    if (b.accountNo.Length > 13)
                    {
                        b.accountNo = b.accountNo.Substring(1);
                    }
                    ret += CF.StringFitter(b.accountNo, 13, '0');
                    ret += CF.StringFitter("", 6, '0');
                    ret += CF.StringFitter(b.amount.ToString(), 15, '0');
                    ret += CF.StringFitter("", 15, '0');
                    ret += Environment.NewLine;
                    rowId++;
                }
            }
            else
            {
                int rowId = 1;
                foreach (BankFileClass b in rows)
                {
                    ret += CF.StringFitter(rowId.ToString(), 5, '0');
                    if (b.accountNo.Length > 13)
                    {
                        b.accountNo = b.accountNo.Substring(1);
                    }
                    ret += CF.StringFitter(b.accountNo, 13, '0');
                    ret += CF.StringFitter(b.amount.ToString(), 15, '0');
                    ret += CF.StringFitter("", 15, '0');
                    ret += Environment.NewLine;
                    rowId++;
                }
            }
            return ret;
        }

        /// <summary>
        /// Puts CreateBankFileForAll into the array form of the other Per methods: the single path,
        /// or null when the type is unsupported, the base region has no positive branch code or no
        /// file was written.
        /// </summary>
        public string[] CreateBankFilePerAll(string path, AccountingEngin.docClass doc, int Step, int monthNo, int SepehrFixNo)
        {

            if (!doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_PaymentLoan)
                    && !doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_PaymentLoan_And_ReturnCapital)
                    && !doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_ReturnCapital) && !doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_DecreaseCapital))
                return null;

            if (Regions.GetBaseRegion().BankBranchCode <= 0)
                return null;
            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);
            List<string> list = new List<string>();
            string s;
            s = CreateBankFileForAll(path, doc, Step, monthNo, SepehrFixNo);
            if (!s.Equals(""))
                list.Add(s);
            if (list.Count == 0)
                return null;
            else
                return list.ToArray();
        }

        /// <summary>
        /// Writes one file for the whole document under the base region's folder, with name, header
        /// and body chosen by the base region's bank type. Returns the file name, or an empty
        /// string when there are no payees, the total is 0 or the bank type is not handled.
        /// </summary>
        public string CreateBankFileForAll(string path, AccountingEngin.docClass doc, int Step, int monthNo, int SepehrFixNo)
        {
            long allAmount = 0;
            BankFileClass[] b = ScanDocForAll(doc, out allAmount);
            if (b == null)
                return "";
            int count = b.Length;
            if (count == 0 || allAmount == 0)
                return "";
            path = path + "\\" + Regions.GetBaseRegion().Code + "\\";

            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);
            string file = path;
            if (Regions.GetBaseRegion().BankType == BanksType.Meli)
            {
                file += CF.StringFitter(Regions.GetBaseRegion().OrganizationCode.ToString(), 6, '0');
                file += CF.StringFitter(Regions.GetBaseRegion().BankBranchCode.ToString(), 4, '0');
                file += "." + CF.StringFitter(Step.ToString(), 2, '0');
            }
            else if (Regions.GetBaseRegion().BankType == BanksType.Saderat)
            {
                file += CF.StringFitter(Regions.GetBaseRegion().OrganizationCode.ToString(), 6, '0');
                file += CF.StringFitter(Regions.GetBaseRegion().BankBranchCode.ToString(), 4, '0');
                file += "." + CF.StringFitter(SepehrFixNo.ToString(), 3, '0');
            }
            else if (Regions.GetBaseRegion().BankType == BanksType.Melat)
            {



                file += "fl" + doc.issueDate.ToString().Substring(2);
                file += ".pay";
            }
            else
                return "";

            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);
            FileStream fs = new FileStream(file, FileMode.Create);
            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
            String header = BuildHeaderForAll(count, allAmount, doc.issueDate, Step);
            String content = BuildContentForAll(b);
            fs.Write(ascii.GetBytes(header), 0, header.Length);
            fs.Write(ascii.GetBytes(content), 0, content.Length);
            fs.Close();
            return file;
        }

        
        /// <summary>
        /// Collects payees without a region filter. DocType_PaymentLoan passes regionId -1 to the
        /// Vams scan; other documents merge formal lines by trimmed account number alone and stamp
        /// each row with the base region's id.
        /// </summary>
        private BankFileClass[] ScanDocForAll(AccountingEngin.docClass doc, out long AllAmount)
        {
            AllAmount = 0;
            if (doc.docType.Equals(AccountingEngin.AccountingVariables.DocType_PaymentLoan))
                return ScanDocForRegionFromVamsTable(doc.docId, -1, out AllAmount);

            long t = 0;
            List<BankFileClass> ret = new List<BankFileClass>();
            BankFileClass b;
            AccountingEngin.docRowClass row = null;
            DBAccess db = commonFunction.getDB();
            db.KeepConnection = true;
            AllAmount = 0;
            foreach (AccountingEngin.docRowClass r in doc.docRows)
            {
                if (r.isDebtor)
                    row = r;
                else
                    continue;
                foreach (AccountingEngin.docMiddleClass m in row.docMiddles)
                {
                    foreach (AccountingEngin.docFormalClass f in m.docFormals)
                    {
                        // Unlike the region scans, owners whose region cannot be resolved are
                        // still included; owners without a bank account get an empty account
                        // number, and all such lines merge into one row.
                        t = (long)f.debtor;
                        string accNo = getPersonBankAccount(db, f.accountId);
                        int i = ret.FindIndex(delegate(BankFileClass x) { return (x.accountNo.Trim() == accNo.Trim()); });
                        if (i >= 0)
                        {
                            ret[i].amount += t;
                            AllAmount += t;
                        }
                        else
                        {
                            AllAmount += t;
                            b = new BankFileClass();
                            b.RegionId = Regions.GetBaseRegion().ID;
                            b.amount = t;
                            b.accountNo = accNo;
                            ret.Add(b);
                        }
                    }
                }
            }
            db.Clear();
            db.DisConnect();
            if (ret.Count > 0)
                return ret.ToArray();
            else
                return null;
        }
        /// <summary>
        /// Same layouts as BuildHeaderForRegion, with branch and organization codes from the base
        /// region and the layout picked by its bank type.
        /// </summary>
        private String BuildHeaderForAll(int count, long allAmount, long date, int Step)
        {
            String ret = string.Empty;

            if (Regions.GetBaseRegion().BankType == BanksType.Melat)
            {
                ret += CF.StringFitter(allAmount.ToString(), 15, '0');
                ret += CF.StringFitter(count.ToString(), 10, '0');
            }
            else
            {
                ret += CF.StringFitter(Regions.GetBaseRegion().BankBranchCode.ToString(), 4, '0');
                ret += CF.StringFitter(Regions.GetBaseRegion().OrganizationCode.ToString(), 6, '0');
                ret += CF.StringFitter(Step.ToString(), 6, '0');
                ret += CF.StringFitter(date.ToString().Substring(2), 6, '0');
                ret += CF.StringFitter(allAmount.ToString(), 15, '0');
                ret += CF.StringFitter(count.ToString(), 5, '0');
                ret += CF.StringFitter("", 6, '0');
                ret += Environment.NewLine;
            }
            return ret;
        }
        /// <summary>
        /// Same body layouts as BuildContentForRegion, picked by the base region's bank type.
        /// </summary>
        private String BuildContentForAll(BankFileClass[] rows)
        {
            String ret = string.Empty;

            if (Regions.GetBaseRegion().BankType == BanksType.Melat)
            {
                foreach (BankFileClass b in rows)
                {
                    ret += CF.StringFitter(b.accountNo, 10, '0');
                    ret += CF.StringFitter(b.amount.ToString(), 15, '0');
                    ret += CF.StringFitter("وام صندوق ضروري", 30, '0');
                    ret += Environment.NewLine;
                }
            }
            else
            {
                int rowId = 1;
                foreach (BankFileClass b in rows)
                {
                    ret += CF.StringFitter(rowId.ToString(), 5, '0');
                    if (b.accountNo.Length > 13)
                    {
                        b.accountNo = b.accountNo.Substring(1);
                    }
                    ret += CF.StringFitter(b.accountNo, 13, '0');
                    ret += CF.StringFitter(b.amount.ToString(), 15, '0');
                    ret += CF.StringFitter("", 15, '0');
                    ret += Environment.NewLine;
                    rowId++;
                }
            }
            return ret;
        }

        /// <summary>
        /// Fills the FormSaham.doc template for one person and opens the result. The template is
        /// copied to Form1.doc in the install folder, opened in a new Word instance through
        /// interop, its tokens replaced from sf, saved, and Word is quit; the copy is then placed
        /// at &lt;install&gt;\&lt;FormSahamDirectoryName&gt;\&lt;PersCode&gt;\&lt;PersCode&gt;.doc
        /// and opened through explorer. Returns false when the template is missing or a target file
        /// cannot be deleted.
        /// </summary>
        public bool PrintOneSahamFormInWord(sahamForm sf)
        {
            if (!System.IO.File.Exists(commonFunction.getInstallPath() + "\\FormSaham.doc"))
            {
                FarsiMSGBox.Show("فايل مربوط به فرم سهام با نام FormSaham.doc در محل نصب وجود ندارد");
                return false;
            }

            // Progress form with four steps; it is shown before Word starts and closed once the
            // output folder exists.
            frmProgress frm = new frmProgress();
            frm.progressBar1.Maximum = 4;
            frm.TopLevel = true;
            frm.Show();
            System.Windows.Forms.Application.DoEvents();

            string CenterName = LoanCenter.AppSetting.LoanCenterName;


            // Deleting the previous Form1.doc fails while it is still open, for example in Word;
            // the user is asked to close it and the method stops with false.
            if (System.IO.File.Exists(commonFunction.getInstallPath() + "\\Form1.doc"))
            {
                try
                {
                    System.IO.File.Delete(commonFunction.getInstallPath() + "\\Form1.doc");
                }
                catch
                {
                    frm.Close();
                    FarsiMSGBox.Show("لطفا فايل ورد با نام Form1.doc را ببنديد");
                    return false;
                }
            }

            frm.progressBar1.Value++;
            System.IO.File.Copy(commonFunction.getInstallPath() + "\\FormSaham.doc", commonFunction.getInstallPath() + "\\Form1.doc", true);
            Object fileName = (commonFunction.getInstallPath() + "\\Form1.doc");

            // Define an object to pass to the API for missing parameters
            object missing = System.Reflection.Missing.Value;
            object falseValue = false;
            object trueValue = true;


            Microsoft.Office.Interop.Word.Application word;
            Microsoft.Office.Interop.Word.Document doc;

            word = new Microsoft.Office.Interop.Word.Application();
            // Documents.Open takes positional arguments: the third, ReadOnly, is false so the copy
            // can be saved, and the twelfth, Visible, is true.
            doc = word.Documents.Open(
                ref fileName, ref missing, ref falseValue,
                ref missing, ref missing, ref missing,
                ref missing, ref missing, ref missing,
                ref missing, ref missing, ref trueValue,
                ref missing, ref missing, ref missing,
                ref missing);

            doc.Activate();
            // range is the whole main text of the copy, and every replacement below searches all
            // of it.
            Microsoft.Office.Interop.Word.Range range = word.ActiveDocument.Content;
            frm.progressBar1.Value++;
            //1======================================
            ReplaceInWordDoc(range, "ID", commonFunction.getFarsiText(sf.memberno));
            //2======================================
            ReplaceInWordDoc(range, "nameandfamily ", commonFunction.getFarsiText(sf.nameandfamily));
            //3======================================
            ReplaceInWordDoc(range, "fathername ", commonFunction.getFarsiText(sf.fathername));
            //4======================================
            ReplaceInWordDoc(range, "personcode", commonFunction.getFarsiText(sf.PersCode.ToString()));
            //5======================================
            ReplaceInWordDoc(range, "nationalcode", commonFunction.getFarsiText(sf.nationalcode.ToString()));
            //6======================================
            ReplaceInWordDoc(
                range,
                "capitalamount",
                commonFunction.getFarsiText(commonFunction.changeToCurencyText(sf.CapitalAmount.ToString())));
            //7======================================
            ReplaceInWordDoc(range,
                "month",
                commonFunction.getFarsiText(sf.month == "" ? CF.GetMonthName(int.Parse(sf.eDate.ToString().Substring(4, 2))) : sf.month));
            //8======================================
            ReplaceInWordDoc(range,
                "year",
                 commonFunction.getFarsiText(sf.eDate.ToString().Substring(0, 4)));
            //9======================================
            ReplaceInWordDoc(range, "regiontitle", commonFunction.getFarsiText(LoanCenter.AppSetting.ReportTitleForEtebar));
            //10======================================
            ReplaceInWordDoc(range, "SahmCount", commonFunction.getFarsiText(sf.SahmCount.ToString()));
            //11======================================
            ReplaceInWordDoc(range, "Allcapital", commonFunction.getFarsiText(commonFunction.getCharactricalOfNumber(sf.Allcapital)));
            //11======================================
            ReplaceInWordDoc(range, "allsaham", commonFunction.getFarsiText(commonFunction.getCharactricalOfNumber(sf.AllSahmCount)));
            //12======================================
            ReplaceInWordDoc(range, "rownumber", commonFunction.getFarsiText(sf.rownumber));
            //13======================================
            ReplaceInWordDoc(range, "membernum", commonFunction.getFarsiText(sf.MemberNum));
            //=======================================
            ReplaceInWordDoc(range, "BirthDateTostring", commonFunction.getFarsiText(sf.BirthDateTostring));
            //14======================================
            ReplaceInWordDoc(range, "BirthCertificate", commonFunction.getFarsiText(sf.BirthCertificate));
            //15======================================
            ReplaceInWordDoc(range, "PlaceOfIssue", commonFunction.getFarsiText(sf.PlaceOfIssue));
            //16======================================
            ReplaceInWordDoc(range, "CapitalAlphabetic", commonFunction.getFarsiText(sf.CapitalAmountAlphabetic));

            //17============================================
            ReplaceInWordDoc(
                range,
                "sodoordate", 
                commonFunction.getFarsiText(
                    sf.eDate.ToString().Substring(6, 2) + "/" + sf.eDate.ToString().Substring(4, 2) + "/" + sf.eDate.ToString().Substring(0, 4)));

            // sahamAmount, RegistNumber, modiramel and raeess are inserted without getFarsiText;
            // sahamAmount is the number spelled out by getCharactricalOfNumber with a fixed
            // suffix.
            ReplaceInWordDoc(range, "sahmAmount", (commonFunction.getCharactricalOfNumber(sf.sahmAmount)).ToString() + " ریال");

            ReplaceInWordDoc(range, "RegistNumber", sf.RegistNumber);

            ReplaceInWordDoc(range, "modiramel", sf.modiramel);

            ReplaceInWordDoc(range, "raeess", sf.raeess);

            //============================================

            doc.Save();

            ((Microsoft.Office.Interop.Word._Application)word.Application).Quit(ref missing, ref missing, ref missing);
            word = null;
            doc = null;

            // Output goes into a folder per personnel code inside the Saham folder; PersCode 0
            // keeps the Saham folder itself.
            string folder = commonFunction.getInstallPath() + "\\" + FormSahamDirectoryName;
            if (!System.IO.Directory.Exists(folder))
            {
                System.IO.Directory.CreateDirectory(folder);
            }

            if (sf.PersCode != 0)
                folder = folder + "\\" + sf.PersCode.ToString();
            if (!System.IO.Directory.Exists(folder))
            {
                System.IO.Directory.CreateDirectory(folder);
            }
            frm.Close();

            string f = "";
            if (sf.PersCode != 0)
                f = sf.PersCode.ToString() + ".doc";
            if (System.IO.File.Exists(folder + "\\" + f))
            {
                try
                {
                    System.IO.File.Delete(folder + "\\" + f);
                }
                catch
                {
                    FarsiMSGBox.Show("لطفا فايل ورد با نام " + f + " را ببنديد");
                    return false;
                }
            }
            System.IO.File.Copy(commonFunction.getInstallPath() + "\\Form1.doc", folder + "\\" + f, true);

            // Starting explorer with the file path opens the .doc with its associated program.
            System.Diagnostics.Process.Start("explorer", folder + "\\" + f);
            return true;
        }

        /// <summary>
        /// Builds one multi-page document with a page per row of dgv1: the template is copied to
        /// allForm1.doc in the Saham folder, its main text is copied to a new document saved as
        /// allForm2.doc, and for each row the tokens are replaced and then a page break and the
        /// contents of allForm2.doc are appended for the next row. Values that are the same on
        /// every page come from sf, the rest from the row's cells. Returns false when the template
        /// is missing or allForm1.doc cannot be deleted.
        /// </summary>
        public bool PrintAllSahamForm(sahamForm sf, Janus.Windows.GridEX.GridEX dgv1)
        {
            if (!System.IO.File.Exists(commonFunction.getInstallPath() + "\\FormSaham.doc"))
            {
                FarsiMSGBox.Show("فايل مربوط به فرم سهام با نام FormSaham.doc در محل نصب وجود ندارد");
                return false;
            }

            frmProgress frm = new frmProgress();
            // One progress step per grid row plus the setup steps.
            frm.progressBar1.Maximum = dgv1.RowCount + 4;
            frm.TopLevel = true;
            frm.Show();
            System.Windows.Forms.Application.DoEvents();

            string CenterName = LoanCenter.AppSetting.LoanCenterName;


            if (System.IO.File.Exists(commonFunction.getInstallPath() + "\\" + FormSahamDirectoryName + "\\allForm1.doc"))
            {
                try
                {
                    System.IO.File.Delete(commonFunction.getInstallPath() + "\\" + FormSahamDirectoryName + "\\allForm1.doc");
                }
                catch
                {
                    frm.Close();
                    FarsiMSGBox.Show("لطفا فايل ورد با نام allForm1.doc را ببنديد");
                    return false;
                }
            }

            frm.progressBar1.Value++;

            System.IO.File.Copy(commonFunction.getInstallPath() + "\\FormSaham.doc", commonFunction.getInstallPath() + "\\" + FormSahamDirectoryName + "\\allForm1.doc", true);


            // Define an object to pass to the API for missing parameters
            object fileName = (commonFunction.getInstallPath() + "\\" + FormSahamDirectoryName + "\\allForm1.doc");
            object missing = System.Reflection.Missing.Value;
            object falseValue = false;
            object trueValue = true;


            Microsoft.Office.Interop.Word.Application word;
            Microsoft.Office.Interop.Word.Document doc;
            Microsoft.Office.Interop.Word.Range range;

            word = new Microsoft.Office.Interop.Word.Application();
            doc = word.Documents.Open(
                ref fileName, ref missing, ref falseValue,
                ref missing, ref missing, ref missing,
                ref missing, ref missing, ref missing,
                ref missing, ref missing, ref trueValue,
                ref missing, ref missing, ref missing,
                ref missing);

            doc.Activate();
            range = word.ActiveDocument.Content;
            // The main text is copied through the Windows clipboard and pasted into a new
            // document, which replaces whatever the clipboard held before.
            doc.StoryRanges[Microsoft.Office.Interop.Word.WdStoryType.wdMainTextStory].Copy();
            Microsoft.Office.Interop.Word.Documents docss = doc.Application.Documents;

            // add a new document to the Documents collection
            object missings = Type.Missing;
            Microsoft.Office.Interop.Word.Document newDoc = docss.Add(ref missings, ref missings, ref missings, ref missings);

            newDoc.StoryRanges[Microsoft.Office.Interop.Word.WdStoryType.wdMainTextStory].Paste();
            // allForm2.doc holds an untouched copy of the template page; it is inserted after each
            // filled page so the next row finds fresh tokens.
            string onePageFilePath = commonFunction.getInstallPath() + "\\" + FormSahamDirectoryName + "\\allForm2.doc";
            object FileName = onePageFilePath;

            missings = Type.Missing;
            newDoc.SaveAs(
            ref FileName, ref missings, ref missings, ref missings, ref missings,
                ref missings, ref missings, ref missings, ref missings, ref missings,
                ref missings, ref missings, ref missings, ref missings, ref missings,
                ref missings);


            for (int s = 0; s < dgv1.RowCount; s++)
            {

                frm.progressBar1.Value++;

                // Rows are read by index from the Janus grid; each must have ID, NameAndFamily,
                // FatherName, PersonnelCode, NationalCode, CapitalAmount and SahmCount cells, and
                // rownumber is the 1-based grid position rather than a stored value.
                Janus.Windows.GridEX.GridEXRow row = dgv1.GetRow(s);

                //1======================================
                ReplaceInWordDoc(range, "memberno", commonFunction.getFarsiText(row.Cells["ID"].Value.ToString()));
                //3======================================
                ReplaceInWordDoc(range, "nameandfamily ", row.Cells["NameAndFamily"].Value.ToString());
                //4======================================
                ReplaceInWordDoc(range, "fathername ", row.Cells["FatherName"].Value.ToString());
                //2======================================
                ReplaceInWordDoc(range, "personcode", commonFunction.getFarsiText(row.Cells["PersonnelCode"].Value.ToString()));
                //5======================================
                ReplaceInWordDoc(range, "nationalcode", commonFunction.getFarsiText(row.Cells["NationalCode"].Value.ToString()));
                //=========================================
                ReplaceInWordDoc(
                    range,
                    "capitalamount",
                    commonFunction.getFarsiText(
                        commonFunction.changeToCurencyText(row.Cells["CapitalAmount"].Value.ToString())
                        ));
                //7======================================
                ReplaceInWordDoc(
                    range,
                    "month",
                    commonFunction.getFarsiText(sf.month == "" ? CF.GetMonthName(int.Parse(sf.eDate.ToString().Substring(4, 2))) : sf.month));
                //8======================================
                ReplaceInWordDoc(range,
                    "year",
                    commonFunction.getFarsiText(sf.eDate.ToString().Substring(0, 4)));
                //=========================================
                ReplaceInWordDoc(range, "regiontitle", commonFunction.getFarsiText(LoanCenter.AppSetting.ReportTitleForEtebar));
                //=========================================
                ReplaceInWordDoc(range, "SahmCount", commonFunction.getFarsiText(row.Cells["SahmCount"].Value.ToString()));
                //================================
                ReplaceInWordDoc(range, "Allcapital", commonFunction.getFarsiText(commonFunction.getCharactricalOfNumber(sf.Allcapital)));
                ReplaceInWordDoc(range, "allsaham", commonFunction.getFarsiText(commonFunction.getCharactricalOfNumber(sf.AllSahmCount)));
                //================================
                ReplaceInWordDoc(range, "rownumber", commonFunction.getFarsiText((s + 1).ToString()));

                // Here sodoordate is inserted without getFarsiText, unlike in the single-form
                // method: an eDate of 14020315 becomes 15/03/1402.
                ReplaceInWordDoc(range,
                    "sodoordate",
                    sf.eDate.ToString().Substring(6, 2) + "/" + sf.eDate.ToString().Substring(4, 2) + "/" + sf.eDate.ToString().Substring(0, 4));

                //=============================
                ReplaceInWordDoc(range, "modiramel", sf.modiramel);

                ReplaceInWordDoc(range, "raeess", sf.raeess);

                // The loop ends at RowCount - 1 without adding another page.
                if (s >= dgv1.RowCount - 1)
                    break;

                // A page break is inserted at the last word, then a range collapsed to the end of
                // the document receives allForm2.doc, so the next pass meets tokens only on the
                // new page because earlier pages no longer contain them.
                Object EOF = doc.Words.Last;
                Object What = Microsoft.Office.Interop.Word.WdBreakType.wdPageBreak;
                ((Microsoft.Office.Interop.Word.Range)EOF).InsertBreak(ref What);

                object Range = ((Microsoft.Office.Interop.Word._Document)doc).Range(ref missing, ref missing);
                object collapseEnd = Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd;
                ((Microsoft.Office.Interop.Word.Range)Range).Collapse(
                    ref collapseEnd);
                ((Microsoft.Office.Interop.Word.Range)Range).InsertFile(onePageFilePath, missing, missing, missing, missing);
            }

            // Saving writes back to allForm1.doc, the file that explorer opens at the end.
            doc.Save();

            ((Microsoft.Office.Interop.Word._Application)word.Application).Quit(ref missing, ref missing, ref missing);
            word = null;
            doc = null;

            string folder = commonFunction.getInstallPath() + "\\" + FormSahamDirectoryName;
            if (!System.IO.Directory.Exists(folder))
            {
                System.IO.Directory.CreateDirectory(folder);
            }


            frm.Close();

            System.Diagnostics.Process.Start("explorer", commonFunction.getInstallPath() + "\\" + FormSahamDirectoryName + "\\allForm1.doc");
            return true;
        }

        /// <summary>
        /// Fills the FormTaahod.doc template for loan l once per guarantor, or once when there are
        /// none, and copies each filled document into the borrower's folder under
        /// FormTaahodDirectoryName. The borrower is the member when MemberID is positive, otherwise
        /// the heir; their account balances, share amount and other loans feed summary fields, and
        /// each guarantor is looked up as a member or else as plain personnel. Returns false when
        /// the template is missing or a file cannot be deleted.
        /// </summary>
        public bool PrintTaahodForm(LoanClass l)
        {
            MemberClass m = null;
            if (l.MemberID > 0)
                m = GetMembers("Member.Id=" + l.MemberID.ToString(), "")[0];
            HeirClass h = null;
            if (l.HeirId > 0)
                h = GetHeir(l.HeirId);

            // count is the number of documents produced: one per guarantor, at least 1.
            int count = 1;
            if (l.zamenHa != null)
                if (l.zamenHa.Length != 0)
                    count = l.zamenHa.Length;

            if (!System.IO.File.Exists(commonFunction.getInstallPath() + "\\FormTaahod.doc"))
            {
                FarsiMSGBox.Show("فايل مربوط به فرم تعهد با نام FormTaahod.doc در محل نصب وجود ندارد");
                return false;
            }
            frmProgress frm = new frmProgress();
            //calculating various data=============================
            frm.progressBar1.Maximum = 2 + count * 2;
            frm.TopLevel = true;
            frm.Show();
            System.Windows.Forms.Application.DoEvents();
            // BalanceManager for the loan center supplies account balances for the current fiscal
            // year; creditorRemain of every linked account is summed and later shown as
            // CapitalAmount.
            AccountingEngin.BalanceManager manager = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
            common.DBAccess db = common.commonFunction.getDB();
            decimal allAmountofAccounts = 0;//mojodiye hame hesabhaye jari

            AccountingEngin.AccountBalanceClass acc = null;
            string qq = "";
            LoanClass[] loans = null;
            if (m != null)
            {

                // The share amount sums ShredShareAmount over the member's non-installment
                // deduction codes (IsGhest = 0) of the member's region; when positive it replaces
                // m.ShredShareAmount on the form.
                qq = "select sum(ShredShareAmount) as ShredShareAmount from MemberHeirDeductionsCodes where memberid = " + m.MemberId.ToString() +
                    " and  DeductionsCodeID in(select code from KossooratCodes where RegionId = " + m.regionId.ToString() + " and IsGhest = 0)";

                for (int i = 0; i < m.Accounts.Length; i++)
                {
                    acc = manager.getAccountBalance(m.Accounts[i].AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
                    if (acc != null)
                        allAmountofAccounts += acc.creditorRemain;
                }
                loans = m.loans;
            }
            else
            {
                // Heir variant of the same sum, filtered by heir id and the heir's region; for
                // heirs the form later uses h.ShredShareAmount instead.
                qq = "select sum(ShredShareAmount) as ShredShareAmount from MemberHeirDeductionsCodes where HeirId = " + h.HeirId.ToString() +
                    " and  DeductionsCodeID in(select code from KossooratCodes where RegionId = " + h.regionId.ToString() + " and IsGhest = 0)";
                for (int i = 0; i < h.Accounts.Length; i++)
                {
                    acc = manager.getAccountBalance(h.Accounts[i].AccountID, AccountingEngin.AccountingVariables.FiscalYearId, true, db);
                    if (acc != null)
                        allAmountofAccounts += acc.creditorRemain;
                }
                loans = h.loans;
            }
            db.RemoveCondition();
            db.SelectSql = qq;
            DataSet ds = db.GetDataSet();
            long ParehSahamAmount = 0;
            // The nested checks leave 0 when the sum is empty, as SUM over no rows yields NULL,
            // which reads as an empty string.
            if (!commonFunction.isDataSetEmpty(ds))
                if (ds.Tables[0].Rows.Count > 0)
                    if (ds.Tables[0].Rows[0][0] != null)
                        if (ds.Tables[0].Rows[0][0].ToString() != "")
                            ParehSahamAmount = long.Parse(ds.Tables[0].Rows[0][0].ToString());

            db.Clear();
            db.DisConnect();
            long mandehBedehhiVam = 0;//mandehe kolle vamhaye ghabl
            long mandehCurVam = 0;//mandeh vam jari
            long realFinishDate = 0;//akharin tarikhe pardakht vam
            // Finished loans supply the latest FinishDate, and Payed loans add their RemainAmount
            // to the outstanding debt; any debt makes LastVamPaymentDate show fixed text instead
            // of a date.
            if (loans != null)
            {
                foreach (LoanClass lo in loans)
                {
                    if (lo.state == LoanState.Finished)
                    {
                        if (lo.FinishDate > realFinishDate)
                            realFinishDate = lo.FinishDate;
                    }
                    if (lo.state == LoanState.Payed)
                    {
                        mandehBedehhiVam += lo.RemainAmount;
                        mandehCurVam += lo.PaymentAmount;
                    }
                }

            }
            // The summed creditor balance is converted to long here, dropping any fractional part.
            long capitalAmount = 0;
            capitalAmount = (long)allAmountofAccounts;

            string RegionTitle = LoanCenter.AppSetting.LoanCenterName;
            // Keeps the text after the last ']' of the center name: [12] Center gives ' Center'; a
            // name without ']' is kept whole because LastIndexOf returns -1.
            RegionTitle = RegionTitle.Substring(RegionTitle.LastIndexOf("]") + 1);


            List<string> files = new List<string>();
            // Each pass creates Form<k>.doc in the install folder, so files[k] corresponds to
            // zamenHa[k] when the copies are saved below.
            for (int k = 0; k < count; k++)
            {
                MemberClass zamenM = null;
                if (l.zamenHa != null)
                {

                    if (l.zamenHa.Length != 0)
                    {
                        // A guarantor who is not a member is searched in Personnel through
                        // GetNotMembersPersons; if both lookups fail, the form gets dotted blanks.
                        zamenM = GetMember(l.zamenHa[k].PersonCode);
                        if (zamenM == null)
                        {
                            MemberClass[] zamnArray = GetNotMembersPersons("Personnel.PersonnelCode=" + l.zamenHa[k].PersonCode.ToString(), "");
                            if (zamnArray != null)
                                zamenM = zamnArray[0];
                        }
                    }
                }
                // A leftover Form<k>.doc that cannot be deleted, such as one still open in Word,
                // stops the method with false after a message.
                if (System.IO.File.Exists(commonFunction.getInstallPath() + "\\Form" + k.ToString() + ".doc"))
                {
                    try
                    {
                        System.IO.File.Delete(commonFunction.getInstallPath() + "\\Form" + k.ToString() + ".doc");
                    }
                    catch
                    {
                        frm.Close();
                        FarsiMSGBox.Show("لطفا فايل ورد با نام Form" + k.ToString() + ".doc را ببنديد");
                        return false;
                    }
                }
                frm.progressBar1.Value++;

                System.IO.File.Copy(commonFunction.getInstallPath() + "\\FormTaahod.doc", commonFunction.getInstallPath() + "\\Form" + k.ToString() + ".doc", true);
                Object fileName = (commonFunction.getInstallPath() + "\\Form" + k.ToString() + ".doc");

                // Define an object to pass to the API for missing parameters
                object missing = System.Reflection.Missing.Value;
                object falseValue = false;
                object trueValue = true;


                Microsoft.Office.Interop.Word.Application word;
                Microsoft.Office.Interop.Word.Document doc;
                Microsoft.Office.Interop.Word.Range range;

                word = new Microsoft.Office.Interop.Word.Application();
                doc = word.Documents.Open(
                    ref fileName, ref missing, ref falseValue,
                    ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref trueValue,
                    ref missing, ref missing, ref missing,
                    ref missing);

                doc.Activate();
                range = word.ActiveDocument.Content;
                frm.progressBar1.Value++;
                if (m != null)
                {
                    //member
                    //1======================================
                    ReplaceInWordDoc(range, "MemberNo", commonFunction.getFarsiText(m.MemberNum.ToString()));
                    //2======================================
                    ReplaceInWordDoc(range, "NameAndFamily ", commonFunction.getFarsiText(m.firstName + " " + m.lastName));
                    //3======================================
                    ReplaceInWordDoc(range, "PersonCode", commonFunction.getFarsiText(m.PersonCode.ToString()));
                    //4======================================
                    ReplaceInWordDoc(range, "PhoneNumber", commonFunction.getFarsiText(m.PhoneNum.ToString()));
                    //5======================================
                    ReplaceInWordDoc(range, "melicode", commonFunction.getFarsiText(m.NationalCode.ToString()));
                    //=========================================
                    ReplaceInWordDoc(range, "tavaloddate", commonFunction.getFarsiText(CF.ReverseDate(DateTimeManager.ChangeDate(long.Parse(m.BirthDate.ToString())))));
                    //7======================================
                    ReplaceInWordDoc(range, "Address", commonFunction.getFarsiText(m.Address.ToString()));
                    //8======================================
                    if (ParehSahamAmount > 0)
                        ReplaceInWordDoc(range, "PareSahamAmount", commonFunction.getFarsiText(commonFunction.changeToCurencyText(ParehSahamAmount.ToString())));
                    else
                        ReplaceInWordDoc(range, "PareSahamAmount", commonFunction.getFarsiText(commonFunction.changeToCurencyText(m.ShredShareAmount.ToString())));
                    //9======================================
                    ReplaceInWordDoc(range, "PesronAccountNum", commonFunction.getFarsiText(commonFunction.changeToCurencyText(m.AcountNum.ToString())));
                    //====================
                    ReplaceInWordDoc(range, "PersonRegionTitle", commonFunction.getFarsiText(commonFunction.changeToCurencyText(m.regionTitle)));
                    //10======================================
                    if (m.MembershipStartDate > 0)
                    {
                        // Dates are converted with DateTimeManager.ChangeDate and reordered by
                        // CF.ReverseDate; a MembershipStartDate of 0 or less prints dots.
                        ReplaceInWordDoc(range, "MembershipDate", commonFunction.getFarsiText(CF.ReverseDate(DateTimeManager.ChangeDate(m.MembershipStartDate))));
                    }
                    else
                    {
                        ReplaceInWordDoc(range, "MembershipDate", "..............");
                    }
                }
                else
                {
                    //heir
                    //1======================================
                    ReplaceInWordDoc(range, "MemberNo", commonFunction.getFarsiText(h.HeirId.ToString()));
                    //2======================================
                    ReplaceInWordDoc(range, "NameAndFamily ", commonFunction.getFarsiText(h.firstName + " " + h.lastName));
                    //3======================================
                    ReplaceInWordDoc(range, "PersonCode", commonFunction.getFarsiText(h.ParentPersonnelCode.ToString()));
                    //4======================================
                    ReplaceInWordDoc(range, "PhoneNumber", commonFunction.getFarsiText(h.PhoneNum.ToString()));
                    //7======================================
                    ReplaceInWordDoc(range, "Address", commonFunction.getFarsiText(h.Address.ToString()));
                    //8======================================
                    ReplaceInWordDoc(range, "PareSahamAmount", commonFunction.getFarsiText(commonFunction.changeToCurencyText(h.ShredShareAmount.ToString())));
                    //9======================================
                    ReplaceInWordDoc(range, "PesronAccountNum", commonFunction.getFarsiText(commonFunction.changeToCurencyText(h.AcountNum.ToString())));
                    //======================================
                    ReplaceInWordDoc(range, "PersonRegionTitle", commonFunction.getFarsiText(commonFunction.changeToCurencyText(h.regionTitle)));
                    //10======================================
                    if (h.MembershipStartDate > 0)
                    {
                        ReplaceInWordDoc(range, "MembershipDate", commonFunction.getFarsiText(CF.ReverseDate(DateTimeManager.ChangeDate(h.MembershipStartDate))));
                    }
                    else
                    {
                        ReplaceInWordDoc(range, "MembershipDate", "..............");
                    }
                }

                //12======================================
                ReplaceInWordDoc(range, "RequestNo", commonFunction.getFarsiText(l.ReqNum.ToString()));
                // PayMonth and PayYear are replaced only when YearMonth has at least six digits:
                // 140203 gives month 3, named through CF.GetMonthName, and year 1402. Otherwise
                // both tokens stay in the document.
                if (l.YearMonth > 100000)
                {
                    ReplaceInWordDoc(range, "PayMonth", commonFunction.getFarsiText(CF.GetMonthName(int.Parse(l.YearMonth.ToString().Substring(4, 2)))));
                    ReplaceInWordDoc(range, "PayYear", commonFunction.getFarsiText(l.YearMonth.ToString().Substring(0, 4)));
                }
                //13======================================
                ReplaceInWordDoc(range, "RequestDate", commonFunction.getFarsiText(CF.ReverseDate(DateTimeManager.ChangeDate(l.RequestDate))));
                //14======================================
                ReplaceInWordDoc(range, "MainRegionTitle", commonFunction.getFarsiText(RegionTitle));
                //15======================================
                ReplaceInWordDoc(range, "CapitalAmount", commonFunction.getFarsiText(commonFunction.changeToCurencyText(capitalAmount.ToString())));
                //16======================================

                if (mandehBedehhiVam > 0)
                {
                    // Outstanding debt on any paid loan takes precedence over the last finish
                    // date.
                    ReplaceInWordDoc(range, "LastVamPaymentDate", "بدهي دارد");
                }
                else if (realFinishDate > 0)
                {
                    ReplaceInWordDoc(range, "LastVamPaymentDate", commonFunction.getFarsiText(CF.ReverseDate(DateTimeManager.ChangeDate(realFinishDate))));
                }
                else
                {
                    ReplaceInWordDoc(range, "LastVamPaymentDate", "..............");
                }

                //17======================================
                if (Member.Boss != null)
                {

                    // Officer names come from the static Member.Boss, Member.Khazanedar and
                    // Member.ModirAmel; an unset one replaces its token with an empty string.
                    ReplaceInWordDoc(range, "HayatModireBoss", Member.Boss.NameAndFamily);
                }
                else
                {
                    ReplaceInWordDoc(range, "HayatModireBoss", "");
                }
                //18======================================
                if (Member.Khazanedar != null)
                {
                    ReplaceInWordDoc(range, "Khazanedar", Member.Khazanedar.NameAndFamily);
                }
                else
                {
                    ReplaceInWordDoc(range, "Khazanedar", "");
                }
                //19======================================
                if (Member.ModirAmel != null)
                {
                    ReplaceInWordDoc(range, "ModirAmel", Member.ModirAmel.NameAndFamily);
                }
                else
                {
                    ReplaceInWordDoc(range, "ModirAmel", "");
                }
                //20======================================
                if (l.PayDate > 0)
                {
                    ReplaceInWordDoc(range, "PayDate", commonFunction.getFarsiText(CF.ReverseDate(DateTimeManager.ChangeDate(l.PayDate))));
                }
                else
                {
                    ReplaceInWordDoc(range, "PayDate", "..............");
                }
                //21======================================
                ReplaceInWordDoc(range, "VamAmountNumber", commonFunction.getFarsiText(commonFunction.changeToCurencyText(l.PaymentAmount.ToString())));
                //22======================================
                ReplaceInWordDoc(range, "VamAmountChar", commonFunction.getFarsiText(
                    commonFunction.getCharactricalOfNumber(
                    (decimal)l.PaymentAmount)));
                //==================
                ReplaceInWordDoc(range, "VamPaymentNumber", commonFunction.getFarsiText(
                    commonFunction.changeToCurencyText(System.Convert.ToString(l.PaymentAmount - l.KarmozdAmount))));
                //22======================================
                ReplaceInWordDoc(range, "VamPaymentChar", commonFunction.getFarsiText(
                    commonFunction.getCharactricalOfNumber(
                    (decimal)(l.PaymentAmount - l.KarmozdAmount))));
                //=================
                ReplaceInWordDoc(range, "KarmozdNumber", commonFunction.getFarsiText(commonFunction.changeToCurencyText(System.Convert.ToString(l.KarmozdAmount))));
                //22======================================
                ReplaceInWordDoc(range, "KarmozdChar", commonFunction.getFarsiText(commonFunction.getCharactricalOfNumber((decimal)l.KarmozdAmount)));
                //22======================================
                ReplaceInWordDoc(range, "ChequeSerialNo", "..............");
                // GhestCount prints the loan's installment count, KarmozdCount its
                // KarmozdDivision, and AllCount their sum: 24 installments with KarmozdDivision 3
                // give 27. VamPaymentNumber above is PaymentAmount minus KarmozdAmount, e.g.
                // 50,000,000 − 500,000 = 49,500,000.
                long ghestCount = 0;

                ghestCount = l.GhestCount;
                long allCount = l.GhestCount;
                ReplaceInWordDoc(range, "GhestCount", commonFunction.getFarsiText(System.Convert.ToString(ghestCount)));
                ReplaceInWordDoc(range, "KarmozdCount", commonFunction.getFarsiText(System.Convert.ToString(l.KarmozdDivision)));
                allCount = allCount + l.KarmozdDivision;
                ReplaceInWordDoc(range, "AllCount", commonFunction.getFarsiText(System.Convert.ToString(allCount)));



                //*******************
                if (m != null)
                {


                    // Father name, certificate number, place of issue and NetHokm exist only for
                    // members; heirs get dotted blanks and NetPay as the salary figure.
                    ReplaceInWordDoc(range, "FatherName", commonFunction.getFarsiText(m.FatherName));


                    //---

                    ReplaceInWordDoc(range, "IDNumber", commonFunction.getFarsiText(m.BirthCertificate));
                    //---
                    ReplaceInWordDoc(range, "Sadere", commonFunction.getFarsiText(m.BirthPlace));
                    ReplaceInWordDoc(range, "NetPayment", commonFunction.getFarsiText(commonFunction.changeToCurencyText(m.NetHokm.ToString())));
                    // Email is read as two parts separated by the first '-' and printed in swapped
                    // order: A-123 becomes 123-A; text without '-' is printed as is.
                    if (m.Email.IndexOf("-") >= 0)
                    {
                        string city = m.Email.Substring(0, m.Email.IndexOf("-"));
                        string code = m.Email.Substring(m.Email.IndexOf("-") + 1);
                        ReplaceInWordDoc(range, "postalcode", commonFunction.getFarsiText(code + "-" + city));
                    }
                    else
                        ReplaceInWordDoc(range, "postalcode", commonFunction.getFarsiText(m.Email));
                }
                else
                {
                    //heir
                    ReplaceInWordDoc(range, "FatherName", ".............");
                    //4======================================
                    ReplaceInWordDoc(range, "IDNumber", "..............");
                    //5======================================
                    ReplaceInWordDoc(range, "Sadere", "..............");
                    //6======================================
                    ReplaceInWordDoc(range, "NetPayment", commonFunction.getFarsiText(commonFunction.changeToCurencyText(h.NetPay.ToString())));
                }

                //14======================================
                ReplaceInWordDoc(range, "GhestAmount", commonFunction.getFarsiText(commonFunction.changeToCurencyText(l.GhestAmount.ToString())));
                //Zamen a=========================================

                if (zamenM != null)
                {
                    // Guarantor fields are filled from the MemberClass found above, whether it
                    // came from GetMember or from GetNotMembersPersons.
                    ReplaceInWordDoc(range, "ZamenNameFamily", commonFunction.getFarsiText(zamenM.firstName + " " + zamenM.lastName));
                    ReplaceInWordDoc(range, "ZamenFather", commonFunction.getFarsiText(zamenM.FatherName));
                    ReplaceInWordDoc(range, "ZamenNationalcode", commonFunction.getFarsiText(zamenM.NationalCode));
                    ReplaceInWordDoc(range, "ZamenBirthdate", commonFunction.getFarsiText(
                        CF.ReverseDate(DateTimeManager.ChangeDate(long.Parse(zamenM.BirthDate.ToString())))));
                    ReplaceInWordDoc(range, "ZamenIdNum", commonFunction.getFarsiText(zamenM.BirthCertificate));
                    ReplaceInWordDoc(range, "ZamenRegionTitle", commonFunction.getFarsiText(zamenM.regionTitle));
                    ReplaceInWordDoc(range, "ZamenAccountNum", commonFunction.getFarsiText(zamenM.AcountNum));
                    ReplaceInWordDoc(range, "ZamenSader", commonFunction.getFarsiText(zamenM.BirthPlace));
                    ReplaceInWordDoc(range, "ZamenPersCode", commonFunction.getFarsiText(zamenM.PersonCode.ToString()));
                    ReplaceInWordDoc(range, "ZamenSallary", commonFunction.getFarsiText(commonFunction.changeToCurencyText(zamenM.NetHokm.ToString())));
                    ReplaceInWordDoc(range, "ZamenTelNumber", commonFunction.getFarsiText(zamenM.PhoneNum.ToString()));
                    ReplaceInWordDoc(range, "ZamenAdres", commonFunction.getFarsiText(zamenM.Address.ToString()));
                }
                else
                {
                    // Without a guarantor every guarantor token gets dots; ZamenNationalcode and
                    // ZamenBirthdate are not in this list and stay unreplaced.
                    ReplaceInWordDoc(range, "ZamenNameFamily", ".......................");
                    ReplaceInWordDoc(range, "ZamenFather", "..............");
                    ReplaceInWordDoc(range, "ZamenIdNum", "..........");
                    ReplaceInWordDoc(range, "ZamenRegionTitle", "............................");
                    ReplaceInWordDoc(range, "ZamenAccountNum", ".....................");
                    ReplaceInWordDoc(range, "ZamenSader", "..........");
                    ReplaceInWordDoc(range, "ZamenPersCode", "..........");
                    ReplaceInWordDoc(range, "ZamenSallary", "..............");
                    ReplaceInWordDoc(range, "ZamenTelNumber", ".....................");
                    ReplaceInWordDoc(range, "ZamenAdres", ".....................");
                }




                // Each copy is saved and its Word instance quit before the next pass starts a new
                // instance.
                doc.Save();

                ((Microsoft.Office.Interop.Word._Application)word.Application).Quit(ref missing, ref missing, ref missing);
                word = null;
                doc = null;
                files.Add(commonFunction.getInstallPath() + "\\Form" + k.ToString() + ".doc");
            }

            string folder = commonFunction.getInstallPath() + "\\" + FormTaahodDirectoryName;
            if (!System.IO.Directory.Exists(folder))
            {
                System.IO.Directory.CreateDirectory(folder);
            }

            // The folder is named by personnel code for a member, or parent code followed by heir
            // row for a heir: 12345 and row 2 give 123452.
            if (m != null)
                folder = folder + "\\" + m.PersonCode.ToString();
            else
                folder = folder + "\\" + h.ParentPersonnelCode.ToString() + h.HeirRow.ToString();
            if (!System.IO.Directory.Exists(folder))
            {
                System.IO.Directory.CreateDirectory(folder);
            }
            frm.Close();

            // Without guarantors the single copy becomes <code>_<OrderNumber>.doc and is opened;
            // with guarantors each copy becomes <code>_<OrderNumber>_<guarantor code>.doc, and
            // explorer opens the file when there is one guarantor or the folder when there are
            // several.
            bool useZamen = true;
            if (l.zamenHa == null)
                useZamen = false;
            else if (l.zamenHa.Length == 0)
                useZamen = false;
            if (!useZamen)
            {



                string nameofFile1 = "";
                if (m != null)
                    nameofFile1 = m.PersonCode.ToString() + "_" + l.OrderNumber.ToString() + ".doc";
                else
                    nameofFile1 = h.ParentPersonnelCode.ToString() + h.HeirRow.ToString() + "_" + l.OrderNumber.ToString() + ".doc";
                if (System.IO.File.Exists(folder + "\\" + nameofFile1))
                {
                    try
                    {
                        System.IO.File.Delete(folder + "\\" + nameofFile1);
                    }
                    catch
                    {
                        FarsiMSGBox.Show("لطفا فايل ورد با نام " + nameofFile1 + " را ببنديد");
                        return false;
                    }
                }
                System.IO.File.Copy(files[0], folder + "\\" + nameofFile1, true);
                System.Diagnostics.Process.Start("explorer", folder + "\\" + nameofFile1);
            }
            else
            {
                string ooo = "";
                for (int k = 0; k < l.zamenHa.Length; k++)
                {
                    string nameofFile = "";
                    if (m != null)
                        nameofFile = m.PersonCode.ToString() + "_" + l.OrderNumber.ToString() + "_" + l.zamenHa[k].PersonCode.ToString() + ".doc";
                    else
                        nameofFile = h.ParentPersonnelCode.ToString() + h.HeirRow.ToString() + "_" + l.OrderNumber.ToString() + "_" + l.zamenHa[k].PersonCode.ToString() + ".doc";
                    if (System.IO.File.Exists(folder + "\\" + nameofFile))
                    {
                        try
                        {
                            System.IO.File.Delete(folder + "\\" + nameofFile);
                        }
                        catch
                        {
                            FarsiMSGBox.Show("لطفا فايل ورد با نام " + nameofFile + " را ببنديد");
                            return false;
                        }
                    }
                    System.IO.File.Copy(files[k], folder + "\\" + nameofFile, true);
                    ooo = folder + "\\" + nameofFile;
                }
                if (l.zamenHa.Length == 1)
                {
                    System.Diagnostics.Process.Start("explorer", ooo);
                }
                else
                {
                    System.Diagnostics.Process.Start("explorer", folder);
                }
            }
            return true;
        }
        /// <summary>
        /// Replaces every occurrence of text in range with replacment through Word's Find, using
        /// wdReplaceAll with wdFindContinue. Matching ignores case, and the third positional
        /// argument, MatchWholeWord, is false, so text inside longer words also matches; a token
        /// that occurs inside a longer token must therefore be replaced after that longer one, or
        /// the longer token would be broken.
        /// </summary>
        private void ReplaceInWordDoc(Microsoft.Office.Interop.Word.Range range, string text, string replacment)
        {
            // Define an object to pass to the API for missing parameters
            object missing = System.Reflection.Missing.Value;
            object falseValue = false;
            object trueValue = true;
            //----------------
            object findText = text;
            object replaceWith = replacment;
            object matchCase = false;
            object matchAllWordForms = false;

            object forward = true;
            object format = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;

            object matchKashida = false;
            object matchDiactritics = false;
            object matchAlefHamza = false;
            object matchWildcards = false;
            object matchSoundsLike = false;
            object replace = Microsoft.Office.Interop.Word.WdReplace.wdReplaceAll;

            range.Find.Execute(
                ref findText, ref matchCase, ref matchAllWordForms,
                ref matchWildcards, ref matchSoundsLike, ref matchDiactritics,
                ref matchKashida, ref format, ref trueValue, ref replaceWith, ref replace, ref missing, ref missing, ref missing, ref missing);
        }

        /// <summary>
        /// Looks up the KossooratCodes row for a deduction code in a region and returns its
        /// accountId in ParentID and its ID in KossooratCodeID. Both outputs are -1 when no row
        /// exists; when a row exists but accountId is empty or not positive, the outputs keep the
        /// parsed values, 0 for empty text, and the result is false. true only when ParentID is
        /// positive.
        /// </summary>
        public static bool getParentMemberAccountID(long regionID, int KasrCode, ref long ParentID, ref long KossooratCodeID, common.DBAccess db)
        {
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.ResetFieldCount();
            db.SetTableName("KossooratCodes");
            db.SetCondition("Code=" + KasrCode.ToString() + " AND regionId=" + regionID.ToString());
            DataSet ds = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(ds))
            {
                ParentID = -1;
                KossooratCodeID = -1;
                return false;
            }
            else
            {
                ParentID = 0;
                long.TryParse(ds.Tables[0].Rows[0]["accountId"].ToString(), out ParentID);
                KossooratCodeID = 0;
                long.TryParse(ds.Tables[0].Rows[0]["ID"].ToString(), out KossooratCodeID);
                if (ParentID > 0)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Account linked to a person and deduction code: the heir table with the given row when
        /// HeirRow is positive, the member table otherwise. Returns 0 when none; with several links
        /// the first row is used.
        /// </summary>
        public static long GetMemberAccountID(common.DBAccess db, long persCode, long KasrCode, long HeirRow)
        {
            // The heir query is built first and replaced for members, so HeirRow alone decides
            // which link table is read.
            string SelectSql = "select ma.AccountID from HeirAcountIDs ma inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where ma.HeirPersCode=" +
                persCode.ToString() + " and kc.Code=" + KasrCode.ToString() + " and ma.HeirRow=" + HeirRow.ToString();
            if (HeirRow <= 0)
            {
                SelectSql = "select ma.AccountID from MemberAcountIDs ma inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where ma.PersonelCode=" +
                    persCode.ToString() + " and kc.Code=" + KasrCode.ToString();
            }

            db.RemoveCondition();
            db.RemoveOrderBy();
            db.SelectSql = SelectSql;
            DataSet ds = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(ds))
                return 0;
            else
                return long.Parse(ds.Tables[0].Rows[0]["AccountID"].ToString());
        }

        /// <summary>
        /// Returns the account for a person and deduction code, creating it when needed. If an
        /// account with the built code exists and showMessageError is true, a message is shown and
        /// 0 returned; otherwise the account is linked to the member or heir unless already linked,
        /// and its id returned. If none exists, an accounts row and a link row are inserted, and
        /// for a non-installment code a MemberHeirDeductionsCodes row is added when missing.
        /// </summary>
        public static long CreateMemberAccount(long persCode, long memberID, long HeirID, int HeirRow, int kasrCode, string AccTitle,
            long ParentID, long KossooratCodeID, string AccountType, common.DBAccess MemberDb, bool showMessageError)
        {
            MemberDb.RemoveCondition();
            MemberDb.ResetFieldCount();
            MemberDb.RemoveOrderBy();
            MemberDb.SetTableName("Personnel");
            MemberDb.SetCondition("PersonnelCode=" + persCode.ToString());
            // Region comes from the Personnel row of persCode; for a heir persCode is the parent's
            // code, so the parent's region is used.
            long regionID = MemberDb.GetLong("AreaCodeID");
            MemberDb.RemoveCondition();
            MemberDb.ResetFieldCount();
            MemberDb.RemoveOrderBy();
            MemberDb.SetTableName("accounts");
            long AccCode = 0;
            // The account code is decimal text concatenation: persCode 12345, kasrCode 7, HeirRow
            // 2 and region 3 give 12345723; a member gives 1234573. A result longer than a long
            // can hold makes Convert.ToInt64 throw an OverflowException.
            if (HeirRow > 0)
                AccCode = Convert.ToInt64(persCode.ToString() + kasrCode.ToString() + HeirRow.ToString() + regionID.ToString());
            else
                AccCode = Convert.ToInt64(persCode.ToString() + kasrCode.ToString() + regionID.ToString());
            MemberDb.SetCondition("accountCode=" + AccCode.ToString());
            DataSet ds = MemberDb.GetDataSet();
            long accid;
            if (!commonFunction.isDataSetEmpty(ds))
            {

                long myaccountid = 0;
                long.TryParse(ds.Tables[0].Rows[0]["accountId"].ToString(), out myaccountid);
                if (showMessageError)
                {
                    FarsiMSGBox.Show("حساب با کد " + AccCode.ToString() + " موجود است.این کد حساب را بررسی کنید");
                    return 0;
                }
                // An existing row whose accountId is empty or not positive is returned as that
                // value without any link being added.
                if (myaccountid > 0)
                {
                    MemberDb.RemoveCondition();
                    MemberDb.RemoveOrderBy();
                    MemberDb.ResetFieldCount();
                    if (HeirRow > 0)
                    {
                        MemberDb.SetTableName("HeirAcountIDs");
                        MemberDb.SetCondition("HeirID=" + HeirID.ToString() + " AND HeirRow=" + HeirRow.ToString()
                            + " AND AccountID=" + myaccountid.ToString());
                        // A new link is added only when this heir is not yet linked to the
                        // account; an existing link returns the id at once.
                        if (MemberDb.GetCount() <= 0)
                        {
                            MemberDb.RemoveCondition();
                            MemberDb.AddLong("HeirID", HeirID);
                            MemberDb.AddLong("HeirPersCode", persCode);
                            MemberDb.AddInteger("HeirRow", HeirRow);

                        }
                        else
                            return myaccountid;

                    }
                    else
                    {
                        MemberDb.SetTableName("MemberAcountIDs");
                        MemberDb.SetCondition("MemberId=" + memberID.ToString() + " AND AccountID=" + myaccountid.ToString());
                        if (MemberDb.GetCount() <= 0)
                        {
                            MemberDb.RemoveCondition();
                            MemberDb.AddLong("MemberId", memberID);
                            MemberDb.AddLong("PersonelCode", persCode);

                        }
                        else
                            return myaccountid;
                    }
                    // Both link tables share AccountID and KossoratCodeID; the table name set in
                    // the branch above decides where the row is inserted.
                    MemberDb.AddLong("AccountID", myaccountid);
                    MemberDb.AddLong("KossoratCodeID", KossooratCodeID);
                    MemberDb.Insert();
                }
                return myaccountid;
            }
            else
            {
                //ایجاد حساب برای مانده بدهی یا صندوق ضروری
                MemberDb.RemoveCondition();
                MemberDb.ResetFieldCount();
                // accountId comes from DBAccess.GetProperValue on the accounts table, which is
                // still the current table set earlier.
                accid = MemberDb.GetProperValue("accountId");
                //subject acc

                MemberDb.AddLong("accountId", accid);
                // orgId is the loan center id in this overload; the overload that takes regionID
                // stores the region instead.
                MemberDb.AddLong("orgId", AppSetting.LoanCenterID);
                MemberDb.AddString("title", AccTitle);
                MemberDb.AddInteger("isInbalance", 0);
                MemberDb.AddInteger("isActive", 1);
                MemberDb.AddInteger("haschild", 0);
                MemberDb.AddInteger("isBankAccount", 0);
                // AccountType CapitalAccount gives accountBase 1 and accountType 2; any other text
                // gives 0 and 0.
                MemberDb.AddInteger("accountBase", AccountType == "CapitalAccount" ? 1 : 0);
                MemberDb.AddInteger("accountType", AccountType == "CapitalAccount" ? 2 : 0);
                MemberDb.AddInteger("isCost", 0);
                MemberDb.AddInteger("isRevenue", 0);
                MemberDb.AddLong("accountCode", AccCode);
                MemberDb.AddInteger("isPermanent", 1);
                MemberDb.AddInteger("accountLevel", 3);
                MemberDb.AddInteger("isSystemic", 1);
                MemberDb.AddLong("parentId", ParentID);

                MemberDb.Insert();
                MemberDb.RemoveCondition();
                MemberDb.RemoveOrderBy();
                MemberDb.ResetFieldCount();
                if (HeirRow > 0)
                {
                    MemberDb.SetTableName("HeirAcountIDs");
                    MemberDb.AddLong("HeirID", HeirID);
                    MemberDb.AddLong("HeirPersCode", persCode);
                    MemberDb.AddInteger("HeirRow", HeirRow);
                }
                else
                {
                    MemberDb.SetTableName("MemberAcountIDs");
                    MemberDb.AddLong("MemberId", memberID);
                    MemberDb.AddLong("PersonelCode", persCode);
                }
                MemberDb.AddLong("AccountID", accid);
                MemberDb.AddLong("KossoratCodeID", KossooratCodeID);
                MemberDb.Insert();



                MemberDb.RemoveCondition();
                MemberDb.RemoveOrderBy();
                MemberDb.ResetFieldCount();
                // The deduction-code row is created only for codes with isGhest=0 and only once
                // per member or heir and code, with RemainAmount 0 and ShredShareAmount from
                // LoanCenter.Member.ShredShareAmountMin.
                MemberDb.SelectSql = "select * from KossooratCodes where isGhest=0 AND ID=" + KossooratCodeID.ToString();
                ds = MemberDb.GetDataSet();
                if (!commonFunction.isDataSetEmpty(ds))
                {
                    MemberDb.RemoveCondition();
                    MemberDb.RemoveOrderBy();
                    MemberDb.ResetFieldCount();
                    if (HeirRow > 0)
                        MemberDb.SelectSql = "select * from MemberHeirDeductionsCodes where HeirID=" + HeirID.ToString() + " AND DeductionsCodeID=" + kasrCode.ToString();
                    else
                        MemberDb.SelectSql = "select * from MemberHeirDeductionsCodes where memberID=" + memberID.ToString() + " AND DeductionsCodeID=" + kasrCode.ToString();
                    DataSet ds2 = MemberDb.GetDataSet();
                    if (commonFunction.isDataSetEmpty(ds2))
                    {
                        MemberDb.RemoveCondition();
                        MemberDb.RemoveOrderBy();
                        MemberDb.ResetFieldCount();

                        MemberDb.SetTableName("MemberHeirDeductionsCodes");
                        if (HeirRow > 0)
                            MemberDb.AddLong("HeirID", HeirID);
                        else
                            MemberDb.AddLong("MemberId", memberID);
                        MemberDb.AddLong("DeductionsCodeID", kasrCode);
                        MemberDb.AddLong("RemainAmount", 0);
                        MemberDb.AddLong("ShredShareAmount", LoanCenter.Member.ShredShareAmountMin);
                        MemberDb.Insert();
                    }
                }
                return accid;
            }
        }

        /// <summary>
        /// Same as the other CreateMemberAccount, but the parent account and KossooratCodes id come
        /// from regionID and kasrCode through getParentMemberAccountID, the built code is returned
        /// in AccCode, and the new account's orgId is regionID. Returns -1 when the deduction code
        /// has no positive parent account in that region.
        /// </summary>
        public static long CreateMemberAccount(long persCode, long memberID, long HeirID, int HeirRow, int kasrCode, string AccTitle,
            long regionID, string AccountType, common.DBAccess MemberDb, ref long AccCode, bool showMessageError)
        {
            long ParentID = 0;
            long KossooratCodeID = 0;
            if (!getParentMemberAccountID(regionID, kasrCode, ref ParentID, ref KossooratCodeID, MemberDb))
                return -1;
            MemberDb.RemoveCondition();
            MemberDb.ResetFieldCount();
            MemberDb.SetTableName("accounts");

            // Same code layout as the other overload, with the region passed in instead of read
            // from Personnel; AccCode is set before the lookup, so it is filled even when the
            // account already exists.
            if (HeirRow > 0)
                AccCode = Convert.ToInt64(persCode.ToString() + kasrCode.ToString() + HeirRow.ToString() + regionID.ToString());
            else
                AccCode = Convert.ToInt64(persCode.ToString() + kasrCode.ToString() + regionID.ToString());
            MemberDb.SetCondition("accountCode=" + AccCode.ToString());
            DataSet ds = MemberDb.GetDataSet();
            long accid;
            if (!commonFunction.isDataSetEmpty(ds))
            {

                long myaccountid = 0;
                long.TryParse(ds.Tables[0].Rows[0]["accountId"].ToString(), out myaccountid);
                if (showMessageError)
                {
                    FarsiMSGBox.Show("حساب با کد " + AccCode.ToString() + " موجود است.این کد حساب را بررسی کنید");
                    return 0;
                }
                if (myaccountid > 0)
                {
                    MemberDb.RemoveCondition();
                    MemberDb.RemoveOrderBy();
                    MemberDb.ResetFieldCount();
                    if (HeirRow > 0)
                    {
                        MemberDb.SetTableName("HeirAcountIDs");
                        MemberDb.SetCondition("HeirID=" + HeirID.ToString() + " AND HeirRow=" + HeirRow.ToString()
                            + " AND AccountID=" + myaccountid.ToString());
                        if (MemberDb.GetCount() <= 0)
                        {
                            MemberDb.RemoveCondition();
                            MemberDb.AddLong("HeirID", HeirID);
                            MemberDb.AddLong("HeirPersCode", persCode);
                            MemberDb.AddInteger("HeirRow", HeirRow);

                        }
                        else
                            return myaccountid;

                    }
                    else
                    {
                        MemberDb.SetTableName("MemberAcountIDs");
                        MemberDb.SetCondition("MemberId=" + memberID.ToString() + " AND AccountID=" + myaccountid.ToString());
                        if (MemberDb.GetCount() <= 0)
                        {
                            MemberDb.RemoveCondition();
                            MemberDb.AddLong("MemberId", memberID);
                            MemberDb.AddLong("PersonelCode", persCode);

                        }
                        else
                            return myaccountid;
                    }
                    MemberDb.AddLong("AccountID", myaccountid);
                    MemberDb.AddLong("KossoratCodeID", KossooratCodeID);
                    MemberDb.Insert();
                }
                return myaccountid;
            }
            else
            {
                //ایجاد حساب برای مانده بدهی یا صندوق ضروری
                MemberDb.RemoveCondition();
                MemberDb.ResetFieldCount();
                accid = MemberDb.GetProperValue("accountId");
                //subject acc
                int AccountBase = 0;
                int AccountTypeCode = 0;
                // Exact, case-sensitive comparison with CapitalAccount, matching the == test in
                // the other overload.
                if (AccountType.Equals("CapitalAccount"))
                {
                    AccountBase = 1;
                    AccountTypeCode = 2;
                }
                MemberDb.AddLong("accountId", accid);
                MemberDb.AddLong("orgId", regionID);
                MemberDb.AddString("title", AccTitle);
                MemberDb.AddInteger("isInbalance", 0);
                MemberDb.AddInteger("isActive", 1);
                MemberDb.AddInteger("haschild", 0);
                MemberDb.AddInteger("isBankAccount", 0);
                MemberDb.AddInteger("accountBase", AccountBase);
                MemberDb.AddInteger("accountType", AccountTypeCode);
                MemberDb.AddInteger("isCost", 0);
                MemberDb.AddInteger("isRevenue", 0);
                MemberDb.AddLong("accountCode", AccCode);
                MemberDb.AddInteger("isPermanent", 1);
                MemberDb.AddInteger("accountLevel", 3);
                MemberDb.AddInteger("isSystemic", 1);
                MemberDb.AddLong("parentId", ParentID);

                MemberDb.Insert();
                MemberDb.RemoveCondition();
                MemberDb.RemoveOrderBy();
                MemberDb.ResetFieldCount();
                if (HeirRow > 0)
                {
                    MemberDb.SetTableName("HeirAcountIDs");
                    MemberDb.AddLong("HeirID", HeirID);
                    MemberDb.AddLong("HeirPersCode", persCode);
                    MemberDb.AddInteger("HeirRow", HeirRow);
                }
                else
                {
                    MemberDb.SetTableName("MemberAcountIDs");
                    MemberDb.AddLong("MemberId", memberID);
                    MemberDb.AddLong("PersonelCode", persCode);
                }
                MemberDb.AddLong("AccountID", accid);
                MemberDb.AddLong("KossoratCodeID", KossooratCodeID);
                MemberDb.Insert();

                MemberDb.RemoveCondition();
                MemberDb.RemoveOrderBy();
                MemberDb.ResetFieldCount();
                MemberDb.SelectSql = "select * from KossooratCodes where isGhest=0 AND ID=" + KossooratCodeID.ToString();
                ds = MemberDb.GetDataSet();
                if (!commonFunction.isDataSetEmpty(ds))
                {
                    MemberDb.RemoveCondition();
                    MemberDb.RemoveOrderBy();
                    MemberDb.ResetFieldCount();
                    if (HeirRow > 0)
                        MemberDb.SelectSql = "select * from MemberHeirDeductionsCodes where HeirID=" + HeirID.ToString() + " AND DeductionsCodeID=" + kasrCode.ToString();
                    else
                        MemberDb.SelectSql = "select * from MemberHeirDeductionsCodes where memberID=" + memberID.ToString() + " AND DeductionsCodeID=" + kasrCode.ToString();
                    DataSet ds2 = MemberDb.GetDataSet();
                    if (commonFunction.isDataSetEmpty(ds2))
                    {
                        MemberDb.RemoveCondition();
                        MemberDb.RemoveOrderBy();
                        MemberDb.ResetFieldCount();
                        MemberDb.SetTableName("MemberHeirDeductionsCodes");
                        if (HeirRow > 0)
                            MemberDb.AddLong("HeirID", HeirID);
                        else
                            MemberDb.AddLong("MemberId", memberID);
                        MemberDb.AddLong("DeductionsCodeID", kasrCode);
                        MemberDb.AddLong("RemainAmount", 0);
                        MemberDb.AddLong("ShredShareAmount", LoanCenter.Member.ShredShareAmountMin);
                        MemberDb.Insert();
                    }
                }
                return accid;
            }
        }

        /// <summary>
        /// Adds the MemberHeirDeductionsCodes row for a member, or for a heir when HeirRow is
        /// positive, with RemainAmount 0 and ShredShareAmount from
        /// LoanCenter.Member.ShredShareAmountMin, but only for a non-installment code and only when
        /// no such row exists; otherwise nothing changes.
        /// </summary>
        public static void CreateDeductionCodeID(long memberID, long HeirID, int HeirRow,
           int kasrCode, long
           KossooratCodeID, common.DBAccess
           MemberDb)
        {
            MemberDb.RemoveCondition();
            MemberDb.RemoveOrderBy();
            MemberDb.ResetFieldCount();
            MemberDb.SelectSql = "select * from KossooratCodes where  isGhest=0 AND  ID=" + KossooratCodeID.ToString();
            DataSet ds = MemberDb.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                MemberDb.RemoveCondition();
                MemberDb.RemoveOrderBy();
                MemberDb.ResetFieldCount();
                if (HeirRow > 0)
                    MemberDb.SelectSql = "select * from MemberHeirDeductionsCodes where HeirID=" + HeirID.ToString() + " AND DeductionsCodeID=" + kasrCode.ToString();
                else
                    MemberDb.SelectSql = "select * from MemberHeirDeductionsCodes where memberID=" + memberID.ToString() + " AND DeductionsCodeID=" + kasrCode.ToString();
                DataSet ds2 = MemberDb.GetDataSet();
                if (commonFunction.isDataSetEmpty(ds2))
                {
                    MemberDb.RemoveCondition();
                    MemberDb.RemoveOrderBy();
                    MemberDb.ResetFieldCount();

                    MemberDb.SetTableName("MemberHeirDeductionsCodes");
                    if (HeirRow > 0)
                        MemberDb.AddLong("HeirID", HeirID);
                    else
                        MemberDb.AddLong("MemberId", memberID);
                    MemberDb.AddLong("DeductionsCodeID", kasrCode);
                    MemberDb.AddLong("RemainAmount", 0);
                    MemberDb.AddLong("ShredShareAmount", LoanCenter.Member.ShredShareAmountMin);
                    MemberDb.Insert();
                }
            }
        }

        /// <summary>
        /// Inserts or updates the MemberHeirDeductionsCodes row of a non-installment code with the
        /// given ParehSahamAmount: a missing row is inserted, an existing one updated. The update
        /// writes every added field, so RemainAmount is reset to 0 along with the new share.
        /// Installment codes are left untouched.
        /// </summary>
        public static void CreateAndSetValueDeductionCodeID(long memberID, long HeirID, int HeirRow,
           int kasrCode, long
           KossooratCodeID, long ParehSahamAmount, common.DBAccess
           MemberDb)
        {
            MemberDb.RemoveCondition();
            MemberDb.RemoveOrderBy();
            MemberDb.ResetFieldCount();
            MemberDb.SelectSql = "select * from KossooratCodes where  isGhest=0 AND  ID=" + KossooratCodeID.ToString();
            DataSet ds = MemberDb.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                MemberDb.RemoveCondition();
                MemberDb.RemoveOrderBy();
                MemberDb.ResetFieldCount();
                string c = "";
                MemberDb.SelectSql = "select * from MemberHeirDeductionsCodes ";
                if (HeirRow > 0)
                    c = " HeirID=" + HeirID.ToString() + " AND DeductionsCodeID=" + kasrCode.ToString();
                else
                    c = " memberID=" + memberID.ToString() + " AND DeductionsCodeID=" + kasrCode.ToString();
                // c is kept so the same filter selects the row to update below.
                MemberDb.SelectSql = MemberDb.SelectSql + " where " + c;
                DataSet ds2 = MemberDb.GetDataSet();

                MemberDb.RemoveCondition();
                MemberDb.RemoveOrderBy();
                MemberDb.ResetFieldCount();
                MemberDb.SetTableName("MemberHeirDeductionsCodes");
                if (HeirRow > 0)
                    MemberDb.AddLong("HeirID", HeirID);
                else
                    MemberDb.AddLong("MemberId", memberID);
                MemberDb.AddLong("DeductionsCodeID", kasrCode);
                MemberDb.AddLong("RemainAmount", 0);
                MemberDb.AddLong("ShredShareAmount", ParehSahamAmount);
                // The fields are added before the insert-or-update choice, so both paths write the
                // same set of values.
                if (commonFunction.isDataSetEmpty(ds2))
                    MemberDb.Insert();
                else
                {
                    MemberDb.SetCondition(c);
                    MemberDb.Update();
                }
            }
        }
    }
}
