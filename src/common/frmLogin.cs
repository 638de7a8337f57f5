/*
 * Runs the login screen for the loan system and gates entry on a license list built in memory. The
 * constructor does several things: it sets the application identity, writes a packed check file
 * for the report generator, makes sure a user exists, and fills exceptionList with region code,
 * region name and stop date entries. frmLogin_Load tests the database connection, rebuilds the
 * menu and rule tables when MenuGroups is missing, and seeds a first user into an empty Users
 * table. button1_Click checks the user and password against Users, loads the user's rules and
 * writes a per-user info file. It then matches the LoanCenter row against exceptionList and checks
 * the stop date and the saved current date before opening frmMain modally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using LoanCenter.SystemSettings;
using LoanCenter.Properties;

namespace common
{
    public partial class frmLogin : Form
    {

        /// <summary>
        /// Filled only by the constructor and read only in button1_Click, where an entry counts
        /// only if both RegionCode and RegionName match the database. Several entries share a code
        /// with different names, and some names repeat under another code. Each such pair is its
        /// own license with its own StopDate. FindIndex returns the first match, so if a code and
        /// name pair were added twice, only the earlier StopDate would ever be used.
        /// </summary>
        private List<exceptionClass> exceptionList = new List<exceptionClass>();
        private bool IsFirstTime = false;
        /// <summary>
        /// Everything here runs before the form is shown, so the check file, the default user and
        /// the full exceptionList all exist before frmLogin_Load or any click handler runs.
        /// </summary>
        public frmLogin(bool IsFirstTime)
        {
            InitializeComponent();
            this.IsFirstTime = IsFirstTime;
            // systemName is part of appinfo below, so changing it changes the security code given
            // to the report generator and written to the check file.
            vars.systemName = "LoanCash";
            vars.systemTitle = "سیستم مدیریت مالی تعاونی های اعتبار";
            Text = "ورود به سيستم " + vars.systemTitle;
            // Restores the name that button1_Click saved after the last successful login, so the
            // user only has to type a password.
            if (LoanCenter.Properties.Settings.Default.LatestUserName != null)
            {
                username.Text = LoanCenter.Properties.Settings.Default.LatestUserName;
            }
            // InstallPath is taken from the working directory, not the executable's folder; the
            // check file below is written relative to that same directory.
            vars.InstallPath = Directory.GetCurrentDirectory();

            string appinfo = "at" + vars.systemName + "vas";

            // SecurityCode and the Code column below both come from the same appinfo.GetHashCode
            // call within one process, so the value in memory and the value in the file always
            // agree for that run.
            ReaportGenerator.ReaportManager.SecurityCode = appinfo.GetHashCode();

            // Builds a one-table, one-row DataSet named dtx holding the system name and the hash
            // code. It is packed with DataPacker and overwrites CheckReaport on every start.
            System.Data.DataSet dscode = new System.Data.DataSet();
            DataTable dt = new DataTable("dtx");
            dt.Columns.Add("SysName");
            dt.Columns.Add("Code");
            DataRow dr = dt.NewRow();
            dr["SysName"] = vars.systemName;
            dr["Code"] = appinfo.GetHashCode().ToString();
            dt.Rows.Add(dr);
            dscode.Tables.Add(dt);
            File.WriteAllBytes(Directory.GetCurrentDirectory() + "\\CheckReaport", DataPacker.PackDataSet(dscode));
            // When the user store reports no user, user 1 with password 1 is created through
            // UserManager; frmLogin_Load later seeds the database Users table separately if it is
            // empty.
            UserManager my = new UserManager(Common.Functions.filename);
            if (!my.HasUser())
            {
                my.UpdateUser("1", "1", UserType.NormalUser, "نامشخص", "نامشخص");
            }
             
            var timenum = DateTimeManager.GetTimeLong(DateTimeManager.GetNowDate());
            var timenum2 = DateTimeManager.GetNowTime();


            // Each entry's name goes through removeAllSpace, Trim and RepairFarsiText, and
            // button1_Click runs the database name through the same two helpers. A new entry must
            // therefore be typed so that both sides normalize to the identical string, or
            // FindIndex will miss it.
            exceptionClass ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار کارکنان اداره آموزش و پرورش شهرستان بناب").Trim());
            // RegionCode is compared with the LoanCenter Code column after long.TryParse, so
            // leading zeros or spaces in the database value don't matter as long as it parses.
            ex.RegionCode = 1861;
            // StopDate is compared with DateTimeManager.GetDateLong(DateTime.Now). Login is
            // refused once today's value is greater, and a warning appears when GetDateDiff gives
            // fewer than 30 days.
            ex.StopDate = 14050401;

            exceptionList.Add(ex);


            // A fresh exceptionClass is needed for every entry because the list keeps references.
            // Reassigning fields on the previous object would change the entry already added
            // instead of creating a new one.
            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار کارکنان اداره آموزش و پرورش عجب شیر").Trim());
            ex.RegionCode = 1859;
            ex.StopDate = 14051001;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("کانون بازنشستگان مراغه").Trim());
            ex.RegionCode = 1857;
            ex.StopDate = 14050727;

            exceptionList.Add(ex);



            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("تعاونی اعتبار ناحیه 1 سنندج").Trim());
            ex.RegionCode = 5801;
            ex.StopDate = 14050401;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق وام ضروری فرهنگیان داریون").Trim());
            ex.RegionCode = 2304;
            ex.StopDate = 14041201;

            exceptionList.Add(ex);







            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق وام بازنشستگان شیراز").Trim());
            ex.RegionCode = 2300;
            ex.StopDate = 14050918;

            exceptionList.Add(ex);

            // This entry has the same RegionCode as the one above but a different name, so a
            // database with this code matches whichever of the two names its LoanCenter row holds
            // and gets that entry's StopDate.
            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق امداد بازنشستگان شیراز").Trim());
            ex.RegionCode = 2300;
            ex.StopDate = 14050131;

            exceptionList.Add(ex);



            // This code is also used by another entry earlier and by another one further down,
            // each with its own name and StopDate.
            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق جامع تعاون ناحیه 4 شیراز").Trim());
            ex.RegionCode = 2304;
            ex.StopDate = 14050230;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق پیوند").Trim());
            ex.RegionCode = 2943;
            ex.StopDate = 14041201;

            exceptionList.Add(ex);



            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق قرض الحسنه فرهنگ آموزش و پرورش نقده").Trim());
            ex.RegionCode = 2943;
            ex.StopDate = 14041201;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار کارکنان آموزش و پرورش نقده").Trim());
            ex.RegionCode = 2943;
            ex.StopDate = 14011225;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار کارکنان آموزش و پرورش شهرستان نقده").Trim());
            ex.RegionCode = 2943;
            ex.StopDate = 14041225;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق بازنشستگی کشوری نقده").Trim());
            ex.RegionCode = 2943;
            ex.StopDate = 14041025;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق پس انداز ازدواج").Trim());
            ex.RegionCode = 1728;
            ex.StopDate = 14041215;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق همیار فرهنگیان").Trim());
            ex.RegionCode = 1728;
            ex.StopDate = 14041215;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق پشتیبان معلم").Trim());
            ex.RegionCode = 1728;
            ex.StopDate = 14041215;

            exceptionList.Add(ex);

            // These three entries repeat the three names just above under the neighbouring code,
            // so either code is accepted with any of those names.
            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق پس انداز ازدواج").Trim());
            ex.RegionCode = 1729;
            ex.StopDate = 14041215;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق همیار فرهنگیان").Trim());
            ex.RegionCode = 1729;
            ex.StopDate = 14041215;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق پشتیبان معلم").Trim());
            ex.RegionCode = 1729;
            ex.StopDate = 14041215;

            exceptionList.Add(ex);



            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق قرض الحسنه شهید رجایی آموزش و پرورش ناحیه 3 اصفهان(عادی)").Trim());
            ex.RegionCode = 1703;
            ex.StopDate = 14050201;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق قرض الحسنه شهید رجایی آموزش و پرورش ناحیه 3 اصفهان(سفر)").Trim());
            ex.RegionCode = 1703;
            ex.StopDate = 14050201;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق قرض الحسنه شهید رجایی آموزش و پرورش ناحیه 3 اصفهان(ازدواج)").Trim());
            ex.RegionCode = 1703;
            ex.StopDate = 14050201;

            exceptionList.Add(ex);



            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق سياحتي فيروزآباد").Trim());
            ex.RegionCode = 2345;
            ex.StopDate = 14041201;

            exceptionList.Add(ex);




            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار فرهنگیان شهرستان مریوان").Trim());
            ex.RegionCode = 5825;
            ex.StopDate = 14050425;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق کانون بازنشستگان فرهنگیان مریوان").Trim());
            ex.RegionCode = 5825;
            ex.StopDate = 14050120;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار فرهنگیان ابهر").Trim());
            ex.RegionCode = 5711;
            ex.StopDate = 14050430;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق قرض الحسنه بازنشستگان فرهنگیان ابهر").Trim());
            ex.RegionCode = 5711;
            ex.StopDate = 14050701;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق امداد آموزش و پرورش ابهر").Trim());
            ex.RegionCode = 5711;
            ex.StopDate = 14050320;

            exceptionList.Add(ex);






            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار فرهنگیان ناحیه 1 اردبیل").Trim());
            ex.RegionCode = 1901;
            ex.StopDate = 14041030;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق قرض الحسنه میثاق فرهنگیان اردبیل").Trim());
            ex.RegionCode = 1901;
            ex.StopDate = 14050630;

            exceptionList.Add(ex);

            // Entries whose StopDate is already below today's value still match in FindIndex but
            // are then refused by the StopDate check rather than by the not-found message.
            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار کارکنان آموزش و پرورش تسوج").Trim());
            ex.RegionCode = 1869;
            ex.StopDate = 14030415;

            exceptionList.Add(ex);



            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار فرهنگیان کامیاران").Trim());
            ex.RegionCode = 5808;
            ex.StopDate = 14041201;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق بسیج فرهنگیان شهرستان خرمدره").Trim());
            ex.RegionCode = 5712;
            ex.StopDate = 14050710;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق تعاونی اعتبار فرهنگیان شهرستان خرمدره").Trim());
            ex.RegionCode = 5712;
            ex.StopDate = 14050710;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق رفاه آموزش و پرورش خرمدره").Trim());
            ex.RegionCode = 5712;
            ex.StopDate = 14050116;

            exceptionList.Add(ex);






            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار فرهنگیان شهرستان تکاب").Trim());
            ex.RegionCode = 2935;
            ex.StopDate = 14050601;

            exceptionList.Add(ex);





            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی مسکن فرهنگیان شهرستان تکاب").Trim());
            ex.RegionCode = 2935;
            ex.StopDate = 14051001;

            exceptionList.Add(ex);




            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق قرض الحسنه حسنات و برکات جواد آباد").Trim());
            ex.RegionCode = 1273;
            ex.StopDate = 14050625;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق قرض الحسنه مهر احمد ورامین").Trim());
            ex.RegionCode = 1271;
            ex.StopDate = 14050431;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار کارکنان آموزش و پرورش شهرستان قروه").Trim());
            ex.RegionCode = 5820;
            ex.StopDate = 14050318;

            exceptionList.Add(ex);



            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق تدبیر بانوان").Trim());
            ex.RegionCode = 2931;
            ex.StopDate = 14050720;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار کارکنان آموزش و پرورش شهرستان میاندوآب").Trim());
            ex.RegionCode = 2931;
            ex.StopDate = 14041225;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار فرهنگیان مرودشت").Trim());
            ex.RegionCode = 2370;
            ex.StopDate = 14050725;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق غدیر").Trim());
            ex.RegionCode = 2540;
            ex.StopDate = 14041225;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق امداد ناحيه 4 قم").Trim());
            ex.RegionCode = 2540;
            ex.StopDate = 14041225;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق انجمن شاغلين رسمي آزمايشي پيماني").Trim());
            ex.RegionCode = 2540;
            ex.StopDate = 14041225;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق امام علی ناحيه 4 قم").Trim());
            ex.RegionCode = 2540;
            ex.StopDate = 14041225;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق بسیج ناحيه 4 قم").Trim());
            ex.RegionCode = 2540;
            ex.StopDate = 14041225;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق تربیت ناحيه 4 قم").Trim());
            ex.RegionCode = 2540;
            ex.StopDate = 14041225;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق جواد الائمه ناحيه 4 قم").Trim());
            ex.RegionCode = 2540;
            ex.StopDate = 14041225;

            exceptionList.Add(ex);



            // This run of entries shares one code and one StopDate; extending support for that
            // code means changing each entry separately.
            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق وام کانون بسیج فرهنگیان شهید رجایی ناحیه 1 قم").Trim());
            ex.RegionCode = 2531;
            ex.StopDate = 14050910;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("مساعده همکاران").Trim());
            ex.RegionCode = 2531;
            ex.StopDate = 14050910;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق امام علی (ع)آموزش و پرورش ناحیه 1 قم").Trim());
            ex.RegionCode = 2531;
            ex.StopDate = 14050910;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق جواد الائمه").Trim());
            ex.RegionCode = 2531;
            ex.StopDate = 14050910;

            exceptionList.Add(ex);



            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار کارکنان آموزش و پرورش نیشابور").Trim());
            ex.RegionCode = 1690;
            ex.StopDate = 14041215;

            exceptionList.Add(ex);





            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق قرض الحسنه تعاونی یک فرهنگیان نظر آباد").Trim());
            ex.RegionCode = 2423;
            ex.StopDate = 14050201;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("کانون بازنشستگان آموزش و پرورش نظر آباد").Trim());
            ex.RegionCode = 2423;
            ex.StopDate = 14050801;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار فرهنگیان ورامین").Trim());
            ex.RegionCode = 1271;
            ex.StopDate = 14050115;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق قرض الحسنه فرهنگیان 11 ورامین").Trim());
            ex.RegionCode = 1273;
            ex.StopDate = 14050115;

            exceptionList.Add(ex);



            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق وام کانون باز نشستگان باغبادران").Trim());
            ex.RegionCode = 1733;
            ex.StopDate = 14050230;

            exceptionList.Add(ex);





            // Entries follow one another here without blank lines; order in the list matters only
            // when a code and name pair is duplicated.
            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار فرهنگیان سقز").Trim());
            ex.RegionCode = 5818;
            ex.StopDate = 14041225;

            exceptionList.Add(ex);
            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار فرهنگیان زیویه").Trim());
            ex.RegionCode = 5834;
            ex.StopDate = 14041227;

            exceptionList.Add(ex);
            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار فرهنگیان زنجان").Trim());
            ex.RegionCode = 5700;
            ex.StopDate = 14050401;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق قرض الحسنه و پس انداز فرهنگیان زنجان").Trim());
            ex.RegionCode = 5700;
            ex.StopDate = 14050316;

            exceptionList.Add(ex);



            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق تعاون و امداد ناحیه 1 زنجان").Trim());
            ex.RegionCode = 5701;
            ex.StopDate = 14050201;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق تعاون و امداد ناحیه 2 زنجان").Trim());
            ex.RegionCode = 5702;
            ex.StopDate = 14050920;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق تعاون و امداد سلطانیه").Trim());
            ex.RegionCode = 5714;
            ex.StopDate = 14050320;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق امداد فرهنگیان طارم").Trim());
            ex.RegionCode = 5705;
            ex.StopDate = 14041101;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق امداد فرهنگیان زنجان رود").Trim());
            ex.RegionCode = 5731;
            ex.StopDate = 14050820;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق امداد فرهنگیان ایجرود").Trim());
            ex.RegionCode = 5734;
            ex.StopDate = 14040920;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق امداد و تعاون فرهنگیان شهرستان خدابنده").Trim());
            ex.RegionCode = 5723;
            ex.StopDate = 14050801;

            exceptionList.Add(ex); 
             
            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاوني اعتبار کارکنان آموزش و پرورش شهرستان بانه").Trim());
            ex.RegionCode = 5811;
            ex.StopDate = 14050401;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق وام کانون بازنشستگان استان قم").Trim());
            ex.RegionCode = 2500;
            ex.StopDate = 14050501;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("عضویت کانون بازنشستگان استان قم").Trim());
            ex.RegionCode = 2500;
            ex.StopDate = 14050501;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق کارگشا کانون بازنشستگان آموزش و پرورش قم").Trim());
            ex.RegionCode = 2500;
            ex.StopDate = 14050420;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق امداد اداره کل آموزش و پرورش استان زنجان").Trim());
            ex.RegionCode = 5700;
            ex.StopDate = 14041215;

            exceptionList.Add(ex);



            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق امام علی (ع) فرهنگیان منطقه 19 تهران").Trim());
            ex.RegionCode = 1119;
            ex.StopDate = 14041110;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("کانون بازنشستگان آموزش و پرورش رامهرمز").Trim());
            ex.RegionCode = 3649;
            ex.StopDate = 14050401;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("کانون بازنشستگان آموزش و پرورش هفتکل").Trim());
            ex.RegionCode = 3670;
            ex.StopDate = 14051001;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق قرض الحسنه نوید نبی جوادآباد").Trim());
            ex.RegionCode = 1273;
            ex.StopDate = 14050602;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("کانون بازنشستگان جوادآباد").Trim());
            ex.RegionCode = 1273;
            ex.StopDate = 14050602;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق قرض الحسنه صالحین بازنشستگان").Trim());
            ex.RegionCode = 1273;
            ex.StopDate = 14050602;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی مصرف فرهنگیان خلخال").Trim());
            ex.RegionCode = 1917;
            ex.StopDate = 14050315;

            exceptionList.Add(ex);




            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی چند منظوره اقتصاد فرهنگیان زنجان").Trim());
            ex.RegionCode = 6892;
            ex.StopDate = 14050201;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق مديران").Trim());
            ex.RegionCode = 2304;
            ex.StopDate = 14050401;

            exceptionList.Add(ex);



            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق ثامن رامهرمز").Trim());
            ex.RegionCode = 3649;
            ex.StopDate = 14050401;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق اعتبار فرهنگیان قرچک").Trim());
            ex.RegionCode = 1272;
            ex.StopDate = 14050515;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق رفاه فرهنگیان قرچک").Trim());
            ex.RegionCode = 1272;
            ex.StopDate = 14050525;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("تعاونی اعتبار کارکنان آموزش و پرورش گلبهار").Trim());
            ex.RegionCode = 1646;
            ex.StopDate = 14050807;

            exceptionList.Add(ex);



            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق قرض الحسنه آموزش و پرورش ناحیه 1 شیراز").Trim());
            ex.RegionCode = 2301;
            ex.StopDate = 14050825;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق قرض الحسنه آموزش و پرورش ناحیه 3 شیراز").Trim());
            ex.RegionCode = 2303;
            ex.StopDate = 14050928;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("جایگزین بازنشستگان ناحیه 3 شیراز").Trim());
            ex.RegionCode = 2399;
            ex.StopDate = 14030928;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار کارکنان اداره آموزش و پرورش شهرستان مهاباد").Trim());
            ex.RegionCode = 2927;
            ex.StopDate = 14050215;

            exceptionList.Add(ex);



            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق امداد اداره کل آموزش و پرورش استان کرمان").Trim());
            ex.RegionCode = 3800;
            ex.StopDate = 14021004;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق وام و اعتبار اداره کل آموزش و پرورش استان کرمان").Trim());
            ex.RegionCode = 3800;
            ex.StopDate = 14021108;

            exceptionList.Add(ex);





            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق وام ضروری آموزش و پرورش ناحیه 2 کرمان").Trim());
            ex.RegionCode = 3802;
            ex.StopDate = 14041007;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق وام ضروری آموزش و پرورش بم کرمان").Trim());
            ex.RegionCode = 3823;
            ex.StopDate = 14021007;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق تعاون فرهنگیان گرگان").Trim());
            ex.RegionCode = 2775;
            ex.StopDate = 14041029;

            exceptionList.Add(ex);



            // This code stands apart from the others, but it is matched exactly like any other
            // entry: code and normalized name together.
            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق سرمایه گذاری").Trim());
            ex.RegionCode = 9000;
            ex.StopDate = 14021210;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق امداد ناحیه 2 اردبیل").Trim());
            ex.RegionCode = 1902;
            ex.StopDate = 14040125;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("تعاونی اعتبار شاهین دژ").Trim());
            ex.RegionCode = 2933;
            ex.StopDate = 14050130;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار کارکنان آموزش و پرورش بخش کشاورز").Trim());
            ex.RegionCode = 2952;
            ex.StopDate = 14030130;

            exceptionList.Add(ex);



            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق وام کانون بازنشستگان آموزش و پرورش رامسر").Trim());
            ex.RegionCode = 2045;
            ex.StopDate = 14050401;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق تعاون ناحیه 2 شیراز").Trim());
            ex.RegionCode = 2302;
            ex.StopDate = 14050829;

            exceptionList.Add(ex);
            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق رفاه صدرا").Trim());
            ex.RegionCode = 2323;
            ex.StopDate = 14050829;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق تسهیلات طرح نگین میثاق 2 کانون").Trim());
            ex.RegionCode = 5890;
            ex.StopDate = 14040307;

            exceptionList.Add(ex); 

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق تعاون ناحیه 2 قم").Trim());
            ex.RegionCode = 2532;
            ex.StopDate = 14040525;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق بازنشستگان ساوجبلاغ").Trim());
            ex.RegionCode = 2421;
            ex.StopDate = 14050606;

            exceptionList.Add(ex);

            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق وام اداره آموزش و پرورش درودزن").Trim());
            ex.RegionCode = 2376;
            ex.StopDate = 14050827;

            exceptionList.Add(ex);


            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار کارکنان آموزش و پرورش سردشت").Trim());
            ex.RegionCode = 2940;
            ex.StopDate = 14041003;

            exceptionList.Add(ex);



            // Last entry; after this the constructor ends and the list is never changed again
            // during the form's life.
            ex = new exceptionClass();
            ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace("شرکت تعاونی اعتبار کارکنان آموزش و پرورش بوکان").Trim());
            ex.RegionCode = 2929;
            ex.StopDate = 14050210;

            exceptionList.Add(ex);
        }

        private void checkSecurity()
        {
        }
        /// <summary>
        /// Exit button. It tries to log a logout event, but any exception from the log is swallowed
        /// so the application still closes. Application.Exit then ends the message loop for every
        /// open form.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                EventsLogManager.SaveEvent(new EventsLogClass("کاربران", "خروج از سيستم", 0, 0, EventLogOperation.Logout));
            }
            catch { }
            Close();
            Application.Exit();
        }



        /// <summary>
        /// Main login path. Connection check, then schema repair, then user lookup, then password
        /// check, then rules, then info file, then the license and date checks, then frmMain. Each
        /// failure shows a message and returns, leaving the login form open.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            long CurrentDate;


            // Read before any checks so the value saved at the last login can be compared with
            // today further down.
            CurrentDate = LoanCenter.Properties.Settings.Default.CurrentDate;
            ConnectionManager conM = new ConnectionManager(Common.Functions.filename);
            // If the connection fails, the settings dialog is shown. Login continues only when the
            // dialog ends in NEXT_STATE and a second TestConnection succeeds; otherwise the click
            // simply returns.
            if (!conM.TestConnection())
            {
                frmSetDatabaseConnection f = new frmSetDatabaseConnection();
                f.ShowInTaskbar = true;
                f.ShowDialog();
                if (f.winState != vars.NEXT_STATE)
                {
                    return;
                }
                if(!conM.TestConnection()) 
                    return;
            }


            // One DBAccess instance serves every query in this method. Its condition, field list
            // and order-by persist between calls, which is why RemoveCondition, ResetFieldCount
            // and RemoveOrderBy are called before each new statement.
            DBAccess db = commonFunction.getDB("Users");

            DatabaseUpdater dbM=new DatabaseUpdater();

            // Same rebuild as frmLogin_Load, run again here in case the table is still missing.
            // Users is dropped first and then recreated together with menus, rules and the
            // per-user link tables, in the same order as in frmLogin_Load.
            if (!dbM.ExistTable("MenuGroups"))
            {
                db.ExecuteSQL("DROP TABLE Users");

                dbM.MenuGroupsRepair(db);
                dbM.MenusRepair(db, false);
                dbM.RulesRepair(db);
                dbM.RuleDefaultMenusRepair(db);
                dbM.UsersRepair(db);
                dbM.UserRulesRepair(db);
                dbM.UserMenusRepair(db);
            }
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();
            // Widens two-digit document years: a docYear of 2 becomes 1302 and 99 becomes 1399.
            // Rows with 0, negative values or values above 99 are untouched. Running this on every
            // login is harmless because updated rows no longer satisfy docYear<=99.
            db.ExecuteSQL("update SalaryFileDocs set docYear=1300+docYear where docYear<=99 and docYear >0 ");

            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();
            db.SetTableName("Users");
            // The name is trimmed and lowercased, and single quotes are doubled so they stay
            // inside the SQL literal; for example o'k becomes o''k. The N prefix makes the literal
            // Unicode so Persian user names compare correctly.
            db.SetCondition("Username=N'" + username.Text.Trim().ToLower().Replace("'", "''") + "'");
            System.Data.DataSet ds = db.GetDataSet();
            // No matching row means an unknown user; focus returns to the user name box and the
            // DBAccess state is cleared before the method ends.
            if (commonFunction.isDataSetEmpty(ds))
            {
                username.Focus();
                FarsiMSGBox.Show("نام کاربر معتبر نمي باشد");

                db.Clear();
            }
            else
            {
                // Common.CF.Hash of the typed password must equal the stored Password column; this
                // is the same hash used when users are seeded or reset in frmLogin_Load.
                string hashpassword = Common.CF.Hash(password.Text);
                if (!ds.Tables[0].Rows[0]["Password"].ToString().Equals(hashpassword))
                {
                    // The user file brings back a password only over the password 1 that frmLogin_Load
                    // resets users to; a password changed since is not overwritten by the old one.
                    if (!ds.Tables[0].Rows[0]["Password"].ToString().Equals(Common.CF.Hash("1")) || !CheckUserFile())
                    {
                        password.Focus();
                        FarsiMSGBox.Show("کلمه عبور معتبر نمي باشد");

                        db.Clear();
                        return;
                    }
                    else
                    {
                        // Reached only when the stored hash is that of 1 and CheckUserFile
                        // accepted the typed password. The condition from the user lookup is still
                        // set, so this Update writes CF.Hash of the typed password for that user,
                        // after CheckUserFile's own update.
                        db.AddString("Password", hashpassword);
                        db.Update();
                    }


                }
                // Variables.User must be filled before CreateUserInfoFile runs, because that
                // method builds its path and row from these fields.
                Variables.User = new UserDetail();
                Variables.User.Username = username.Text.ToLower().Trim();
                Variables.User.FirstName = ds.Tables[0].Rows[0]["FirstName"].ToString();
                Variables.User.LastName = ds.Tables[0].Rows[0]["LastName"].ToString();
                db.SetTableName("UserRules");
                db.SetCondition("Username=N'" + username.Text.Trim().Replace("'", "''") + "'");
                ds = db.GetDataSet();
                if (!commonFunction.isDataSetEmpty(ds))
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Each RuleId integer is cast straight to the Rules enum; a value with no
                        // named member is still added as a number.
                        Variables.User.rules.Add((Rules)Convert.ToInt32(dr["RuleId"].ToString()));
                    }
                }



                // Written before the box is cleared, so the file records what was just typed.
                // CheckUserFile compares against this file on a later login when the database
                // password has been reset to 1.
                CreateUserInfoFile(password.Text);
                password.Text = "";

                vars.username = username.Text.Trim();

                // Saved only after the user and password checks pass, so the constructor prefills
                // the name of the last user who got this far.
                LoanCenter.Properties.Settings.Default.LatestUserName = username.Text.Trim();
                LoanCenter.Properties.Settings.Default.Save();
              
                db.RemoveCondition();
                db.ResetFieldCount();
                db.RemoveOrderBy();
                db.SetTableName("LoanCenter");
                // Only the first LoanCenter row is read; any further rows have no effect on the
                // license check.
                db.SelectSql = "select top 1 * from LoanCenter";
                System.Data.DataSet dsRegion = db.GetDataSet();
                // With no LoanCenter row there is nothing to match against exceptionList, so login
                // stops here with a message.
                if (commonFunction.isDataSetEmpty(dsRegion))
                {
                    FarsiMSGBox.Show("کد منطقه به همراه مجوز آن ثبت نشده است لطفا با شماره تلفن 02155501234-02155501235 تماس بگیرید");
                    db.Clear();
                    dsRegion = null;
                    return;
                }
                exceptionClass ex = new exceptionClass();


                // If Code doesn't parse, TryParse leaves RegionCode at 0. No entry uses 0, so such
                // a database always gets the invalid version message below.
                long.TryParse(dsRegion.Tables[0].Rows[0]["Code"].ToString(), out ex.RegionCode);
                ex.RegionName = commonFunction.RepairFarsiText(Common.CF.removeAllSpace(dsRegion.Tables[0].Rows[0]["Name"].ToString().Trim()));


                // Both parts must match. A code present in the list with a different name, or a
                // name under another code, gives -1.
                var r = exceptionList.FindIndex(a => a.RegionCode == ex.RegionCode && a.RegionName == ex.RegionName);


                if (r < 0)
                {
                    FarsiMSGBox.Show("نگارش سیستم شما معتبر نیست لطفا با شماره تلفن 02155501234-02155501235 تماس بگیرید.");
                    db.Clear();
                    dsRegion = null;
                    return;
                }
                // The comparison is strict, so on the stop date itself login still succeeds; it
                // fails from the next date value on.
                if (exceptionList[r].StopDate < DateTimeManager.GetDateLong(DateTime.Now))
                {
                    FarsiMSGBox.Show("زمان پشتیبانی شما به اتمام رسیده است لطفا با شماره تلفن 02155501234-02155501235 تماس بگیرید.");
                    db.Clear();
                    db.DisConnect();
                    dsRegion = null;
 
                    return;

                }

                // The stored date only moves forward: if it is earlier than today it is replaced
                // by today and saved.
                if (CurrentDate < DateTimeManager.GetDateLong(DateTime.Now))
                {
                    LoanCenter.Properties.Settings.Default.CurrentDate = DateTimeManager.GetDateLong(DateTime.Now);
                    LoanCenter.Properties.Settings.Default.Save();
                    CurrentDate = LoanCenter.Properties.Settings.Default.CurrentDate;
                }
                // If the stored date is still later than today, the machine clock is behind the
                // last recorded login and login is refused until the date is corrected.
                if (CurrentDate > DateTimeManager.GetDateLong(DateTime.Now))
                {
                    FarsiMSGBox.Show("تاریخ جاری سیستم شما اشتباه می باشد آن را بروز کنید یا با شماره تلفن 02155501234-02155501235  تماس بگیرید.");
                    db.Clear();
                    db.DisConnect();
                    dsRegion = null;
                    return;

                }

                // The days between StopDate and today decide the reminder. Below 30 the message
                // shows the count, but login continues; the expired case was already rejected
                // above.
                var d = DateTimeManager.GetDateDiff(exceptionList[r].StopDate, DateTimeManager.GetDateLong(DateTime.Now));
                if (d < 30)
                {
                    FarsiMSGBox.Show("تا پایان قرارداد شما " + d.ToString() + "روز باقی مانده است." + "\n" + "جهت تمدید پشتیبانی با شماره تلفن 02155501234-02155501235 تماس بگیرید.");
                }
                db.RemoveCondition();
                db.RemoveOrderBy();
                db.ResetFieldCount();
                // Runs on every successful login: members flagged SuspendState=1 that still have a
                // positive MembershipEndDate get that date cleared to NULL.
                db.ExecuteSQL("update  member set MembershipEndDate=NULL where SuspendState=1 and MembershipEndDate>0");
                dsRegion = null;
                ds=null;
                db.Clear();
                db.DisConnect();

                
              


                // frmMain runs modally while the login form is hidden. MustBeClose is set to true
                // first, so unless frmMain sets it to false the application exits when frmMain
                // closes; if it does, the login form reappears for another login.
                LoanCenter.frmMain f = new LoanCenter.frmMain();
                f.MustBeClose = true;
                f.ShowAccesAbleMessage = true;
                this.Hide();
                f.Focus();
                f.ShowDialog();
                if (!f.MustBeClose)
                {
                    Show();
                }
                else
                {
                    Close();
                    Application.Exit();
                }
            }
        }
        /// <summary>
        /// Replaces any existing User_&lt;name&gt;.info in the install path with a packed DataSet
        /// holding one UserInfo row of user name, password as given, first name and last name. It
        /// reads Variables.User, so it must run after the user has been loaded.
        /// </summary>
        public static void CreateUserInfoFile(string password)
        {

            string filePath = commonFunction.getInstallPath() + "\\User_" + Variables.User.Username + ".info";
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            System.Data.DataSet ds = new System.Data.DataSet("User");
            DataTable dt = new DataTable("UserInfo");
            dt.Columns.Add("Username");
            dt.Columns.Add("Password");
            dt.Columns.Add("FirstName");
            dt.Columns.Add("LastName");
            DataRow dr = dt.NewRow();
            dr["Username"] = Variables.User.Username;
            dr["Password"] = password;
            dr["FirstName"] = Variables.User.FirstName;
            dr["LastName"] = Variables.User.LastName;
            dt.Rows.Add(dr);
            ds.Tables.Add(dt);
            File.WriteAllBytes(filePath, DataPacker.PackDataSet(ds));

        }
        /// <summary>
        /// Returns false when the file is missing, when its stored password differs from the typed
        /// one, or when anything throws, such as an unreadable file or a table with no rows. On a
        /// match it writes a hashed password for the user and returns true, and the caller then
        /// stores CF.Hash of the same password.
        /// </summary>
        private bool CheckUserFile()
        {
            string filePath = commonFunction.getInstallPath() + "\\User_" + username.Text.Trim() + ".info";
            if (!File.Exists(filePath))
            {
                return false;
            }
            try
            {
                DataTable dt = DataPacker.UnpackData(File.ReadAllBytes(filePath)).Tables[0];
                if (!dt.Rows[0]["Password"].ToString().Equals(password.Text))
                {
                    return false;
                }

                DBAccess db = commonFunction.getDB("Users");
                db.SetCondition("Username=N'" + username.Text.Trim().ToLower().Replace("'", "''") + "'");
                db.AddString("Password", commonFunction.GetHashString(commonFunction.HashString(password.Text)));
                db.Update();
                return true;
            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// Runs once when the form loads, before any login attempt. It verifies the connection,
        /// drops and rebuilds the menu and rule tables when needed, creates the first user in an
        /// empty Users table, and resets passwords for old database versions.
        /// </summary>
        private void frmLogin_Load(object sender, EventArgs e)
        {
            ConnectionManager conM = new ConnectionManager(Common.Functions.filename);
            // Unlike button1_Click, a cancelled dialog with a still failing connection ends the
            // application. If the dialog returns NEXT_STATE, no exit happens here, and the
            // TestConnection below guards the rest.
            if (!conM.TestConnection())
            {
                frmSetDatabaseConnection f = new frmSetDatabaseConnection();
                f.ShowInTaskbar = true;
                f.ShowDialog();
                if (f.winState != vars.NEXT_STATE)
                {
                    if (!conM.TestConnection()) Application.Exit();
                    
                }
            }


            
            if (conM.TestConnection())
            {

                DBAccess db = commonFunction.getDB("Users");
                DatabaseUpdater dbM = new DatabaseUpdater();

                try
                {

                    // All statements in this try share one catch. The first one that throws skips
                    // every later statement in the block, and the error is ignored, so how far
                    // this block gets depends on the existing schema.
                    db.SetCondition("Accesslevels=0");
                    db.GetDataSet();
                    db.RemoveCondition();

                    db.ExecuteSQL("DROP TABLE SystemSetting");
                    db.ExecuteSQL("ALTER TABLE Users DROP constraint FK_User_LoanCenter");


                    db.ExecuteSQL("DROP TABLE MenuGroups");
                    db.ExecuteSQL("DROP TABLE RuleDefaultMenus");
                    db.ExecuteSQL("DROP TABLE Rules");
                }
                catch { }

                db.RemoveCondition();
                // If MenuGroups is gone, either because the block above dropped it or because it
                // never existed, Users and Menus are dropped and the menu, rule and user tables
                // are rebuilt. The Menus drop has no catch, so an error there leaves this handler.
                if (!dbM.ExistTable("MenuGroups"))
                {
                    try
                    {
                        db.ExecuteSQL("DROP TABLE Users");
                    }
                    catch { }
                    db.ExecuteSQL("DROP TABLE Menus");

                    dbM.MenuGroupsRepair(db);
                    dbM.MenusRepair(db, false);
                    dbM.RulesRepair(db);
                    dbM.RuleDefaultMenusRepair(db);
                    dbM.UsersRepair(db);
                    dbM.UserRulesRepair(db);
                    dbM.UserMenusRepair(db);
                }
                db.RemoveCondition(); 
                db.ResetFieldCount();
                db.RemoveOrderBy();
                db.SetTableName("Users");
                // With no users at all, user 1 is created with the hash of 1, given Rule1 and
                // Rule3, and given every menu that is a default for either rule; DISTINCT keeps a
                // menu shared by both rules from being inserted twice. frmShowFirstUser is then
                // shown.
                if (db.GetCount() == 0)
                {
                    string hashpassword = "1";
                    hashpassword = Common.CF.Hash(hashpassword);
                    db.AddString("Username", "1");
                    db.AddString("Password", hashpassword);
                    db.AddString("FirstName", "نا مشخص");
                    db.AddString("LastName", "");
                    db.Insert();

                    db.ResetFieldCount();
                    db.SetTableName("UserRules");

                    db.AddString("Username", "1");
                    db.AddInteger("RuleId", (int)Rules.Rule1);
                    db.Insert();


                    db.ResetFieldCount();
                    db.SetTableName("UserRules");

                    db.AddString("Username", "1");
                    db.AddInteger("RuleId", (int)Rules.Rule3);
                    db.Insert();

                    string sql = "INSERT INTO UserMenus (Username, MenuKey)  " +
                                     "(SELECT DISTINCT N'1', MenuKey FROM Menus WHERE MenuKey IN (SELECT MenuKey FROM RuleDefaultMenus WHERE  " +
                                        " (RuleId=" + ((int)Rules.Rule1).ToString() + " )" +
                                        "OR(RuleId=" + ((int)Rules.Rule3).ToString() + ") ))";
                    db.ExecuteSQL(sql);

                    db.Clear();
                    Common.frmShowFirstUser f = new Common.frmShowFirstUser();
                    f.ShowDialog();


                }
                // For databases older than this version number, the condition is removed just
                // before the Update, so every Users row gets the hash of 1. This is the reset that
                // lets CheckUserFile restore passwords on the next login.
                if (dbM.GetDatabaseVersion() < 13900124)
                {
                    db.ResetFieldCount();
                    db.RemoveCondition();
                    db.RemoveOrderBy();
                    string hashpassword = "1";
                    hashpassword = Common.CF.Hash(hashpassword);
                    db.SetTableName("Users");
                    db.AddString("Password", hashpassword);
                    db.Update();

                }
            }
        }
        /// <summary>
        /// Ctrl+Alt+Shift with KeyValue 107 opens the current date dialog. Every key except Return
        /// goes to CF.HandleKeyDown, and Return with no modifiers submits the login as if the
        /// button were clicked; Return with any modifier does nothing.
        /// </summary>
        private void frmLogin_KeyDown(object sender, KeyEventArgs e)
        {
            string strKeyCode = "";
            strKeyCode = e.KeyCode.ToString().ToUpper();
            if (e.Alt == true && e.Control == true && e.Shift == true && e.KeyValue == 107)
            {
                frmSetCurrenDate f = new frmSetCurrenDate();
                f.ShowDialog();
            }

            if (e.KeyCode != Keys.Return) CF.HandleKeyDown(this, sender, e);
            
   
            if (e.Alt == false && e.Control == false && e.Shift == false && e.KeyCode == Keys.Return)
            {
                button1_Click(sender, e);
            }
            
        }



        /// <summary>
        /// Minimize control; the form is minimized instead of closed.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }


        /// <summary>
        /// Drag state: isInMove is set while the mouse button is down, and xx, yy hold the grab
        /// point in form coordinates so each move is measured from that point.
        /// </summary>
        private bool isInMove = false;
        private int xx = 0;
        private int yy = 0;
        private void frmWarning_MouseDown(object sender, MouseEventArgs e)
        {
            isInMove = true;
            xx = e.X;
            yy = e.Y;
        }

        private void frmWarning_MouseUp(object sender, MouseEventArgs e)
        {
            isInMove = false;
        }

        /// <summary>
        /// Moves the form by the pointer's offset from the grab point, clamped to the primary
        /// screen's working area. For example, with Width 400, a working width of 1920, Left 1500
        /// and dx 30, the sum 1930 is not below 1920, so Left is set to 1520 and dx becomes 0.
        /// Moving left or up with Left or Top already at or below 0 pins that edge at 0.
        /// </summary>
        private void frmWarning_MouseMove(object sender, MouseEventArgs e)
        {
            if (!isInMove) return;
            Screen s = Screen.PrimaryScreen;
            int dx = e.X - xx;
            int dy = e.Y - yy;
            if (dx > 0)
            {
                if (this.Left + this.Width + dx < s.WorkingArea.Width)
                {

                }
                else
                {
                    dx = 0;
                    this.Left = s.WorkingArea.Width - this.Width;
                }
            }
            else if (dx < 0)
            {
                if (this.Left > 0)
                {

                }
                else
                {
                    dx = 0;
                    this.Left = 0;
                }
            }

            if (dy > 0)
            {
                if (this.Top + this.Height + dy < s.WorkingArea.Height)
                {
                }
                else
                {
                    dy = 0;
                    this.Top = s.WorkingArea.Height - this.Height;
                }
            }
            else if (dy < 0)
            {
                if (this.Top > 0)
                {
                }
                else
                {
                    dy = 0;
                    this.Top = 0;
                }
            }
            this.Left += dx;
            this.Top += dy;



        }

        /// <summary>
        /// The user name box uses its own text as a placeholder. On entry, the placeholder is
        /// cleared and the text turns blue; a real name equal to the placeholder would be cleared
        /// as well.
        /// </summary>
        private void username_Enter(object sender, EventArgs e)
        {
            TextBox t = (TextBox)sender;
            if (t.Text.Trim().Equals("نام کاربر"))
            {
                t.Text = "";
                t.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// If nothing but spaces was typed, the placeholder comes back in dark gray. That text then
        /// stays in the box, so a click on login would look it up as a user name.
        /// </summary>
        private void username_Leave(object sender, EventArgs e)
        {
            TextBox t = (TextBox)sender;
            if (t.Text.Trim().Equals(""))
            {
                t.Text = "نام کاربر";
                t.ForeColor = Color.DarkGray;
            }
        }

        /// <summary>
        /// The mask is switched on only when the placeholder is removed, so typed characters show
        /// as asterisks while the placeholder itself stays readable.
        /// </summary>
        private void password_Enter(object sender, EventArgs e)
        {
            TextBox t = (TextBox)sender;
            if (t.Text.Trim().Equals("کلمه عبور"))
            {
                t.Text = "";
                t.ForeColor = Color.Blue;
                t.PasswordChar = '*';
            }
        }

        /// <summary>
        /// Setting PasswordChar to the null character turns masking off so the restored placeholder
        /// is shown as plain text.
        /// </summary>
        private void password_Leave(object sender, EventArgs e)
        {
            TextBox t = (TextBox)sender;
            if (t.Text.Trim().Equals(""))
            {
                t.Text = "کلمه عبور";
                t.ForeColor = Color.DarkGray;
                t.PasswordChar = '\0';
            }
        }
    }
}
