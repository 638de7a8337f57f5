/*
 * Keeps an in-memory list of region records read from the ActiveRegions table and answers lookups
 * from that list. LoadAllRegions fills the static AllRegions list. For every region it runs a
 * second query through getRalativeKossooratCode on the same DBAccess object, which attaches that
 * region's KossooratCodes rows. GetAllRegions loads the list on first use, and every lookup method
 * goes through it, so each lookup gives null, false or an empty string while no regions exist.
 * Separately, each Regions instance builds its own fixed list of numeric codes in its constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LoanCenter
{
    public class Regions
    {
        #region Karmozd Code

        /// <summary>
        /// Instance field, not static: each new Regions() gets its own freshly filled list, and
        /// changes to one instance's list do not reach another.
        /// </summary>
        public List<long> lstKarmozdWayBankMarkazi = new List<long>();
        /// <summary>
        /// Adds 22 distinct fixed values in this order, so the list is never empty after
        /// construction.
        /// </summary>
        public Regions()
        {

            lstKarmozdWayBankMarkazi.Add(5801);
            lstKarmozdWayBankMarkazi.Add(5834);
            lstKarmozdWayBankMarkazi.Add(5818);
            lstKarmozdWayBankMarkazi.Add(1861);
            lstKarmozdWayBankMarkazi.Add(5811);
            lstKarmozdWayBankMarkazi.Add(5711);
            lstKarmozdWayBankMarkazi.Add(2935);
            lstKarmozdWayBankMarkazi.Add(1901);
            lstKarmozdWayBankMarkazi.Add(2370);
            lstKarmozdWayBankMarkazi.Add(1690);
            lstKarmozdWayBankMarkazi.Add(5700);
            lstKarmozdWayBankMarkazi.Add(2943);
            lstKarmozdWayBankMarkazi.Add(2931);
            lstKarmozdWayBankMarkazi.Add(2933);
            lstKarmozdWayBankMarkazi.Add(1869);
            lstKarmozdWayBankMarkazi.Add(1859);
            lstKarmozdWayBankMarkazi.Add(5712);
            lstKarmozdWayBankMarkazi.Add(2940);
            lstKarmozdWayBankMarkazi.Add(3649);
            lstKarmozdWayBankMarkazi.Add(2929);
            lstKarmozdWayBankMarkazi.Add(2927);
            lstKarmozdWayBankMarkazi.Add(5820);
        }

        #endregion Karmozd Code



        /// <summary>
        /// Shared cache for all callers; it is empty until LoadAllRegions runs, and LoadAllRegions
        /// clears it before refilling.
        /// </summary>
        public static List<RegionClass> AllRegions = new List<RegionClass>();

        /// <summary>
        /// Rebuilds the cache from scratch, ordered by Code, so GetRegionByCode and the other
        /// linear lookups return the lowest-ordered match when codes repeat.
        /// </summary>
        public static void LoadAllRegions()
        {
            AllRegions.Clear();
            common.DBAccess db = common.commonFunction.getDB("ActiveRegions");

            db.SetOrderBy("[Code]");
            System.Data.DataSet RegionsDataSet = db.GetDataSet();

            // On an empty result the cache stays empty, which makes GetAllRegions return null.
            if (common.commonFunction.isDataSetEmpty(RegionsDataSet))
            {
                db.Clear();
                return;
            }
            RegionClass RC;
            // The rows are already held in RegionsDataSet, so the per-row query below can reuse db
            // without disturbing this loop.
            foreach (System.Data.DataRow dr in RegionsDataSet.Tables[0].Rows)
            {
                RC = new RegionClass();
                // The Convert calls throw on an empty or non-numeric cell, so one bad row aborts
                // the load with a partly filled cache.
                RC.ActivityStep = (Activity)System.Convert.ToInt32(dr["ActivityStep"].ToString());
                RC.BankType = (BanksType)System.Convert.ToInt32(dr["BankType"].ToString());
                RC.Code = dr["Code"].ToString();
                RC.CreditorAccountID = System.Convert.ToInt64(dr["CreditorAccountID"].ToString());
                RC.DebtorAcountID = System.Convert.ToInt64(dr["DebtorAcountID"].ToString());
                RC.CurentMonth = System.Convert.ToInt32(dr["CurentMonth"].ToString());
                RC.CurentYear = System.Convert.ToInt32(dr["CurentYear"].ToString());
                RC.ID = System.Convert.ToInt64(dr["ID"].ToString());
                // A direct cast, so a database null in these bit columns raises an
                // InvalidCastException instead of reading as false.
                RC.IsActive = (System.Boolean)dr["IsActive"];
                RC.IsBase = (System.Boolean)dr["IsBase"];
                RC.IsRetired = (System.Boolean)dr["IsRetired"];
                // A null cell in the three optional columns turns into an empty string through
                // ToString, so the value stays 0. For example, an empty ParentRegion leaves 0,
                // which GetRegionSazmanName treats as having no parent.
                RC.ParentRegion = 0;
                if (dr["ParentRegion"] != null)
                    if (!dr["ParentRegion"].ToString().Equals(""))
                        RC.ParentRegion = System.Convert.ToInt64(dr["ParentRegion"].ToString());
                RC.Title = dr["Title"].ToString();
                RC.BankBranchCode = 0;
                if (dr["BankBranchCode"] != null)
                    if (!dr["BankBranchCode"].ToString().Equals(""))
                        RC.BankBranchCode = System.Convert.ToInt64(dr["BankBranchCode"].ToString());
                RC.OrganizationCode = 0;
                if (dr["BankOrganizationCode"] != null)
                    if (!dr["BankOrganizationCode"].ToString().Equals(""))
                        RC.OrganizationCode = System.Convert.ToInt64(dr["BankOrganizationCode"].ToString());
                // Runs one extra query per region, and that call resets the condition, order and
                // select text on db.
                RC.RalativeKossooratCode = getRalativeKossooratCode(RC.ID, db)    ;
                AllRegions.Add(RC);
            }
            db.Clear();
        }
        /// <summary>
        /// Linear scan of a snapshot array; returns the first region with this ID, or null if none
        /// matches or nothing is loaded.
        /// </summary>
        public static RegionClass GetRegionById(long ID)
        {
            RegionClass[] Regions = GetAllRegions();
            if (Regions == null)
                return null;
            foreach (RegionClass RC in Regions)
            {
                if (RC.ID == ID)
                    return RC;
            }
            return null;
        }
        /// <summary>
        /// string.Equals is an exact, case-sensitive comparison, so "a1" does not match "A1", and
        /// leading or trailing spaces count.
        /// </summary>
        public static RegionClass GetRegionByCode(string Code)
        {
            RegionClass[] Regions = GetAllRegions();
            if (Regions == null)
                return null;
            foreach (RegionClass RC in Regions)
            {
                if (RC.Code.Equals(Code))
                    return RC;
            }
            return null;
        }
        /// <summary>
        /// Loads lazily. If the table is empty, every call queries the database again, because an
        /// empty cache looks the same as one that was never loaded.
        /// </summary>
        public static RegionClass[] GetAllRegions()
        {
            if (AllRegions.Count == 0)
            {
                LoadAllRegions();
            }
            // Callers must handle null here, not an empty array.
            if (AllRegions.Count == 0)
                return null;
            // Returns a new array, but the RegionClass objects inside are the same instances held
            // in the cache, so field edits made through it are shared.
            return AllRegions.ToArray();
        }
        /// <summary>
        /// Returns the first region flagged IsBase in Code order, or null if no region has the
        /// flag.
        /// </summary>
        public static RegionClass GetBaseRegion()
        {
            RegionClass[] Regions = GetAllRegions();
            if (Regions == null)
                return null;
            foreach (RegionClass RC in Regions)
            {
                if (RC.IsBase)
                    return RC;
            }
            return null;
        }
        /// <summary>
        /// Returns true if any cached region has exactly this code; it does not look at the
        /// IsActive field.
        /// </summary>
        public static bool IsActiveRegion(string Code)
        {
            RegionClass[] Regions = GetAllRegions();
            if (Regions == null)
                return false;
            foreach (RegionClass RC in Regions)
            {
                if (RC.Code.Equals(Code))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Finds the state title for a region by way of the AreaCode table, using the parent
        /// region's code when the region has one.
        /// </summary>
        public static string GetRegionSazmanName(string RegionCode)
        {
            RegionClass RC = GetRegionByCode(RegionCode);
            if (RC == null)
                return "";
            // Example: region "12" with ParentRegion 5, where region 5 has Code "10", is looked up
            // as "10". If ID 5 is not cached, the original code is kept.
            if (RC.ParentRegion > 0)
            {
                RegionClass parentRegion = GetRegionById(RC.ParentRegion);
                if (parentRegion != null)
                    RegionCode = parentRegion.Code;
            }
            common.DBAccess db = common.commonFunction.getDB("StateCode");
            // Single quotes are doubled so the code stays inside the N'...' literal, and a null
            // code becomes an empty string.
            db.SetCondition("StateCodeID IN (SELECT StateCodeID FROM AreaCode WHERE AreaCodeID=N'" + (RegionCode ?? "").Replace("'", "''") + "')");
            System.Data.DataSet dsCode = db.GetDataSet();
            db.Clear();
            // No matching row gives an empty string; with several rows, the title of the first is
            // returned.
            if (common.commonFunction.isDataSetEmpty(dsCode))
                return "";
            return dsCode.Tables[0].Rows[0]["Title"].ToString();
        }

            /// <summary>
            /// لیست کد‌های کثور مربوط به یک منطقه
            /// </summary>
        public static KossooratCodeClass[] getRalativeKossooratCode(long regionId, common.DBAccess db)
        {
            // Always returns an array, empty when the region has no rows, so callers never receive
            // null from here.
            List<KossooratCodeClass> lstRes = new List<KossooratCodeClass>();
            // Clears the condition and order left on the shared db, so the caller's [Code]
            // ordering is not applied to this select.
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.SelectSql = "select * from KossooratCodes where regionId=" + regionId.ToString();
            System.Data.DataSet ds = db.GetDataSet();
            if (common.commonFunction.isDataSetEmpty(ds))
                return lstRes.ToArray();
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
            {
                KossooratCodeClass k = new KossooratCodeClass();
                // int.Parse and long.Parse throw on an empty or non-numeric cell, so a database
                // null in any of these columns stops LoadAllRegions.
                k.ID = int.Parse(dr["ID"].ToString());
                k.KasrCode = int.Parse(dr["Code"].ToString());
                k.accountId = long.Parse(dr["accountId"].ToString());
                k.IsGhest = int.Parse(dr["IsGhest"].ToString());
                k.RegionId = int.Parse(dr["RegionId"].ToString());
                k.Comment = dr["Comment"].ToString();
                lstRes.Add(k);
            }
            return lstRes.ToArray();
        }
    }


    /// <summary>
    /// Plain data holder for one region row, filled by Regions.LoadAllRegions.
    /// </summary>
    public class RegionClass
    {
        #region Fiealds
        public long ID;
        public string Code;
        public string Title;
        public bool IsBase;
        public long ParentRegion;
        public bool IsActive;
        public long DebtorAcountID;
        public long CreditorAccountID;
        /// <summary>
        /// The -1 defaults only hold for objects built elsewhere: the loader sets BankBranchCode
        /// and OrganizationCode to 0 when the column is empty.
        /// </summary>
        public long BankBranchCode = -1;
        /// <summary>
        /// The loader never assigns StageCode, so regions read by LoadAllRegions keep -1.
        /// </summary>
        public long StageCode = -1;
        public long OrganizationCode = -1;
        public bool IsRetired;
        public int CurentYear;
        public int CurentMonth;
        public Activity ActivityStep;
        public BanksType BankType;
        public KossooratCodeClass[] RalativeKossooratCode;
        #endregion

    }
}
