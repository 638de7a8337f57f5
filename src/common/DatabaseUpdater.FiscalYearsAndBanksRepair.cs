/*
 * Brings an existing database up to the tables and seed rows the program needs, checking before
 * each change so that a rerun does not add the same row or table twice. Two fiscal-year rows are
 * inserted only when no row with their start date exists. Four bank tables are created only when
 * they are missing. The menu-group table is created and filled from an install file, and then a
 * fixed set of group keys is inserted or overwritten. Every method works through the caller's
 * DBAccess, whose condition, order-by and field list can persist between uses, so each method
 * clears them before building its own query or insert.
 */
using System;
using System.Data;
using System.IO;
using common;



namespace common
{   
	internal partial class DatabaseUpdater
    {
        /// <summary>
        /// Does nothing at all when the fiscalYears table is absent. Otherwise each of the two
        /// years is handled on its own, so a database that already has year 1400 but not 1401 gets
        /// only the 1401 row.
        /// </summary>
        private void FiscalYearsRepair(DBAccess db)
        {
            // Clears any filter or ordering left on the shared db so that it does not bleed into
            // the lookup below.
            db.RemoveCondition();
            db.RemoveOrderBy();
            if (ExistTable("fiscalYears"))
            {
                long fiscalYearId = 0;

                // Presence is judged by startDate alone. A row with this start date but a
                // different title or end date counts as present and is left unchanged.
                db.SelectSql = "select * from fiscalyears where startDate=14000101 ";
                DataSet dataSet = db.GetDataSet();
                if (dataSet.Tables[0].Rows.Count == 0)
                {
                    db.RemoveCondition();
                    db.RemoveOrderBy();
                    // The field list must be empty before AddInteger and AddString build the row.
                    // Otherwise fields left from earlier work would be sent with this Insert.
                    db.ResetFieldCount();
                    db.SetTableName("fiscalYears");
                    // The new id comes from GetProperValue as a long and is narrowed with
                    // Convert.ToInt32, which throws OverflowException for values outside the int
                    // range.
                    fiscalYearId = db.GetProperValue("fiscalYearId");
                    db.AddInteger("fiscalYearId", Convert.ToInt32(fiscalYearId));
                    db.AddString("title", "سال مالی 1400");
                    // startDate and endDate are eight-digit integers whose first four digits match
                    // the year in the title. For example, 14000101 and 14001229 both begin with
                    // 1400.
                    db.AddInteger("startDate", 14000101);
                    db.AddInteger("endDate", 14001229);
                    db.Insert();
                    // Leaves the field list empty after the insert so that the next block, or the
                    // next caller, starts clean.
                    db.ResetFieldCount();
                }

                // The condition and field list are reset again before the second lookup, mirroring
                // the first block.
                db.RemoveCondition();
                db.ResetFieldCount();
                db.SelectSql = "select * from fiscalyears where startDate=14010101 ";
                dataSet = db.GetDataSet();
                if (dataSet.Tables[0].Rows.Count == 0)
                {
                    db.RemoveCondition();
                    db.RemoveOrderBy();
                    db.ResetFieldCount();
                    db.SetTableName("fiscalYears");
                    fiscalYearId = db.GetProperValue("fiscalYearId");
                    db.AddInteger("fiscalYearId", Convert.ToInt32(fiscalYearId));
                    db.AddString("title", "سال مالی 1401");
                    db.AddInteger("startDate", 14010101);
                    db.AddInteger("endDate", 14011229);
                    db.Insert();
                    db.ResetFieldCount();
                }
            }
        }
        /// <summary>
        /// Creates the table only when it is missing and never alters an existing one. Column
        /// changes made to this statement therefore reach only databases that do not have the table
        /// yet. The key (docId, accountId, isDebtor) allows one row per account and side within a
        /// document.
        /// </summary>
        public void BankCoveragesRepair(DBAccess db)
        {
            string tableName = "BankCoverages";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();



            if (!(ExistTable(tableName)))
            {
                string query = "CREATE TABLE [dbo].[BankCoverages]( " +
                            " [docId] bigint NOT NULL, " +
                            " [accountId] bigint NOT NULL, " +
                            " [isDebtor] tinyint NOT NULL, " +
                            " [amount] [bigint] NOT NULL, " +
                            " [issueDate] [int] NOT NULL, " +
                            " [issueTime] [int] NOT NULL, " +
                            " [fiscalYearId] [int] NOT NULL,  " +
                            "CONSTRAINT [PK_BankCoverages] PRIMARY KEY CLUSTERED  " +
                            " ( " +
                            " [docId] ASC, " +
                            " [accountId] ASC, " +
                            " [isDebtor] ASC " +
                             ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] " +
                            ") ON [PRIMARY] ";
                db.ExecuteSQL(query);

            }

        }
        /// <summary>
        /// Same key as BankCoverages but without issueDate and issueTime. Like the others, an
        /// existing table is left exactly as it is.
        /// </summary>
        public void BankCoveragesManualRepair(DBAccess db)
        {
            string tableName = "BankCoveragesManual";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!(ExistTable(tableName)))
            {
                string query = "CREATE TABLE [dbo].[BankCoveragesManual]( " +
                            " [docId] bigint NOT NULL, " +
                            " [accountId] bigint NOT NULL, " +
                            " [isDebtor] tinyint NOT NULL, " +
                            " [amount] [bigint] NOT NULL, " +
                            " [fiscalYearId] [int] NOT NULL,  " +
                            "CONSTRAINT [PK_BankCoveragesManual] PRIMARY KEY CLUSTERED  " +
                            " ( " +
                            " [docId] ASC, " +
                            " [accountId] ASC, " +
                            " [isDebtor] ASC " +
                             ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] " +
                            ") ON [PRIMARY] ";
                db.ExecuteSQL(query);

            }

        }
        /// <summary>
        /// This table has no primary key, so nothing at the database level stops duplicate rows.
        /// The remain column is stored beside amount rather than computed here.
        /// </summary>
        public void BankInfoRepair(DBAccess db)
        {
            string tableName = "BankInfo";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();



            if (!(ExistTable(tableName)))
            {
                string query = "CREATE TABLE [dbo].[BankInfo]( " +
                            " [issueTime] [int] NOT NULL, " +
                            " [issueDate] [int] NOT NULL, " +
                            " [operationKind] nvarchar(4) NOT NULL, " +
                            " [amount] bigint NOT NULL, " +
                            " [remain] bigint NOT NULL, " +
                            " [title] nvarchar(200) NOT NULL, " +
                            " [extraInfo] nvarchar(200) NOT NULL, " +
                            " [fiscalYearId] [int] NOT NULL, " +
                            " [rowOrder] [int] NOT NULL " +
                             ") ON [PRIMARY] ";
                db.ExecuteSQL(query);

            }

        }
        /// <summary>
        /// Unlike BankInfo, this table carries accountId and has no time, date, remain or extraInfo
        /// columns. It also has no key.
        /// </summary>
        public void BankInfoManualRepair(DBAccess db)
        {
            string tableName = "BankInfoManual";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();



            if (!(ExistTable(tableName)))
            {
                string query = "CREATE TABLE [dbo].[BankInfoManual]( " +
                            " [operationKind] nvarchar(4) NOT NULL, " +
                            " [amount] bigint NOT NULL, " +
                            " [title] nvarchar(200) NOT NULL, " +
                            " [accountId] [bigint] NOT NULL, " +
                            " [fiscalYearId] [int] NOT NULL, " +
                            " [rowOrder] [int] NOT NULL " +
                            ") ON [PRIMARY] ";
                db.ExecuteSQL(query);

            }

        }
        /// <summary>
        /// Seeding from the install file happens only on the run that creates the table. The fixed
        /// groups below are checked on every run, whether or not the table was just created.
        /// </summary>
        public void MenuGroupsRepair(DBAccess db)
        {
            string tableName = "MenuGroups";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!(ExistTable(tableName)))
            {
                string query = "CREATE TABLE [dbo].[MenuGroups](" +
                        "	[GroupKey] [nvarchar](100) NOT NULL," +
                        "	[Title] [nvarchar](250) NOT NULL," +
                        "	[ToolTipText] [nvarchar](250) NOT NULL," +
                        "	[RowOrder] [int] NOT NULL," +
                        " CONSTRAINT [PK_MenuGroups] PRIMARY KEY CLUSTERED " +
                        "( " +
                        "	[GroupKey] ASC" +
                        ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] " +
                        ") ON [PRIMARY] ";

                db.ExecuteSQL(query);

                // The install file is read only when the table was just created. A missing file
                // makes File.ReadAllBytes throw, which stops this method before any rows are
                // inserted.
                DataSet dsInstall = DataPacker.UnpackData(System.IO.File.ReadAllBytes(commonFunction.getInstallPath() + "\\MenuAndRules.info"));


                foreach (DataRow dr in dsInstall.Tables[tableName].Rows)
                {
                    long rowOrder;
                    // TryParse leaves rowOrder at 0 when the text is not a number. For example, an
                    // empty RowOrder cell is stored as 0.
                    long.TryParse(dr["RowOrder"].ToString(), out rowOrder);
                    // Each text value has its single quotes doubled, so a title containing ' stays
                    // inside its N'...' literal. rowOrder is written as a bare number.
                    db.ExecuteSQL("INSERT INTO MenuGroups ([GroupKey],[Title],[ToolTipText],[RowOrder]) VALUES(N'" + dr["GroupKey"].ToString().Replace("'", "''") + "', N'" + dr["Title"].ToString().Replace("'", "''") + "', N'" + dr["ToolTipText"].ToString().Replace("'", "''") + "', " + rowOrder.ToString() + ")");
                }
            }

            db.RemoveCondition();
            db.SelectSql = "select * from MenuGroups where [GroupKey]='RequestGroup'";
            DataSet dsCheck = db.GetDataSet();

            // RequestGroup is only added when missing. An existing RequestGroup row keeps whatever
            // title and order it already has, unlike the groups handled below.
            if (!commonFunction.isDataSetEmpty(dsCheck))
            {
            }
            else
            {
                db.ExecuteSQL("INSERT INTO MenuGroups ([GroupKey],[Title],[ToolTipText],[RowOrder]) VALUES('RequestGroup', N'درخواست های پایگاه', N'درخواست های پایگاه', 13)");
            }


            // From here on, each group is inserted when absent and otherwise overwritten. Title,
            // tooltip and RowOrder are put back to these fixed values even if they were changed in
            // the table. For example, ReportsGroup always ends with RowOrder 6.
            db.SelectSql = "select * from MenuGroups where [GroupKey]='ReportsGroup'";
            dsCheck = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(dsCheck))
                db.ExecuteSQL("INSERT INTO MenuGroups ([GroupKey],[Title],[ToolTipText],[RowOrder]) VALUES('ReportsGroup', N'گزارشات', N'گزارشات', 6)");
            else
                db.ExecuteSQL("update MenuGroups set [GroupKey]='ReportsGroup' ,[Title]=N'گزارشات' ,[ToolTipText]=N'گزارشات', [RowOrder]=6  where [GroupKey]='ReportsGroup' ");


            db.SelectSql = "select * from MenuGroups where [GroupKey]='SettingsGroup'";
            dsCheck = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(dsCheck))
                db.ExecuteSQL("INSERT INTO MenuGroups ([GroupKey],[Title],[ToolTipText],[RowOrder]) VALUES('SettingsGroup', N'تنظیمات', N'تنظیمات', 7)");
            else
                db.ExecuteSQL("update MenuGroups set [GroupKey]='SettingsGroup' ,[Title]=N'تنظیمات' ,[ToolTipText]=N'تنظیمات', [RowOrder]=7  where [GroupKey]='SettingsGroup' ");

            db.SelectSql = "select * from MenuGroups where [GroupKey]='SupportGroup'";
            dsCheck = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(dsCheck))
                db.ExecuteSQL("INSERT INTO MenuGroups ([GroupKey],[Title],[ToolTipText],[RowOrder]) VALUES('SupportGroup', N'امور پشتیبانی', N'امور پشتیبانی', 8)");
            else
                db.ExecuteSQL("update MenuGroups set [GroupKey]='SupportGroup' ,[Title]=N'امور پشتیبانی' ,[ToolTipText]=N'امور پشتیبانی', [RowOrder]=8  where [GroupKey]='SupportGroup' ");


            // The fixed orders run MemberGroup 1, VamsGroup 2, EditsGroup 3, AccountingGroup 4,
            // ReportsGroup 6, SettingsGroup 7, SupportGroup 8, BasicTablesGroup 12 and
            // RequestGroup 13. Rows from the install file keep whatever orders the file gave them.
            db.SelectSql = "select * from MenuGroups where [GroupKey]='MemberGroup'";
            dsCheck = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(dsCheck))
                db.ExecuteSQL("INSERT INTO MenuGroups ([GroupKey],[Title],[ToolTipText],[RowOrder]) VALUES('MemberGroup', N'امور اعضاء', N'امور اعضاء', 1)");
            else
                db.ExecuteSQL("update MenuGroups set [GroupKey]='MemberGroup' ,[Title]=N'امور اعضاء' ,[ToolTipText]=N'امور اعضاء', [RowOrder]=1  where [GroupKey]='MemberGroup' ");


            db.SelectSql = "select * from MenuGroups where [GroupKey]='VamsGroup'";
            dsCheck = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(dsCheck))
                db.ExecuteSQL("INSERT INTO MenuGroups ([GroupKey],[Title],[ToolTipText],[RowOrder]) VALUES('VamsGroup', N'وام و سرمایه', N'وام و سرمایه', 2)");
            else
                db.ExecuteSQL("update MenuGroups set [GroupKey]='VamsGroup' ,[Title]=N'وام و سرمایه' ,[ToolTipText]=N'وام و سرمایه', [RowOrder]=2  where [GroupKey]='VamsGroup' ");


            db.SelectSql = "select * from MenuGroups where [GroupKey]='EditsGroup'";
            dsCheck = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(dsCheck))
                db.ExecuteSQL("INSERT INTO MenuGroups ([GroupKey],[Title],[ToolTipText],[RowOrder]) VALUES('EditsGroup', N'تغییرات', N'تغییرات', 3)");
            else
                db.ExecuteSQL("update MenuGroups set [GroupKey]='EditsGroup' ,[Title]=N'تغییرات' ,[ToolTipText]=N'تغییرات', [RowOrder]=3  where [GroupKey]='EditsGroup' ");


            db.SelectSql = "select * from MenuGroups where [GroupKey]='AccountingGroup'";
            dsCheck = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(dsCheck))
                db.ExecuteSQL("INSERT INTO MenuGroups ([GroupKey],[Title],[ToolTipText],[RowOrder]) VALUES('AccountingGroup', N'امور مالی', N'امور مالی', 4)");
            else
                db.ExecuteSQL("update MenuGroups set [GroupKey]='AccountingGroup' ,[Title]=N'امور مالی' ,[ToolTipText]=N'امور مالی', [RowOrder]=4  where [GroupKey]='AccountingGroup' ");


            // This is the last fixed group. After it, the db still holds the last SelectSql and
            // any state set here, so the next user of db is responsible for resetting it.
            db.SelectSql = "select * from MenuGroups where [GroupKey]='BasicTablesGroup'";
            dsCheck = db.GetDataSet();
            if (commonFunction.isDataSetEmpty(dsCheck))
                db.ExecuteSQL("INSERT INTO MenuGroups ([GroupKey],[Title],[ToolTipText],[RowOrder]) VALUES('BasicTablesGroup', N'عملیات عمومی', N'عملیات عمومی', 12)");
            else
                db.ExecuteSQL("update MenuGroups set [GroupKey]='BasicTablesGroup' ,[Title]=N'عملیات عمومی' ,[ToolTipText]=N'عملیات عمومی', [RowOrder]=12  where [GroupKey]='BasicTablesGroup' ");
        }

    }
}
