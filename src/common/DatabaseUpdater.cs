/*
 * Brings a SQL Server database's schema up to the version the program expects. GetDatabaseVersion
 * reads dbVersion from the Setting table, and StartUpdate compares it with Variables.dbVersion.
 * When they match, StartUpdate only deletes invalid cheques. Otherwise it shows a progress form
 * and runs the overload, which calls every repair step in a fixed order on one shared DBAccess. It
 * then deletes invalid cheques and stores the new version. Each step shown here asks the system
 * catalog through the Exist* helpers and creates a table or adds a column only when it is missing.
 * Each helper opens its own short-lived accessor for that check.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace common
{
    partial class DatabaseUpdater
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a T-SQL string literal; for
        /// example, O'Neil becomes O''Neil. A null input returns null, and concatenating null
        /// yields an empty string, so the query then compares the name against ''.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        
        public bool ExistTable(string table)
        {
            // Strips square brackets so that [Setting] and Setting both match sys.tables.name,
            // which holds the bare name. A schema-qualified value such as dbo.Setting still will
            // not match. A null argument throws here, before any query runs.
            table = table.Replace("[", "");
            table = table.Replace("]", "");
            string sql =
                "SELECT sys.tables.[name] AS tableName " +
                " FROM   sys.tables " +
                " where (sys.tables.[name]='" + SqlEscape(table) + "')";
            // Uses a fresh accessor rather than the one the repair steps share, so a check never
            // changes that accessor's pending SQL; Clear is called on it once the count is read.
            DBAccess db = commonFunction.getDB();
            db.SelectSql = sql;

            // True when at least one row matches; a table of that name in any schema counts, and
            // case sensitivity follows the database collation.
            bool ret = db.GetCount() > 0;
            db.Clear();
            return ret;
        }
        
        /// <summary>
        /// sys.objects lists every object type, so a table, view, constraint or function with this
        /// name also makes the result true, not only a procedure.
        /// </summary>
        public bool ExistProcedure(string proc)
        {
            proc = proc.Replace("[", "");
            proc = proc.Replace("]", "");
            string sql =
                "SELECT sys.objects.[name] AS tableName " +
                " FROM   sys.objects " +
                " where (sys.objects.[name]='" + SqlEscape(proc) + "')";
            DBAccess db = commonFunction.getDB();
            db.SelectSql = sql;

            bool ret = db.GetCount() > 0;
            db.Clear();
            return ret;
        }
        
        /// <summary>
        /// The join on object_id limits the match to columns of user tables, so a column of a view
        /// with the same name is not counted.
        /// </summary>
        public bool ExistColumn(string table, string col)
        {
            table = table.Replace("[", "");
            table = table.Replace("]", "");
            col = col.Replace("[", "");
            col = col.Replace("]", "");

            // Both names go through SqlEscape after the brackets are removed, so a quote in either
            // name cannot end the literal early.
            string sql =
                "SELECT sys.columns.[name] AS colName, sys.tables.[name] AS tableName " +
                " FROM         sys.columns INNER JOIN " +
                "                   sys.tables ON sys.columns.object_id = sys.tables.object_id " +
                " where (sys.tables.[name]='" + SqlEscape(table) + "')" +
                "AND(sys.columns.[name]='" + SqlEscape(col) + "')";


            DBAccess db = commonFunction.getDB();
            db.SelectSql = sql;

            bool ret = db.GetCount() > 0;
            db.Clear();
            return ret;
        }
        
        /// <summary>
        /// Returns true only when the column exists and allows NULL. Both a missing column and a
        /// NOT NULL column give false, so the result alone cannot tell those two cases apart.
        /// </summary>
        public bool IsNullAbleColumn(string table, string col)
        {
            table = table.Replace("[", "");
            table = table.Replace("]", "");
            col = col.Replace("[", "");
            col = col.Replace("]", "");

            // The subquery resolves the table name to its object_id, so a column of that name in
            // some other table does not count.
            string sql =
                "SELECT *" +
                " FROM  sys.columns " +
                " where ([name]='" + SqlEscape(col) + "')" + 
                "AND(is_nullable=1)" +
            "AND(object_id IN (select object_id from sys.tables where [name]='" + SqlEscape(table) + "'))";

            DBAccess db = commonFunction.getDB();
            db.SelectSql = sql;

            bool ret = db.GetCount() > 0;
            db.Clear();
            return ret;
        }
        /// <summary>
        /// True when any column of the named table has is_identity=1; the result does not say which
        /// column it is.
        /// </summary>
        public bool HasIdentityColumn(string table)
        {
            table = table.Replace("[", "");
            table = table.Replace("]", "");

            string sql =
                "select * from sys.columns " +
                " where   (is_identity=1)" +
            "AND(object_id IN (select object_id from sys.tables where [name]='" + SqlEscape(table) + "')) ";

            DBAccess db = commonFunction.getDB();
            db.SelectSql = sql;

            bool ret = db.GetCount() > 0;
            db.Clear();
            return ret;
        }
        
        public bool ExistView(string view)
        {
            // Matches sys.views by exact name; the value is escaped for quotes but otherwise used
            // as given.
            string sql =
                "SELECT sys.views.[name] AS viewName " +
                " FROM   sys.views " +
                " where (sys.views.[name]='" + SqlEscape(view) + "')";
            DBAccess db = commonFunction.getDB();
            db.SelectSql = sql;

            bool ret = db.GetCount() > 0;
            db.Clear();
            return ret;
        }
        

        /// <summary>
        /// When the Setting table has no dbVersion column, the database is treated as version 1, so
        /// the full update sequence runs against it.
        /// </summary>
        public long GetDatabaseVersion()
        {
            if (!ExistColumn("Setting", "dbVersion"))
            {
                return 1;
            }

            // The accessor is bound to the Setting table, and GetLong reads the dbVersion value
            // from it before the accessor is cleared.
            DBAccess db = commonFunction.getDB("Setting");
            long v = db.GetLong("dbVersion");
            db.Clear();
            return v;
        }
        
        /// <summary>
        /// Writes Variables.dbVersion into Setting.dbVersion. StartUpdate calls this only after the
        /// whole repair sequence has returned, so a step that throws leaves the old version stored
        /// and the sequence runs again on the next start.
        /// </summary>
        public void SetDatabaseVersion()
        {
            DBAccess db = commonFunction.getDB("Setting");

            db.AddLong("dbVersion", Variables.dbVersion);

            db.Update();
            db.Clear();
        }
        
        public void StartUpdate()
        {
            // Created before the version check because both the early-return path and the
            // full-update path call DeleteInvalidCheques.
            AccountingEngin.ChequeManager mas = new AccountingEngin.ChequeManager() ;
            // This is an equality test, so a stored version that is higher than the program's
            // version also triggers the full update.
            if (Variables.dbVersion == GetDatabaseVersion())
            {
                mas.DeleteInvalidCheques();
                return;
            }
            // The overload increments progress.Value 73 times, one per step, so the bar ends full.
            // Adding a step needs this Maximum raised too, because ProgressBar throws
            // ArgumentOutOfRangeException when Value exceeds Maximum.
            frmProgress frm = new frmProgress();
            frm.TopLevel = true;
            frm.progressBar1.Value = 0;
            frm.progressBar1.Maximum = 73;
            frm.Show();
            // The update runs synchronously on the UI thread, so this lets the form paint once
            // before the long work begins.
            Application.DoEvents();

            // This one accessor is passed to every repair step, so state it carries (condition,
            // field count, ordering) is reset at the start of each step.
            DBAccess db = commonFunction.getDB();


            StartUpdate(db, frm.progressBar1, frm);
            // Disconnected before SetDatabaseVersion, which does its write through its own
            // accessor from commonFunction.getDB("Setting").
            db.DisConnect();
            mas.DeleteInvalidCheques();
            SetDatabaseVersion();
            frm.Close();
            db.Clear();
        }
        /// <summary>
        /// Runs the steps in a fixed order, and later steps depend on tables made by earlier ones.
        /// The foreign keys of OtherMemberAccounts, HeirAcountIDs, MemberAcountIDs and
        /// MemberHeirDeductionsCodes reference Member, Heir and KossooratCodes. Those tables come
        /// from MemberRepair, HeirRepair and KossooratCodesRepair, all of which run earlier.
        /// </summary>
        public void StartUpdate(DBAccess db, ProgressBar progress, frmProgress frm)
        {
            
            SettingRepair(db);
            progress.Value++;
            OrganizationUnitRepair(db);
            progress.Value++;
            PersonnelRepair(db);
            progress.Value++;
            // A false result from HeirRepair leads to RemoveDuplicateHeirs and a notice. The text
            // says duplicate heir rows were removed and listed in a file on the desktop, warns
            // that their loan and capital remainders may be wrong, and asks the user to check
            // them.
            if (!HeirRepair(db))
            {
                RemoveDuplicateHeirs();
                string msg = "در جدول وراث اطلاعات تکراری وجود داشت که توسط نرم افزار حذف گرديدند";
                msg += "\n"; msg += "\n";
                msg += "لیست اين افراد در يک فایل بر روی دسک تاپ قرار گرفتند";
                msg += "\n"; msg += "\n";
                msg += "به علت حذف بخشی از اطلاعات مربوط به اين افراد امکان اشتباه در مانده وام و سرمايه اين افراد وجود دارد"; 
                msg += "\n"; msg += "\n";
                msg += "لطفا وضعيت اين افراد را بررسي نمائيد";
                // The progress form is taken out of top-level and topmost mode so the message box
                // is not hidden behind it, then restored after the box closes.
                frm.TopLevel = false;
                frm.TopMost = false;
                FarsiMSGBox.Show(msg);
                frm.TopLevel = true;
                frm.TopMost = true;
                // Lets the form repaint after the modal message box closes, before the next step
                // blocks the UI thread again.
                Application.DoEvents();
            }
            progress.Value++;
           
            AccountRepair(db);
            progress.Value++;
            chequesRepair(db);
            progress.Value++;
            DocsRepair(db);
            progress.Value++;
            DocRowsRepair(db);
            progress.Value++;
            DocMiddlesRepair(db);
            progress.Value++;
            DocFormalsRepair(db);
            progress.Value++;
            LicenseRepair(db);
            progress.Value++;
            ConflictRepair(db);
            progress.Value++;
            CooperatingTypeRepair(db);
            progress.Value++;
            KossooratCodesRepair(db);
            progress.Value++;
            VamAmountTypesRepair(db);
            progress.Value++;
            DaftarElectronicSettingRepair(db);
            progress.Value++;
            VamsRepair(db);
            progress.Value++;
            EsterdadRepair(db);
            progress.Value++;
            // Same handling as for heirs, but for the members table: RemoveDuplicateMembers runs,
            // then a matching notice is shown while the progress form is moved out of the way.
            if (!MemberRepair(db))
            {
                RemoveDuplicateMembers();
                string msg = "در جدول اعضاء اطلاعات تکراری وجود داشت که توسط نرم افزار حذف گرديدند";
                msg += "\n"; msg += "\n";
                msg += "لیست اين افراد در يک فایل بر روی دسک تاپ قرار گرفتند";
                msg += "\n"; msg += "\n";
                msg += "به علت حذف بخشی از اطلاعات مربوط به اين افراد امکان اشتباه در مانده وام و سرمايه اين افراد وجود دارد";
                msg += "\n"; msg += "\n";
                msg += "لطفا وضعيت اين افراد را بررسي نمائيد";
                frm.TopLevel = false;
                frm.TopMost = false;
                FarsiMSGBox.Show(msg);
                frm.TopLevel = true;
                frm.TopMost = true;
                Application.DoEvents();
            }
            progress.Value++;
            FiscalYearsRepair(db);
            progress.Value++;
            VamZamenRepair(db);
            progress.Value++;
            DeductionsCodeRepair(db);
            progress.Value++;
            VamRemainViewRepair(db);
            progress.Value++;
            Form3Repair(db);
            progress.Value++;
            Form3BehindRepair(db);
            progress.Value++;
            LoanCenterRepair(db);
            progress.Value++;
            SallaryPaymentRepair(db);
            progress.Value++;
            ChoosePersonsViewRepair(db);
            progress.Value++;
            VamGhestRangeRepair(db);
            progress.Value++;
            ActiveRegionRepair(db);
            progress.Value++;
            LoanCenterPersonnelRepair(db);
            progress.Value++;
            SalaryFileDocsRepair(db);
            progress.Value++;
            SallaryFilesContentsRepair(db);
            progress.Value++;
            EventsLogRepair(db);
            progress.Value++;
            VamList_View_Repair(db);
            progress.Value++;
            EsterdadList_View_Repair(db);
            progress.Value++;
            EsterdadRequestList_View_Repair(db);
            progress.Value++;
            VamTransferRemain_View_Repair(db);
            progress.Value++;
            CapitalTransferRemain_View_Repair(db);
          
            progress.Value++;
           
            BanksSettingRepair(db);
            progress.Value++;
            SendToCenterRepair(db);
            progress.Value++;
           
            DeleteStoreProcedures(db);
            
            progress.Value++;


            LoanInterestPartsRepair(db);
            progress.Value++;

            HelpTitlesRepair(db);
            progress.Value++;
            HelpFormForwardRepair(db);
            progress.Value++;
            HelpContentRepair(db);
            progress.Value++;


            ManuallyPaymentLoanRemainRepair(db);
            progress.Value++;

            ChequeDocRelationRepair(db);
            progress.Value++;

            AreaCodeRepair(db);
            progress.Value++;


            RequestRepair(db);
            progress.Value++;

            BankCoveragesManualRepair(db);
            progress.Value++;
            BankCoveragesRepair(db);
            progress.Value++;

            BankInfoManualRepair(db);
            progress.Value++;
            BankInfoRepair(db);
            progress.Value++;

            MenuGroupsRepair(db);
            progress.Value++;

            MenusRepair(db, true);
            progress.Value++;

            RulesRepair(db);
            progress.Value++;
            RuleDefaultMenusRepair(db);
            progress.Value++;

            UsersRepair(db);
            progress.Value++;
            UserRulesRepair(db);
            progress.Value++;
            UserMenusRepair(db);
            progress.Value++;

            MemberDeductionsCodeRepair(db);
            progress.Value++;

            MemberAcountIDsRepair(db);
            progress.Value++;

            HeirAcountIDsRepair(db);
            progress.Value++;

            OtherMemberAcounts(db);
            progress.Value++;

            smsPatterns(db);
            progress.Value++;

            SmsesRepair(db);
            progress.Value++;

            LastMemberKarmozdStatesRepair(db);
            progress.Value++;

            KarmozdMonthTableRepair(db);
            progress.Value++;

            VamKarmozdStatesRepair(db);
            progress.Value++;
            VamRequestList_View_Repair(db);
            progress.Value++;
            VamRequestList2_View_Repair(db);
            progress.Value++;
            SahamForm(db);
            progress.Value++;
        }

        /// <summary>
        /// When SahamForm is missing, the table is created with all its columns. When it exists,
        /// PhoneNum, FirstName and LastName are each added only if absent, so running this again
        /// changes nothing.
        /// </summary>
        private void SahamForm(DBAccess db)
        {
            string tableName = "SahamForm";
            // These three resets open every step here, clearing what an earlier step may have left
            // on the shared accessor before any SQL is issued.
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(tableName)) 
            {
                string sql = "CREATE TABLE [dbo].[SahamForm]" +
                            "([rownumber][bigint] NULL," +
                            "[MemberNum] [nvarchar] (15) NULL," +
                            "[ID] [bigint] NOT NULL," +
                            "[PersonnelCode] [bigint] NOT NULL," +
                            "[FirstName] [nvarchar] (50) NOT NULL," +
                            "[LastName] [nvarchar] (50) NOT NULL," +
                             "[NameAndFamily] [nvarchar] (101) NOT NULL," +
                            "[FatherName] [nvarchar] (50) NOT NULL," +
                            "[NationalCode] [varchar] (20) NOT NULL," +
                            "[AccountNum] [varchar] (26) NULL," +
                            "[ShredShareAmount] [bigint] NULL," +
                            "[SahmCount] [decimal](38, 0) NULL," +
                            "[CapitalAmount] [decimal](38, 0) NULL," +
                            "[sarmaye] [decimal](38, 0) NULL," +
                            "[sepordeh] [decimal](38, 0) NULL," +
                            "[sarmayeAlalHesab] [decimal](38, 0) NULL," +
                            "[RegionID] [bigint] NOT NULL," +
                            "[RegionCode] [varchar] (10) NOT NULL," +
                            "[RegionName] [nvarchar] (150) NOT NULL," +
                            "[OldSarmaye] [decimal](38, 0) NOT NULL," +
                            "[BirthCertificate] [varchar] (20) NOT NULL," +
                            "[PlaceOfIssue] [nvarchar] (50) NOT NULL," +
                            "[BirthDate] [int] NULL," +
                            "[PhoneNum] [nvarchar] (100) NULL," +
                            "[SahmAmount] [int] NOT NULL) ON[PRIMARY]";

                db.ExecuteSQL(sql);   
            }
            else
            {
                // PhoneNum is added without a default, so rows already in the table get NULL for
                // it.
                if (!ExistColumn("SahamForm", "PhoneNum"))
                    db.ExecuteSQL("ALTER TABLE SahamForm ADD PhoneNum nvarchar(100)");

                // DEFAULT N'' WITH VALUES fills every existing row with an empty string, so old
                // rows get '' rather than NULL in the new column.
                if (!ExistColumn("SahamForm", "FirstName"))
                    db.ExecuteSQL("ALTER TABLE SahamForm ADD FirstName nvarchar(50) DEFAULT N'' WITH VALUES");

                if (!ExistColumn("SahamForm", "LastName"))
                    db.ExecuteSQL("ALTER TABLE SahamForm ADD LastName nvarchar(50) DEFAULT N'' WITH VALUES");


                
            }
        }
        /// <summary>
        /// Creates VamKarmozdStates only when missing. Id is a plain bigint with no IDENTITY, so
        /// every insert must supply it. With IGNORE_DUP_KEY = OFF, a repeated Id makes the insert
        /// fail with an error instead of being skipped.
        /// </summary>
        private void VamKarmozdStatesRepair(DBAccess db)
        {
            string tableName = "VamKarmozdStates";

            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();
            
            if (!ExistTable(tableName))
            {
                string sql = "CREATE TABLE [dbo].[VamKarmozdStates](" +
	"                            [Id] [bigint] NOT NULL," +
	"                            [VamId] [bigint] NOT NULL," +
	"                            [DocId] [bigint] NOT NULL," +
	"                            [KarmozdDivision] [tinyint] NOT NULL," +
	"                            [KasrCode] [int] NOT NULL," +
	"                            [YearNo] [int] NOT NULL," +
	"                            [MonthNo] [int] NOT NULL," +
	"                            [KarmozdAmount] [bigint] NOT NULL," +
    " CONSTRAINT [PK_VamKarmozdStates] PRIMARY KEY CLUSTERED " +
    "(" +
	"[Id] ASC" +
    ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]" +
    ") ON [PRIMARY]";

                db.ExecuteSQL(sql);
            }
        }

        /// <summary>
        /// Creates KarmozdMonthTable only when missing; its int Id is not an identity column, so
        /// callers choose the key and must keep it unique.
        /// </summary>
        private void KarmozdMonthTableRepair(DBAccess db)
        {
            string tableName = "KarmozdMonthTable";

            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(tableName))
            {
                string sql = "CREATE TABLE [dbo].[KarmozdMonthTable](" +
	"                            [Id] [int] NOT NULL," +
	"                            [DocId] [bigint] NOT NULL," +
	"                            [YearNo] [int] NOT NULL," +
	"                            [MonthNo] [int] NOT NULL," +
	"                            [State] [tinyint] NOT NULL," +
    " CONSTRAINT [PK_KarmozdMonthTable] PRIMARY KEY CLUSTERED " +
    "(" +
	"[Id] ASC" +
    ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]" +
    ") ON [PRIMARY]";

                db.ExecuteSQL(sql);
            }
        }

        private void RequestRepair(DBAccess db)
        {
            // ایجاد جداول درخواست کارمزد
            Request.CreateRequestTables(db);
            
        }


        /// <summary>
        /// Creates Smses keyed on LoacalId, which callers supply. WebId, ToNo and State are all NOT
        /// NULL with no defaults, so every insert must give values for them.
        /// </summary>
        private void SmsesRepair(DBAccess db)
        {
            string tableName = "Smses";

            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(tableName))
            {
                string sql = "CREATE TABLE [dbo].[Smses](" +
	"                            [LoacalId] [bigint] NOT NULL," +
	"                            [WebId] [bigint] NOT NULL," +
	"                            [ToNo] [bigint] NOT NULL," +
    "                            [ToName] [nvarchar](300) NOT NULL," +
    "                            [Text] [nvarchar](600) NOT NULL," +
	"                            [State] [tinyint] NOT NULL," +
	
    " CONSTRAINT [PK_Smses] PRIMARY KEY CLUSTERED " +
    "(" +
	"[LoacalId] ASC" +
    ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]" +
    ") ON [PRIMARY]";

                db.ExecuteSQL(sql);
            }

        }
        /// <summary>
        /// ID is IDENTITY(1,1), so the server numbers rows from 1 upward and inserts must leave ID
        /// out unless IDENTITY_INSERT is turned on.
        /// </summary>
        private void LastMemberKarmozdStatesRepair(DBAccess db)
        {
            string tableName = "LastMemberKarmozdStates";

            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(tableName))
            {
                string sql = "CREATE TABLE [dbo].[LastMemberKarmozdStates](" +
	"                            [ID] [bigint] IDENTITY(1,1) NOT NULL," +
	"                            [MemberId] [bigint] NOT NULL,"+
	"                            [HeirRow] [int] NOT NULL,"+
	"                            [PersonelCode] [bigint] NOT NULL,"+
	"                            [AccountId] [bigint] NOT NULL," +
	"                            [VamId] [bigint] NOT NULL,"+
	"                            [KasrCode] int NOT NULL," +
	"                            [Amount] [bigint] NOT NULL,"+
	"                            [PayMonth] [int] NOT NULL,"+
	"                            [CreateDate] [int] NOT NULL,"+
    " CONSTRAINT [PK_MemberKarmozdStates] PRIMARY KEY CLUSTERED " +
    "(" +
	"[ID] ASC" +
    ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]" +
    ") ON [PRIMARY]";

                db.ExecuteSQL(sql);
            }
        }


        /// <summary>
        /// Creates smsPatterns keyed on an int ID that callers supply; the primary key rejects a
        /// second pattern with the same ID.
        /// </summary>
        private void smsPatterns(DBAccess db)
        {
            string tableName = "smsPatterns";

            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(tableName))
            {
                string sql = "CREATE TABLE [dbo].[smsPatterns](" +
	"                            [ID] int NOT NULL," +
    "                            [SmsPatternType] smallint NOT NULL," +
    "                            [Text] nvarchar(600) NOT NULL," +
	
    " CONSTRAINT [PK_smsPaterns] PRIMARY KEY CLUSTERED "+
    "([ID] ASC)" +
    "WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]" +
    ") ON [PRIMARY]";

                db.ExecuteSQL(sql);
            }

        }

        /// <summary>
        /// The create statement and both foreign keys go in one batch through a single ExecuteSQL.
        /// MemberId and HeirId are both nullable, and foreign keys skip NULL values, so a row can
        /// point at a member, an heir, or neither. Deleting or renumbering a Member or Heir row
        /// cascades to its rows here.
        /// </summary>
        private void OtherMemberAcounts(DBAccess db)
        {
            string tableName = "OtherMemberAccounts";

            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(tableName))
            {
                string sql = "CREATE TABLE [dbo].[OtherMemberAccounts](" +
	"                            [ID] [bigint] IDENTITY(1,1) NOT NULL,"+
	"                            [MemberId] [bigint] NULL,"+
	"                            [HeirId] [bigint] NULL,"+
	"                            [AccountId] [bigint] NOT NULL," +
	"                            [AccountState] [int] NOT NULL," +
    " CONSTRAINT [PK_OtherMemberAccounts] PRIMARY KEY CLUSTERED " +
    "([ID] ASC)" +
    "WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]" +
    ") ON [PRIMARY] "+

    "ALTER TABLE [dbo].[OtherMemberAccounts]  WITH CHECK ADD  CONSTRAINT [FK_OtherMemberAccounts_Heir] FOREIGN KEY([HeirId]) "+
"REFERENCES [dbo].[Heir] ([ID]) "+
"ON UPDATE CASCADE "+
"ON DELETE CASCADE "+
"ALTER TABLE [dbo].[OtherMemberAccounts] CHECK CONSTRAINT [FK_OtherMemberAccounts_Heir] "+
"ALTER TABLE [dbo].[OtherMemberAccounts]  WITH CHECK ADD  CONSTRAINT [FK_OtherMemberAccounts_Member] FOREIGN KEY([MemberId]) "+
"REFERENCES [dbo].[Member] ([ID]) "+
"ON UPDATE CASCADE "+
"ON DELETE CASCADE "+
"ALTER TABLE [dbo].[OtherMemberAccounts] CHECK CONSTRAINT [FK_OtherMemberAccounts_Member] ";

                db.ExecuteSQL(sql);
            }
        }

        /// <summary>
        /// The Heir foreign key cascades on update and delete. The KossooratCodes key cascades only
        /// on update, so deleting a code that is still referenced here fails under the default NO
        /// ACTION.
        /// </summary>
        private void HeirAcountIDsRepair(DBAccess db)
        {
            string tableName = "HeirAcountIDs";

            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(tableName))
            {
                string sql = "CREATE TABLE [dbo].[HeirAcountIDs](" +
                    "[ID] [bigint] IDENTITY(1,1) NOT NULL," +
	"                            [HeirID] [bigint] NOT NULL," +
	"                            [HeirPersCode] [bigint] NOT NULL," +
	"                            [HeirRow] [int] NOT NULL,"+
	"                            [AccountID] [bigint] NOT NULL," +
	"                            [KossoratCodeID] [int] NOT NULL,"+
    " CONSTRAINT [PK_HeirAcountIDs] PRIMARY KEY CLUSTERED " +
    "([ID] ASC" +
    ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]" +
    ") ON [PRIMARY] "+

"ALTER TABLE [dbo].[HeirAcountIDs]  WITH CHECK ADD  CONSTRAINT [FK_HeirAcountIDs_Heir] FOREIGN KEY([HeirId]) "+
"REFERENCES [dbo].[Heir] ([ID]) "+
"ON UPDATE CASCADE "+
"ON DELETE CASCADE "+
"ALTER TABLE [dbo].[HeirAcountIDs] CHECK CONSTRAINT [FK_HeirAcountIDs_Heir] "+
"ALTER TABLE [dbo].[HeirAcountIDs]  WITH CHECK ADD  CONSTRAINT [FK_HeirAcountIDs_KossooratCodes] FOREIGN KEY([KossoratCodeID]) "+
"REFERENCES [dbo].[KossooratCodes] ([ID]) "+
"ON UPDATE CASCADE "+
"ALTER TABLE [dbo].[HeirAcountIDs] CHECK CONSTRAINT [FK_HeirAcountIDs_KossooratCodes] ";

                db.ExecuteSQL(sql);
            }
        }
        /// <summary>
        /// The same layout as HeirAcountIDs, keyed by member instead. Deleting a Member removes its
        /// rows here, and deleting a KossooratCodes row that is still in use is refused.
        /// </summary>
        private void MemberAcountIDsRepair(DBAccess db)
        {
            string tableName = "MemberAcountIDs";

            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            string sql1 = "";
            if (!ExistTable(tableName))
            {
                // The whole batch, the create plus both constraints, runs only when the table is
                // absent, so an existing table never gains missing foreign keys from this step.
                sql1 = "CREATE TABLE [dbo].[MemberAcountIDs](" +

                    "[ID] [bigint] IDENTITY(1,1) NOT NULL," +
	"                            [PersonelCode] [bigint] NOT NULL,"+
	"                            [MemberId] [bigint] NOT NULL,"+
	"                            [AccountID] [bigint] NOT NULL," +
	"                            [KossoratCodeID] [int] NOT NULL," +
                                
    " CONSTRAINT [PK_MemberAcountIDs] PRIMARY KEY CLUSTERED " +
    "([ID] ASC" +
    ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]" +
    ") ON [PRIMARY] " +

"ALTER TABLE [dbo].[MemberAcountIDs]  WITH CHECK ADD  CONSTRAINT [FK_MemberAcountIDs_KossooratCodes] FOREIGN KEY([KossoratCodeID]) "+
"REFERENCES [dbo].[KossooratCodes] ([ID])" +
"ON UPDATE CASCADE "+
"ALTER TABLE [dbo].[MemberAcountIDs] CHECK CONSTRAINT [FK_MemberAcountIDs_KossooratCodes] "+
"ALTER TABLE [dbo].[MemberAcountIDs]  WITH CHECK ADD  CONSTRAINT [FK_MemberAcountIDs_Member] FOREIGN KEY([MemberId]) "+
"REFERENCES [dbo].[Member] ([ID]) "+
"ON UPDATE CASCADE "+
"ON DELETE CASCADE "+
"ALTER TABLE [dbo].[MemberAcountIDs] CHECK CONSTRAINT [FK_MemberAcountIDs_Member]";
        


                
                db.ExecuteSQL(sql1);

            }
            sql1 = "";
        }
        
        /// <summary>
        /// Creates MemberHeirDeductionsCodes, whose memberID and HeirID are both nullable and
        /// cascade from Member and Heir. DeductionsCodeID has no foreign key, so its values are not
        /// checked against any table.
        /// </summary>
        private void MemberDeductionsCodeRepair(DBAccess db)
        {
            string tableName = "MemberHeirDeductionsCodes";

            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(tableName))
            {
                string sql = "CREATE TABLE [dbo].[MemberHeirDeductionsCodes](" +
                    "[ID] [bigint] IDENTITY(1,1) NOT NULL," +
	"                            [memberID] [bigint] NULL,"+
	"                            [HeirID] [bigint] NULL,"+
	"                            [DeductionsCodeID] [bigint] NOT NULL," +
	"                            [RemainAmount] [bigint] NOT NULL," +
	"                            [ShredShareAmount] [bigint] NOT NULL,"+
    " CONSTRAINT [PK_MemberHeirDeductionsCodes] "+
    "PRIMARY KEY CLUSTERED "+
    "(" +
    "[ID] ASC" +
    ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]"+
    ") ON [PRIMARY] "+

"ALTER TABLE [dbo].[MemberHeirDeductionsCodes]  WITH CHECK ADD  CONSTRAINT [FK_MemberHeirDeductionsCodes_Heir] FOREIGN KEY([HeirID]) "+
"REFERENCES [dbo].[Heir] ([ID]) "+
"ON UPDATE CASCADE "+
"ON DELETE CASCADE "+
"ALTER TABLE [dbo].[MemberHeirDeductionsCodes] CHECK CONSTRAINT [FK_MemberHeirDeductionsCodes_Heir] "+
"ALTER TABLE [dbo].[MemberHeirDeductionsCodes]  WITH CHECK ADD  CONSTRAINT [FK_MemberHeirDeductionsCodes_Member] FOREIGN KEY([memberID]) "+
"REFERENCES [dbo].[Member] ([ID]) "+
"ON UPDATE CASCADE "+
"ON DELETE CASCADE "+
"ALTER TABLE [dbo].[MemberHeirDeductionsCodes] CHECK CONSTRAINT [FK_MemberHeirDeductionsCodes_Member]";

                db.ExecuteSQL(sql);

            }
        }

        /// <summary>
        /// Inserts a row with the explicit ID 99889 and then deletes it. If KossooratCodes.ID is an
        /// identity column, the insert fails because identity values can't be given without
        /// IDENTITY_INSERT. The empty catch discards any failure, so nothing is reported to the
        /// caller.
        /// </summary>
        private void CheckKosooratCodesIdentity(DBAccess db)
        {
            try
            {
                db.RemoveCondition();
                db.ResetFieldCount();
                db.RemoveOrderBy();
                string sql = "";
                // The accountId column is included when it exists, given 0, so the insert succeeds
                // on tables both with and without it.
                if(ExistColumn("KossooratCodes","accountId"))
                    sql = "INSERT INTO KossooratCodes (ID, Code, IsGhest, RegionId, Comment,accountId)VALUES"+
                    "(99889,700,1, 1,N'',0)";
                else
                    sql = "INSERT INTO KossooratCodes (ID, Code, IsGhest, RegionId, Comment)VALUES"+
                    "(99889,700,1, 1,N'')";

                db.ExecuteSQL(sql);
                // Runs only if the insert succeeded; it removes the probe row so no trace of the
                // test stays in the table.
                db.ExecuteSQL("DELETE FROM KossooratCodes WHERE ID = 99889");
            }
            catch { };
        }

    
    }
}
