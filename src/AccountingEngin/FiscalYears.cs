/*
 * Keeps a static, lazily loaded cache of fiscal years ordered by start date and answers id and
 * date lookups from it, throwing when the cache is empty or the id is unknown. It also manages
 * per-organisation rows in orgFiscalYears, holding the closed and updated flags and zeroed sums.
 * CloseFiscalYear marks the current year closed, inserts the following year with a Persian
 * calendar range, registers it for the organisation, stores it in setting and
 * AccountingVariables.FiscalYearId, and clears the cache so the lookups reload. Other helpers use
 * SQL to find the previous, final or preceding year and check whether the current year can be
 * closed.
 */
using System;
using System.Linq;
using System.Data;
using common;


namespace AccountingEngin
{
    public class FiscalYears
    {


        //-------------------
        public static FiscalYearClass[] fiscalYears;

        //------------------------------------------------
        public static void loadFiscalYears()
        {
            // The cache is set to null before the empty check, so an empty table leaves it null
            // and every lookup below throws.
            common.DBAccess db = common.commonFunction.getDB("fiscalYears");

            db.SetOrderBy("startDate");
            DataSet ds = db.GetDataSet();
            fiscalYears = null;
            db.Clear();
            if (commonFunction.isDataSetEmpty(ds)) return;
            // The array is sized from the row count and filled in startDate order, which the
            // lookups rely on only for first-match order.
            fiscalYears = new FiscalYearClass[ds.Tables[0].Rows.Count];

            int i = 0;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                fiscalYears[i] = new FiscalYearClass();
                fiscalYears[i].fiscalYearId = Convert.ToInt64(row["fiscalYearId"].ToString());

                fiscalYears[i].title = row["title"].ToString();

                fiscalYears[i].startDate = Convert.ToInt64(row["startDate"].ToString());
                fiscalYears[i].endDate = Convert.ToInt64(row["endDate"].ToString());

                i++;

            }

        }

        //----------------------------------------
        public static string getFiscalYearTitle(long fiscalYearId)
        {
            // The first call loads the cache; the second null check covers an empty table, and an
            // id with no match throws the same message.
            if (fiscalYears == null) loadFiscalYears();
            if (fiscalYears == null) throw new Exception("سال مالي جاري وجود ندارد");

            foreach (FiscalYearClass t in fiscalYears)
            {
                if (t.fiscalYearId == fiscalYearId)
                    return t.title;
            }
            throw new Exception("سال مالي جاري وجود ندارد");
        }

        //---------------------------------
        public static long getFiscalYearStartDate(long fiscalYearId)
        {
            if (fiscalYears == null) loadFiscalYears();
            if (fiscalYears == null) throw new Exception("سال مالي جاري وجود ندارد");

            foreach (FiscalYearClass t in fiscalYears)
            {
                if (t.fiscalYearId == fiscalYearId)
                    return t.startDate;
            }
            throw new Exception("سال مالي جاري وجود ندارد");
        }
        /// <summary>
        /// Matches by exact startDate instead of id, returning the first year in startDate order
        /// that starts on that value.
        /// </summary>
        public static long getFiscalYearBaseOnStartDate(long fiscalYearStartDate)
        {
            if (fiscalYears == null) loadFiscalYears();
            if (fiscalYears == null) throw new Exception("سال مالي جاري وجود ندارد");

            foreach (FiscalYearClass t in fiscalYears)
            {
                if (t.startDate == fiscalYearStartDate)
                    return t.fiscalYearId;
            }
            throw new Exception("سال مالي جاري وجود ندارد");
        }
        //----------------------------------------
        public static long getFiscalYearEndDate(long fiscalYearId)
        {
            if (fiscalYears == null) loadFiscalYears();
            if (fiscalYears == null) throw new Exception("سال مالي جاري وجود ندارد");

            foreach (FiscalYearClass t in fiscalYears)
            {
                if (t.fiscalYearId.Equals(fiscalYearId))
                    return t.endDate;
            }
            throw new Exception("سال مالي جاري وجود ندارد");
        }




        //---------------------------------------
        public static void setFiscalYearUpdated(long orgId, long fiscalYearId, bool value)
        {
            // Only rows matching both orgId and fiscalYearId are updated, with the flag stored as
            // 1 or 0.
            common.DBAccess db = common.commonFunction.getDB("orgFiscalYears");

            string condition = "(orgId=" + orgId.ToString() + ")and(fiscalYearId=" + fiscalYearId.ToString() + ")";


            db.SetCondition(condition);
            db.AddInteger("is_updating_done", (value == true ? 1 : 0));

            db.Update();
            db.Clear();
        }

        //---------------------------------
        public static bool existFiscalYear(long orgId, long fiscalYearId)
        {
            common.DBAccess db = common.commonFunction.getDB("orgFiscalYears");

            string condition = "(orgId=" + orgId.ToString() + ")AND(fiscalYearId=" + fiscalYearId.ToString() + ")";

            db.SetCondition(condition);

            // True only when exactly one row matches, so duplicate org-year rows count as not
            // existing.
            bool res = (db.GetCount() == 1);
            db.Clear();
            return res;

        }

