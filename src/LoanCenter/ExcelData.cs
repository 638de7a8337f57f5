/*
 * Reads a spreadsheet into a DataTable and turns each row into one ExcelData record, checking
 * every row as it goes. The first failing check shows a message box and makes LoadFromFile return
 * null instead of a partial list. While reading, it also collects the distinct region codes and
 * the two kinds of deduction codes into the caller's lists. It does not reset those lists, so
 * values from rows read before a failure stay in them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Common;

namespace LoanCenter
{
    public class  ExcelData
    {
        //اکسل فرم 3
        //Type
        //1 ایجاد ولی در صورت نبودن کسر ایجاد نمی شود
        //2 ایجاد ولی در صورت نبودن ایجاد می شود
        public int RegionId = 0; //1 کد منطقه
        public long PrsId = 0; //1 کد پرسنلی همکار قرض دهنده
        public string Firstname = ""; //1 نام
        public string Lastname = ""; //1 نام خانوادگی
        public int PareSahamKasrCode = 0; //1 کد کسر پاره سهام
        public long PareSahamAccount = 0; //1 کد حساب پاره سهام
        public long PareSahamAmount = 0; //1 مبلغ پاره سهام
        public long PareSahamRemain = 0; //1 پاره سهام تعدادی بالاتر ایجاد شود
        public int VamKasrCode = 0; //2 کد کسر وام
        public long VamAccount = 0; //2 کد حساب وام
        public long VamAmount = 0; //2 مبلغ وام
        public long VamRemain = 0; //2 وام تعدادی بالاتر ایجاد شود
        public long VamNo = 0; //2 شماره وام
        /// <summary>
        /// LoadFromFile never sets this field or the seven below it, so they keep their defaults of
        /// false and 0 after loading.
        /// </summary>
        public bool ExistPersonInDb = false;
        public bool ExistMemberInDb = false;
        public bool ExistPareSahamAccountInDb = false;
        public bool ExistVamAccountInDb = false;
        public long MemberId = 0;
        public long VamAccountId = 0;
        public long SrarmayeAccountId = 0;
        public int Form3Type = 0;

        /// <summary>
        /// The three lists are only added to, never replaced, so the caller must pass lists that
        /// are not null. Columns are read by fixed position 0 to 13, so any column after the
        /// fourteenth is ignored.
        /// </summary>
        public static List<ExcelData> LoadFromFile(string fn,ref List<int> Regions, ref List<int> PareSahamCodes,ref List<int> VamCodes)
        {
            DataTable dt = new CF().GetExcelFileUsingOpenXml(fn);
            List<ExcelData> list = new List<ExcelData>();

            int RegionIdIndex = 0;//1 کد منطقه
            int PrsIdIndex = 1;//1 کد پرسنلی همکار قرض دهنده
            int FirstnameIndex = 2;//1 نام
            int LastnameIndex = 3;//1 نام خانوادگی
            int PareSahamKasrCodeIndex = 4;//1 کد کسر پاره سهام
            int PareSahamAccountIndex = 5;//1 کد حساب پاره سهام
            int PareSahamAmountIndex = 6;//1 مبلغ پاره سهام
            int PareSahamRemainIndex = 7;//1 پاره سهام تعدادی بالاتر ایجاد شود
            int VamKasrCodeIndex = 8;//2 کد کسر وام
            int VamAccountIndex = 9;//2 کد حساب وام
            int VamAmountIndex = 10;//2 مبلغ وام
            int VamRemainIndex = 11;//2 وام تعدادی بالاتر ایجاد شود
            int NoIndex = 12;//2 شماره وام
            int FormTypeIndex = 13;//2 نوع فرم

            // Both structure checks run before any row is read, so an empty or too-narrow table
            // leaves the caller's lists untouched.
            if (dt.Rows.Count <= 0)
            {
                common.FarsiMSGBox.Show("فایل خالی است");
                return null;
            }
            if (dt.Columns.Count < 14)
            {
                common.FarsiMSGBox.Show("ساختار فایل نامعتبر است. باید 14 ستون باشد");
                return null;
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ExcelData p = new ExcelData();
                DataRow dr = dt.Rows[i];

                // A DBNull cell turns into an empty string, so parsing fails and the value stays
                // 0. The same happens to text such as "12.5" or "abc", which the later range
                // checks then reject or treat as absent.
                Int32.TryParse((dr[RegionIdIndex] == null) ? "0" : dr[RegionIdIndex].ToString(), out p.RegionId);
                Int64.TryParse((dr[PrsIdIndex] == null) ? "0" : dr[PrsIdIndex].ToString(), out p.PrsId);

                // Only a truly empty name is rejected below, so a name made only of spaces is
                // accepted.
                p.Firstname = (dr[FirstnameIndex] == null) ? "" : dr[FirstnameIndex].ToString();

                p.Lastname = (dr[LastnameIndex] == null) ? "" : dr[LastnameIndex].ToString();

                Int32.TryParse((dr[PareSahamKasrCodeIndex] == null) ? "0" : dr[PareSahamKasrCodeIndex].ToString(), out p.PareSahamKasrCode);
                Int64.TryParse((dr[PareSahamAccountIndex] == null) ? "0" : dr[PareSahamAccountIndex].ToString(), out p.PareSahamAccount);
                Int64.TryParse((dr[PareSahamAmountIndex] == null) ? "0" : dr[PareSahamAmountIndex].ToString(), out p.PareSahamAmount);
                Int64.TryParse((dr[PareSahamRemainIndex] == null) ? "0" : dr[PareSahamRemainIndex].ToString(), out p.PareSahamRemain);
                Int32.TryParse((dr[VamKasrCodeIndex] == null) ? "0" : dr[VamKasrCodeIndex].ToString(), out p.VamKasrCode);
                Int64.TryParse((dr[VamAccountIndex] == null) ? "0" : dr[VamAccountIndex].ToString(), out p.VamAccount);
                Int64.TryParse((dr[VamAmountIndex] == null) ? "0" : dr[VamAmountIndex].ToString(), out p.VamAmount);
                Int64.TryParse((dr[VamRemainIndex] == null) ? "0" : dr[VamRemainIndex].ToString(), out p.VamRemain);
                Int64.TryParse((dr[NoIndex] == null) ? "0" : dr[NoIndex].ToString(), out p.VamNo);

                Int32.TryParse((dr[FormTypeIndex] == null) ? "0" : dr[FormTypeIndex].ToString(), out p.Form3Type);

                // A missing or unparsable personnel code ends up as 0, so it fails this check. The
                // row number in the message is i + 1, so the first DataTable row is reported as
                // row 1.
                if (p.PrsId <= 0)
                {
                    common.FarsiMSGBox.Show("در رديف " + Convert.ToString((i + 1)) + " کد پرسنلی نامعتبر است");
                    return null;
                }
                // The region code must be 4 or 5 digits: 999 and 100000 are rejected, while 1000
                // and 12345 pass.
                if (p.RegionId < 1000 || p.RegionId > 99999)
                {
                    common.FarsiMSGBox.Show("در رديف " + Convert.ToString((i + 1)) + " کد منطقه نامعتبر است");
                    return null;
                }
                if (p.Firstname.Equals(""))
                {
                    common.FarsiMSGBox.Show("در رديف " + Convert.ToString((i + 1)) + " نام نامعتبر است");
                    return null;
                }
                if (p.Lastname.Equals(""))
                {
                    common.FarsiMSGBox.Show("در رديف " + Convert.ToString((i + 1)) + " نام خانوادگی نامعتبر است");
                    return null;
                }
                // The code and account are checked only when the amount is positive. A row with
                // amount 0 (or a negative amount) skips these checks and may keep code and account
                // at 0.
                if (p.PareSahamAmount > 0)
                {
                    if (p.PareSahamKasrCode <= 0)
                    {
                        common.FarsiMSGBox.Show("در رديف " + Convert.ToString((i + 1)) + " کد کسر پاره سهام نامعتبر است");
                        return null;
                    }
                    if (p.PareSahamAccount <= 0)
                    {
                        common.FarsiMSGBox.Show("در رديف " + Convert.ToString((i + 1)) + " کد حساب پاره سهام نامعتبر است");
                        return null;
                    }
                }
                // This applies the same rule to the second amount: its deduction code and account
                // must be positive only when the amount is above 0.
                if (p.VamAmount > 0)
                {
                    if (p.VamKasrCode <= 0)
                    {
                        common.FarsiMSGBox.Show("در رديف " + Convert.ToString((i + 1)) + " کد کسر وام نامعتبر است");
                        return null;
                    }
                    if (p.VamAccount <= 0)
                    {
                        common.FarsiMSGBox.Show("در رديف " + Convert.ToString((i + 1)) + " کد حساب وام نامعتبر است");
                        return null;
                    }
                }
                // Any value other than 1 or 2 is rejected, including 0 from an empty or unparsable
                // cell.
                if ((p.Form3Type != 1) && (p.Form3Type != 2))
                {
                    common.FarsiMSGBox.Show("در رديف " + Convert.ToString((i + 1)) + " نوع فرم 3 نامعتبر است");
                    return null;
                }
                // Contains keeps each list free of duplicates. A row that has no deduction code
                // still adds 0; for example, a row without the second amount puts 0 into VamCodes
                // once.
                if (!Regions.Contains(p.RegionId)) Regions.Add(p.RegionId);
                if (!PareSahamCodes.Contains(p.PareSahamKasrCode)) PareSahamCodes.Add(p.PareSahamKasrCode);
                if (!VamCodes.Contains(p.VamKasrCode)) VamCodes.Add(p.VamKasrCode);

                // A record is added only after it passes every check above, so the returned list
                // holds the rows in file order.
                list.Add(p);
            }
            if (list.Count == 0)
            {
                common.FarsiMSGBox.Show("فایل خالی است");
                return null;
            }

            return list;
        }
    }
}
