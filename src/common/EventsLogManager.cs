/*
 * Writes one event row to EventsLog, stamped with the current Persian date (yyyymmdd), time
 * (hhmmss) and user name; a null table name, title or user is stored as empty text.
 */
using System;

namespace common
{
    /// <summary>
    /// ثبت رویدادها در جدول EventsLog با تاریخ و ساعت و کاربر جاری
    /// </summary>
    public class EventsLogManager
    {
        public static void SaveEvent(EventsLogClass ev)
        {
            DBAccess db = commonFunction.getDB("EventsLog");
            try
            {
                db.AddLong("ID", db.GetProperValue("ID"));
                db.AddString("tableName", ev.TableName ?? "");
                db.AddLong("pkId", ev.PkId);
                db.AddLong("Code", ev.Code);
                db.AddString("title", ev.Title ?? "");
                // The date number fits an int; for example, 14020715 is far below int.MaxValue.
                db.AddInteger("issueDate", (int)DateTimeManager.GetNowDateLong());
                db.AddInteger("issueTime", (int)DateTimeManager.GetNowTime());
                db.AddInteger("operation", (int)ev.Operation);
                db.AddString("username", vars.username ?? "");
                db.Insert();
            }
            finally
            {
                // There is no catch here, so an exception from Insert still reaches the caller,
                // after this cleanup.
                db.Clear();
            }
        }
    }
}
