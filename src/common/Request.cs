/*
 * Deletes, lists and sets up five request tables (RequestVam, FishPaid, ChangeShredShare,
 * RequestMemberShip, CancelMembership) through the DBAccess wrapper that commonFunction.getDB
 * returns. The delete methods bind the wrapper to one table, set an ID condition and delete. The
 * list methods bind no table, run fixed T-SQL that joins Personnel (and, where needed, Member or
 * Heir) to add name columns, and return the first result table. CreateRequestTables takes a
 * caller's wrapper and, for each table in turn, either creates it or brings an existing one up to
 * the expected columns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Web.Services;
using System.Web.Services.Protocols;
using Janus.Data;
using Janus.Windows.GridEX;
using DBAccess=spDataAccess.DataAccess;
using common;
using Common;
using ReaportGenerator;

namespace common
{
    /// <summary>
    /// Carries a region name, a region code and a stop date as public fields, which start as an
    /// empty string and zeros.
    /// </summary>
    class exceptionClass
    {
        public string RegionName = "";
        public long RegionCode = 0;
        public long StopDate = 0;
    }

    class Request
    {
        /// <summary>
        /// Deletes every RequestVam row whose ID equals the argument; the condition is the decimal
        /// text of the long, so ID 42 gives "ID=42". Exceptions from Delete reach the caller
        /// unchanged.
        /// </summary>
        public static void DeleteRequestVam(long ID)
        {
            DBAccess db = commonFunction.getDB("RequestVam");
            db.SetCondition("ID=" + ID.ToString());
            db.Delete();
            db.Clear();
        }

        public static void DeleteFishPaid(long ID)
        {
            DBAccess db = commonFunction.getDB("FishPaid");
            db.SetCondition("ID=" + ID.ToString());
            db.Delete();
            db.Clear();
        }

        public static void DeleteChangeShredShare(long ID)
        {
            DBAccess db = commonFunction.getDB("ChangeShredShare");
            db.SetCondition("ID=" + ID.ToString());
            db.Delete();
            db.Clear();
        }

        //-----------------------RequestMemberShip--------------------------------------------
        public static void DeleteRequestMemberShip(long ID)
        {
            // Unlike the three deletes above, any failure is replaced by an Exception with a fixed
            // message, so the original error is lost, and finally resets the wrapper on both
            // paths.
            DBAccess db = commonFunction.getDB("RequestMemberShip");
            try
            {
                db.SetCondition("ID=" + ID.ToString());
                db.Delete();
            }
            catch
            {
                throw new Exception("حذف اطلاعات از جدول درخواست عضویت خطا دارد");
            }
            finally { db.Clear(); }
        }

        public static void DeleteCancelMembership(long ID)
        {
            DBAccess db = commonFunction.getDB("CancelMembership");
            try
            {
                db.SetCondition("ID=" + ID.ToString());
                db.Delete();
            }
            catch
            {
                throw new Exception("حذف اطلاعات از جدول لغو عضویت ها خطا دارد");
            }
            finally { db.Clear(); }
        }
        //-----------------------------------------------------------------------
        public static DataTable getAllRequestVam()
        {
            // No table name is passed because the full statement, joins included, is given through
            // SelectSql.
            DBAccess db = commonFunction.getDB();
            try
            {
                // The left join keeps requests whose PersonelCode has no Personnel row; their Name
                // and Family come back NULL. Rows are sorted by RequestDate.
                string sql = "select RV.*,P.FirstName as Name,p.LastName as Family from RequestVam RV left join Personnel p ON RV.PersonelCode=p.PersonnelCode order by RequestDate";
                db.SelectSql = sql;
                DataSet dsL = db.GetDataSet();
                db.Clear();
                return dsL.Tables[0];
            }
            catch
            {
                throw new Exception("جدول وام درخواستی یا موجود نیست یا پرس و جو غلط است");
            }
            finally { db.Clear(); }
        }

        public static DataTable getAllFishPaid()
        {
            DBAccess db = commonFunction.getDB();
            try
            {
                // Same shape as the loan request query, sorted by PayDate instead; a payment
                // without a matching person still appears, with NULL names.
                string sql = "select RV.*,P.FirstName as Name,p.LastName as Family from FishPaid RV left join Personnel p ON RV.PersonelCode=p.PersonnelCode order by PayDate";
                db.SelectSql = sql;
                DataSet dsL = db.GetDataSet();
                return dsL.Tables[0];
            }
            catch
            {
                throw new Exception("جدول فیش پرداختی یا موجود نیست یا پرس و جو غلط است");
            }
            finally { db.Clear(); }
        }
        public static DataTable getAllChangeShredShare()
        {
            DBAccess db = commonFunction.getDB();
            try
            {
                // Two branches are merged with UNION. HeirRow=0 rows take the old amount from
                // Member and the name from Personnel; the inner join drops requests whose person
                // has no Member row. Nonzero HeirRow rows match Heir on parent code plus heir row,
                // so PersonelCode 500 with HeirRow 2 reads the heir with ParentPersonnelCode 500
                // and HeirRow 2, taking that heir's name and old amount. A NULL HeirRow satisfies
                // neither filter, and UNION removes duplicate rows.
                string sql = "select RV.ID , RV.PersonelCode ,RV.HeirRow,RV.ShredShareAmount AS ShredShareAmountNew , M.ShredShareAmount AS ShredShareAmountOld ,P.FirstName as Name,p.LastName as Family ,rv.KasrCode,rv.RegionID from ChangeShredShare RV left join Personnel p ON RV.PersonelCode=p.PersonnelCode inner join Member M on p.PersonnelCode=M.PersonelCode where rv.HeirRow=0 union select RV.ID , RV.PersonelCode ,RV.HeirRow,RV.ShredShareAmount AS ShredShareAmountNew, h.ShredShareAmount AS ShredShareAmountOld,h.FirstName as Name,h.LastName as Family ,rv.KasrCode,rv.RegionID  from ChangeShredShare RV  inner join Heir h on rv.PersonelCode=h.ParentPersonnelCode and rv.HeirRow=h.HeirRow left join Personnel p ON h.ParentPersonnelCode=p.PersonnelCode  where rv.HeirRow!=0 ";
                db.SelectSql = sql;
                DataSet dsL = db.GetDataSet();
                db.Clear();
                return dsL.Tables[0];
            }
            catch
            {
                throw new Exception("جدول تغییر پاره سهام یا موجود نیست یا پرس و جو غلط است");
            }
            finally { db.Clear(); }
        }

        public static DataTable getAllRequestMemberShip()
        {
            DBAccess db = commonFunction.getDB();
            try
            {
                // Membercode and suspendState are NULL when the person is not in Member, which
                // lets callers tell members from non-members. Rows are sorted by the requested
                // personnel code.
                string sql = "select r.*,p.personnelcode,m.Personelcode as Membercode,m.suspendState from RequestMemberShip r left join Personnel p on p.Personnelcode= r.personelcode left join Member m on p.Personnelcode=m.Personelcode order by r.Personelcode";
                db.SelectSql = sql;
                DataSet dsL = db.GetDataSet();
                db.Clear();
                return dsL.Tables[0];
            }
            catch
            {
                throw new Exception("جدول درخواست عضویت یا موجود نیست یا پرس و جو غلط است");
            }
            finally { db.Clear(); }
        }

        public static DataTable getAllCancelMembership()
        {
            DBAccess db = commonFunction.getDB();
            try
            {
                // Both branches return RV.* plus two name columns, so their column lists line up
                // for UNION. Member is joined, but none of its columns are selected. The heir
                // branch uses a left join, so a cancellation without a matching heir still
                // appears, with NULL names. No ordering is applied.
                string sql = "select RV.*,P.FirstName as Name,p.LastName as Family  from CancelMembership RV   left join Personnel p ON RV.PersonelCode=p.PersonnelCode  left join Member M on p.PersonnelCode=M.PersonelCode  where RV.HeirRow=0   union   select RV.*,h.FirstName  as Name ,h.LastName as Family    from CancelMembership RV   left join Heir h ON RV.PersonelCode=h.ParentPersonnelCode and rv.HeirRow=h.HeirRow  left join Personnel p on p.PersonnelCode=h.ParentPersonnelCode  where RV.HeirRow!=0  ";
                db.SelectSql = sql;
                DataSet dsL = db.GetDataSet();
                db.Clear();
                return dsL.Tables[0];
            }
            catch
            {
                throw new Exception("جدول لغو عضویت یا موجود نیست یا پرس و جو غلط است");
            }
            finally { db.Clear(); }
        }

        /// <summary>
        /// Repeats one pattern for each table: run a probe that returns a single row with res 1 or
        /// 0, then create the table on 0 or adjust its columns on 1. The same wrapper is reused
        /// throughout, so each probe overwrites SelectSql before GetDataSet.
        /// </summary>
        public static void CreateRequestTables(DBAccess db)
        {
            db.SelectSql = "IF (EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'dbo' AND  TABLE_NAME = 'RequestVam'))    select 1 as res  else  select 0 as res ";

            DataSet dsT = db.GetDataSet();
            // The result is compared as text, so only the string "0" takes the create branch.
            if (dsT.Tables[0].Rows[0]["res"].ToString() == "0")
            {
                // Clears any condition or ordering still held by the wrapper before the DDL is run
                // through it.
                db.RemoveCondition();
                db.RemoveOrderBy();
                db.ExecuteSQL("create table RequestVam (ID bigint  Not NULL,RegionID int NOT NULL,PersonelCode bigint NOT NULL,HeirRow int ,RequestVamAmount bigint,PayVamAmount bigint,GhestCount int,GhestAmount bigint,ZamenID bigint,KasrCode int NOT NULL ,RequestDate int,AccountNumber varchar(25),Phone nvarchar(20))");
            }
            else
            {
                // When the table already exists, each expected column is checked by name and added
                // or renamed only if it is missing, so running this repeatedly changes nothing
                // once the schema matches.
                CF cf = new CF();
                if (!cf.ExistColumn("RequestVam", "KasrCode"))
                {
                    // SQL Server requires a default when a NOT NULL column is added to a table
                    // that has rows; existing rows get KasrCode 0.
                    db.ExecuteSQL("ALTER TABLE RequestVam ADD KasrCode int NOT NULL default 0 ");
                }

                if (!cf.ExistColumn("RequestVam", "PersonelCode"))
                {
                    // The column is renamed rather than added, so this step needs a MemberID
                    // column to exist; otherwise sp_rename raises an error and the remaining steps
                    // do not run.
                    db.ExecuteSQL("EXEC sp_rename 'RequestVam.MemberID', 'PersonelCode', 'COLUMN' ");
                }
                if (!cf.ExistColumn("RequestVam", "AccountNumber"))
                {
                    db.ExecuteSQL("ALTER TABLE RequestVam ADD AccountNumber varchar(25) ");
                }
                if (!cf.ExistColumn("RequestVam", "Phone"))
                   
                {
                    db.ExecuteSQL("ALTER TABLE RequestVam ADD Phone nvarchar(20) ");
                }
             
            }

            // FishPaid follows the same probe-then-create-or-alter sequence, checking only
            // KasrCode and the MemberID rename.
            db.SelectSql = "IF (EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'dbo' AND  TABLE_NAME = 'FishPaid'))    select 1 as res  else  select 0 as res ";

            dsT = db.GetDataSet();
            if (dsT.Tables[0].Rows[0]["res"].ToString() == "0")
            {
                db.RemoveCondition();
                db.RemoveOrderBy();
                db.ExecuteSQL("create table FishPaid (ID bigint  Not NULL,RegionID int NOT NULL,PersonelCode bigint NOT NULL,HeirRow int ,FishNo nvarchar(50),PayAmount bigint,PayDate int,IsBedehi smallint,KasrCode int NOT NULL ,HesaabNo nvarchar(20))");
            }
            else
            {
                CF cf = new CF();
                   if (!cf.ExistColumn("FishPaid", "KasrCode"))
                   {
                       db.ExecuteSQL("ALTER TABLE FishPaid ADD KasrCode int NOT NULL default 0 ");
                   }
                  if(!cf.ExistColumn("FishPaid", "PersonelCode"))
                  {
                      db.ExecuteSQL("EXEC sp_rename 'FishPaid.MemberID', 'PersonelCode', 'COLUMN' ");
                  }
           
            }

            db.SelectSql = "IF (EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'dbo' AND  TABLE_NAME = 'CancelMembership'))    select 1 as res  else  select 0 as res ";

            dsT = db.GetDataSet();
            if (dsT.Tables[0].Rows[0]["res"].ToString() == "0")
            {
                db.RemoveCondition();
                db.RemoveOrderBy();
                // HeirRow is NOT NULL here, which keeps every row inside one of the two HeirRow
                // branches of getAllCancelMembership.
                db.ExecuteSQL("create table CancelMembership (ID bigint  Not NULL,RegionID int NOT NULL,PersonelCode bigint NOT NULL,HeirRow int NOT NULL)");
            }
            else
            {
                CF cf = new CF();
                if (!cf.ExistColumn("CancelMembership", "PersonelCode"))
                {
                    db.ExecuteSQL("EXEC sp_rename 'CancelMembership.MemberID', 'PersonelCode', 'COLUMN' ");
                }
            }

            db.SelectSql = "IF (EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'dbo' AND  TABLE_NAME = 'ChangeShredShare'))    select 1 as res  else  select 0 as res ";

            dsT = db.GetDataSet();
            if (dsT.Tables[0].Rows[0]["res"].ToString() == "0")
            {
                db.RemoveCondition();
                db.RemoveOrderBy();
                // HeirRow and KasrCode are NOT NULL. The query in getAllChangeShredShare splits on
                // HeirRow being zero or nonzero.
                db.ExecuteSQL("create table ChangeShredShare (ID bigint  Not NULL,RegionID int NOT NULL,PersonelCode bigint NOT NULL,HeirRow int NOT NULL,KasrCode int NOT NULL,ShredShareAmount bigint)");
            }
            else
            {
                CF cf = new CF();
                if (!cf.ExistColumn("ChangeShredShare", "KasrCode"))
                {
                    db.ExecuteSQL("ALTER TABLE ChangeShredShare ADD KasrCode int NOT NULL default 0 ");
                }
                if (!cf.ExistColumn("ChangeShredShare", "PersonelCode"))
                {
                    db.ExecuteSQL("EXEC sp_rename 'ChangeShredShare.MemberID', 'PersonelCode', 'COLUMN' ");
                }
            
            }
            db.SelectSql = "IF (EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'dbo' AND  TABLE_NAME = 'RequestMemberShip'))    select 1 as res  else  select 0 as res ";

            dsT = db.GetDataSet();
            if (dsT.Tables[0].Rows[0]["res"].ToString() == "0")
            {
                db.RemoveCondition();
                db.RemoveOrderBy();
                // Unlike the other tables, only ID is NOT NULL, and the applicant's and heir's
                // names are stored directly in the row.
                db.ExecuteSQL("create table RequestMemberShip (ID bigint  Not NULL,RegionID int ,PersonelCode bigint ,PareSahamAmount bigint ,Name nvarchar(50),Family nvarchar(50),EmployState smallint,NameHeir nvarchar(50),FamilyHeir nvarchar(50),Relation nvarchar(15),MemberShipDate int,AccountNum varchar(25),Phone nvarchar(20))");
            }
            else
            {
                // The column check for this table goes through DatabaseUpdater.ExistColumn rather
                // than CF, and Phone is the only column it adds.
                DatabaseUpdater cb = new DatabaseUpdater();
                if (!cb.ExistColumn("RequestMemberShip", "Phone"))
                {
                    db.ExecuteSQL("ALTER TABLE RequestMemberShip ADD Phone nvarchar(20)");
                }
 
            }
        }
    }
}