        //------------------------------
        public static bool isFiscalYearUpdated(long orgId, long fiscalYearId)
        {

            common.DBAccess db = common.commonFunction.getDB("orgFiscalYears");


            string condition = "(orgId=" + orgId.ToString() + ")and(fiscalYearId=" + fiscalYearId.ToString() + ")";

            db.SetCondition(condition);

            // The flag is read as an integer, and any value other than 1 counts as not updated.
            bool res = (db.GetInt("is_updating_done") == 1);
            db.Clear();
            return res;
        }
        /// <summary>
        /// This overload checks the global fiscalYears table by id, and any positive count counts
        /// as existing.
        /// </summary>
        public static bool existFiscalYear(int fiscalYearId)
        {
            common.DBAccess db = common.commonFunction.getDB("fiscalYears");


            db.SetCondition("fiscalYearId=" + fiscalYearId.ToString());
            bool res = (db.GetCount() > 0);
            db.Clear();
            return res;
        }

        //---------------------------
        public static void createFiscalYearForOrg(long orgId, long fiscalYearId)
        {

            // The guard keeps repeated calls from inserting again; a new row starts open and not
            // updated, with all four sums set to zero.
            if (existFiscalYear(orgId, fiscalYearId)) return;
            common.DBAccess db = common.commonFunction.getDB("orgFiscalYears");

            db.AddLong("orgId", orgId);
            db.AddLong("fiscalYearId", fiscalYearId);
            db.AddBoolean("isClosed", false);
            db.AddBoolean("is_updating_done", false);

            db.AddDecimal("debtorSum", 0);
            db.AddDecimal("creditorSum", 0);
            db.AddDecimal("debtorRemain", 0);
            db.AddDecimal("creditorRemain", 0);

            db.Insert();
            db.Clear();
        }


        //-------------------------------
        public static bool isInFiscalYear(long date, long fiscalYearId)
        {
            // Both bounds are inclusive, and an unknown fiscalYearId throws from the cache lookup.
            long startDate = getFiscalYearStartDate(fiscalYearId);
            long endDate = getFiscalYearEndDate(fiscalYearId);
            if ((date >= startDate) && (date <= endDate)) return true;
             else return false;
        }




