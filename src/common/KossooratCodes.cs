/*
 * Reads code rows from the KossooratCodes table, joined to the accounts table for each code's
 * account and that account's parent. It returns them as KossooratCodes objects, as lists of code
 * numbers, or as raw DataTables, filtered by region, by the isGhest kind number, by row ID, or by
 * a member's or heir's link table. Every query method builds its SQL text, runs it through an
 * object from common.commonFunction.getDB with KeepConnection set, calls Clear and DisConnect, and
 * maps each row by hand with the same run of parses. An empty result gives an empty list, a
 * default object or an empty table named "aa", never null. Two in-memory helpers then work on
 * lists already loaded: one adds an amount to a code's KarmozdAmount and one looks up a code by
 * region and kind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
namespace Common
{
    /// <summary>
    /// Serves both as the record for one code row, carrying the account fields the queries join in,
    /// and as the loader. The query methods are instance methods that use no instance state, so any
    /// instance, even a fresh one, can call them.
    /// </summary>
    public class KossooratCodes
    {
        /// <summary>
        /// Compared with the kasrCode argument of AddAmountToList and returned by GetKasrCode; the
        /// same Code can occur in several regions, so RegionId is needed to tell those rows apart.
        /// </summary>
        public int Code = 0;
        /// <summary>
        /// Filled from the RegionId column; GetKasrCode matches on it and the region overloads
        /// filter on it.
        /// </summary>
        public long RegionId = 0 ;
        /// <summary>
        /// Holds the row's Comment column, not the combined code-plus-comment text that the
        /// DataTable methods add as codeComment.
        /// </summary>
        public string CodeComment = "";
        /// <summary>
        /// Read from the code row itself, while accountCode and accountComment come from the joined
        /// accounts row for that id.
        /// </summary>
        public long accountId = 0;
        public long accountCode = 0;
        public string accountComment = "" ;
        /// <summary>
        /// Derived, not stored: set from IsGhest to one of three fixed labels, with 1 and 2 each
        /// getting their own and every other value, 0 included, getting the third.
        /// </summary>
        public string CodeType = "";
        /// <summary>
        /// parentAccountId is the parentId of the code's account and parentAccountCode is that
        /// parent's accountCode, found by a subquery; both end up 0 when the account has no parent.
        /// </summary>
        public long parentAccountId = 0;
        public long parentAccountCode = 0 ;
        /// <summary>
        /// These limit and window values are copied from columns of the same name; no method in
        /// this class compares anything against them.
        /// </summary>
        public long PareSahamMinValue = 0;
        public long MaxParesahmOnweb = 0;
        public long MaxAllPayVamOnweb = 0;
        public int WaitingForRequestVam = 0;
        public int FromDateMaxAllPayVamOnweb = 0;
        public int ToDateMaxAllPayVamOnweb = 0;
        public int FromTimeMaxAllPayVamOnweb = 0;
        public int ToTimeMaxAllPayVamOnweb = 0;
        /// <summary>
        /// Never filled by the queries; it starts at 0 and only AddAmountToList changes it, so
        /// totals build up across calls made on the same list objects.
        /// </summary>
        public long KarmozdAmount = 0; 
        /// <summary>
        /// Only GetKossooratCodes(long ID) reads this column, defaulting it to 1 when the column is
        /// empty; every other loader leaves it 0.
        /// </summary>
        public int CanSendThisKasrCode = 0;
        /// <summary>
        /// The kind number from the isGhest column: the queries pair 1 with KossooratType.Ghest, 0
        /// with parSaham and 2 with karmozd. It has no initializer, so an unfilled object holds 0.
        /// </summary>
        public short IsGhest ;
        /// <summary>
        /// Row key used by GetKossooratCodes(long ID) and by the KossoratCodeID links in the member
        /// and heir tables.
        /// </summary>
        public int ID ;
        /// <summary>
        /// Adds amount to the KarmozdAmount of the first item whose Code equals kasrCode, then
        /// stops. If two items share a code, for example the same code in two regions, only the
        /// earlier one grows. With no match nothing changes and no error is raised; a null list
        /// throws when the loop starts. Example: items with codes 5 and 7 holding 100 and 0; adding
        /// 40 for code 7 leaves them at 100 and 40.
        /// </summary>
        public static  void AddAmountToList(List<KossooratCodes> list, long kasrCode, long amount)
        {
            foreach (KossooratCodes item in list)
            {
                // Code is an int widened to long for this comparison, so a kasrCode beyond the int
                // range can never match.
                if (item.Code == kasrCode)
                {
                 
                    item.KarmozdAmount += amount; 
                    return;
                }
            }
        }
        /// <summary>
        /// Returns the Code of the first item in the list with the given region and kind, or 0 for
        /// a null list, an empty list or no match. A caller therefore also sees 0 for a real code
        /// numbered 0.
        /// </summary>
        public int GetKasrCode(List<KossooratCodes> list, KossooratType kt,long regionId)
        {
            if (list == null)
                return 0;
            if (list.Count == 0)
                return 0;
            foreach (KossooratCodes item in list)
            {
                // (short)kt compares the enum's numeric value straight with IsGhest, so an item
                // matches only when that value equals the stored isGhest number; the query methods
                // pair Ghest with 1, parSaham with 0 and karmozd with 2.
                if(item.RegionId==regionId && item.IsGhest ==(short) kt)
                    return item.Code;
            }
            return 0;
            
        }
        /// <summary>
        /// Loads every code of one region, narrowed to one kind when kt is Ghest, parSaham or
        /// karmozd; any other kt adds no kind filter and returns all kinds for the region. Unlike
        /// the other loaders it uses a left join, so codes whose account row is missing still come
        /// back, and the account fields are read with TryParse to allow for that.
        /// </summary>
        public List<KossooratCodes> GetKossooratCodes(KossooratType kt,Int64 regionId)
        {
            List<KossooratCodes> cs = new List<KossooratCodes>();

            string where = " where kc.regionId=" + regionId.ToString();
            if (kt == KossooratType.Ghest)
                where += " and kc.isGhest=1";
            else if (kt == KossooratType.parSaham)
                where += " and kc.isGhest=0";
            else if (kt == KossooratType.karmozd)
                where += " and kc.isGhest=2";

            // The subquery finds the accountCode of the account's parent, and ISNULL turns a
            // missing parent into 0. parentId itself is not wrapped here, so with no parent or no
            // account it arrives as an empty value.
            string sqlText = @" SELECT kc.*,a.accountCode,a.title,a.parentId as parentAccountId  ,
ISNULL((select accountCode from accounts where accounts.accountId=a.parentid), 0) as parentAccountCode  from KossooratCodes kc left join accounts a on kc.accountId=a.accountId " + where;
            // getDB supplies the access object; every method in this class sets KeepConnection and
            // SelectSql, calls GetDataSet, then calls Clear and DisConnect.
            common.DBAccess dba = common.commonFunction.getDB();
            dba.KeepConnection = true;
            dba.SelectSql = sqlText;
            DataSet ds = dba.GetDataSet();
            // On no rows the connection is still cleared and closed before the empty list is
            // returned, matching the cleanup after the loop.
            if (common.commonFunction.isDataSetEmpty(ds))
            {
                dba.Clear();
                dba.DisConnect();
                return cs;
            }

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                KossooratCodes KossooratCodes = new KossooratCodes();
                // Code, IsGhest, ID and RegionId use Parse, so a null in any of them throws
                // FormatException and ends the whole load, not just that row.
                KossooratCodes.Code = int.Parse(dr["Code"].ToString());
                KossooratCodes.IsGhest = short.Parse(dr["IsGhest"].ToString());
                KossooratCodes.CodeComment = dr["Comment"].ToString();
                KossooratCodes.ID = int.Parse(dr["ID"].ToString());
                KossooratCodes.RegionId = Int64.Parse(dr["RegionId"].ToString());
                KossooratCodes.accountId = 0;
                // A null column turns into an empty string; TryParse fails on it and leaves 0, so
                // missing account data never throws here.
                Int64.TryParse(dr["accountId"].ToString() ,out KossooratCodes.accountId);
                KossooratCodes.accountCode = 0;
                 Int64.TryParse( dr["accountCode"].ToString() , out KossooratCodes.accountCode );
                KossooratCodes.accountComment = dr["title"].ToString();
                // 1 and 2 get their own labels; 0 and every other number fall through to the
                // third.
                if (KossooratCodes.IsGhest == 1)
                    KossooratCodes.CodeType = "قسط";
                else if (KossooratCodes.IsGhest == 2)
                    KossooratCodes.CodeType = "کارمزد";

                else
                    KossooratCodes.CodeType = "پاره سهام";

                KossooratCodes.parentAccountId = 0;
               // Both parent fields are 0 when the account has no parent or the left join found no
               // account.
               Int64.TryParse(dr["parentAccountId"].ToString() , out KossooratCodes.parentAccountId);
                KossooratCodes.parentAccountCode = 0;
                Int64.TryParse(dr["parentAccountCode"].ToString() ,out KossooratCodes.parentAccountCode );
                KossooratCodes.PareSahamMinValue = 0;
              // The limit and window columns are parsed the same tolerant way, so an empty or
              // non-numeric value becomes 0.
              Int64.TryParse( dr["PareSahamMinValue"].ToString()  , out KossooratCodes.PareSahamMinValue);
                KossooratCodes.MaxParesahmOnweb = 0;
                Int64.TryParse( dr["MaxParesahmOnweb"].ToString()  ,out KossooratCodes.MaxParesahmOnweb );
                KossooratCodes.MaxAllPayVamOnweb = 0;
                Int64.TryParse( dr["MaxAllPayVamOnweb"].ToString() , out KossooratCodes.MaxAllPayVamOnweb);
                KossooratCodes.WaitingForRequestVam = 0;
                int .TryParse(dr["WaitingForRequestVam"].ToString() ,out  KossooratCodes.WaitingForRequestVam ) ;
                KossooratCodes.FromDateMaxAllPayVamOnweb = 0;
                int.TryParse(dr["FromDateMaxAllPayVamOnweb"].ToString(), out KossooratCodes.FromDateMaxAllPayVamOnweb);
                KossooratCodes.FromTimeMaxAllPayVamOnweb = 0;
                 int.TryParse(dr["FromTimeMaxAllPayVamOnweb"].ToString() , out KossooratCodes.FromTimeMaxAllPayVamOnweb);
                KossooratCodes.ToDateMaxAllPayVamOnweb = 0;
                int.TryParse(dr["ToDateMaxAllPayVamOnweb"].ToString() , out KossooratCodes.ToDateMaxAllPayVamOnweb);
                KossooratCodes.ToTimeMaxAllPayVamOnweb = 0;
                int.TryParse(dr["ToTimeMaxAllPayVamOnweb"].ToString() , out  KossooratCodes.ToTimeMaxAllPayVamOnweb);

                cs.Add(KossooratCodes);
            }
            // The rows were already copied into the DataSet, so the loop above did not need the
            // connection; it is closed only now.
            dba.Clear();
            dba.DisConnect();
            return cs;


        }

        /// <summary>
        /// Returns the raw query result as a DataTable for one region, narrowed by kind as in the
        /// list overload. It uses an inner join, so codes without a matching account row are left
        /// out. It adds a codeComment column that joins the code and its comment.
        /// </summary>
        public DataTable GetKossooratCodesTable(KossooratType kt, Int64 regionId)
        {
            string where = " where kc.regionId=" + regionId.ToString();
            if (kt == KossooratType.Ghest)
                where += " and kc.isGhest=1";
            else if (kt == KossooratType.parSaham)
                where += " and kc.isGhest=0";
            else if (kt == KossooratType.karmozd)
                where += " and kc.isGhest=2";

            // str() renders the number right-justified in ten characters, so the trims are needed:
            // Code 12 with Comment ' Fee ' gives '12 Fee'.
            string sqlText = @" SELECT kc.*,a.accountCode,a.title,a.parentId as parentAccountId,ltrim(rtrim(str(kc.Code))) +' ' + ltrim(rtrim(kc.Comment)) as codeComment ,
ISNULL((select accountCode from accounts where accounts.accountId=a.parentid), 0) as parentAccountCode  from KossooratCodes kc inner join accounts a on kc.accountId=a.accountId " + where;
            common.DBAccess dba = common.commonFunction.getDB();
            dba.KeepConnection = true;
            dba.SelectSql = sqlText;
            DataSet ds = dba.GetDataSet();
            // The connection is cleared and closed before the result is checked; the DataSet stays
            // usable because it already holds the rows.
            dba.Clear();
            dba.DisConnect();

            // An empty result gives a new table named "aa" with no columns, not null, so callers
            // can read Rows but cannot rely on any column existing.
            if (common.commonFunction.isDataSetEmpty(ds))
                return new DataTable("aa");

            return ds.Tables[0];

            
        }
        /// <summary>
        /// Builds the same table as the region overload but across all regions; a kt outside Ghest,
        /// parSaham and karmozd clears the WHERE text so every code is returned. With HasAll set,
        /// UNION adds one extra placeholder row to the result.
        /// </summary>
        public DataTable GetKossooratCodesTable(KossooratType kt, bool HasAll)
        {
            // where starts as " where " and is reset to empty in the final branch, since a bare
            // WHERE with no condition would not be valid SQL.
            string where = " where ";
            if (kt == KossooratType.Ghest)
                where += " kc.isGhest=1";
            else if (kt == KossooratType.parSaham)
                where += " kc.isGhest=0";
            else if (kt == KossooratType.karmozd)
                where += " kc.isGhest=2" ;
            else
                where = "";

            // The literal row has 20 values: 15 for the KossooratCodes columns of kc.*, then five
            // for accountCode, title, parentAccountId, codeComment and parentAccountCode. UNION
            // pairs columns by position only, so it runs only while kc.* yields exactly 15
            // columns. The placeholder has code 0, isGhest -1 and a fixed label in the codeComment
            // position.
            string AlldataString = "";
            if (HasAll)
                AlldataString = "select 0 as code,-1 as isgest,0 as reqionid , N'' as comment,0 as id, 0 as accountid,0 as PareSahamMinValue ,0 as MaxParesahmOnweb,0 as MaxAllPayVamOnweb, 0 as FromDateMaxAllPayVamOnweb,0 as ToDateMaxAllPayVamOnweb,0 as FromTimeMaxAllPayVamOnweb,0 as ToTimeMaxAllPayVamOnweb,0 as WaitingForRequestVam,0 as CanSendThisKasrCode,0 as accountcode, N'' as title,0 as parentaccountid,N'همه' as CodeComment ,0 as parentaccountid union ";


            // In a UNION the result takes its column names from the first SELECT, so with HasAll
            // the table's columns are named as in the literal row. UNION also drops duplicate
            // rows, and with no ORDER BY the query does not fix the placeholder row's place in the
            // result.
            string sqlText = AlldataString + " SELECT kc.*,a.accountCode,a.title,a.parentId as parentAccountId,rtrim(ltrim(str(kc.Code))) +' ' +ltrim(rtrim(kc.Comment)) as codeComment ,ISNULL((select accountCode from accounts where accounts.accountId=a.parentid), 0) as parentAccountCode  from KossooratCodes kc inner join accounts a on kc.accountId=a.accountId " + where;
            common.DBAccess dba = common.commonFunction.getDB();
            dba.KeepConnection = true;
            dba.SelectSql = sqlText;
            DataSet ds = dba.GetDataSet();
            dba.Clear();
            dba.DisConnect();

            // As in the region overload, no rows gives an empty table named "aa".
            if (common.commonFunction.isDataSetEmpty(ds))
                return new DataTable("aa");

            return ds.Tables[0];


        }
        /// <summary>
        /// Loads codes of one kind across all regions with an inner join, so only codes whose
        /// account exists come back; a kt outside the three kinds returns every code. Here all
        /// numeric fields use Parse, so a null in any column not wrapped in ISNULL throws and stops
        /// the load.
        /// </summary>
        public List<KossooratCodes> GetKossooratCodes(KossooratType kt)
        {
            List<KossooratCodes> cs = new List<KossooratCodes>();

            string where = " where ";
            if ( kt == KossooratType.Ghest)
                where += "(kc.isGhest=1)";
            else if (kt == KossooratType.parSaham)
                where += "(kc.isGhest=0)";
            else if (kt == KossooratType.karmozd)
                where += "(kc.isGhest=2)";
            else
                where = "";

            string sqlText = @" SELECT kc.*,a.accountCode,a.title,ISNULL(a.parentId, 0) as parentAccountId  ,
ISNULL((select accountCode from accounts where accounts.accountId=a.parentid), 0) as parentAccountCode  from KossooratCodes kc inner join accounts a on kc.accountId=a.accountId " + where;
            common.DBAccess dba = common.commonFunction.getDB();
            dba.KeepConnection = true;
            dba.SelectSql = sqlText;
            DataSet ds = dba.GetDataSet();
            if (common.commonFunction.isDataSetEmpty(ds))
            {
                dba.Clear();
                dba.DisConnect();
                return cs;
            }

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // CanSendThisKasrCode is not read by this loader, so it keeps its default 0.
                KossooratCodes KossooratCodes = new KossooratCodes();
                KossooratCodes.Code = int.Parse(dr["Code"].ToString());
                KossooratCodes.IsGhest = short.Parse(dr["IsGhest"].ToString());
                KossooratCodes.CodeComment = dr["Comment"].ToString();
                KossooratCodes.ID = int.Parse(dr["ID"].ToString());
                KossooratCodes.RegionId = Int64.Parse(dr["RegionId"].ToString());
                // Unlike the region overload, these fields use Parse. A code whose account has no
                // parent still parses, because parentAccountId and parentAccountCode are both
                // covered by ISNULL.
                KossooratCodes.accountId = Int64.Parse(dr["accountId"].ToString());
                KossooratCodes.accountCode = Int64.Parse(dr["accountCode"].ToString());
                KossooratCodes.accountComment = dr["title"].ToString();
                if (KossooratCodes.IsGhest == 1)
                    KossooratCodes.CodeType = "قسط";
                else if (KossooratCodes.IsGhest == 2)
                    KossooratCodes.CodeType = "کارمزد";

                else
                    KossooratCodes.CodeType = "پاره سهام";

                // parentId is wrapped in ISNULL, so an account with a null parentId gives 0 here.
                KossooratCodes.parentAccountId = Int64.Parse(dr["parentAccountId"].ToString());
                KossooratCodes.parentAccountCode = Int64.Parse(dr["parentAccountCode"].ToString());
                // The limit and window columns use Parse here, so a null in any of them throws
                // FormatException, where the region overload would give 0.
                KossooratCodes.PareSahamMinValue = Int64.Parse(dr["PareSahamMinValue"].ToString());
                KossooratCodes.MaxParesahmOnweb = Int64.Parse(dr["MaxParesahmOnweb"].ToString());
                KossooratCodes.MaxAllPayVamOnweb = Int64.Parse(dr["MaxAllPayVamOnweb"].ToString());
                KossooratCodes.WaitingForRequestVam = int.Parse(dr["WaitingForRequestVam"].ToString());
                KossooratCodes.FromDateMaxAllPayVamOnweb = int.Parse(dr["FromDateMaxAllPayVamOnweb"].ToString());
                KossooratCodes.FromTimeMaxAllPayVamOnweb = int.Parse(dr["FromTimeMaxAllPayVamOnweb"].ToString());
                KossooratCodes.ToDateMaxAllPayVamOnweb = int.Parse(dr["ToDateMaxAllPayVamOnweb"].ToString());
                KossooratCodes.ToTimeMaxAllPayVamOnweb = int.Parse(dr["ToTimeMaxAllPayVamOnweb"].ToString());

                cs.Add(KossooratCodes);
            }
            dba.Clear();
            dba.DisConnect();
            return cs;


        }
        /// <summary>
        /// Returns just the distinct code numbers of one kind, with no region filter and no
        /// accounts join. A code used in several regions appears once, and codes without an account
        /// are included. GhestAndKarmozd selects isGhest 1 or 2; any other unlisted kind returns
        /// every code.
        /// </summary>
        public List<long> GetKasrCodes(KossooratType kt)
        {
            List<long> cs = new List<long>();

            string where = " where ";
            if (kt == KossooratType.Ghest)
                where += "(kc.isGhest=1)";
            else if (kt == KossooratType.parSaham)
                where += "(kc.isGhest=0)";
            else if (kt == KossooratType.karmozd)
                where += "(kc.isGhest=2)";
            else if (kt == KossooratType.GhestAndKarmozd)
                where += "(kc.isGhest=1 OR kc.isGhest=2)"; 
            else
                where = "";

            // DISTINCT works on the code value alone; with no ORDER BY the query does not fix the
            // order of the list.
            string sqlText = @" SELECT distinct kc.code from KossooratCodes kc " + where;
            common.DBAccess dba = common.commonFunction.getDB();
            dba.KeepConnection = true;
            dba.SelectSql = sqlText;
            DataSet ds = dba.GetDataSet();
            if (common.commonFunction.isDataSetEmpty(ds))
            {
                dba.Clear();
                dba.DisConnect();
                return cs;
            }

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Each code is parsed as Int64, wider than the int Code field, so a value beyond
                // the int range still parses here.
                cs.Add(Int64.Parse(dr["code"].ToString()));
            }
            dba.Clear();
            dba.DisConnect();
            return cs;


        }

        /// <summary>
        /// Loads the single code whose ID matches. With no such row it returns a fresh object with
        /// all defaults (Code 0, ID 0, CodeType empty), so callers detect not-found by those
        /// values, not by null.
        /// </summary>
        public KossooratCodes GetKossooratCodes(long ID)
        {
            KossooratCodes KossooratCodes = new KossooratCodes();

            string where = " where kc.ID=" + ID.ToString();
            string sqlText = @" SELECT kc.*,a.accountCode,a.title,ISNULL(a.parentId, 0) as parentAccountId  ,
ISNULL((select accountCode from accounts where accounts.accountId=a.parentid), 0) as parentAccountCode  from KossooratCodes kc inner join accounts a on kc.accountId=a.accountId " + where;
            common.DBAccess dba = common.commonFunction.getDB();
            dba.KeepConnection = true;
            dba.SelectSql = sqlText;
            DataSet ds = dba.GetDataSet();
            dba.Clear();
            dba.DisConnect();
            if (common.commonFunction.isDataSetEmpty(ds))
            {
                return KossooratCodes;
            }

            // Only the first row is used; if several rows came back, the rest are ignored.
            DataRow dr = ds.Tables[0].Rows[0];
            KossooratCodes.Code = int.Parse(dr["Code"].ToString());
            KossooratCodes.IsGhest = short.Parse(dr["IsGhest"].ToString());
            KossooratCodes.CodeComment = dr["Comment"].ToString();
            KossooratCodes.ID = int.Parse(dr["ID"].ToString());
            KossooratCodes.RegionId = Int64.Parse(dr["RegionId"].ToString());
            KossooratCodes.accountId = Int64.Parse(dr["accountId"].ToString());
            KossooratCodes.accountCode = Int64.Parse(dr["accountCode"].ToString());
            KossooratCodes.accountComment = dr["title"].ToString();
            if (KossooratCodes.IsGhest == 1)
                KossooratCodes.CodeType = "قسط";
            else if (KossooratCodes.IsGhest == 2)
                KossooratCodes.CodeType = "کارمزد";
            else
                KossooratCodes.CodeType = "پاره سهام";

            KossooratCodes.parentAccountId = Int64.Parse(dr["parentAccountId"].ToString());
            KossooratCodes.parentAccountCode = Int64.Parse(dr["parentAccountCode"].ToString());
            KossooratCodes.PareSahamMinValue = Int64.Parse(dr["PareSahamMinValue"].ToString());
            KossooratCodes.MaxParesahmOnweb = Int64.Parse(dr["MaxParesahmOnweb"].ToString());
            KossooratCodes.MaxAllPayVamOnweb = Int64.Parse(dr["MaxAllPayVamOnweb"].ToString());
            KossooratCodes.WaitingForRequestVam = int.Parse(dr["WaitingForRequestVam"].ToString());
            KossooratCodes.FromDateMaxAllPayVamOnweb = int.Parse(dr["FromDateMaxAllPayVamOnweb"].ToString());
            KossooratCodes.FromTimeMaxAllPayVamOnweb = int.Parse(dr["FromTimeMaxAllPayVamOnweb"].ToString());
            KossooratCodes.ToDateMaxAllPayVamOnweb = int.Parse(dr["ToDateMaxAllPayVamOnweb"].ToString());
            KossooratCodes.ToTimeMaxAllPayVamOnweb = int.Parse(dr["ToTimeMaxAllPayVamOnweb"].ToString());
            // This is the only loader that reads CanSendThisKasrCode. It starts at 1 so that an
            // empty column leaves it at 1.
            KossooratCodes.CanSendThisKasrCode = 1;

            // A null column arrives as DBNull, not null, and DBNull gives an empty string, so the
            // second test is what keeps the default 1 for it.
            if (dr["CanSendThisKasrCode"] != null)
                if (dr["CanSendThisKasrCode"].ToString() != "")
                    KossooratCodes.CanSendThisKasrCode = int.Parse(dr["CanSendThisKasrCode"].ToString());
            return KossooratCodes;
        }

        /// <summary>
        /// Loads the code with a given code number in one region, taking the first row if more than
        /// one matches. A missing row gives a default object with Code 0. Unlike the ID overload it
        /// does not read CanSendThisKasrCode, so that field stays 0.
        /// </summary>
        public KossooratCodes GetKossooratCodes(int KasrCode, long regionId)
        {
            KossooratCodes KossooratCodes = new KossooratCodes();

            // Code and region are joined with AND, so both must match; KasrCode is an int here
            // while AddAmountToList takes a long.
            string where = " where kc.Code=" + KasrCode.ToString() + " AND kc.RegionId=" + regionId.ToString();
            string sqlText = @" SELECT kc.*,a.accountCode,a.title,ISNULL(a.parentId, 0) as parentAccountId  ,
ISNULL((select accountCode from accounts where accounts.accountId=a.parentid), 0) as parentAccountCode 
 from KossooratCodes kc inner join accounts a on kc.accountId=a.accountId " + where;
            common.DBAccess dba = common.commonFunction.getDB();
            dba.KeepConnection = true;
            dba.SelectSql = sqlText;
            DataSet ds = dba.GetDataSet();
            dba.Clear();
            dba.DisConnect();
            if (common.commonFunction.isDataSetEmpty(ds))
            {

                return KossooratCodes;
            }

            DataRow dr = ds.Tables[0].Rows[0];
            KossooratCodes.Code = int.Parse(dr["Code"].ToString());
            KossooratCodes.IsGhest = short.Parse(dr["IsGhest"].ToString());
            KossooratCodes.CodeComment = dr["Comment"].ToString();
            KossooratCodes.ID = int.Parse(dr["ID"].ToString());
            KossooratCodes.RegionId = Int64.Parse(dr["RegionId"].ToString());
            KossooratCodes.accountId = Int64.Parse(dr["accountId"].ToString());
            KossooratCodes.accountCode = Int64.Parse(dr["accountCode"].ToString());
            KossooratCodes.accountComment = dr["title"].ToString();
            if (KossooratCodes.IsGhest == 1)
                KossooratCodes.CodeType = "قسط";
            else if (KossooratCodes.IsGhest == 2)
                KossooratCodes.CodeType = "کارمزد";
            else
                KossooratCodes.CodeType = "پاره سهام";

            KossooratCodes.parentAccountId = Int64.Parse(dr["parentAccountId"].ToString());
            KossooratCodes.parentAccountCode = Int64.Parse(dr["parentAccountCode"].ToString());
            KossooratCodes.PareSahamMinValue = Int64.Parse(dr["PareSahamMinValue"].ToString());
            KossooratCodes.MaxParesahmOnweb = Int64.Parse(dr["MaxParesahmOnweb"].ToString());
            KossooratCodes.MaxAllPayVamOnweb = Int64.Parse(dr["MaxAllPayVamOnweb"].ToString());
            KossooratCodes.WaitingForRequestVam = int.Parse(dr["WaitingForRequestVam"].ToString());
            KossooratCodes.FromDateMaxAllPayVamOnweb = int.Parse(dr["FromDateMaxAllPayVamOnweb"].ToString());
            KossooratCodes.FromTimeMaxAllPayVamOnweb = int.Parse(dr["FromTimeMaxAllPayVamOnweb"].ToString());
            KossooratCodes.ToDateMaxAllPayVamOnweb = int.Parse(dr["ToDateMaxAllPayVamOnweb"].ToString());
            KossooratCodes.ToTimeMaxAllPayVamOnweb = int.Parse(dr["ToTimeMaxAllPayVamOnweb"].ToString());
            return KossooratCodes;
        }

        /// <summary>
        /// Loads every code linked to one member through the MemberAcountIDs table by matching its
        /// KossoratCodeID values against kc.id, with no kind filter. The inner join keeps only
        /// codes whose account row exists.
        /// </summary>
        public List<KossooratCodes> GetMemberKossooratCodes(long PersonelCode)
        {
            List<KossooratCodes> result = new List<KossooratCodes>();

            // IN with a subquery means a code linked to the member more than once still comes back
            // only once.
            string where = " where kc.id in (select KossoratCodeID from MemberAcountIDs where PersonelCode=" + PersonelCode.ToString() + ")";
            string sqlText = @" SELECT kc.*,a.accountCode,a.title,ISNULL(a.parentId, 0) as parentAccountId  ,
ISNULL((select accountCode from accounts where accounts.accountId=a.parentid), 0) as parentAccountCode  
from KossooratCodes kc inner join accounts a on kc.accountId=a.accountId " + where;
            common.DBAccess dba = common.commonFunction.getDB();
            dba.KeepConnection = true;
            dba.SelectSql = sqlText;
            DataSet ds = dba.GetDataSet();
            // The connection is closed before the loop; the rows are read from the DataSet already
            // in memory.
            dba.Clear();
            dba.DisConnect();

            if (common.commonFunction.isDataSetEmpty(ds))
                return result;


            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                KossooratCodes KossooratCodes = new KossooratCodes();
                // Rows are mapped with Parse throughout, so a null in any numeric column not
                // wrapped in ISNULL throws.
                KossooratCodes.Code = int.Parse(dr["Code"].ToString());
                KossooratCodes.IsGhest = short.Parse(dr["IsGhest"].ToString());
                KossooratCodes.CodeComment = dr["Comment"].ToString();
                KossooratCodes.ID = int.Parse(dr["ID"].ToString());
                KossooratCodes.RegionId = Int64.Parse(dr["RegionId"].ToString());
                KossooratCodes.accountId = Int64.Parse(dr["accountId"].ToString());
                KossooratCodes.accountCode = Int64.Parse(dr["accountCode"].ToString());
                KossooratCodes.accountComment = dr["title"].ToString();
                if (KossooratCodes.IsGhest == 1)
                    KossooratCodes.CodeType = "قسط";
                else if (KossooratCodes.IsGhest == 2)
                    KossooratCodes.CodeType = "کارمزد";
                else
                    KossooratCodes.CodeType = "پاره سهام";

                KossooratCodes.parentAccountId = Int64.Parse(dr["parentAccountId"].ToString());
                KossooratCodes.parentAccountCode = Int64.Parse(dr["parentAccountCode"].ToString());
                KossooratCodes.PareSahamMinValue = Int64.Parse(dr["PareSahamMinValue"].ToString());
                KossooratCodes.MaxParesahmOnweb = Int64.Parse(dr["MaxParesahmOnweb"].ToString());
                KossooratCodes.MaxAllPayVamOnweb = Int64.Parse(dr["MaxAllPayVamOnweb"].ToString());
                KossooratCodes.WaitingForRequestVam = int.Parse(dr["WaitingForRequestVam"].ToString());
                KossooratCodes.FromDateMaxAllPayVamOnweb = int.Parse(dr["FromDateMaxAllPayVamOnweb"].ToString());
                KossooratCodes.FromTimeMaxAllPayVamOnweb = int.Parse(dr["FromTimeMaxAllPayVamOnweb"].ToString());
                KossooratCodes.ToDateMaxAllPayVamOnweb = int.Parse(dr["ToDateMaxAllPayVamOnweb"].ToString());
                KossooratCodes.ToTimeMaxAllPayVamOnweb = int.Parse(dr["ToTimeMaxAllPayVamOnweb"].ToString());

                result.Add(KossooratCodes);
            }
            return result;

        }
        /// <summary>
        /// Works like the member loader but goes through HeirAcountIDs, where a link needs both
        /// HeirPersCode and HeirRow to match; the PersonelCode argument is compared with
        /// HeirPersCode.
        /// </summary>
        public List<KossooratCodes> GetHeirKossooratCodes(long PersonelCode, int HeirRow)
        {
            List<KossooratCodes> result = new List<KossooratCodes>();

            // Example: PersonelCode 1001 and HeirRow 2 select only codes linked under that code
            // with row 2; links for row 1 of the same code are left out.
            string where = " where kc.id in (select KossoratCodeID from HeirAcountIDs where HeirPersCode=" + PersonelCode.ToString() + " and HeirRow=" + HeirRow.ToString() + ")";
            string sqlText = @" SELECT kc.*,a.accountCode,a.title,ISNULL(a.parentId, 0) as parentAccountId  ,
ISNULL((select accountCode from accounts where accounts.accountId=a.parentid), 0) as parentAccountCode 
 from KossooratCodes kc inner join accounts a on kc.accountId=a.accountId " + where;
            common.DBAccess dba = common.commonFunction.getDB();
            dba.KeepConnection = true;
            dba.SelectSql = sqlText;
            DataSet ds = dba.GetDataSet();
            dba.Clear();
            dba.DisConnect();

            if (common.commonFunction.isDataSetEmpty(ds))
                return result;


            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                KossooratCodes KossooratCodes = new KossooratCodes();
                KossooratCodes.Code = int.Parse(dr["Code"].ToString());
                KossooratCodes.IsGhest = short.Parse(dr["IsGhest"].ToString());
                KossooratCodes.CodeComment = dr["Comment"].ToString();
                KossooratCodes.ID = int.Parse(dr["ID"].ToString());
                KossooratCodes.RegionId = Int64.Parse(dr["RegionId"].ToString());
                KossooratCodes.accountId = Int64.Parse(dr["accountId"].ToString());
                KossooratCodes.accountCode = Int64.Parse(dr["accountCode"].ToString());
                KossooratCodes.accountComment = dr["title"].ToString();
                if (KossooratCodes.IsGhest == 1)
                    KossooratCodes.CodeType = "قسط";
                else if (KossooratCodes.IsGhest == 2)
                    KossooratCodes.CodeType = "کارمزد";
                else
                    KossooratCodes.CodeType = "پاره سهام";

                KossooratCodes.parentAccountId = Int64.Parse(dr["parentAccountId"].ToString());
                KossooratCodes.parentAccountCode = Int64.Parse(dr["parentAccountCode"].ToString());
                KossooratCodes.PareSahamMinValue = Int64.Parse(dr["PareSahamMinValue"].ToString());
                KossooratCodes.MaxParesahmOnweb = Int64.Parse(dr["MaxParesahmOnweb"].ToString());
                KossooratCodes.MaxAllPayVamOnweb = Int64.Parse(dr["MaxAllPayVamOnweb"].ToString());
                KossooratCodes.WaitingForRequestVam = int.Parse(dr["WaitingForRequestVam"].ToString());
                KossooratCodes.FromDateMaxAllPayVamOnweb = int.Parse(dr["FromDateMaxAllPayVamOnweb"].ToString());
                KossooratCodes.FromTimeMaxAllPayVamOnweb = int.Parse(dr["FromTimeMaxAllPayVamOnweb"].ToString());
                KossooratCodes.ToDateMaxAllPayVamOnweb = int.Parse(dr["ToDateMaxAllPayVamOnweb"].ToString());
                KossooratCodes.ToTimeMaxAllPayVamOnweb = int.Parse(dr["ToTimeMaxAllPayVamOnweb"].ToString());

                result.Add(KossooratCodes);
            }
            return result;

        }

        /// <summary>
        /// Returns the member's codes narrowed to one kind; a kt other than Ghest, parSaham or
        /// karmozd adds nothing and returns all the member's codes.
        /// </summary>
        public List<KossooratCodes> GetMemberKossooratCodes(long PersonelCode, KossooratType kt)
        {
            List<KossooratCodes> result = new List<KossooratCodes>();

            string where = " where kc.id in (select KossoratCodeID from MemberAcountIDs where PersonelCode=" + PersonelCode.ToString() + ")";
            // Each condition is appended with AND after the member subquery, so it narrows the set
            // rather than widening it.
            if (kt == KossooratType.Ghest)
                where += " AND (Kc.IsGhest=1)";
            else if (kt == KossooratType.parSaham)
                where += " AND (Kc.IsGhest=0)";
            else if (kt == KossooratType.karmozd)
                where += " AND (Kc.IsGhest=2)";

            string sqlText = @" SELECT kc.*,a.accountCode,a.title,ISNULL(a.parentId, 0) as parentAccountId  ,
ISNULL((select accountCode from accounts where accounts.accountId=a.parentid), 0) as parentAccountCode  
from KossooratCodes kc inner join accounts a on kc.accountId=a.accountId " + where;
            common.DBAccess dba = common.commonFunction.getDB();
            dba.KeepConnection = true;
            dba.SelectSql = sqlText;
            DataSet ds = dba.GetDataSet();
            dba.Clear();
            dba.DisConnect();

            if (common.commonFunction.isDataSetEmpty(ds))
                return result;


            // Mapping follows the same field-by-field Parse sequence as the other inner-join
            // loaders.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                KossooratCodes KossooratCodes = new KossooratCodes();
                KossooratCodes.Code = int.Parse(dr["Code"].ToString());
                KossooratCodes.IsGhest = short.Parse(dr["IsGhest"].ToString());
                KossooratCodes.CodeComment = dr["Comment"].ToString();
                KossooratCodes.ID = int.Parse(dr["ID"].ToString());
                KossooratCodes.RegionId = Int64.Parse(dr["RegionId"].ToString());
                KossooratCodes.accountId = Int64.Parse(dr["accountId"].ToString());
                KossooratCodes.accountCode = Int64.Parse(dr["accountCode"].ToString());
                KossooratCodes.accountComment = dr["title"].ToString();
                if (KossooratCodes.IsGhest == 1)
                    KossooratCodes.CodeType = "قسط";
                else if (KossooratCodes.IsGhest == 2)
                    KossooratCodes.CodeType = "کارمزد";
                else
                    KossooratCodes.CodeType = "پاره سهام";

                KossooratCodes.parentAccountId = Int64.Parse(dr["parentAccountId"].ToString());
                KossooratCodes.parentAccountCode = Int64.Parse(dr["parentAccountCode"].ToString());
                KossooratCodes.PareSahamMinValue = Int64.Parse(dr["PareSahamMinValue"].ToString());
                KossooratCodes.MaxParesahmOnweb = Int64.Parse(dr["MaxParesahmOnweb"].ToString());
                KossooratCodes.MaxAllPayVamOnweb = Int64.Parse(dr["MaxAllPayVamOnweb"].ToString());
                KossooratCodes.WaitingForRequestVam = int.Parse(dr["WaitingForRequestVam"].ToString());
                KossooratCodes.FromDateMaxAllPayVamOnweb = int.Parse(dr["FromDateMaxAllPayVamOnweb"].ToString());
                KossooratCodes.FromTimeMaxAllPayVamOnweb = int.Parse(dr["FromTimeMaxAllPayVamOnweb"].ToString());
                KossooratCodes.ToDateMaxAllPayVamOnweb = int.Parse(dr["ToDateMaxAllPayVamOnweb"].ToString());
                KossooratCodes.ToTimeMaxAllPayVamOnweb = int.Parse(dr["ToTimeMaxAllPayVamOnweb"].ToString());

                result.Add(KossooratCodes);
            }
            return result;

        }
        /// <summary>
        /// Returns the member's codes filtered by a text category. "bedehi" keeps every IsGhest
        /// above 0, so both 1 and 2 and any larger value, and "sepordeh" keeps 0. The comparison is
        /// exact and case-sensitive; any other text, null included, adds no filter.
        /// </summary>
        public List<KossooratCodes> GetMemberKossooratCodes(long PersonelCode, string KossoratType)
        {
            List<KossooratCodes> result = new List<KossooratCodes>();

            string where = " where kc.id in (select KossoratCodeID from MemberAcountIDs where PersonelCode=" + PersonelCode.ToString() + ")";
            if (KossoratType == "bedehi")
                where += " AND (Kc.IsGhest>0)";
            else if (KossoratType == "sepordeh")
                where += " AND (Kc.IsGhest=0)";
          

            string sqlText = @" SELECT kc.*,a.accountCode,a.title,ISNULL(a.parentId, 0) as parentAccountId  ,
ISNULL((select accountCode from accounts where accounts.accountId=a.parentid), 0) as parentAccountCode  
from KossooratCodes kc inner join accounts a on kc.accountId=a.accountId " + where;
            common.DBAccess dba = common.commonFunction.getDB();
            dba.KeepConnection = true;
            dba.SelectSql = sqlText;
            DataSet ds = dba.GetDataSet();
            dba.Clear();
            dba.DisConnect();

            if (common.commonFunction.isDataSetEmpty(ds))
                return result;


            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                KossooratCodes KossooratCodes = new KossooratCodes();
                KossooratCodes.Code = int.Parse(dr["Code"].ToString());
                KossooratCodes.IsGhest = short.Parse(dr["IsGhest"].ToString());
                KossooratCodes.CodeComment = dr["Comment"].ToString();
                KossooratCodes.ID = int.Parse(dr["ID"].ToString());
                KossooratCodes.RegionId = Int64.Parse(dr["RegionId"].ToString());
                KossooratCodes.accountId = Int64.Parse(dr["accountId"].ToString());
                KossooratCodes.accountCode = Int64.Parse(dr["accountCode"].ToString());
                KossooratCodes.accountComment = dr["title"].ToString();
                if (KossooratCodes.IsGhest == 1)
                    KossooratCodes.CodeType = "قسط";
                else if (KossooratCodes.IsGhest == 2)
                    KossooratCodes.CodeType = "کارمزد";
                else
                    KossooratCodes.CodeType = "پاره سهام";

                KossooratCodes.parentAccountId = Int64.Parse(dr["parentAccountId"].ToString());
                KossooratCodes.parentAccountCode = Int64.Parse(dr["parentAccountCode"].ToString());
                KossooratCodes.PareSahamMinValue = Int64.Parse(dr["PareSahamMinValue"].ToString());
                KossooratCodes.MaxParesahmOnweb = Int64.Parse(dr["MaxParesahmOnweb"].ToString());
                KossooratCodes.MaxAllPayVamOnweb = Int64.Parse(dr["MaxAllPayVamOnweb"].ToString());
                KossooratCodes.WaitingForRequestVam = int.Parse(dr["WaitingForRequestVam"].ToString());
                KossooratCodes.FromDateMaxAllPayVamOnweb = int.Parse(dr["FromDateMaxAllPayVamOnweb"].ToString());
                KossooratCodes.FromTimeMaxAllPayVamOnweb = int.Parse(dr["FromTimeMaxAllPayVamOnweb"].ToString());
                KossooratCodes.ToDateMaxAllPayVamOnweb = int.Parse(dr["ToDateMaxAllPayVamOnweb"].ToString());
                KossooratCodes.ToTimeMaxAllPayVamOnweb = int.Parse(dr["ToTimeMaxAllPayVamOnweb"].ToString());

                result.Add(KossooratCodes);
            }
            return result;

        }
        /// <summary>
        /// Returns the heir's codes narrowed to one kind, using the same kind numbers as the member
        /// version; an unlisted kt leaves only the heir filter.
        /// </summary>
        public List<KossooratCodes> GetHeirKossooratCodes(long PersonelCode, int HeirRow, KossooratType kt)
        {
            List<KossooratCodes> result = new List<KossooratCodes>();

            string where = " where kc.id in (select KossoratCodeID from HeirAcountIDs where HeirPersCode=" + PersonelCode.ToString() + " and HeirRow=" + HeirRow.ToString() + ")";
            // Example: kt karmozd with PersonelCode 1001 and HeirRow 2 gives the heir subquery
            // plus AND (Kc.IsGhest=2), so only kind-2 codes linked to that heir come back.
            if (kt == KossooratType.Ghest)
                where += " AND (Kc.IsGhest=1)";
            else if (kt == KossooratType.parSaham)
                where += " AND (Kc.IsGhest=0)";
            else if (kt == KossooratType.karmozd)
                where += " AND (Kc.IsGhest=2)";

            string sqlText = @" SELECT kc.*,a.accountCode,a.title,ISNULL(a.parentId, 0) as parentAccountId  ,
ISNULL((select accountCode from accounts where accounts.accountId=a.parentid), 0) as parentAccountCode  from KossooratCodes kc inner join accounts a on kc.accountId=a.accountId " + where;
            common.DBAccess dba = common.commonFunction.getDB();
            dba.KeepConnection = true;
            dba.SelectSql = sqlText;
            DataSet ds = dba.GetDataSet();
            dba.Clear();
            dba.DisConnect();

            if (common.commonFunction.isDataSetEmpty(ds))
                return result;


            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                KossooratCodes KossooratCodes = new KossooratCodes();
                KossooratCodes.Code = int.Parse(dr["Code"].ToString());
                KossooratCodes.IsGhest = short.Parse(dr["IsGhest"].ToString());
                KossooratCodes.CodeComment = dr["Comment"].ToString();
                KossooratCodes.ID = int.Parse(dr["ID"].ToString());
                KossooratCodes.RegionId = Int64.Parse(dr["RegionId"].ToString());
                KossooratCodes.accountId = Int64.Parse(dr["accountId"].ToString());
                KossooratCodes.accountCode = Int64.Parse(dr["accountCode"].ToString());
                KossooratCodes.accountComment = dr["title"].ToString();
                if (KossooratCodes.IsGhest == 1)
                    KossooratCodes.CodeType = "قسط";
                else if (KossooratCodes.IsGhest == 2)
                    KossooratCodes.CodeType = "کارمزد";
                else
                    KossooratCodes.CodeType = "پاره سهام";

                KossooratCodes.parentAccountId = Int64.Parse(dr["parentAccountId"].ToString());
                KossooratCodes.parentAccountCode = Int64.Parse(dr["parentAccountCode"].ToString());
                KossooratCodes.PareSahamMinValue = Int64.Parse(dr["PareSahamMinValue"].ToString());
                KossooratCodes.MaxParesahmOnweb = Int64.Parse(dr["MaxParesahmOnweb"].ToString());
                KossooratCodes.MaxAllPayVamOnweb = Int64.Parse(dr["MaxAllPayVamOnweb"].ToString());
                KossooratCodes.WaitingForRequestVam = int.Parse(dr["WaitingForRequestVam"].ToString());
                KossooratCodes.FromDateMaxAllPayVamOnweb = int.Parse(dr["FromDateMaxAllPayVamOnweb"].ToString());
                KossooratCodes.FromTimeMaxAllPayVamOnweb = int.Parse(dr["FromTimeMaxAllPayVamOnweb"].ToString());
                KossooratCodes.ToDateMaxAllPayVamOnweb = int.Parse(dr["ToDateMaxAllPayVamOnweb"].ToString());
                KossooratCodes.ToTimeMaxAllPayVamOnweb = int.Parse(dr["ToTimeMaxAllPayVamOnweb"].ToString());

                result.Add(KossooratCodes);
            }
            return result;

        }

        /// <summary>
        /// Returns the heir's codes filtered by the same text categories as the member string
        /// overload: "bedehi" keeps IsGhest above 0, "sepordeh" keeps 0, and any other text returns
        /// all the heir's codes.
        /// </summary>
        public List<KossooratCodes> GetHeirKossooratCodes(long PersonelCode, int HeirRow, string KossoratType)
        {
            List<KossooratCodes> result = new List<KossooratCodes>();

            string where = " where kc.id in (select KossoratCodeID from HeirAcountIDs where HeirPersCode=" + PersonelCode.ToString() + " and HeirRow=" + HeirRow.ToString() + ")";
            if (KossoratType == "bedehi")
                where += " AND (Kc.IsGhest>0)";
            else if (KossoratType == "sepordeh")
                where += " AND (Kc.IsGhest=0)";
            string sqlText = @" SELECT kc.*,a.accountCode,a.title,ISNULL(a.parentId, 0) as parentAccountId  ,
ISNULL((select accountCode from accounts where accounts.accountId=a.parentid), 0) as parentAccountCode 
 from KossooratCodes kc inner join accounts a on kc.accountId=a.accountId " + where;
            common.DBAccess dba = common.commonFunction.getDB();
            dba.KeepConnection = true;
            dba.SelectSql = sqlText;
            DataSet ds = dba.GetDataSet();
            dba.Clear();
            // The connection is closed before mapping, as in the other heir and member loaders;
            // the mapping below works only on the DataSet.
            dba.DisConnect();

            // No linked codes gives the empty list created at the start, not null.
            if (common.commonFunction.isDataSetEmpty(ds))
                return result;


            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                KossooratCodes KossooratCodes = new KossooratCodes();
                KossooratCodes.Code = int.Parse(dr["Code"].ToString());
                KossooratCodes.IsGhest = short.Parse(dr["IsGhest"].ToString());
                KossooratCodes.CodeComment = dr["Comment"].ToString();
                KossooratCodes.ID = int.Parse(dr["ID"].ToString());
                KossooratCodes.RegionId = Int64.Parse(dr["RegionId"].ToString());
                KossooratCodes.accountId = Int64.Parse(dr["accountId"].ToString());
                KossooratCodes.accountCode = Int64.Parse(dr["accountCode"].ToString());
                KossooratCodes.accountComment = dr["title"].ToString();
                if (KossooratCodes.IsGhest == 1)
                    KossooratCodes.CodeType = "قسط";
                else if (KossooratCodes.IsGhest == 2)
                    KossooratCodes.CodeType = "کارمزد";
                else
                    KossooratCodes.CodeType = "پاره سهام";

                KossooratCodes.parentAccountId = Int64.Parse(dr["parentAccountId"].ToString());
                KossooratCodes.parentAccountCode = Int64.Parse(dr["parentAccountCode"].ToString());
                KossooratCodes.PareSahamMinValue = Int64.Parse(dr["PareSahamMinValue"].ToString());
                KossooratCodes.MaxParesahmOnweb = Int64.Parse(dr["MaxParesahmOnweb"].ToString());
                KossooratCodes.MaxAllPayVamOnweb = Int64.Parse(dr["MaxAllPayVamOnweb"].ToString());
                KossooratCodes.WaitingForRequestVam = int.Parse(dr["WaitingForRequestVam"].ToString());
                KossooratCodes.FromDateMaxAllPayVamOnweb = int.Parse(dr["FromDateMaxAllPayVamOnweb"].ToString());
                KossooratCodes.FromTimeMaxAllPayVamOnweb = int.Parse(dr["FromTimeMaxAllPayVamOnweb"].ToString());
                KossooratCodes.ToDateMaxAllPayVamOnweb = int.Parse(dr["ToDateMaxAllPayVamOnweb"].ToString());
                KossooratCodes.ToTimeMaxAllPayVamOnweb = int.Parse(dr["ToTimeMaxAllPayVamOnweb"].ToString());

                result.Add(KossooratCodes);
            }
            return result;

        }
    }
}
