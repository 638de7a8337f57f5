/*
 * Gathers shared helpers for the loan and accounting screens. Small lookups map type names, month
 * names, employment codes and SMS indexes to text or numbers. Query helpers take a DBAccess from
 * commonFunction.getDB, set a condition, read or write the KossooratCodes, Loan, SalaryFileDocs,
 * docs or accounts tables, then call Clear and DisConnect. Builders return SearchFormItems that
 * the Fill*Combo methods hand to Combo.FillFromDb, and the rest covers WinForms key and
 * currency-box handling, OpenXml spreadsheet import and export, SHA-1 hashing, registry lookup and
 * Explorer. The SalaryFileDocs rows written by AddToSallaryFileState are the ones
 * HasFirstDocFromSallaryFile, GetNextMontFirstDayDate and GetCurrentYear read back, and the static
 * checkCurency flag is the only state shared between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using System.Web.UI;
using System.Text.RegularExpressions;

using common;
using LoanCenter;
using AccountingEngin;

using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Globalization;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;


using System.Diagnostics;

using System.IO.Compression;


namespace Common
{
    /// <summary>
    /// Mostly static members. Six methods are instance methods: Encrypt, Decrypt,
    /// SaveToExcelFileUsingOpenXml, GetExcelFileUsingOpenXml, ExistTable and ExistColumn. Those six
    /// need a CF object, although the class keeps no instance fields.
    /// </summary>
    public class CF
    {
        /// <summary>
        /// Reentrancy guard shared by repairTextBoxToCurency and repairTextBoxToCurencyWithSign
        /// across every text box in the process. While a call is rewriting a box, the flag is
        /// false. Assigning Text raises TextChanged, so any nested call started by that event
        /// returns immediately instead of formatting the half-written text again.
        /// </summary>
        private static bool checkCurency = true;

        /// <summary>
        /// تبدیل نام نوع داده به متن تعریف آن
        /// </summary>
        /// <param name="Datatype">نام نوع داده</param>
        /// <returns>متن تعریف نوع داده</returns>
        public static string GetDetailFromDatatype(string Datatype)
        {
            // Matching is case-sensitive. Any name not listed, such as "Boolean", "DateTime",
            // lowercase "string" or null, falls to the default nvarchar(300), the same text as
            // "String". Int8, Int16 and Int32 all map to int, so narrower source types widen to a
            // 32-bit column. For example, "Int64" gives bigint and "Decimal" gives decimal(19,0),
            // a type with no fractional digits.
            switch (Datatype)
            {
                case "decimal":
                case "Decimal":
                    return "decimal(19,0)";
                case "nvarchar":
                case "String":
                    return "nvarchar(300)";
                case "varchar":
                    return "varchar(100)";
                case "Int32":
                case "Int16":
                case "Int8":
                    return "int";
                case "Int64":
                    return "bigint";
                default:
                    return "nvarchar(300)";
            }

        }
        /// <summary>
        /// دريافت نام ماه بر اساس شماره ماه
        /// </summary>
        /// <param name="month">شماره ماه مورد نظر</param>
        /// <returns>نام ماه</returns>
        public static string GetMonthName(int month)
        {
            // Valid input is 1 to 12, in calendar order. Zero, 13 or any negative number returns
            // the empty string instead of throwing, so a caller that builds labels sees a blank
            // month rather than an exception.
            switch (month)
            {
                case 1:
                    return "فروردين";
                case 2:
                    return "ارديبهشت";
                case 3:
                    return "خرداد";
                case 4:
                    return "تير";
                case 5:
                    return "مرداد";
                case 6:
                    return "شهريور";
                case 7:
                    return "مهر";
                case 8:
                    return "آبان";
                case 9:
                    return "آذر";
                case 10:
                    return "دي";
                case 11:
                    return "بهمن";
                case 12:
                    return "اسفند";
                default:
                    return "";
            }
        }
        /// <summary>
        /// تبديل نام ماه شمسي به شماره آن
        /// </summary>
        /// <param name="month">نام ماه</param>
        /// <returns>شماره آن</returns>
        public static string GetMonthNumber(string month)
        {
            // The reverse of GetMonthName. It returns a two-character string, "01" to "12", so the
            // result can be concatenated directly into an eight-digit yyyymmdd value. The match is
            // exact on the characters used in these literals. A name typed with a different form
            // of a letter, with surrounding spaces, or null returns the empty string.
            switch (month)
            {
                case "فروردين":
                    return "01";
                case "ارديبهشت":
                    return "02";
                case "خرداد":
                    return "03";
                case "تير":
                    return "04";
                case "مرداد":
                    return "05";
                case "شهريور":
                    return "06";
                case "مهر":
                    return "07";
                case "آبان":
                    return "08";
                case "آذر":
                    return "09";
                case "دي":
                    return "10";
                case "بهمن":
                    return "11";
                case "اسفند":
                    return "12";
                default:
                    return "";
            }
        }
        /// <summary>
        /// گرفتن کدهای کسر قسط
        /// </summary>
        /// <param name="regionId">مناطق ُساکن شود</param>
        /// <returns></returns>
        public static List<long> GetGhestCodes(long regionId)
        {
            // Reads the Code column of the region's KossooratCodes rows flagged IsGhest=1. When
            // GetLongArray returns null, the list simply stays empty, so callers always receive a
            // list. The four code getters differ only in this flag test: 1 here, 0 in
            // GetPareSahamCodes, 2 in GetKarmozdCodes, and any nonzero value in
            // GetGhestCodesAndKarmozdCode.
            DBAccess db = commonFunction.getDB("KossooratCodes");
            db.SetCondition("(IsGhest=1)AND(RegionId=" + regionId.ToString() + ")");
            List<long> lst = new List<long>();
            long[] ids = db.GetLongArray("Code");
            if (ids != null) lst.AddRange(ids);
            db.Clear(); db.DisConnect(); db = null;
            return lst;
        }
        /// <summary>
        /// گرفتن کدهای کسر قسط و کارمزد
        /// </summary>
        /// <param name="regionId">مناطق ُساکن شود</param>
        /// <returns></returns>
        public static List<long> GetGhestCodesAndKarmozdCode(long regionId)
        {
            DBAccess db = commonFunction.getDB("KossooratCodes");
            // IsGhest!=0 returns the union of the IsGhest=1 and IsGhest=2 codes for the region,
            // plus any other nonzero flag value stored in the table.
            db.SetCondition("(IsGhest!=0)AND(RegionId=" + regionId.ToString() + ")");
            List<long> lst = new List<long>();
            long[] ids = db.GetLongArray("Code");
            if (ids != null) lst.AddRange(ids);
            db.Clear();
            db.DisConnect();
            return lst;
        }
        /// <summary>
        /// گرفتن کدهای کسر پس انداز
        /// </summary>
        /// <param name="regionId">مناطق ُساکن شود</param>
        /// <returns></returns>
        public static List<long> GetPareSahamCodes(long regionId)
        {
            DBAccess db = commonFunction.getDB("KossooratCodes");
            // Same query shape as GetGhestCodes, restricted to rows whose flag is exactly 0.
            db.SetCondition("(IsGhest=0)AND(RegionId=" + regionId.ToString() + ")");
            List<long> lst = new List<long>();
            long[] ids = db.GetLongArray("Code");
            if (ids != null) lst.AddRange(ids);
            db.Clear(); db.DisConnect(); db = null;
            return lst;
        }
        /// <summary>
        /// گرفتن کدهای کسر کارمزد
        /// </summary>
        /// <param name="regionId">مناطق ُساکن شود</param>
        /// <returns></returns>
        public static List<long> GetKarmozdCodes(long regionId)
        {
            DBAccess db = commonFunction.getDB("KossooratCodes");
            // Same query shape as GetGhestCodes, restricted to rows whose flag is exactly 2.
            db.SetCondition("(IsGhest=2)AND(RegionId=" + regionId.ToString() + ")");
            List<long> lst = new List<long>();
            long[] ids = db.GetLongArray("Code");
            if (ids != null) lst.AddRange(ids);
            db.Clear(); db.DisConnect(); db = null;
            return lst;
        }
        /// <summary>
        /// الزام شماره دفتری وام بر اساس شماره عضويت خودکار
        /// </summary>
        /// <param name="memId">شماره عضويت</param>
        public static void SetAutoLoanOrderByMemBerId(long memId)
        {
            // GetProperValue runs before any condition is set, so its value is computed over the
            // Loan table as a whole. The MemberID filter is added only afterwards, for the update.
            // That one value is then written into the order column of every Loan row of the
            // member, so a member with several loans gets the same order on each of them.
            DBAccess db = commonFunction.getDB("Loan");
            long max = db.GetProperValue("[Order]");
            db.SetCondition("MemberID=" + memId.ToString());
            db.AddLong("order", max);
            db.Update();
            db.Clear(); db.DisConnect(); db = null;
        }
        /// <summary>
        /// تغيير وضعيت وام يک عضو براساس شماره عضويت
        /// </summary>
        /// <param name="memId">شماره عضويت</param>
        /// <param name="ls">وضعيت مورد نظر</param>
        public static void ChangeLoanStateByMemBerId(long memId, LoanState ls)
        {
            DBAccess db = commonFunction.getDB("Loan");
            // Updates every Loan row that belongs to the member, not a single loan. Each row gets
            // Confirmed set to the integer value of the LoanState enum member passed in.
            db.SetCondition("MemberID=" + memId.ToString());
            db.AddInteger("Confirmed", (int)ls);
            db.Update();
            db.Clear(); db.DisConnect(); db = null;
        }
        /// <summary>
        /// آيا در جدول فايل سازمان حدود، منطقه فلان بصورت مبنايي ثبت شده يا خير
        /// </summary>
        /// <param name="regionId">مناطق</param>
        /// <returns>شماره اولين سند</returns>
        public static long HasFirstDocFromSallaryFile(long regionId, bool IsCapital)
        {
            // Looks for the region's base row (IsFirst=1) whose document has the capital-transfer
            // type when IsCapital is true, or the loan-transfer type otherwise. The document type
            // is held on the docs row, so it is matched through a subquery on docId.
            DBAccess db = commonFunction.getDB("SalaryFileDocs");
            if (IsCapital)
            {
                db.SetCondition("(IsFirst=1)AND(RegionID=" + regionId.ToString() + ")AND(docId IN (SELECT docId FROM docs WHERE DocType=N'" + AccountingVariables.DocType_TransferCapitalRemain + "'))");
            }
            else
            {
                db.SetCondition("(IsFirst=1)AND(RegionID=" + regionId.ToString() + ")AND(docId IN (SELECT docId FROM docs WHERE DocType=N'" + AccountingVariables.DocType_TransferLoanRemain + "'))");
            }
            DataSet ds = db.GetDataSet();
            db.Clear(); db.DisConnect(); db = null;
            // -1 means no base row was found. When several rows match, no order is set, so the
            // docId comes from whichever row the query returns first.
            long docId = -1;
            if (!commonFunction.isDataSetEmpty(ds))
            {
                docId = Convert.ToInt64(ds.Tables[0].Rows[0]["docId"].ToString());
            }
            return docId;
        }
        /// <summary>
        /// اضافه کردن يک رکورد به جدول جدول فايل سازمان حدو
        /// ابتدا رکوردهاي قبلي با شماره سال و ماه فعلي حذف گردند
        /// </summary>
        /// <param name="orgId">شماره سازمان</param>
        /// <param name="docYear">سال</param>
        /// <param name="docMonth">ماه</param>
        /// <param name="docId1">شماره سند ارتباط حدودي</param>
        /// <param name="pareSahamSum">مجموع کسر پس انداز براي اعضاي يک منطقه و يک ماه خاص</param>
        /// <param name="docId2"></param>
        /// <param name="ghestSum">مجموع کسر اقساط براي اعضاي يک منطقه و يک ماه خاص</param>
        /// <param name="RegionID">کد منطقه اي</param>
        /// <param name="IsFirst">آيا وضعيت مبنايي است يا خير</param>
        public static void AddToSallaryFileState(long orgId, int docYear, int docMonth, long docId1, long pareSahamSum, long docId2, long ghestSum, long karmozdSum, long RegionID, bool IsFirst)
        {
            // Replaces rows rather than appending. It first deletes the rows the new ones
            // supersede, then inserts one row for each positive doc id. For a base state (IsFirst
            // true), the delete is limited to the region's IsFirst=1 rows and is narrowed by
            // document type when only one id is given, so refreshing the capital row leaves the
            // loan row alone. For a monthly state, it deletes that region's rows for the same
            // docYear and docMonth.
            DBAccess db = commonFunction.getDB("SalaryFileDocs");
            string Condition = "";
            if (IsFirst)
            {
                // Example: docId1=40, docId2=0 and IsFirst=true deletes the region's base rows
                // linked to capital-transfer docs and inserts one row with docId 40. With
                // docId1=40 and docId2=41, it deletes every base row of the region and inserts two
                // rows.
                if (docId1 > 0 && docId2 > 0)
                {
                    Condition = "((RegionID=" + RegionID.ToString() + ")AND(IsFirst=1))";
                }
                else if (docId1 > 0)
                {
                    Condition = "((RegionID=" + RegionID.ToString() + ")AND(IsFirst=1))AND(docId IN (SELECT docId FROM docs WHERE DocType=N'" + AccountingVariables.DocType_TransferCapitalRemain + "'))";
                }
                else if (docId2 > 0)
                {
                    Condition = "((RegionID=" + RegionID.ToString() + ")AND(IsFirst=1))AND(docId IN (SELECT docId FROM docs WHERE DocType=N'" + AccountingVariables.DocType_TransferLoanRemain + "'))";
                }
                else
                {
                    // Reached only in base mode when neither id is positive. Nothing is inserted
                    // afterwards, and the delete runs with the fixed condition IsFirst=99 instead
                    // of a region filter.
                    Condition = "(IsFirst=99)";
                }
            }
            else
            {
                Condition = "((RegionID=" + RegionID.ToString() + ")AND(docYear=" + docYear.ToString() + ")AND(docMonth=" + docMonth.ToString() + ")AND(IsFirst=0))";
            }
            db.SetCondition(Condition);
            // The count check guards the Delete, so Delete is only called when at least one row
            // matches the condition just set.
            if (db.GetCount() > 0)
            {
                db.Delete();
            }
            // The delete filter is removed before the inserts so they are not issued under that
            // condition.
            db.RemoveCondition();
            if (docId1 > 0)
            {
                // Both inserted rows carry the same orgId, period, region and sums and differ in
                // docId. In this overload, only the docId1 row stores KarmozdSum; the docId2 row
                // leaves that column out.
                db.ResetFieldCount();
                db.AddLong("orgId", orgId);
                db.AddLong("docYear", docYear);
                db.AddLong("docMonth", docMonth);
                db.AddLong("docId", docId1);
                db.AddLong("RegionID", RegionID);
                db.AddLong("GhestSum", ghestSum);
                db.AddLong("PareSahamSum", pareSahamSum);
                db.AddLong("KarmozdSum", karmozdSum);
                db.AddBoolean("IsFirst", IsFirst);
                db.Insert();
            }
            if (docId2 > 0)
            {
                db.ResetFieldCount();
                db.AddLong("orgId", orgId);
                db.AddLong("docYear", docYear);
                db.AddLong("docMonth", docMonth);
                db.AddLong("docId", docId2);
                db.AddLong("RegionID", RegionID);
                db.AddLong("GhestSum", ghestSum);
                db.AddLong("PareSahamSum", pareSahamSum);
                db.AddBoolean("IsFirst", IsFirst);
                db.Insert();
            }
            db.Clear();
            db.DisConnect();
        }
        /// <summary>
        /// پر کردن يک کامبوباکس مشخص از جدول عضو
        /// </summary>
        /// <param name="cmb">کامبوباکس مقصد</param>
        public static void FillMemberSimpleCombo(Combo.Combo cmb)
        {
            // Fills the combo straight from the database with the active-member search setting,
            // meaning members whose SuspendState equals LoanState.Active. The DBAccess created by
            // getDB is handed to FillFromDb, and this method does not disconnect it.
            cmb.FillFromDb(commonFunction.getDB(), CF.GetMemberSearchSetting());
        }
        /// <summary>
        /// Loads members through LoanManager with SuspendState different from SuspendedState. This
        /// filter can include states other than Active, unlike the one-argument overload, and the
        /// list is sorted by last name and then first name. Each item shows "[PersonCode] first
        /// last" with MemberId as its value and PersonCode as its text key. The optional "all" item
        /// uses -1 for both. A null result leaves the combo cleared, holding only that optional
        /// item.
        /// </summary>
        public static void FillMemberSimpleCombo(Combo.Combo cmb, bool hasAll)
        {
            LoanManager lm = new LoanManager();
            MemberSimpleClass[] LR = lm.GetMembersSimple(
              "(Member.SuspendState<>" + ((int)LoanState.SuspendedState).ToString() + ")", "Personnel.LastName,  Personnel.FirstName");
            cmb.Clear();
            if (hasAll)
            {
                cmb.Add("کل اعضاء", -1, "-1");
            }
            if (LR == null) return;
            foreach (MemberSimpleClass L in LR)
            {
                cmb.Add("[" + L.PersonCode.ToString() + "] " + L.firstName + " " + L.lastName
                  , L.MemberId, L.PersonCode.ToString());
            }
        }
        /// <summary>
        /// Uses the same search setting as FillMemberSimpleCombo(Combo.Combo), so it lists only
        /// members in the Active state.
        /// </summary>
        public static void FillNormalMemberSimpleCombo(Combo.Combo cmb)
        {
            cmb.FillFromDb(commonFunction.getDB(), CF.GetMemberSearchSetting());
        }
        /// <summary>
        /// Lists persons selected by GetPersonsNotMemberSearchSetting, so suspended members are
        /// offered together with people who have never been members.
        /// </summary>
        public static void FillNotMemberPersonsCombo(Combo.Combo cmb)
        {
            cmb.FillFromDb(commonFunction.getDB(), GetPersonsNotMemberSearchSetting());
        }
        /// <summary>
        /// No filter: every Personnel row is offered.
        /// </summary>
        public static void FillAllPersonsCombo(Combo.Combo cmb)
        {
            cmb.FillFromDb(commonFunction.getDB(), GetAllPersonsSearchSetting());
        }
        /// <summary>
        /// Each region is shown as "[Code] Title" with ID as its value and Code as its key. The
        /// optional "all" item here uses 0, while the member combo uses -1, so selection handlers
        /// must test for 0 in this combo.
        /// </summary>
        public static void FillActiveRegionsCombo(Combo.Combo cmb, bool hasAll)
        {
            LoanManager lm = new LoanManager();
            RegionClass[] LR = Regions.GetAllRegions();
            cmb.Clear();
            if (hasAll)
            {
                cmb.Add("کل مناطق", 0, "0");
            }
            if (LR == null) return;
            foreach (RegionClass L in LR)
            {
                cmb.Add("[" + L.Code + "] " + L.Title, L.ID, L.Code);
            }
        }
        /// <summary>
        /// بدست آوردن مختصات سلولي در يک جدول مشخص
        /// گرفتن کمک و راهنمايي از کليد ها
        /// </summary>
        /// <param name="dgv">جدولي که سلول مورد نظر را در بر دارد</param>
        /// <param name="row">سطر مورد نظر</param>
        /// <param name="col">ستون مورد نظر</param>
        /// <returns>مختصات واقعي سلول </returns>
        public static Point GetCellPoint(DataGridView dgv, int row, int col)
        {
            return commonFunction.GetCellPoint(dgv, row, col);
        }
        /// <summary>
        /// مديريت گرفتن کمک و راهنمايي
        /// </summary>
        /// <param name="frm">فرمي که واقع شده</param>
        /// <param name="sender">اجزايي که واقع شده اند</param>
        /// <param name="e">پارامترهاي رويدادي که واقع شده</param>
        public static void HandleKeyDown(Form frm, object sender, KeyEventArgs e)
        {
            // Handles three key cases for a form. F1 is tested first by key name, so Shift+F1 or
            // Ctrl+F1 also opens help for the form. Shift+Enter sends Shift+Tab to move focus
            // back. Plain Enter sends Tab to move focus forward unless the sender is a Button.
            string keyCode = e.KeyCode.ToString().ToUpper();
            if (keyCode.Equals("F1"))
            {
                ShowHelp(frm, sender);
            }
            else if (e.Shift)
            {
                if (e.KeyValue == (int)Keys.Return)
                {
                    SendKeys.Send("+{Tab}");
                }
            }
            else
            {
                if (e.KeyValue == (int)Keys.Return)
                {
                    // The cast serves as a type test. Any sender that is not a Button throws
                    // InvalidCastException, and the catch then sends Tab. A Button sender, or a
                    // null sender (casting null does not throw), leaves Enter to its normal
                    // behaviour, so Enter still presses a focused button.
                    try
                    {
                        Button b = (Button)sender;
                    }
                    catch
                    {
                        SendKeys.Send("{Tab}");
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// نمايش راهنماي يک فرم مشخص
        /// </summary>
        /// <param name="frm">فرمي که راهنماي آن در نظر گرفته شده</param>
        /// <param name="sender"></param>
        public static void ShowHelp(Form frm, object sender)
        {
            // The form's Name selects which help content frmHelp opens. Any exception while
            // creating or showing it, whether an ErrorException or anything else, is reduced to
            // the same message box and does not propagate.
            try
            {
                frmHelp f = new frmHelp(frm.Name);
                f.Show();
            }
            catch (ErrorException ex)
            {
                FarsiMSGBox.Show("فايل هاي راهنما نصب نشده اند");
            }
            catch (Exception ex)
            {
                FarsiMSGBox.Show("فايل هاي راهنما نصب نشده اند");
            }
        }
        
        /// <summary>
        /// گرفتن تاريخ اولين روز ماه بعد از آخرين فايل سازمان
        /// </summary>
        /// <returns>تاريخ عددي</returns>
        public static long GetNextMontFirstDayDate(long regionCode)
        {
            // Returns the first day of the month after the newest monthly row (IsFirst=0), as a
            // yyyymmdd number. Rows are sorted by docYear and then docMonth, both descending, and
            // the first row is used. Example: a newest row of year 1400, month 12 rolls over to
            // year 1401, month 1, giving 14010101; year 1400, month 5 gives 14000601. It returns
            // -1 when there are no monthly rows.
            DBAccess db = commonFunction.getDB("SalaryFileDocs");
            db.SetCondition("(IsFirst=0)");
            db.SetOrderBy("docYear DESC, docMonth DESC");
            DataSet ds = db.GetDataSet();
            db.Clear(); db.DisConnect(); db = null;
            if (commonFunction.isDataSetEmpty(ds)) return -1;
            int year = Convert.ToInt32(ds.Tables[0].Rows[0]["docYear"].ToString());
            int month = Convert.ToInt32(ds.Tables[0].Rows[0]["docMonth"].ToString());
            if (month == 12)
            {
                year++;
                month = 1;
            }
            else
            {
                month++;
            }
            string strDate = year.ToString();
            // Months below 10 get a leading zero so the month always occupies the two middle
            // digits. For example, month 6 of year 1400 yields "14000601", not "1400601".
            if (month < 10) strDate += "0" + month.ToString() + "01";
            else strDate += month.ToString() + "01";
            return Convert.ToInt64(strDate);
        }
        /// <summary>
        /// گرفتن تاريخ اولين روز دو ماه بعد از آخرين فايل سازمان
        /// </summary>
        /// <returns>تاريخ عددي</returns>
        public static long GetNextNextMontFirstDayDate(long regionCode)
        {
            DBAccess db = commonFunction.getDB("SalaryFileDocs");
            db.SetCondition("(IsFirst=0)");
            db.SetOrderBy("docYear DESC, docMonth DESC");
            DataSet ds = db.GetDataSet();
            db.Clear(); db.DisConnect(); db = null;
            if (commonFunction.isDataSetEmpty(ds)) return -1;
            int year = Convert.ToInt32(ds.Tables[0].Rows[0]["docYear"].ToString());
            int month = Convert.ToInt32(ds.Tables[0].Rows[0]["docMonth"].ToString());
            // Adds two months. Month 11 wraps to month 1 and month 12 wraps to month 2 of the next
            // year. Example: a newest row of 1400/11 gives 14010101, 1400/12 gives 14010201, and
            // 1400/04 gives 14000601. An empty table returns -1, as in the one-month version.
            if (month == 11)
            {
                year++;
                month = 1;
            }
            else if (month == 12)
            {
                year++;
                month = 2;
            }
            else
            {
                month++;
                month++;
            }
            string strDate = year.ToString();
            if (month < 10) strDate += "0" + month.ToString() + "01";
            else strDate += month.ToString() + "01";
            return Convert.ToInt64(strDate);
        }
        /// <summary>
        /// گرفتن سال فايل سازمان
        /// </summary>
        /// <returns></returns>
        public static int GetCurrentYear()
        {
            // Only monthly rows of the loan center given by AppSetting.LoanCenterID are
            // considered. With the rows sorted by docYear descending, the docYear read through
            // GetInt is taken as the current year. A return of -1 means no monthly row exists for
            // that center, and GetCurrentMonth relies on this value.
            DBAccess db = commonFunction.getDB("SalaryFileDocs");
            db.SetCondition("(orgId=" + AppSetting.LoanCenterID.ToString() + ")AND(IsFirst=0)");
            db.SetOrderBy("docYear DESC");
            DataSet ds = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(ds))
            {
                db.Clear(); db.DisConnect(); db = null;
                return -1;
            }
            int year = db.GetInt("docYear");
            db.Clear(); db.DisConnect(); db = null;
            return year;
        }
        /// <summary>
        /// گرفتن ماه فايل سازمان
        /// </summary>
        /// <returns></returns>
        public static int GetCurrentMonth()
        {
            // The year is fixed first so that the month is taken only from the latest year. A
            // plain descending sort on docMonth would put month 12 of an older year ahead of month
            // 3 of a newer one. A -1 from either step is returned unchanged.
            int year = GetCurrentYear();
            if (year == -1) return -1;
            DBAccess db = commonFunction.getDB("SalaryFileDocs");
            db.SetCondition("(orgId=" + AppSetting.LoanCenterID.ToString() + ")AND(IsFirst=0)AND(docYear=" + year.ToString() + ")");
            db.SetOrderBy("docMonth DESC");
            DataSet ds = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(ds))
            {
                db.Clear(); db.DisConnect(); db = null;
                return -1;
            }
            int month = db.GetInt("docMonth");
            db.Clear(); db.DisConnect(); db = null;
            return month;
        }
        /// <summary>
        /// تبديل مقادير متني اعداد و ارقام به اعداد صحيح و درست
        /// </summary>
        /// <param name="textbox">تکست باکس مورد نظر</param>
        public static void repairTextBoxToCurency(TextBox textbox)
        {
            // Strips non-digits, reformats with changeToCurencyText, and keeps the caret at the
            // same distance from the end of the text. Example: old length 5 with the caret at 3
            // (two from the end) and a new length of 6 gives a caret at 4, still two from the end.
            // When the computed position is negative, this method leaves the caret where it is.
            if (!checkCurency) return;
            checkCurency = false;
            int carrPos = textbox.SelectionStart;
            int txtLng = textbox.Text.Length;
            string s = commonFunction.removeNonNumericChar(textbox.Text);
            textbox.Text = commonFunction.changeToCurencyText(s);
            carrPos = carrPos + textbox.Text.Length - txtLng;
            if (carrPos >= 0)
            {
                textbox.SelectionStart = carrPos;
            }
            checkCurency = true;
        }
        /// <summary>
        /// تبديل مقادير متني اعداد و ارقام به اعداد صحيح و درست
        /// در صورتيکه مبلغ منفي باشد علامت منفي به آن اضافه مي گردد
        /// </summary>
        /// <param name="textbox">تکست باکس مورد نظر</param>
        public static void repairTextBoxToCurencyWithSign(TextBox textbox)
        {
            if (!checkCurency) return;
            checkCurency = false;
            int carrPos = textbox.SelectionStart;
            int txtLng = textbox.Text.Length;
            decimal value; value = 0;
            // The sign is read from the original text before removeNonNumericChar discards it. If
            // TryParse rejects the text, value stays 0 and no sign is added. Example: "-1500"
            // parses as -1500, so after the digits are reformatted a minus sign is appended at the
            // end. The sign is appended after the caret has been placed, so it does not shift the
            // caret.
            decimal.TryParse(textbox.Text.ToString(), out value);
            string s = commonFunction.removeNonNumericChar(textbox.Text);
            textbox.Text = commonFunction.changeToCurencyText(s);
            carrPos = carrPos + textbox.Text.Length - txtLng;
            if (carrPos >= 0)
            {
                textbox.SelectionStart = carrPos;
            }
            if (value < 0) textbox.Text += "-";
            checkCurency = true;
        }
        /// <summary>
        /// بدست آوردن مقدار صحيح از يک عدد اعشاري با گرد کردن
        /// </summary>
        /// <param name="val">عدد مورد بررسي</param>
        /// <returns>عدد صحيح بدست آمده</returns>
        public static long GetLongValue(float val)
        {
            // Math.Round gets the float widened to double and rounds exact halves to the nearest
            // even integer. So 2.5 becomes 2 and 3.5 becomes 4, while 2.6 becomes 3. For NaN or
            // values beyond the long range, the cast gives an unspecified result instead of
            // throwing.
            long roundVal = (long)Math.Round(val);
            string str = roundVal.ToString();
            if (str.IndexOf(".") >= 0)
            {
                str = str.Substring(0, str.IndexOf("."));
            }
            if (str.Equals("")) str = "0";
            return Convert.ToInt64(str);
        }
        /// <summary>
        /// بدست آوردن تنظيمات جستجوي فرم افراد داراي وارث
        /// </summary>
        /// <returns>تنظيمات جستجو</returns>
        public static SearchFormItems GetAllPersonsHasHeirSearchSetting() 
        {
            // Keeps only Personnel rows whose code appears as ParentPersonnelCode in Heir, that
            // is, persons with at least one heir row. The person search settings that follow share
            // this shape and differ mainly in table and baseCondition.
            SearchFormItems sfi = new SearchFormItems();
            sfi.CodeField = "PersonnelCode";
            sfi.baseCondition = "(PersonnelCode IN (SELECT ParentPersonnelCode FROM Heir))";
            sfi.dgvCode = "کد پرسنلي";
            sfi.dgvTitle = "نام و نام خانوادگي";
            sfi.isCodeNumeric = true;
            sfi.lblCode = "کد پرسنلي";
            sfi.lblTitle = "نام و نام خانوادگي";
            sfi.PKField = "PersonnelCode";
            sfi.SelectedId = -1;
            sfi.table = "Personnel";
            sfi.titleField = "FirstName";
            sfi.titleField2 = "LastName";
            return sfi;
        }
        /// <summary>
        /// بدست آوردن تنظيمات جستجوي فرم همه افراد
        /// </summary>
        /// <returns>تنظيمات جستجو</returns>
        public static SearchFormItems GetAllPersonsSearchSetting()
        {
            // An empty baseCondition makes every Personnel row searchable.
            SearchFormItems sfi = new SearchFormItems();
            sfi.CodeField = "PersonnelCode";
            sfi.baseCondition = "";
            sfi.dgvCode = "کد پرسنلي";
            sfi.dgvTitle = "نام و نام خانوادگي";
            sfi.isCodeNumeric = true;
            sfi.lblCode = "کد پرسنلي";
            sfi.lblTitle = "نام و نام خانوادگي";
            sfi.PKField = "PersonnelCode";
            sfi.SelectedId = -1;
            sfi.table = "Personnel";
            sfi.titleField = "FirstName";
            sfi.titleField2 = "LastName";
            return sfi;
        }
        /// <summary>
        /// بدست آوردن تنظيمات جستجوي فرم همه افراد در منطقه شماره
        /// </summary>
        /// <returns>تنظيمات جستجو</returns>
        
        public static SearchFormItems GetAllPersonsSearchSettingByAreaCode(string AreaCodeID)
        {
            // The exact text "0" means all areas. Any other text goes through TryParse, and only
            // the parsed number is placed in the filter. Example: "12" gives Personnel.AreaCodeID
            // = 12. "x", null or " 0" parse as 0 or fail, and because none equals "0" they produce
            // the filter Personnel.AreaCodeID = 0.
            SearchFormItems sfi = new SearchFormItems();
            sfi.CodeField = "PersonnelCode";
            long areaCode;
            long.TryParse(AreaCodeID, out areaCode);
            if (AreaCodeID == "0")
                sfi.baseCondition = "";
            else
                sfi.baseCondition = " Personnel.AreaCodeID = " + areaCode.ToString();

            sfi.dgvCode = "کد پرسنلي";
            sfi.dgvTitle = "نام و نام خانوادگي";
            sfi.isCodeNumeric = true;
            sfi.lblCode = "کد پرسنلي";
            sfi.lblTitle = "نام و نام خانوادگي";
            sfi.PKField = "PersonnelCode";
            sfi.SelectedId = -1;
            sfi.table = "Personnel";
            sfi.titleField = "FirstName";
            sfi.titleField2 = "LastName";
            return sfi;
        }
        /// <summary>
        /// بدست آوردن تنظيمات جستجوي فرم عضو ها
        /// </summary>
        /// <returns>تنظيمات جستجو</returns>
        public static SearchFormItems GetMemberSearchSetting()
        {
            SearchFormItems sfi = new SearchFormItems();
            sfi.CodeField = "PersonnelCode";
            // Only persons whose Member row has SuspendState equal to LoanState.Active. Other
            // non-suspended states are excluded, unlike in FillMemberSimpleCombo with hasAll.
            sfi.baseCondition = "(PersonnelCode IN (SELECT PersonelCode FROM Member WHERE (Member.SuspendState=" +
                                       ((int)LoanState.Active).ToString() + ")))";
            sfi.dgvCode = "کد پرسنلي";
            sfi.dgvTitle = "نام و نام خانوادگي";
            sfi.isCodeNumeric = true;
            sfi.lblCode = "کد پرسنلي";
            sfi.lblTitle = "نام و نام خانوادگي";
            sfi.PKField = "PersonnelCode";
            sfi.SelectedId = -1;
            sfi.table = "Personnel";
            sfi.titleField = "FirstName";
            sfi.titleField2 = "LastName";
            return sfi;
        }
        /// <summary>
        /// بدست آوردن تنظيمات جستجوي فرم عضو هاي ثبت دستي
        /// </summary>
        /// <returns>تنظيمات جستجو</returns>
        public static SearchFormItems GetManuallyCreatedMemberSearchSetting()
        {
            SearchFormItems sfi = new SearchFormItems();
            sfi.CodeField = "PersonnelCode";
            // Combines IsManuallyCreated=1 on Personnel with the same active-member subquery.
            sfi.baseCondition = "(IsManuallyCreated=1)AND(PersonnelCode IN (SELECT PersonelCode FROM Member WHERE (Member.SuspendState=" +
                                       ((int)LoanState.Active).ToString() + ")))";
            sfi.dgvCode = "کد پرسنلي";
            sfi.dgvTitle = "نام و نام خانوادگي";
            sfi.isCodeNumeric = true;
            sfi.lblCode = "کد پرسنلي";
            sfi.lblTitle = "نام و نام خانوادگي";
            sfi.PKField = "PersonnelCode";
            sfi.SelectedId = -1;
            sfi.table = "Personnel";
            sfi.titleField = "FirstName";
            sfi.titleField2 = "LastName";
            return sfi;
        }
        /// <summary>
        /// بدست آوردن تنظيمات جستجوي فرم افراد که عضو نيستند
        /// </summary>
        /// <returns>تنظيمات جستجو</returns>
        public static SearchFormItems GetPersonsNotMemberSearchSetting()
        {
            SearchFormItems sfi = new SearchFormItems();
            sfi.CodeField = "PersonnelCode";

            // Has two branches. A person matches with no Member row in any state other than
            // SuspendedState, or with at least one suspended Member row. So a person with one
            // suspended and one active Member row still matches, through the second branch.
            sfi.baseCondition = "((PersonnelCode NOT IN (SELECT PersonelCode FROM Member WHERE (Member.SuspendState<>" +
                                                                      ((int)LoanState.SuspendedState).ToString() + ")))" +
                                "OR(PersonnelCode IN (SELECT PersonelCode FROM Member WHERE (Member.SuspendState=" +
                                       ((int)LoanState.SuspendedState).ToString() + "))))";
            sfi.dgvCode = "کد پرسنلي";
            sfi.dgvTitle = "نام و نام خانوادگي";
            sfi.isCodeNumeric = true;
            sfi.lblCode = "کد پرسنلي";
            sfi.lblTitle = "نام و نام خانوادگي";
            sfi.PKField = "PersonnelCode";
            sfi.SelectedId = -1;
            sfi.table = "Personnel";
            sfi.titleField = "FirstName";
            sfi.titleField2 = "LastName";
            return sfi;
        }

        /// <summary>
        /// بدست آوردن تنظيمات جستجوي فرم حسابها
        /// </summary>
        /// <param name="level">سطح حساب</param>
        /// <param name="parentId">شماره تسلسل حساب بالاتر</param>
        /// <returns>تنظيمات جستجو</returns>
        public static SearchFormItems GetAccountSearchSetting(int level, long parentId)
        {
            SearchFormItems sfi = new SearchFormItems();
            sfi.CodeField = "accountCode";
            // Shows the accounts at one level under one parent. Codes are compared as text
            // (isCodeNumeric false), and the results are ordered by accountCode. This is the only
            // setting in the class that sets orderByFields.
            sfi.baseCondition = "(accountLevel=" + level.ToString() + ")AND(parentId=" + parentId.ToString() + ")";
            sfi.dgvCode = "کد حساب";
            sfi.dgvTitle = "نام حساب";
            sfi.isCodeNumeric = false;
            sfi.lblCode = "کد حساب";
            sfi.lblTitle = "نام حساب";
            sfi.PKField = "accountId";
            sfi.SelectedId = -1;
            sfi.table = "accounts";
            sfi.titleField = "title";
            sfi.titleField2 = "";
            sfi.orderByFields = "accountCode";
            return sfi;
        }
        /// <summary>
        /// بدست آوردن تنظيمات جستجوي فرم وارث هاي يک عضو
        /// </summary>
        /// <returns>تنظيمات جستجو</returns>
        public static SearchFormItems GetHeirMemberSearchSetting()
        {
            SearchFormItems sfi = new SearchFormItems();
            sfi.CodeField = "ParentPersonnelCode";
            // Searches Heir rows, not Personnel. The code column is the parent person's code while
            // the key is the heir row's ID, so several rows can share one code. Suspended heirs
            // are left out.
            sfi.baseCondition = "(SuspendState<>" +
                                       ((int)LoanState.SuspendedState).ToString() + ")";
            sfi.dgvCode = "کد پرسنلي";
            sfi.dgvTitle = "نام و نام خانوادگي";
            sfi.isCodeNumeric = true;
            sfi.lblCode = "کد پرسنلي";
            sfi.lblTitle = "نام و نام خانوادگي";
            sfi.PKField = "ID";
            sfi.SelectedId = -1;
            sfi.table = "Heir";
            sfi.titleField = "FirstName";
            sfi.titleField2 = "LastName";
            return sfi;
        }
        /// <summary>
        /// بدست آوردن تنظيمات جستجوي فرم وارث هايي که عضو نشده اند
        /// </summary>
        /// <returns>تنظيمات جستجو</returns>
        public static SearchFormItems GetHeirNotMemberSearchSetting()
        {
            SearchFormItems sfi = new SearchFormItems();
            sfi.CodeField = "ParentPersonnelCode";
            // An heir is treated as not yet a member when it is suspended, or when its DebtorACID
            // is zero or negative.
            sfi.baseCondition = "((SuspendState=" +
                                       ((int)LoanState.SuspendedState).ToString() + ")OR(DebtorACID<=0))";
            sfi.dgvCode = "کد پرسنلي";
            sfi.dgvTitle = "نام و نام خانوادگي";
            sfi.isCodeNumeric = true;
            sfi.lblCode = "کد پرسنلي";
            sfi.lblTitle = "نام و نام خانوادگي";
            sfi.PKField = "ID";
            sfi.SelectedId = -1;
            sfi.table = "Heir";
            sfi.titleField = "FirstName";
            sfi.titleField2 = "LastName";
            return sfi;
        }
        /// <summary>
        /// بدست آوردن تنظيمات جستجوي فرم مناطق
        /// </summary>
        /// <returns>تنظيمات جستجو</returns>
        public static SearchFormItems GetRegionsSearchSetting()
        {
            SearchFormItems sfi = new SearchFormItems();
            // Code and key are both the ID column of ActiveRegions, so the code typed into the
            // search is the region's ID.
            sfi.CodeField = "ID";
            sfi.baseCondition = "";
            sfi.dgvCode = "کد منطقه";
            sfi.dgvTitle = "نام منطقه";
            sfi.isCodeNumeric = true;
            sfi.lblCode = "کد منطقه";
            sfi.lblTitle = "نام منطقه";
            sfi.PKField = "ID";
            sfi.SelectedId = -1;
            sfi.table = "ActiveRegions";
            sfi.titleField = "Title";
            sfi.titleField2 = "";
            return sfi;
        }
        /// <summary>
        /// بدست آوردن تنظيمات جستجوي کدکسر
        /// </summary>
        /// <param name="kt">نوع جستجو - قسط يا پس انداز يا همه</param>
        /// <returns>تنظيمات جستجو</returns>
        public static SearchFormItems GetKossooratCodeSetting(KossooratType kt,long regionId)
        {
            SearchFormItems sfi = new SearchFormItems();
            sfi.CodeField = "Code";
            // Ghest selects IsGhest=1 and parSaham selects IsGhest=0, each for one region. All
            // sets an empty condition, so regionId has no effect for All, and codes flagged 2 are
            // reachable only through All.
            if (kt == KossooratType.Ghest) sfi.baseCondition = "(IsGhest=1)And(regionId=" + regionId.ToString() + ")";
            if (kt == KossooratType.parSaham) sfi.baseCondition = "(IsGhest=0)And(regionId=" + regionId.ToString() + ")";
            if (kt == KossooratType.All) sfi.baseCondition = "";
            sfi.dgvCode = "کد کسر";
            sfi.dgvTitle = "عنوان کد کسر";
            sfi.isCodeNumeric = true;
            sfi.lblCode = "کد کسر";
            sfi.lblTitle = "عنوان کد کسر";
            sfi.PKField = "ID";
            sfi.SelectedId = -1;
            sfi.table = "KossooratCodes";
            sfi.titleField = "comment";
            sfi.titleField2 = "";
            return sfi;
        }

        /// <summary>
        /// Reads the InstalledInstances value under the SQL Server registry key. It returns the
        /// machine name for the default instance, or "machine\instance" for a named instance whose
        /// name does not contain "express" in any letter case. Later matches overwrite earlier
        /// ones, so the last qualifying entry wins. Any exception, including the one thrown when
        /// the key or value is missing, returns the empty string.
        /// </summary>
        public static string GetSQLServerInstanceNameWay2()
        {
            try
            {
                Microsoft.Win32.RegistryKey bin = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Microsoft SQL Server");
                string[] instances = (string[])bin.GetValue("InstalledInstances");

                // Example: {"MSSQLSERVER", "SQLEXPRESS"} returns just the machine name, since the
                // express entry is skipped. {"SQLEXPRESS", "DEV"} returns the machine name
                // followed by "\DEV". A list with only express instances returns "".
                if (instances.Length > 0)
                {
                    string z = "";
                    foreach (string element in instances)
                    {
                        if (element == "MSSQLSERVER")
                        {
                            z = Environment.MachineName;
                        }
                        else
                        {
                            if (element.ToLower().IndexOf("express") == -1)
                            {
                                z = Environment.MachineName + "\\" + element;
                            }
                        }
                    }
                    return z;
                }
                return "";
            }
            catch
            {
                return "";
            }
        }



        /// <summary>
        /// تبديل نوع تاريخ قابل فهم براي نرم افزار به نوع عددي هشت رقمي
        /// چهار رقم سال - دو رقم ماه - دو رقم روز
        /// </summary>
        /// <param name="DT">تاريخ</param>
        /// <param name="IsMonthStart">آيا روز ماه يک باشد يا روز ماه مشخص شود</param>
        /// <returns>تاريخ عددي محاسبه شده</returns>
        public static int DateToInt(DateTime DT, bool IsMonthStart)
        {
            // Builds an eight-digit number as year*10000 + month*100 + day, all in the Persian
            // calendar. Example: Persian year 1400, month 7, day 15 gives 14000715. With
            // IsMonthStart, the day is forced to 1, giving 14000701. This is the same yyyymmdd
            // form the month helpers above produce.
            PersianCalendar pc = new PersianCalendar();
            if (IsMonthStart)
            {
                return pc.GetMonth(DT) * 100 + pc.GetYear(DT) * 10000 + 1;
            }
            else
            {
                return pc.GetDayOfMonth(DT) + pc.GetMonth(DT) * 100 + pc.GetYear(DT) * 10000;
            }
        }
        /// <summary>
        /// بررسي يک ايميل وارد شده که از نظر فرمت و قالب استاندارد باشد
        /// </summary>
        /// <param name="email">آدرس پست الکترونيکي مورد نظر</param>
        /// <returns>درست يا غلط بودن</returns>
        public static bool IsValidEmail(string email)
        {
            string expresion;
            // The local part must begin with a letter, digit or hyphen, and may then contain dots.
            // After the @, the domain must end with a dot followed by one of the listed suffixes
            // or any two letters. Longer suffixes outside the list and non-ASCII characters fail.
            // Null or empty input returns false without running the regex.
            expresion = "^[-a-zA-Z0-9][-.a-zA-Z0-9]*@[-.a-zA-Z0-9]+(\\.[-.a-zA-Z0-9]+)*\\." +
            @"(com|edu|info|gov|int|mil|net|org|biz|name|museum|coop|aero|pro|tv|[a-zA-Z]{2})$";
            Regex check = new Regex(expresion, RegexOptions.IgnorePatternWhitespace);

            bool valid = false;
            if (string.IsNullOrEmpty(email))
            {
                valid = false;
            }
            else
            {
                valid = check.IsMatch(email);
            }
            return valid;
        }
        /// <summary>
        /// مهيا کردن يک رشته متني به يک طول ثابت
        /// </summary>
        /// <param name="text">رشته مورد نظر</param>
        /// <param name="length">طول هماهنگ شده مورد نظر</param>
        /// <param name="fillchar">کاراکتر پرکننده</param>
        /// <returns></returns>
        public static string StringFitter(string text, int length, char fillchar)
        {
            // Pads on the left with fillchar, or cuts to the first length characters. Example:
            // ("42", 5, '0') gives "00042", and ("abcdef", 3, 'x') gives "abc". Text already of
            // exactly length characters comes back unchanged. Null text throws when Length is
            // read.
            string newText = string.Empty;
            if (text.Length > length)
            {
                text = text.Substring(0, length);
            }
            else if (text.Length < length)
            {
                for (int i = text.Length; i < length; i++)
                {
                    newText += fillchar.ToString();
                }
            }

            return newText + text;
        }
        /// <summary>
        /// مهيا کردن يک رشته متني به يک طول ثابت
        /// </summary>
        /// <param name="text">رشته مورد نظر</param>
        /// <param name="length">طول هماهنگ شده مورد نظر</param>
        /// <param name="fillchar">کاراکتر پرکننده</param>
        /// <returns></returns>
        public static string StringFitter(string text, int startPosition, int length, char fillchar)
        {
            string newText = string.Empty;
            // Takes up to length characters starting at startPosition, then left-pads to length.
            // Example: ("abcdef", 2, 3, '0') gives "cde". ("abcdef", 4, 3, '0') has only "ef" left
            // and gives "0ef". ("ab", 5, 3, '*') has nothing left and gives "***".
            text = text.Length >= startPosition + length ? text.Substring(startPosition, length) : (text.Length > startPosition ? text.Substring(startPosition) : string.Empty);
            if (text.Length < length)
            {
                for (int i = text.Length; i < length; i++)
                {
                    newText += fillchar.ToString();
                }
            }
            return newText + text;
        }
        /// <summary>
        /// بدست آوردن کد بازنشسته متناظر با کد وضعيت استخدامي تعريف شده در جدول وارث
        /// </summary>
        /// <param name="code">کد وضعيت استخدامي در جدول وارث</param>
        /// <returns>کد بازنشسته متناظر</returns>
        public static string GetRetiredCode(string code) 
        {
            // Uses exact string comparison. Codes 2, 3, 4, 5, 7, 8, 12 and 13 get the first label.
            // Every other value, including "02", " 2" and null, gets the second.
            if ((code == "2") ||
                (code == "3") ||
                (code == "4") ||
                (code == "5") ||
                (code == "7") ||
                (code == "8") ||
                (code == "12") ||
                (code == "13"))
                return "فوت شده";
            else
                return "بازنشسته";
        }
        /// <summary>
        /// بدست آوردن متن وضعيت استخدامي متناظر با کد وضعيت استخدامي تعريف شده در جدول وارث
        /// </summary>
        /// <param name="code">کد وضعيت استخدامي در جدول وارث</param>
        /// <returns>متن وضعيت استخدامي متناظر</returns>
        public static string GetEmployeeCode(string code) 
        {
            // Only the exact strings "1", "2" and "3" have their own labels. Any other value, null
            // included, falls through to the catch-all label.
            if (code == "1") 
            {
                return "رسمی";
            }
            else if (code == "2")
            {
                return "آزمایشی";
            }
            else if (code == "3") 
            {
                return "پیمانی";
            }
            else
                return "سایر";
        }
        /// <summary>
        /// بدست آوردن شماره سند مبنايي سرفصلها
        /// </summary>
        /// <returns>شماره سند</returns>
        public static long GetMainFirstDocId()
        {
            // Finds a document of the current fiscal year (AccountingVariables.FiscalYearId) whose
            // type is either the new-fiscal-year type or the main first-document type. No order is
            // set, so if both exist, the first row the query returns decides. -1 means neither was
            // found.
            DBAccess db = commonFunction.getDB("docs");
            string Condition = "(docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + ")";
            Condition += " AND((docs.DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + "') OR (docs.DocType=N'" + AccountingVariables.DocType_MainFirstDoc + "'))";
            db.SetCondition(Condition);
            DataSet ds = db.GetDataSet();
            db.Clear(); db.DisConnect(); db = null;
            if (commonFunction.isDataSetEmpty(ds)) return -1;
            return Convert.ToInt64(ds.Tables[0].Rows[0]["docId"].ToString());
        }
        /// <summary>
        /// بدست آوردن شماره سند مبنايي روز ايجاد سال مالي
        /// </summary>
        /// <returns>شماره سند</returns>
        public static long GetCreateNewFiscalYearDocId()
        {
            // Same lookup as GetMainFirstDocId, but accepts only the new-fiscal-year document
            // type. It returns -1 when that document is absent.
            DBAccess db = commonFunction.getDB("docs");
            string Condition = "(docs.fiscalYearId=" + AccountingVariables.FiscalYearId.ToString() + ")";
            Condition += " AND(docs.DocType=N'" + AccountingVariables.DocType_CreateNewFiscalYear + "')";
            db.SetCondition(Condition);
            DataSet ds = db.GetDataSet();
            db.Clear(); db.DisConnect(); db = null;
            if (commonFunction.isDataSetEmpty(ds)) return -1;
            return Convert.ToInt64(ds.Tables[0].Rows[0]["docId"].ToString());
        }
        /// <summary>
        /// Removes only the plain space character (U+0020). Tabs, line breaks and non-breaking
        /// spaces stay. Null input throws when Length is read.
        /// </summary>
        public static string removeAllSpace(string str)
        {
            string outS = "";
            string s = str;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != ' ')
                    outS += s[i].ToString();
            }
            return outS;
        }

        /// <summary>
        /// Delegates to Functions.EncryptWithHex with the flag true. Decrypt passes the same flag
        /// to DecryptWithHex, so text should be decrypted with the same SecurityKey used here.
        /// </summary>
        public string Encrypt(string value, string SecurityKey)
        {
            return Functions.EncryptWithHex(value, true, SecurityKey);
        }
        public string Decrypt(string value, string SecurityKey)
        {
            return Functions.DecryptWithHex(value, true, SecurityKey);
        }

        /// <summary>
        /// Maps the position of an SMS option (0 to 7) to the integer value of the matching
        /// Dt_MainSmsSetting member. Any other index returns -1.
        /// </summary>
        public static int GetSmsType(int smsIndex)
        {
            if (smsIndex == 0)
                return (int)Dt_MainSmsSetting.ScmLoanRegisterType;
            else if (smsIndex == 1)
                return (int)Dt_MainSmsSetting.ScmLoanConfirmType;
            else if (smsIndex == 2)
                return (int)Dt_MainSmsSetting.ScmLoanRefuseType;
            else if (smsIndex == 3)
                return (int)Dt_MainSmsSetting.ScmLoanDebitType;
            else if (smsIndex == 4)
                return (int)Dt_MainSmsSetting.ScmLoanCreditType;
            else if (smsIndex == 5)
                return (int)Dt_MainSmsSetting.ScmLoanChequeReceiveType;
            else if (smsIndex == 6)
                return (int)Dt_MainSmsSetting.ScmLoanChequePayType;
            else if (smsIndex == 7)
                return (int)Dt_MainSmsSetting.scmLoanChequeWithdrawType;
            else
                return -1;
        }


        /// <summary>
        /// Write data to excel using OpenXml
        /// </summary>
        /// <param name="dt">The Source datatable</param>
        /// <param name="pathAndFileName">Full path with File name to Save</param>
        /// <param name="NameOfSheet">Name of worksheet</param>
        /// <param name="HasHeaderRow">having Header Row = true , don't have Header Row = false</param>
        /// <returns>true if you can save it, false if you can't save it</returns>
        public bool SaveToExcelFileUsingOpenXml(DataTable dt, string pathAndFileName, string NameOfSheet, bool HasHeaderRow)
        {
            // Creates a workbook with one sheet, named NameOfSheet. The sheet is linked to its
            // worksheet part through the relationship id, and its SheetId is one more than the
            // largest existing id, or 1 for the first sheet. The file is written when the using
            // block disposes the document. True is returned only after that, and failures surface
            // as exceptions rather than false.
            using (var document = SpreadsheetDocument.Create(pathAndFileName, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbookPart = document.AddWorkbookPart();
                document.WorkbookPart.Workbook = new Workbook();
                document.WorkbookPart.Workbook.Sheets = new Sheets();
                WorksheetPart newWorksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                SheetData sheetData = new SheetData();
                newWorksheetPart.Worksheet = new Worksheet(sheetData);

                Sheets sheets = document.WorkbookPart.Workbook.GetFirstChild<Sheets>();
                string relationshipId = document.WorkbookPart.GetIdOfPart(newWorksheetPart);

          
                uint sheetId = 1;

                
                if (sheets.Elements<Sheet>().Count() > 0)
                {
                    sheetId = sheets.Elements<Sheet>().Select(s => s.SheetId.Value).Max() + 1;
                }
           
                

                Sheet sheet = new Sheet() { Id = relationshipId, SheetId = sheetId, Name = NameOfSheet };
                sheets.Append(sheet);

                Row headerRow = new Row();
          

                // The header row is built even when HasHeaderRow is false, because this loop also
                // collects the column names. Those names then fix the cell order of every data
                // row.
                List<String> columns = new List<string>();
                foreach (System.Data.DataColumn column in dt.Columns)
                {
                    columns.Add(column.ColumnName);
                    Cell cell = new Cell();
                    cell.DataType = CellValues.String;
                    cell.CellValue = new CellValue(column.ColumnName);
                    headerRow.AppendChild(cell);

                }


                if (HasHeaderRow)
                    sheetData.AppendChild(headerRow);

                foreach (System.Data.DataRow dsrow in dt.Rows)
                {
                    Row newRow = new Row();
                    foreach (String col in columns)
                    {
                        // Every cell is written as a string, so numbers and dates appear as text
                        // in the sheet. DBNull values become empty strings.
                        Cell cell = new Cell();
                        cell.DataType = CellValues.String;
                        cell.CellValue = new CellValue(dsrow[col].ToString());
                        newRow.AppendChild(cell);
                    }

                    sheetData.AppendChild(newRow);
                }
            }
            return true;
        }


        /// <summary>
        /// Gets the excel data using open XML.
        /// </summary>
        /// <param name="FilePath">The file path.</param>
        /// <returns></returns>
        public DataTable GetExcelFileUsingOpenXml(string FilePath)
        {
            DataTable dtTable = new DataTable();
            // Reads only the first entry of the workbook's sheet list, in read-only mode. The
            // first Row element supplies the column names, so an empty sheet throws at
            // ElementAt(0), and duplicate header texts make Columns.Add throw.
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(FilePath, false))
            {
                WorkbookPart workbookPart = document.WorkbookPart;
                IEnumerable<Sheet> sheets = document.WorkbookPart.Workbook.GetFirstChild<Sheets>().Elements<Sheet>();
                string relationshipId = sheets.First().Id.Value;
                WorksheetPart worksheetPart = (WorksheetPart)document.WorkbookPart.GetPartById(relationshipId);
                Worksheet workSheet = worksheetPart.Worksheet;
                SheetData sheetData = workSheet.GetFirstChild<SheetData>();
                IEnumerable<Row> rows = sheetData.Descendants<Row>();


                foreach (OpenXmlElement item in rows.ElementAt(0))
                {
                    Cell cell = (Cell)item;
                    dtTable.Columns.Add(GetCellValue(document, cell));
                }

                // One Row for Column name
                foreach (Row row in rows)
                {
                    // Rows are skipped by RowIndex equal to 1, while the header was taken
                    // positionally from the first Row element. The two coincide only when the
                    // header row has index 1.
                    if (row.RowIndex == 1)
                        continue;
                    DataRow dtrow = dtTable.NewRow();

                    // Values are placed by their position in the row's cell list, not by their
                    // column reference. A row with more cells than header columns throws when
                    // dtrow is indexed, and missing trailing cells stay DBNull.
                    for (int i = 0; i < row.Descendants<Cell>().Count(); i++)
                    {
                        dtrow[i] = GetCellValue(document, row.Descendants<Cell>().ElementAt(i));
                    }
                    dtTable.Rows.Add(dtrow);
                }
            }
            return dtTable;
        }

        /// <summary>
        /// Returns "" for a cell with no value. A cell typed SharedString holds an index into the
        /// shared string table. Example: a stored "3" returns the text of the fourth shared item.
        /// Any other type returns the raw stored text, so numbers come back as their XML text and
        /// booleans as "1" or "0".
        /// </summary>
        public static string GetCellValue(SpreadsheetDocument document, Cell cell)
        {
            SharedStringTablePart stringTablePart = document.WorkbookPart.SharedStringTablePart;
            if (cell.CellValue == null)
                return "";
            string value = cell.CellValue.InnerXml != null ? cell.CellValue.InnerXml : "";

            if ((cell.DataType != null) && (cell.DataType.Value == CellValues.SharedString))
            {
                return stringTablePart.SharedStringTable.ChildElements[Int32.Parse(value)].InnerText;
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// Brackets are stripped so "[Loan]" and "Loan" look up the same name. Single quotes are
        /// doubled so the name stays inside the SQL string literal. The match is by name alone in
        /// sys.tables, so a table of that name in any schema counts.
        /// </summary>
        public bool ExistTable(string table)
        {
            table = table.Replace("[", "");
            table = table.Replace("]", "");
            table = table.Replace("'", "''");
            string s = "SELECT sys.tables.[name] AS tableName " +
                       " FROM   sys.tables " +
                       @" where (sys.tables.[name]='" + table + @"')";
            DBAccess db = commonFunction.getDB();
            db.SelectSql = s;
            bool result = db.GetCount() > 0;
            db.Clear(); db.DisConnect(); db = null;
            return result;
        }

        /// <summary>
        /// Same cleaning as ExistTable, applied to both names. The join ties each column to its
        /// table, so true means this exact table has this exact column.
        /// </summary>
        public bool ExistColumn(string table, string col)
        {
            table = table.Replace("[", "");
            table = table.Replace("]", "");
            table = table.Replace("'", "''");
            col = col.Replace("[", "");
            col = col.Replace("]", "");
            col = col.Replace("'", "''");
            string s = "SELECT sys.columns.[name] AS colName, sys.tables.[name] AS tableName " +
                       " FROM         sys.columns INNER JOIN " +
                       "                   sys.tables ON sys.columns.object_id = sys.tables.object_id " +
                       @" where (sys.tables.[name]='" + table + @"')AND(sys.columns.[name]='" + col + @"')";
            DBAccess db = commonFunction.getDB();
            db.SelectSql = s;
            bool result = db.GetCount() > 0;
            db.Clear();db.DisConnect(); db = null;
            return result;
        }

        /// <summary>
        /// Needs two different slash positions. The text is split at the first and last slash and
        /// the outer parts are swapped. Example: "aa/bb/cc" gives "cc/bb/aa", and "a/b/c/d" gives
        /// "d/b/c/a", keeping the middle intact. Text with no slash or a single slash returns "".
        /// </summary>
        public static string ReverseDate(string date)
        {
            int ind = date.IndexOf("/");
            int sind = date.LastIndexOf("/");
            if (!((ind.Equals(-1))||(sind.Equals(ind))))
            {
                string date1 = date.Substring(0, ind);
                string date2 = date.Substring(ind + 1,sind-ind-1);
                string date3 = date.Substring(sind + 1);

                return (date3 + "/" + date2 + "/"+date1);
            }
            else
                return "";
        }
        /// <summary>
        /// Computes SHA-1 over the ASCII encoding of value and returns 40 lowercase hex characters.
        /// Encoding.ASCII turns each non-ASCII character into '?' before hashing. Null value throws
        /// from GetBytes.
        /// </summary>
        public static string Hash(string value)
        {
            SHA1CryptoServiceProvider cryptoTransformSHA1 =
            new SHA1CryptoServiceProvider();
            byte[] sha1Bytes = cryptoTransformSHA1.ComputeHash(System.Text.Encoding.ASCII.GetBytes(value));
            return BytesToHex(sha1Bytes).ToLower();
        }

        /// <summary>
        /// Formats each byte as two uppercase hex digits with no separator. Hash lowercases the
        /// result.
        /// </summary>
        private static string BytesToHex(byte[] bytes)
        {
            return string.Concat(Array.ConvertAll(bytes, x => x.ToString("X2")));
        }

        /// <summary>
        /// اضافه کردن يک رکورد به جدول جدول فايل سازمان حدو
        /// ابتدا رکوردهاي قبلي با شماره سال و ماه فعلي حذف گردند
        /// </summary>
        /// <param name="orgId">شماره سازمان</param>
        /// <param name="docYear">سال</param>
        /// <param name="docMonth">ماه</param>
        /// <param name="docId1">شماره سند ارتباط حدودي</param>
        /// <param name="pareSahamSum">مجموع کسر پس انداز براي اعضاي يک منطقه و يک ماه خاص</param>
        /// <param name="docId2"></param>
        /// <param name="ghestSum">مجموع کسر اقساط براي اعضاي يک منطقه و يک ماه خاص</param>
        /// <param name="RegionID">کد منطقه اي</param>
        /// <param name="IsFirst">آيا وضعيت مبنايي است يا خير</param>
        public static void AddToSallaryFileState(long orgId, int docYear, int docMonth, long docId1, long pareSahamSum, long docId2, long ghestSum, long karmozdSum, long docId3, long RegionID, bool IsFirst)
        {
            // Follows the same delete-then-insert scheme as the ten-argument overload, adding a
            // third doc id. The docId3 row, like the docId1 row, stores KarmozdSum. When only
            // docId3 is positive in base mode, the delete is limited to rows linked to
            // TakeLoanKarmozd documents.
            DBAccess db = commonFunction.getDB("SalaryFileDocs");
            string Condition = "";
            if (IsFirst)
            {
                // Only the first two ids are tested together. If docId3 is positive along with
                // docId2, the delete is chosen by that id alone; along with docId1, fee rows are
                // deleted as well.
                if (docId1 > 0 && docId2 > 0)
                {
                    Condition = "((RegionID=" + RegionID.ToString() + ")AND(IsFirst=1))";
                }
                else if (docId1 > 0)
                {
                    // The extra fee type is added as an OR term inside the docs subquery. The IN
                    // list therefore accepts either document type when docId3 is positive.
                    Condition = "((RegionID=" + RegionID.ToString() + ")AND(IsFirst=1))AND(docId IN (SELECT docId FROM docs WHERE DocType=N'" + AccountingVariables.DocType_TransferCapitalRemain + "'" + (docId3 > 0 ? " OR DocType=N'" + AccountingVariables.DocType_TakeLoanKarmozd + "'" : "") + "))";
                }
                else if (docId2 > 0)
                {
                    Condition = "((RegionID=" + RegionID.ToString() + ")AND(IsFirst=1))AND(docId IN (SELECT docId FROM docs WHERE DocType=N'" + AccountingVariables.DocType_TransferLoanRemain + "'))";
                }
                else if (docId3 > 0)
                {
                    Condition = "((RegionID=" + RegionID.ToString() + ")AND(IsFirst=1))AND(docId IN (SELECT docId FROM docs WHERE DocType=N'" + AccountingVariables.DocType_TakeLoanKarmozd + "'))";
                }
                else
                {
                    Condition = "(IsFirst=99)";
                }
            }
            else
            {
                Condition = "((RegionID=" + RegionID.ToString() + ")AND(docYear=" + docYear.ToString() + ")AND(docMonth=" + docMonth.ToString() + ")AND(IsFirst=0))";
            }
            db.SetCondition(Condition);
            if (db.GetCount() > 0)
            {
                db.Delete();
            }
            db.RemoveCondition();
            if (docId1 > 0)
            {
                db.ResetFieldCount();
                db.AddLong("orgId", orgId);
                db.AddLong("docYear", docYear);
                db.AddLong("docMonth", docMonth);
                db.AddLong("docId", docId1);
                db.AddLong("RegionID", RegionID);
                db.AddLong("GhestSum", ghestSum);
                db.AddLong("PareSahamSum", pareSahamSum);
                db.AddLong("KarmozdSum", karmozdSum);
                db.AddBoolean("IsFirst", IsFirst);
                db.Insert();
            }
            if (docId2 > 0)
            {
                db.ResetFieldCount();
                db.AddLong("orgId", orgId);
                db.AddLong("docYear", docYear);
                db.AddLong("docMonth", docMonth);
                db.AddLong("docId", docId2);
                db.AddLong("RegionID", RegionID);
                db.AddLong("GhestSum", ghestSum);
                db.AddLong("PareSahamSum", pareSahamSum);
                db.AddBoolean("IsFirst", IsFirst);
                db.Insert();
            }
            // Example: docId1=0, docId2=0 and docId3=55 with IsFirst true deletes the region's
            // base rows of TakeLoanKarmozd documents and inserts a single row with docId 55. With
            // all three ids positive, three rows are inserted after the region's base rows are
            // cleared.
            if (docId3 > 0)
            {
                db.ResetFieldCount();
                db.AddLong("orgId", orgId);
                db.AddLong("docYear", docYear);
                db.AddLong("docMonth", docMonth);
                db.AddLong("docId", docId3);
                db.AddLong("RegionID", RegionID);
                db.AddLong("GhestSum", ghestSum);
                db.AddLong("PareSahamSum", pareSahamSum);
                db.AddLong("KarmozdSum", karmozdSum);
                db.AddBoolean("IsFirst", IsFirst);
                db.Insert();
            }
            db.Clear(); db.DisConnect(); db = null;
        }

        /// <summary>
        /// Checks that ten yearly child accounts exist under the group account for the fiscal year.
        /// Their ids and codes go into AtiAccountIDs and AtiAccountCodes at indexes 0 to 9, so both
        /// arrays must hold at least ten elements. It returns an error message at the first missing
        /// year, or "" when all ten are found.
        /// </summary>
        public static string ExistAccountsOfSalhayeAti(ref long[] AtiAccountIDs, ref long[] AtiAccountCodes)
        {
            //در این متد بررسی میشود که حسابهای سالهای بعدی در گروه معین حساب کل کارمزد سالهای آتی سال مالی مورد نظر تعریف شده استیا خیر
            long startYear = FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId);
            // Keeps the first four digits of the fiscal year's start date as the starting year.
            // Example: a start of 14000101 gives 1400.
            startYear = Convert.ToInt64(startYear.ToString().Substring(0, 4));
            DBAccess db = commonFunction.getDB();
            long GMain = 0;
            db.SetTableName("accounts");
            db.SetCondition("accountid=" + AccountingVariables.KarmozeSalhayeAtiAccountId.ToString());
            // If the configured account exists, GMain becomes its parent and AkaCode the parent's
            // accountCode. Otherwise GMain falls back to the configured account itself, and
            // AkaCode keeps the value read here.
            long AkaCode = db.GetLong("accountCode");
            if (db.GetCount() > 0)
            {
                GMain = db.GetLong("parentid");
                db.RemoveCondition();
                db.ResetFieldCount();
                db.SetCondition("accountid=" + GMain.ToString());

                AkaCode = db.GetLong("accountCode");
            }
            if (GMain == 0) GMain = AccountingVariables.KarmozeSalhayeAtiAccountId;
            db.RemoveCondition();
            db.ResetFieldCount();
            int i = 0;
            for (long yr = startYear; yr < startYear + 10; yr++)
            {
                // The child code is formed by appending the year's digits to AkaCode. Example:
                // AkaCode 315 with year 1400 looks for accountCode 3151400 under GMain, then
                // 3151401, and so on up to 3151409.
                db.SetCondition("parentid=" + GMain.ToString() + " and accountcode=" + AkaCode.ToString() + yr.ToString());
                if (!(db.GetCount() > 0))
                {
                    db.Clear(); db.DisConnect(); db = null;
                    return " معین حساب کل 'کارمزد سا لهای آينده تسهیلات' به درستی تعریف نشده است لطفا با مدیر سیستم تماس بگیرید";
                }
                else
                {
                    // Slot i corresponds to startYear + i, so callers can find a year's account by
                    // offset from the fiscal year's first year.
                    AtiAccountIDs[i] = db.GetLong("accountid");
                    AtiAccountCodes[i] = db.GetLong("accountCode");
                    i++;
                }
            }

            db.Clear(); db.DisConnect(); db = null;
            return "";
        }
        /// <summary>
        /// Opens Explorer with the file selected. Double quotes are removed from the path so it
        /// cannot break out of the quoted argument. A null FileName becomes an empty path.
        /// </summary>
        public static void OpenFileLocation(string FileName)
        {
            string argument = "/select, \"" + (FileName ?? "").Replace("\"", "") + "\"";
            Process.Start("explorer.exe", argument);
        }

    }
}
