/*
 * Builds the navigation panel of a Janus ExplorerBar from menu-group and menu rows that the
 * database grants to the current user. CreateMenu is the entry point. It calls GetGroups and
 * GetMenus, which each query through commonFunction.getDB with a user-filtered SQL condition, then
 * pairs each menu with its group by group key. GetNewRightMenusToAdd stands apart: it returns a
 * fixed in-code list of menu definitions and never touches the database. Both queries read
 * Variables.User, so a user must be set before CreateMenu runs.
 */
using System;
using System.Collections.Generic;
using Janus.Windows.ExplorerBar;
using System.Data;
using common;

namespace Common
{
    public class ShowMenu
    {
        /// <summary>
        /// Clears the bar and rebuilds it, so repeated calls leave no stale groups. Groups come in
        /// RowOrder order. Menus are sorted by GroupKey, then RowOrder, so the items inside each
        /// group also keep RowOrder. Each group scans the whole menu list, so the work grows as
        /// groups × menus. If both queries return nothing, the bar is left empty.
        /// </summary>
        public void CreateMenu(ExplorerBar ex)
        {
            ex.Groups.Clear();

            List<MenuGroupClass> groups = GetGroups();
            List<MenuClass> menus = GetMenus();

            // One ExplorerBarGroup is built per group row, keyed by the database group key so that
            // a clicked item can be traced back to its group.
            foreach (MenuGroupClass mg in groups)
            {
                ExplorerBarGroup bm = new ExplorerBarGroup(mg.Title);
                bm.Key = mg.Key;
                bm.ToolTipText = mg.ToolTipText;

                foreach (MenuClass m in menus)
                {
                    // Menus belong to a group only on an exact, case-sensitive string match of
                    // GroupKey. Any menu whose GroupKey matches no loaded group is never shown.
                    if (!m.GroupKey.Equals(mg.Key)) continue;
                    // These three keys are held back from the panel even when the user holds them
                    // in UserMenus, so they never appear as buttons here.
                    if (m.Key.ToString() == "RestoreLoanRemain") continue;
                    if (m.Key.ToString() == "SetUnMemberLoanAmount") continue;
                    if (m.Key.ToString() == "SetOtherMemberCapitalAmount") continue;

                    // The item Key is the MenuKey string, which is what a click handler on the bar
                    // receives to tell which menu was chosen.
                    ExplorerBarItem itmp = new ExplorerBarItem();
                    itmp.ItemType = ItemType.Button;
                    itmp.Key = m.Key;
                    itmp.Text = m.Title;
                    itmp.ToolTipText = m.ToolTipText;

                    bm.Items.Add(itmp);
                }

                // A group is added only if at least one item survived the filters. For example, a
                // group whose only menus are the three skipped keys produces no empty header.
                if (bm.Items.Count > 0)
                {
                    ex.Groups.Add(bm);
                }
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside the quoted N'...' literal of the
        /// conditions below. For example, O'Neil becomes O''Neil. A null value becomes an empty
        /// string, which yields the literal N''.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Loads only those groups that contain at least one menu with IsExplorerMenu=1 that is
        /// also listed in UserMenus for the current username. Rows come back ordered by RowOrder
        /// and are mapped to MenuGroupClass as (GroupKey, Title, ToolTipText).
        /// </summary>
        private List<MenuGroupClass> GetGroups()
        {
            DBAccess AccessDB = commonFunction.getDB("MenuGroups");
            // Nested subqueries: UserMenus limits the rows to the user's menu keys, and Menus
            // limits them again to explorer menus and turns them into group keys. The whole string
            // is passed as the WHERE condition for the MenuGroups table.
            string goStr = "(GroupKey IN (SELECT GroupKey FROM Menus WHERE (IsExplorerMenu=1)AND(MenuKey IN (SELECT MenuKey FROM UserMenus WHERE Username=N'" + SqlEscape(Variables.User.Username) + "'))))";
            AccessDB.SetCondition(goStr);
            AccessDB.SetOrderBy("RowOrder");
            DataSet ds = AccessDB.GetDataSet();
            AccessDB.Clear();

            List<MenuGroupClass> newList = new List<MenuGroupClass>();
            // An empty result gives an empty list rather than null, so callers can iterate without
            // checking.
            if (commonFunction.isDataSetEmpty(ds)) return newList;

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                MenuGroupClass tmp = new MenuGroupClass(dr["GroupKey"].ToString(), dr["Title"].ToString(), dr["ToolTipText"].ToString());
                newList.Add(tmp);
            }

            return newList;

        }

        /// <summary>
        /// Loads every menu listed in UserMenus for the current username. Unlike GetGroups, this
        /// condition has no IsExplorerMenu filter, so CreateMenu shows every granted menu that
        /// falls in a loaded group. Each row becomes MenuClass(GroupKey, MenuKey, Title,
        /// ToolTipText).
        /// </summary>
        public List<MenuClass> GetMenus()
        {
            DBAccess AccessDB = commonFunction.getDB("Menus");
            string goStr = "(MenuKey IN (SELECT MenuKey FROM UserMenus WHERE Username=N'" + SqlEscape(Variables.User.Username) + "'))";
            AccessDB.SetCondition(goStr);
            // Sorting by GroupKey first, then RowOrder, is what gives each group's items their
            // display order in CreateMenu.
            AccessDB.SetOrderBy("GroupKey, RowOrder");
            DataSet ds = AccessDB.GetDataSet();
            AccessDB.Clear();

            List<MenuClass> newList = new List<MenuClass>();
            if (commonFunction.isDataSetEmpty(ds)) return newList;

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                MenuClass tmp = new MenuClass(dr["GroupKey"].ToString(), dr["MenuKey"].ToString(), dr["Title"].ToString(), dr["ToolTipText"].ToString());
                newList.Add(tmp);
            }

            return newList;
           
        }

