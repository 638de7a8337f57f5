/*
 * Reads and writes two long values, ToDate and FinalRowIndex, for each fiscal year in the
 * DaftarElectronicSetting table through a DBAccess passed in by the caller.
 * GetDaftarElectronicSetting reads them. Save and SaveDaftarElectronicSetting always insert a row.
 * SetDaftarElectronicSetting reads first and then either updates or inserts. Each method clears
 * the db's condition, ordering and field count before building its statement, so state left by an
 * earlier call is not reused. The write methods catch exceptions and report them through HasError
 * and ErrorMsg.
 */
using System;
using System.Data;
using common;
using System.Windows.Forms;
using System.Drawing.Design;

namespace LoanCenter.Models
{
    public class DaftarElectronicSettingModel
    {
        /// <summary>
        /// Every method resets this pair on entry or on success, so read it right after the call it
        /// belongs to.
        /// </summary>
        public string ErrorMsg = "";

        public bool HasError = false;

        public class Item
        {
            /// <summary>
            /// A value of 0 after a read means no row was found for the year.
            /// </summary>
            public long fiscalYearId = 0;

            public long ToDate = 0;

            public long FinalRowIndex = 0;



        }

        /// <summary>
        /// Because the query uses MAX, a year with several rows yields the largest ToDate and the
        /// largest FinalRowIndex, which may come from different rows. Query exceptions are not
        /// caught here, so they reach the caller.
        /// </summary>
        public Item GetDaftarElectronicSetting(DBAccess db,long fiscalYearId)
        {
            HasError = false;
            ErrorMsg = "";
            Item item = new Item();
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.ResetFieldCount();

            // HAVING COUNT(*)>0 makes the aggregate return no row when nothing matches, so a
            // missing fiscal year reads back as ToDate 0 and FinalRowIndex 0.
            db.SelectSql = @"SELECT ISNULL(MAX(ToDate),0) AS ToDate , ISNULL(MAX(FinalRowIndex),0) AS FinalRowIndex  FROM DaftarElectronicSetting ds  WHERE FiscalYearid=" + fiscalYearId.ToString() + " HAVING COUNT(*)>0";

            DataSet ds = db.GetDataSet();
            // When no row matches, the Item keeps all three fields at 0.
            if (!commonFunction.isDataSetEmpty(ds))
            {
                DataRow row = ds.Tables[0].Rows[0];
                // ISNULL replaces a null MAX with 0, so Parse always receives a number here.
                item.ToDate = long.Parse(row["ToDate"].ToString());
                // fiscalYearId is set only when a row comes back, so callers treat fiscalYearId 0
                // as "no setting read".
                item.fiscalYearId = fiscalYearId;
                item.FinalRowIndex = long.Parse(row["FinalRowIndex"].ToString());
            }

            return item;
        }

        /// <summary>
        /// Inserts without checking for an existing row, so a second call for the same year adds
        /// another row; the read then returns the MAX across those rows.
        /// </summary>
        public void Save(DBAccess db, Models.DaftarElectronicSettingModel.Item item)
        {
            try
            {
                HasError = false;
                ErrorMsg = "";
                db.RemoveCondition();
                db.RemoveOrderBy();
                db.ResetFieldCount();
                db.SetTableName("DaftarElectronicSetting");
                db.AddLong("fiscalYearId", item.fiscalYearId);
                db.AddLong("ToDate", item.ToDate);
                db.AddLong("FinalRowIndex", item.FinalRowIndex);
                db.Insert();


            }
            catch (Exception ex)
            {
                HasError = true;
                ErrorMsg = "عدم ثبت اطلاعات در جدول تنظیمات دفتر الکترونیک " + ex.Message;
            }
        }


        /// <summary>
        /// Example: for fiscal year 5 with a stored row, the read returns fiscalYearId 5, so the
        /// row WHERE fiscalYearId=5 is updated. With no stored row the read returns 0 and a new row
        /// is inserted. An id of 0 or less always takes the insert path.
        /// </summary>
        public void SetDaftarElectronicSetting(DBAccess db, DaftarElectronicSettingModel.Item item)
        {
            try
            {
                db.RemoveCondition();
                db.RemoveOrderBy();
                db.ResetFieldCount();
                // This read resets the db and replaces its SelectSql, so the table name and fields
                // must be set only after it returns.
                DaftarElectronicSettingModel.Item detailDaftarElectronicSetting = GetDaftarElectronicSetting(db, item.fiscalYearId);
                db.SetTableName("DaftarElectronicSetting");
                if (detailDaftarElectronicSetting.fiscalYearId > 0)// قبلا وجود دارد
                {
                    db.SetCondition("fiscalYearId=" + item.fiscalYearId.ToString());
                    db.AddLong("ToDate", item.ToDate);
                    db.AddLong("FinalRowIndex", item.FinalRowIndex);
                    db.Update();
                    HasError = false;
                    ErrorMsg = "";
                }
                else // قبلا وجود ندارد
                {
                    db.AddLong("fiscalYearId", item.fiscalYearId);
                    db.AddLong("ToDate", item.ToDate);
                    db.AddLong("FinalRowIndex", item.FinalRowIndex);
                    db.Insert();
                    HasError = false;
                    ErrorMsg = "";
                }
            }
            catch (Exception ex)
            {
                HasError = true;
                ErrorMsg = "عدم ثبت اطلاعات در جدول تنظیمات دفتر الکترونیک " + ex.Message;
            }
        }

        /// <summary>
        /// Performs the same insert as Save, but clears the flags only after Insert returns.
        /// </summary>
        public void SaveDaftarElectronicSetting(DBAccess db, Models.DaftarElectronicSettingModel.Item item)
        {
            try
            {
                db.RemoveCondition();
                db.RemoveOrderBy();
                db.ResetFieldCount();
                db.SetTableName("DaftarElectronicSetting");
                db.AddLong("fiscalYearId", item.fiscalYearId);
                db.AddLong("ToDate", item.ToDate);
                db.AddLong("FinalRowIndex", item.FinalRowIndex);
                db.Insert();
                HasError = false;
                ErrorMsg = "";

            }
            catch (Exception ex)
            {
                HasError = true;
                ErrorMsg = "عدم ثبت اطلاعات در جدول تنظیمات دفتر الکترونیک " + ex.Message;
            }
        }
    }
}