        /// <summary>
        /// Numbers all years by StartDate, finds the current year's number and returns the year
        /// numbered one less; if the current year is number 3 it returns year number 2, and the
        /// earliest year gets -1. The caller's db is left open.
        /// </summary>
        public long GetPreFiscalYearId(DBAccess db, long CurrentFiscalYear)
        {
            db.SelectSql = "select * from( select ROW_NUMBER () over (order by StartDate) as rowid ,* from fiscalyears ) tt where rowid= ( select rowid1-1 as rowid1 from (select ROW_NUMBER () over (order by StartDate) as rowid1 ,* from fiscalyears) dd where fiscalYearId=" + CurrentFiscalYear.ToString() + " ) ";
            DataSet ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                if (ds.Tables[0].Rows[0]["fiscalYearId"] != null)
                    if (ds.Tables[0].Rows[0]["fiscalYearId"].ToString() != "")
                        return long.Parse(ds.Tables[0].Rows[0]["fiscalYearId"].ToString());
            }
            return -1;
        }


        public static bool CheckPreLastDocExist(long CurrentFiscalYear)
        {
            common.DBAccess db = common.commonFunction.getDB("Docs");

            FiscalYears tmp = new FiscalYears();

            // Returns true when there is no previous year or the previous year has no Docs rows,
            // and false when it has any.
            long PreFiscalYearId = tmp.GetPreFiscalYearId(db, CurrentFiscalYear);
            if (PreFiscalYearId > 0)
            {

                // The table name is set again because GetPreFiscalYearId used SelectSql on this
                // same db.
                db.SetTableName("Docs");
                db.SetCondition("(FiscalYearId=" + PreFiscalYearId.ToString() + ")");

                int count = db.GetCount();
                if (count > 0)
                {
                    return false;
                }
                else
                {
                    db.Clear();
                    db.DisConnect();
                    return true;
                }
            }
            else
            {
                db.Clear();
                db.DisConnect();
                return true;
            }
        }
        public static bool existOneFiscalYearThatClosed(long orgId)
        {
            common.DBAccess db = common.commonFunction.getDB("docs");
            // The condition filters only on the two closing document types, so any such document
            // in docs makes this true.
            string condition = "((DocType =N'" + AccountingVariables.DocType_CloseFiscalYearDoc
                + "') or (DocType =N'" + AccountingVariables.DocType_CloseFiscalYearTemporaryDoc + "'))";
            db.SetCondition(condition);

            if (db.GetCount() > 0)
            {
                db.Clear();
                return true;
            }
            else
                return false;
        }
        //---------------------
        public static bool isFiscalYearClosed(long orgId, long fiscalYearId)
        {

            // Asking about a missing org-year pair creates its row, open and not updated, before
            // it is read.
            if (!existFiscalYear(orgId, fiscalYearId))
            {
                createFiscalYearForOrg(orgId, fiscalYearId);
            }
            common.DBAccess db = common.commonFunction.getDB("orgFiscalYears");


            string condition = "(orgId=" + orgId.ToString() + ")and(fiscalYearId=" + fiscalYearId.ToString() + ")";

            db.SetCondition(condition);

            bool res = (db.GetInt("isClosed") == 1);
            db.Clear();
            return res;
        }


        //---------------------
        public static long CloseFiscalYear(long orgId, long fiscalYearId)
        {





            // The current org-year row is marked closed first, then the condition and fields are
            // cleared so the same db can insert into FiscalYears.
            common.DBAccess db = common.commonFunction.getDB("orgFiscalYears");


            string condition = "(orgId=" + orgId.ToString() + ")and(fiscalYearId=" + fiscalYearId.ToString() + ")";

            db.AddBoolean("isClosed", true);

            db.SetCondition(condition);


            db.Update();

            db.RemoveCondition();
            db.ResetFieldCount();


            // The next year number is the first four digits of the current start date plus one, so
            // a start date beginning with Y gives a new start of Y+1 followed by 0101. Month 12
            // has 29 or 30 days, so the end date is always eight digits long.
            long curEndDate = getFiscalYearStartDate(fiscalYearId);
            string issueYear = curEndDate.ToString();
            issueYear = issueYear.Substring(0, 4);
            int y = Convert.ToInt32(issueYear);
            y++;




            issueYear = "سال مالي " + y.ToString();
            curEndDate = Convert.ToInt64(y.ToString() + "0101");

            // The end date is the last day of the twelfth month, Esfand 30 in a leap year.
            long endDate = Convert.ToInt64(y.ToString() + "12" + new System.Globalization.PersianCalendar().GetDaysInMonth(y, 12).ToString());





            db.SetTableName("FiscalYears");
            // The new id comes from GetProperValue. The static cache is cleared after the insert, so
            // the lookups reload it and see the new year.
            long nextFiscalYearId = db.GetProperValue("fiscalYearId");


            //---------------------


            db.AddLong("fiscalYearId", (nextFiscalYearId));

            db.AddString("title", issueYear);
            db.AddLong("startDate", curEndDate);
            db.AddLong("endDate", endDate);

            db.Insert();
            fiscalYears = null;

            //------------------------
            createFiscalYearForOrg(orgId, nextFiscalYearId);
            //---------
            db.ResetFieldCount();
            // The new id is written to setting and then to AccountingVariables.FiscalYearId, so
            // later code in this process uses the new year.
            db.SetTableName("setting");

            db.AddLong("fiscalYearId", nextFiscalYearId);

            db.Update();

            AccountingVariables.FiscalYearId = nextFiscalYearId;
            db.Clear();
            return nextFiscalYearId;

        }

        //--------------------
        public static long getFinalFiscalYearId()
        {
            common.DBAccess db = common.commonFunction.getDB("fiscalYears");


            // Takes the largest start and largest end separately and returns the year that has
            // both; if no single year holds both maxima, the join is empty and -1 is returned.
            db.SelectSql = " select ff.fiscalYearId from (  select MAX(f.startDate) as startDate ,MAX(f.endDate) as endDate from fiscalYears f ) yy  inner join fiscalYears ff on ff.startDate=yy.startDate and ff.endDate=yy.endDate ";

            DataSet ds = db.GetDataSet();

            if (commonFunction.isDataSetEmpty(ds))
            {
                db.Clear(); return -1;

            }
            long fisaclYearId = db.GetLong("fiscalYearId");

            db.Clear();
            return fisaclYearId;
        }

        //------------------
        public static long getLastFiscalYearId(long fiscalYearId)
        {
            common.DBAccess db = common.commonFunction.getDB("fiscalYears");
            // Selects years that end before the given year starts, latest start first, and returns
            // the first; -1 when none exists, and an unknown id throws from
            // getFiscalYearStartDate.
            db.SetCondition("(endDate<" + getFiscalYearStartDate(fiscalYearId).ToString() + ")");

            db.SetOrderBy("startDate DESC");
            DataSet ds = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(ds))
            {
                db.Clear(); return -1;

            }
            long lastFiscalYearId = db.GetLong("fiscalYearId");
            db.Clear();
            return lastFiscalYearId;

        }
        //--------------------
        public static bool isFiscalYearCloseAble(long orgId)
        {
            common.DBAccess db = common.commonFunction.getDB("docs");
            // The year checked is the global AccountingVariables.FiscalYearId, not a parameter;
            // any unfinalized document of the organisation in that year blocks closing.
            db.SetCondition("(orgId=" + orgId.ToString() + ")AND(isFinalized=0)AND(fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + ")");
            if (db.GetCount() > 0)
            {
                db.Clear();
                return false;
            }
            CheckDocErrors errBuilder = new CheckDocErrors(orgId);
            // Any non-null result from getErrors blocks closing, including an empty one.
            if (errBuilder.getErrors() != null)
            {
                db.Clear();
                return false;
            }
            db.Clear();
            return true;
        }
    }
}