        /// <summary>
        /// Linear search of dt for the first row whose menuId text equals mId. It returns that
        /// row's itemCode as text, or an empty string when no row matches or the table has no rows.
        /// </summary>
        private string GetMenuGroupKey(DataTable dt, string mId)
        {
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["menuId"].ToString().Equals(mId))
                    return dr["itemCode"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Returns a newly built list of 53 menu definitions in the order written, each as (group
        /// key, menu key, title, tooltip). It does no database access and no per-user filtering,
        /// and each call creates new objects, so callers may change the result freely.
        /// </summary>
        public List<MenuClass> GetNewRightMenusToAdd()
        {      

            List<MenuClass> newList = new List<MenuClass>();
            // The tmp variable is reused only as a name. Each entry is a separate new MenuClass
            // instance added to the list before tmp is reassigned.
            MenuClass tmp = new MenuClass("EditsGroup", "EditShredShareGroups", "تصحیح پاره سهم گروهی", "تصحیح پاره سهام گروهی");
            newList.Add(tmp);
            tmp = new MenuClass("VamsGroup", "VamBillConflicts", "بررسی مغايرت هاي وام با صورتحساب", "بررسی مغايرت هاي وام با صورتحساب");
            newList.Add(tmp);
            tmp = new MenuClass("VamsGroup", "VamZamenState", "بررسی ميزان کسر از ضامن", "بررسی ميزان کسر از ضامن");
            newList.Add(tmp);
            tmp = new MenuClass("MemberGroup", "ViewFullBill", "مشاهده صورتحساب کامل اعضاء", "مشاهده صورتحساب کامل اعضاء");
            newList.Add(tmp);
            tmp = new MenuClass("AccountingGroup", "ViewBankCoverage", "مشاهده مغايرت بانکی", "مشاهده مغايرت بانکی");
            newList.Add(tmp);
            tmp = new MenuClass("EditsGroup", "SaveUnMembersGhestPaymented", "ثبت اقساط واريزي اعضاء متفرقه", "ثبت اقساط واريزي اعضاء متفرقه");
            newList.Add(tmp);
            tmp = new MenuClass("EditsGroup", "SaveUnMembersPareSahamPaymented", "ثبت پار سهام واريزي اعضاء متفرقه", "ثبت پار سهام واريزي اعضاء متفرقه");
            newList.Add(tmp);
            tmp = new MenuClass("EditsGroup", "IncreaseAllMemberCapital", "افزايش گروهی سپرده اعضاء", "افزايش گروهی سپرده اعضاء");
            newList.Add(tmp);
            tmp = new MenuClass("EditsGroup", "IncreaseMemberCapital", "افزايش سپرده اعضاء", "افزايش سپرده اعضاء");
            newList.Add(tmp);
            tmp = new MenuClass("EditsGroup", "DeactiveMeberOfRegion", "تجزیه یک منطقه", "خارج کردن کل اعضای یک منطقه");
            newList.Add(tmp);
            tmp = new MenuClass("RequestGroup", "RequestVam", "درخواست وام", "مدیریت درخواست وام های رسیده از پایگاه");
            newList.Add(tmp);
            tmp = new MenuClass("RequestGroup", "FishPaid", "فیش های پرداخت شده", "مدیریت فیش های پرداخت شده رسیده از پایگاه");
            newList.Add(tmp);
            tmp = new MenuClass("RequestGroup", "ChangeShredShare", "تغییرات پاره سهام", "مدیریت تغییرات پاره سهام رسیده از پایگاه");
            newList.Add(tmp);
            tmp = new MenuClass("RequestGroup", "RequestMemberShip", "درخواست های عضویت", "مدیریت درخواست های عضویت رسیده از پایگاه");
            newList.Add(tmp);
            tmp = new MenuClass("RequestGroup", "CancelMembership", "لغو عضویت های", "مدیریت لغو عضویت های رسیده از پایگاه");
            newList.Add(tmp);
            tmp = new MenuClass("VamsGroup", "SearchZemanatha", "جستجوی ضمانت\u200Cهای پرسنل", "جستجوی ضمانت\u200Cهایی که پرسنل متقبل شده\u200Cاند");
            newList.Add(tmp);
            tmp = new MenuClass("ReportsGroup", "SearchDocs", "جستجوي اسناد", "جستجوي اسناد");
            newList.Add(tmp);
            tmp = new MenuClass("SettingsGroup", "ColorSetting", "تنظيمات محیط کاربری", "تنظيمات محیط کاربری");
            newList.Add(tmp);
            tmp = new MenuClass("SettingsGroup", "SetPrintFonts", "تنظيمات کاغذ و قلم هاي چاپ", "تنظيمات کاغذ و قلم هاي چاپ");
            newList.Add(tmp);
            tmp = new MenuClass("SettingsGroup", "SetChequePrintSettingSiba", "تنظيمات چاپ چک 1", "تنظيمات چاپ چک 1");
            newList.Add(tmp);
            tmp = new MenuClass("SettingsGroup", "SetChequePrintSettingSepehr", "تنظيمات چاپ چک 2", "تنظيمات چاپ چک 2");
            newList.Add(tmp);
            tmp = new MenuClass("SettingsGroup", "SetChequePrintSettingJam", "تنظيمات چاپ چک 3", "تنظيمات چاپ چک 3");
            newList.Add(tmp);
            tmp = new MenuClass("SettingsGroup", "SetSystemDate", "ثبت تاريخ سيستم در نرم افزار", "ثبت تاريخ سيستم در نرم افزار");
            newList.Add(tmp);
            tmp = new MenuClass("SupportGroup", "setSoftWareCertificate", "ثبت مجوز نرم افزار", "ثبت مجوز نرم افزار");
            newList.Add(tmp);
            tmp = new MenuClass("SupportGroup", "ShowSystemUpdaterForm", "بروزرساني نرم افزار", "بروزرساني نرم افزار");
            newList.Add(tmp);
            tmp = new MenuClass("SupportGroup", "CompanyWebSite", "وب سايت شرکت", "وب سايت شرکت");
            newList.Add(tmp);
            tmp = new MenuClass("SupportGroup", "AnyDesk", "کنترل از راه دور", "کنترل از راه دور");
            newList.Add(tmp);
            tmp = new MenuClass("SupportGroup", "setUserNameAndPassRenvebexSms", "ثبت نام کاربری و کلمه عبور پیامک", "ثبت نام کاربری و کلمه عبور پیامک");
            newList.Add(tmp);
            tmp = new MenuClass("SupportGroup", "CreateSms", "ایجاد پیامک", "ایجاد پیامک");
            newList.Add(tmp);
            tmp = new MenuClass("SupportGroup", "SendSms", "ارسال پیامک", "ارسال پیامک");
            newList.Add(tmp);
            tmp = new MenuClass("ReportsGroup", "VarizList", "فهرست واريزيها به حساب صندوق", "فهرست واريزيها به حساب صندوق");
            newList.Add(tmp);
            tmp = new MenuClass("ReportsGroup", "NoPayGhest", "فهرست افرادی که قسط نمی دهند", "فهرست افرادی که قسط نمی دهند");
            newList.Add(tmp);
            tmp = new MenuClass("ReportsGroup", "SahamPrintForm", "چاپ برگه سهام اعضاء", "چاپ برگه سهام اعضاء");
            newList.Add(tmp);
            tmp = new MenuClass("ReportsGroup", "ReportSoodZian", "خلاصه حساب سود و زیان", "خلاصه حساب سود و زیان");
            newList.Add(tmp);
            tmp = new MenuClass("ReportsGroup", "ParesahamVSpaymentVam", "گزارش اعضاء براساس نسبت وام به پاره\u200Cسهام", "گزارش اعضاء براساس نسبت وام به پاره\u200Cسهام");
            newList.Add(tmp);
            tmp = new MenuClass("ReportsGroup", "Taraznameh", "ترازنامه", "ترازنامه");
            newList.Add(tmp);
            tmp = new MenuClass("ReportsGroup", "MemberRemainKasrCode", "مانده صورتحساب کد کسر اعضاء", "مانده صورتحساب کد کسر اعضاء");
            newList.Add(tmp);
            tmp = new MenuClass("ReportsGroup", "VamListBillAmount", "فهرست وام\u200Cها براساس صورتحساب عضو", "فهرست وام\u200Cها براساس صورتحساب عضو");
            newList.Add(tmp);
            tmp = new MenuClass("SendAndRecieveGroup", "OrganizationUnit", "دریافت واحد های سازمانی", "دریافت واحد های سازمانی");
            newList.Add(tmp);
            tmp = new MenuClass("SendAndRecieveGroup", "ConnectToCenter", "ارتباط با پايگاه اینترنتی", "ارتباط با پايگاه اینترنتی");
            newList.Add(tmp);
            tmp = new MenuClass("SendAndRecieveGroup", "ExcelMahtab", "تولید اکسل سامانه مهتاب", "تولید اکسل سامانه مهتاب");
            newList.Add(tmp);
            tmp = new MenuClass("AccountingGroup", "DistributeKarmozd", "تقسیم مانده کارمزد بین اعضاء", "تقسیم مانده کارمزد بین اعضاء");
            newList.Add(tmp);
            // This key contains a hyphen, unlike the other keys, so any code that matches menu
            // keys must compare the full text including the hyphen.
            tmp = new MenuClass("SendAndRecieveGroup", "SendForm-4", "تولید فایل فرم 4", "تولید فایل فرم 4");
            newList.Add(tmp);
            tmp = new MenuClass("AccountingGroup", "MergeDocs", "ادغام اسناد", "ادغام اسناد");
            newList.Add(tmp);
            tmp = new MenuClass("AccountingGroup", "DaftarElectronic", "دفتر الکترونیک", "دفتر الکترونیک");
            newList.Add(tmp);
            tmp = new MenuClass("VamsGroup", "TahatorVamSepordeh", "پایاپایی وام و سپرده", "پایاپایی وام وسپرده");
            newList.Add(tmp);
            tmp = new MenuClass("MemberGroup", "ChangeMemberRegion", "تغيير منطقه حقوق اعضاء", "تغيير منطقه حقوق اعضاء");
            newList.Add(tmp);
            tmp = new MenuClass("MemberGroup", "ChangeRemainAccountMemberRegion", "انتقال مانده حساب اعضاء بین دو منطقه", "انتقال مانده حساب اعضاء بین دو منطقه");
            newList.Add(tmp);
            tmp = new MenuClass("VamsGroup", "GetAllMemberGhest", "ثبت گروهی قسط اعضاء", "ثبت گروهی قسط اعضاء");
            newList.Add(tmp);
            tmp = new MenuClass("VamsGroup", "SaveKarmozdMonthlyDoc", "ثبت اطلاعات کارمزد ماهانه", "ثبت اطلاعات کارمزد ماهانه");
            newList.Add(tmp);
            tmp = new MenuClass("VamsGroup", "MoveReminTransaction", "انتقال مانده کدهای کسر اعضاء", "انتقال مانده کدهای کسر اعضاء");
            newList.Add(tmp);
            tmp = new MenuClass("VamsGroup", "KarmozdAmountInFiscalYear", "محاسبه کارمزد در سال مالی", "محاسبه کارمزد در سال مالی");
            newList.Add(tmp);
            // Entries are not grouped by group key: groups such as ReportsGroup and
            // AccountingGroup appear at several points in the list, so consumers needing grouping
            // must sort or filter by group key themselves.
            tmp = new MenuClass("ReportsGroup", "KarmozdTasvieh", "تسویه کارمزد اعضای با بدهی صفر", "تسویه کارمزد اعضای با بدهی صفر");
            newList.Add(tmp);

            return newList;
        }
    }

}
