/*
 * Creates missing user, rule and menu-permission tables in the database through a DBAccess object,
 * and seeds Rules and RuleDefaultMenus from the packed MenuAndRules.info file in the install
 * folder. It also adjusts in-memory DataSets by adding missing setting columns and by building a
 * KossooratCodes table from DeductionsCode. CreateBackup walks the table list from GetDBTables and
 * writes each table to one or more .bak files of at most MaxRowsPerTable rows. It splits tables
 * with GetTopRows and pages through a large docFormals using a temporary table. Two index files,
 * BackupSetting.bak and BackupTablesName.bak, are written last to record version values and
 * per-table file counts. Because of the foreign keys, Rules and Menus must exist before
 * RuleDefaultMenus, and Users and Rules must exist before UserRules and UserMenus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace common
{
    partial class DatabaseUpdater
    {
        //بازسازی جدول قوانین
        public void RulesRepair(DBAccess db)
        {
            // tablename is used only for the existence check and to pick the seed table out of the
            // unpacked DataSet; the SQL text names Rules directly.
            string tablename = "Rules";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            // Nothing runs when the table already exists: columns are not checked and rows are not
            // reseeded, so changes to the seed file reach only databases where Rules is missing.
            if (!ExistTable(tablename))
            {
                string sql = "CREATE TABLE [dbo].[Rules](" +
                           "	[ID] [int] NOT NULL," +
                          "	[RuleKey] [nvarchar](100) NOT NULL," +
                          "	[Title] [nvarchar](50) NOT NULL," +
                          " CONSTRAINT [PK_Rules] PRIMARY KEY CLUSTERED " +
                          "(" +
                          "	[ID] ASC" +
                          ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]" +
                          ") ON [PRIMARY] ";

                db.ExecuteSQL(sql);

                // ReadAllBytes throws if the file is absent, and by then the empty table has
                // already been created, so a later call finds the table and skips seeding.
                byte[] data = System.IO.File.ReadAllBytes(commonFunction.getInstallPath() + "\\MenuAndRules.info");

                // The unpacked DataSet must hold a table named Rules with ID, RuleKey and Title
                // columns; otherwise ds.Tables[tablename] is null and the loop throws.
                DataSet ds = DataPacker.UnpackData(data);

                foreach (DataRow r in ds.Tables[tablename].Rows)
                {
                    // One INSERT is sent per row. ID goes in unquoted as a number, and single
                    // quotes in the text values are doubled so the N'...' literals stay closed;
                    // for example a'b becomes N'a''b'.
                    db.ExecuteSQL("INSERT INTO [Rules] ([ID],[RuleKey],[Title]) VALUES(" +
                          r["ID"].ToString() + ", N'" + r["RuleKey"].ToString().Replace("'", "''") + "', N'" + r["Title"].ToString().Replace("'", "''") + "')");
                }
            }
        }

        //بازسازی جدول قوانین پیش فرض منو ها
        public void RuleDefaultMenusRepair(DBAccess db)
        {
            string tablename = "RuleDefaultMenus";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            // As with Rules, an existing table is left as it is, and its constraints and rows are
            // not checked.
            if (!ExistTable(tablename))
            {
                string sql = "CREATE TABLE [dbo].[RuleDefaultMenus](" +
               "	[RuleId] [int] NOT NULL," +
              "	[MenuKey] [nvarchar](100) NOT NULL," +
              " CONSTRAINT [PK_RuleDefaultMenus] PRIMARY KEY CLUSTERED " +
              "(" +
              "	[RuleId] ASC," +
              "	[MenuKey] ASC" +
              ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]" +
              ") ON [PRIMARY] ";

                db.ExecuteSQL(sql);

                // Adding this key needs Menus to exist already. It has no cascade, so a MenuKey in
                // Menus cannot be deleted or changed while default rows refer to it.
                sql = "ALTER TABLE [dbo].[RuleDefaultMenus]  WITH CHECK ADD  CONSTRAINT [FK_RuleDefaultMenus_Menus] FOREIGN KEY([MenuKey])" +
              "  REFERENCES [dbo].[Menus] ([MenuKey])";
                db.ExecuteSQL(sql);

                // This key cascades, so deleting a rule or changing its ID removes or renames its
                // default menu rows.
                sql = "ALTER TABLE [dbo].[RuleDefaultMenus]  WITH CHECK ADD  CONSTRAINT [FK_RuleDefaultMenus_Rules] FOREIGN KEY([RuleId])" +
              "  REFERENCES [dbo].[Rules] ([ID])" +
              " ON UPDATE CASCADE" +
              " ON DELETE CASCADE";
                db.ExecuteSQL(sql);

                // The same seed file as in RulesRepair is read and unpacked again, this time for
                // its RuleDefaultMenus table.
                byte[] data = System.IO.File.ReadAllBytes(commonFunction.getInstallPath() + "\\MenuAndRules.info");

                DataSet ds = DataPacker.UnpackData(data);
                // Rows are inserted after both keys exist, so every RuleId must already be in
                // Rules and every MenuKey in Menus, or ExecuteSQL fails on that row; RulesRepair
                // therefore has to run before this method.
                foreach (DataRow r in ds.Tables[tablename].Rows)
                {
                    db.ExecuteSQL("INSERT INTO RuleDefaultMenus ([RuleId],[MenuKey]) VALUES(" + r["RuleId"].ToString() + ", N'" + r["MenuKey"].ToString().Replace("'", "''") + "')");
                }
            }
        }

        //بازسازی جدول کاربران
        public void UsersRepair(DBAccess db)
        {
            string tablename = "Users";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            // Only the schema is created; no user rows are seeded here.
            if (!ExistTable(tablename))
            {
                string sql = "CREATE TABLE [dbo].[Users](" +
              "	[Username] [nvarchar](50) NOT NULL," +
              "	[Password] [nvarchar](250) NOT NULL," +
              "	[FirstName] [nvarchar](25) NOT NULL," +
              "	[LastName] [nvarchar](25) NOT NULL," +
              " CONSTRAINT [PK_Users] PRIMARY KEY CLUSTERED " +
              "(" +
              "	[Username] ASC" +
              ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]" +
              ") ON [PRIMARY] ";
                db.ExecuteSQL(sql);
            }
        }

        //بازسازی جدول قوانین کاربران
        public void UserRulesRepair(DBAccess db)
        {
            string tablename = "UserRules";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(tablename))
            {
                // The composite key on Username and RuleId lets a user hold each rule only once.
                string sql = "CREATE TABLE [dbo].[UserRules](" +
                      "	[Username] [nvarchar](50) NOT NULL," +
                     "	[RuleId] [int] NOT NULL," +
                     " CONSTRAINT [PK_UserRules] PRIMARY KEY CLUSTERED " +
                     "(" +
                     "	[Username] ASC," +
                     "	[RuleId] ASC" +
                     ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]" +
                     ") ON [PRIMARY] ";

                db.ExecuteSQL(sql);

                // Deleting a rule or changing its ID is carried into UserRules by the cascade.
                sql = "ALTER TABLE [dbo].[UserRules]  WITH CHECK ADD  CONSTRAINT [FK_UserRules_Rules] FOREIGN KEY([RuleId])" +
                    "  REFERENCES [dbo].[Rules] ([ID])" +
                      " ON UPDATE CASCADE" +
                     " ON DELETE CASCADE";
                db.ExecuteSQL(sql);

                // Renaming or deleting a user in Users updates or removes that user's rule rows.
                sql = "ALTER TABLE [dbo].[UserRules]  WITH CHECK ADD  CONSTRAINT [FK_UserRules_Users] FOREIGN KEY([Username])" +
            "  REFERENCES [dbo].[Users] ([Username])" +
             " ON UPDATE CASCADE" +
             " ON DELETE CASCADE";
                db.ExecuteSQL(sql);
            }
        }

        //بازسازی جدول منوهای کاربران
        public void UserMenusRepair(DBAccess db)
        {
            string tablename = "UserMenus";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(tablename))
            {
                // The composite key on Username and MenuKey lets a user hold each menu only once.
                string sql = "CREATE TABLE [dbo].[UserMenus](" +
              "	[Username] [nvarchar](50) NOT NULL," +
              "	[MenuKey] [nvarchar](100) NOT NULL," +
              " CONSTRAINT [PK_UserMenus] PRIMARY KEY CLUSTERED " +
              "(" +
              "	[Username] ASC," +
              "	[MenuKey] ASC" +
              ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]" +
              ") ON [PRIMARY] ";

                db.ExecuteSQL(sql);

                // Unlike the Menus key on RuleDefaultMenus, this one cascades, so menu changes
                // flow into user menu rows.
                sql = "ALTER TABLE [dbo].[UserMenus]  WITH CHECK ADD  CONSTRAINT [FK_UserMenus_Menus] FOREIGN KEY([MenuKey])" +
           "  REFERENCES [dbo].[Menus] ([MenuKey])" +
            " ON UPDATE CASCADE" +
           " ON DELETE CASCADE";
                db.ExecuteSQL(sql);

                // The Users key cascades too, so renaming or deleting a user updates or clears
                // that user's menus.
                sql = "ALTER TABLE [dbo].[UserMenus]  WITH CHECK ADD  CONSTRAINT [FK_UserMenus_Users] FOREIGN KEY([Username])" +
            "  REFERENCES [dbo].[Users] ([Username])" +
             " ON UPDATE CASCADE" +
            " ON DELETE CASCADE";
                db.ExecuteSQL(sql);
            }

            // This cleanup runs on every call, even when UserMenus already exists. It deletes
            // parent to child: docrows without a doc, then docmiddles without a docrow (including
            // rows just removed), then docformals without a docmiddle. One call therefore clears a
            // whole chain; for example, a removed doc loses its rows, their middles and those
            // middles' formals in a single pass.
            db.ExecuteSQL("delete from docrows where docid not in (select docid from docs) " +
                          "delete from docmiddles where docrowid not in (select docrowid from docrows) " +
                          "delete from docformals where docmiddleid not in (select docmiddleid from docmiddles)");
        }

        //بازگرداندن وجود ستونی در جدولی از یک دیتابست با توجه به نام ستون
        public bool ExistColumn(DataTable dt, string col)
        {
            // Brackets are stripped and both sides are lower-cased, so "[ID]" matches a column
            // named id. A table with no columns gives false.
            col = col.Replace("[", "");
            col = col.Replace("]", "");
            foreach (DataColumn cl in dt.Columns)
            {
                if (cl.ColumnName.ToLower().Equals(col.ToLower()))
                    return true;
            }
            return false;
        }

        //بازگرداندن وجود جدولی در یک دیتابست با توجه به نام جدول
        public bool ExistTable(DataSet ds, string table)
        {
            // After the brackets are stripped, a bracketed name such as "[LoanCenter-Personnel]"
            // matches a table named LoanCenter-Personnel in any letter case.
            table = table.Replace("[", "");
            table = table.Replace("]", "");
            foreach (DataTable dt in ds.Tables)
            {
                if (dt.TableName.ToLower().Equals(table.ToLower()))
                    return true;
            }
            return false;
        }

        // اضافه کردن ستونی جدید به جدول
        public void AddColumn(ref DataTable dt, string colName, Type type, object value)
        {
            // The new column is appended after the existing ones. DataColumnCollection.Add throws
            // DuplicateNameException if the name is already there, which is why callers check
            // ExistColumn first.
            dt.Columns.Add(colName, type);
            // With a null value, existing rows keep DBNull in the new column; otherwise every
            // existing row gets the same value. dt is never reassigned, so the ref only passes the
            // caller's table through.
            if (value != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    dr[colName] = value;
                }
            }
        }

        //بازسازی جدول تنظیمات
        private void SettingRepair(DataTable dt, DataSet ds)
        {
            // IsEtebarat is added with 0 in every row, without any lookup.
            if (!ExistColumn(dt, "IsEtebarat"))
            {
                AddColumn(ref dt, "IsEtebarat", Type.GetType("System.Int32"), 0);
            }

            // Only Properties rows whose LoanCenterID equals the ID of the first LoanCenter row
            // are used. LoanCenter must have at least one row, or Rows[0] throws.
            string liId = ds.Tables["LoanCenter"].Rows[0]["ID"].ToString();

            if (!ExistColumn(dt, "PareSahamMin"))
            {
                // 9999999 is kept when no matching row has Code 1. If several rows match, the last
                // one wins because the loop does not stop. Convert.ToInt64 throws on a non-numeric
                // Value.
                long PareSahamMinVal = 9999999;

                foreach (DataRow r in ds.Tables["Properties"].Rows)
                {
                    if (r["LoanCenterID"].ToString().Equals(liId) && r["Code"].ToString().Equals("1"))
                    {
                        PareSahamMinVal = Convert.ToInt64(r["Value"].ToString());
                    }
                }

                AddColumn(ref dt, "PareSahamMin", Type.GetType("System.Int64"), PareSahamMinVal);
            }

            if (!ExistColumn(dt, "LoanAmountMax"))
            {
                // Code 4 supplies the value, with 1 kept when no row matches.
                long AmonatLoanMaxVal = 1;

                foreach (DataRow r in ds.Tables["Properties"].Rows)
                {
                    if (r["LoanCenterID"].ToString().Equals(liId) && r["Code"].ToString().Equals("4"))
                    {
                        AmonatLoanMaxVal = Convert.ToInt64(r["Value"].ToString());
                    }
                }

                AddColumn(ref dt, "LoanAmountMax", Type.GetType("System.Int64"), AmonatLoanMaxVal);
            }

            if (!ExistColumn(dt, "LoanFee"))
            {
                double LoanFeeVal = 10;

                foreach (DataRow r in ds.Tables["Properties"].Rows)
                {
                    if (r["LoanCenterID"].ToString().Equals(liId) && r["Code"].ToString().Equals("8"))
                    {
                        LoanFeeVal = Convert.ToDouble(r["Value"].ToString());
                    }
                }

                AddColumn(ref dt, "LoanFee", Type.GetType("System.Double"), LoanFeeVal);

                // When LoanFee is first added and SarmayeZarib already exists, SarmayeZarib is
                // dropped so that the next block adds it back with its value from Code 256 (or 3),
                // replacing what its rows held. If LoanFee already exists, SarmayeZarib is left
                // alone.
                if (ExistColumn(dt, "SarmayeZarib"))
                {
                    // ExistColumn has just found the column with the same lower-case comparison,
                    // so the loop stops on it and index is a valid position for RemoveAt.
                    int index = 0;
                    foreach (DataColumn dc in dt.Columns)
                    {
                        if (dc.ColumnName.ToLower().Equals("sarmayezarib"))
                            break;
                        index++;
                    }
                    dt.Columns.RemoveAt(index);
                }
            }

            if (!ExistColumn(dt, "SarmayeZarib"))
            {
                // Although this local is named LoanFeeVal, it holds the SarmayeZarib value: it
                // comes from Code 256, with 3 kept when no row matches. This block also runs right
                // after the column was dropped above.
                double LoanFeeVal = 3;

                foreach (DataRow r in ds.Tables["Properties"].Rows)
                {
                    if (r["LoanCenterID"].ToString().Equals(liId) && r["Code"].ToString().Equals("256"))
                    {
                        LoanFeeVal = Convert.ToDouble(r["Value"].ToString());
                    }
                }

                AddColumn(ref dt, "SarmayeZarib", Type.GetType("System.Double"), LoanFeeVal);
            }
        }

        //بازسازی جدول کدهای کسورات
        private void KossooratCodesRepair(ref DataSet ds)
        {
            // An existing KossooratCodes table is left untouched. When DeductionsCode is also
            // missing, the method returns without any change.
            if (!ExistTable(ds, "KossooratCodes"))
            {
                if (!ExistTable(ds, "DeductionsCode"))
                    return;

                DataTable dt = new DataTable("KossooratCodes");
                dt.Columns.Add(new DataColumn("ID", Type.GetType("System.Int64")));
                dt.Columns.Add(new DataColumn("Code", Type.GetType("System.Int64")));
                dt.Columns.Add(new DataColumn("IsGhest", Type.GetType("System.Int64")));
                dt.Columns.Add(new DataColumn("RegionId", Type.GetType("System.Int64")));
                dt.Columns.Add(new DataColumn("Comment", Type.GetType("System.String")));
                dt.Columns.Add(new DataColumn("accountId", Type.GetType("System.Int64")));

                // One counter serves both loan and membership codes, so IDs run 1, 2, 3 across
                // both kinds in the order the codes are first seen.
                int ID = 0;

                // Two separate lists let the same number appear once as a loan code and once as a
                // membership code.
                List<long> loanKossooratCodesList = new List<long>();
                List<long> memberKossooratCodesList = new List<long>();

                // For example, DeductionsCode rows (LoanCode 5, MemberShipCode 7) and (5, 8)
                // produce ID 1 Code 5, ID 2 Code 7 and ID 3 Code 8. The second 5 is skipped, so
                // IsGhest and RegionId come from the first row that carries each code.
                foreach (DataRow r in ds.Tables["DeductionsCode"].Rows)
                {
                    // Only codes above zero count. An empty or DBNull value becomes "" through
                    // ToString, and Convert.ToInt64 throws on it.
                    if (Convert.ToInt64(r["LoanCode"].ToString()) > 0)
                    {
                        if (loanKossooratCodesList.IndexOf(Convert.ToInt64(r["LoanCode"].ToString())) == -1)
                        {
                            loanKossooratCodesList.Add(Convert.ToInt64(r["LoanCode"].ToString()));
                            ID++;
                            DataRow row = dt.NewRow();
                            // The ID is assigned as a string, and the Int64 column converts it on
                            // assignment.
                            row["ID"] = ID.ToString();
                            row["Code"] = r["LoanCode"];
                            row["IsGhest"] = r["IsGhest"];
                            row["RegionId"] = r["RegionID"];
                            row["Comment"] = "";
                            // Every generated row gets an empty Comment and an accountId of 0.
                            row["accountId"] = 0;

                            dt.Rows.Add(row);
                        }
                    }
                    if (Convert.ToInt64(r["MemberShipCode"].ToString()) > 0)
                    {
                        if (memberKossooratCodesList.IndexOf(Convert.ToInt64(r["MemberShipCode"].ToString())) == -1)
                        {
                            memberKossooratCodesList.Add(Convert.ToInt64(r["MemberShipCode"].ToString()));
                            ID++;
                            DataRow row = dt.NewRow();
                            row["ID"] = ID.ToString();
                            row["Code"] = r["MemberShipCode"];
                            row["IsGhest"] = r["IsGhest"];
                            row["RegionId"] = r["RegionID"];
                            row["Comment"] = "";
                            row["accountId"] = 0;

                            dt.Rows.Add(row);
                        }
                    }
                }

                // The table is added to the caller's DataSet object, and ds itself is not
                // reassigned.
                ds.Tables.Add(dt);
            }
        }

        //بازگرداندن نام کلیه جداول بانک
        public string[] GetDBTables()
        {
            // CreateBackup writes files and advances its progress bar in this order. It compares
            // "docFormals" exactly, so that entry's spelling matters.
            List<string> tables = new List<string>();
            tables.Add("Setting");
            tables.Add("accounts");
            tables.Add("ActiveRegions");
            tables.Add("MenuGroups");
            tables.Add("Menus");
            tables.Add("Rules");
            tables.Add("RuleDefaultMenus");
            tables.Add("Users");
            tables.Add("UserRules");
            tables.Add("UserMenus");
            tables.Add("signers");
            tables.Add("SendToCenter");
            tables.Add("LicenceType");
            tables.Add("LoanCenter");
            tables.Add("License");
            // This name is bracketed because of the hyphen. It is passed to SetTableName and
            // stored in BackupTablesName exactly as written, brackets included.
            tables.Add("[LoanCenter-Personnel]");
            tables.Add("StateCode");
            tables.Add("AreaCode");
            tables.Add("fiscalYears");
            tables.Add("docs");
            tables.Add("docAttachments");
            tables.Add("docRows");
            tables.Add("docMiddles");
            tables.Add("docFormals");
            tables.Add("docErrorHelps");
            tables.Add("docDetails");
            tables.Add("SalaryFileDocs");
            tables.Add("Personnel");
            tables.Add("Member");
            tables.Add("Heir");
            tables.Add("Vams");
            tables.Add("Esterdads");
            tables.Add("VamZamen");
            tables.Add("chequeBooks");
            tables.Add("cheques");
            tables.Add("SallaryPayment");
            tables.Add("orgs");
            tables.Add("orgFiscalYears");
            tables.Add("ManuallyPaymentLoanRemain");
            tables.Add("LoanInterestParts");
            tables.Add("KossooratCodes");
            tables.Add("Form3");
            tables.Add("Form3Behind");
            tables.Add("ChequeDocRelation");
            tables.Add("EventsLog");
            tables.Add("ebtalcheques");
            tables.Add("docTitles");
            tables.Add("ActionType");
            tables.Add("ToSend");
            tables.Add("CooperatingType");
            tables.Add("Conflict");
            tables.Add("BanksSetting");
            tables.Add("helpTitles");
            tables.Add("helpFormForward");
            tables.Add("VamGhestRange");
            tables.Add("VamsAmountTypes");
            tables.Add("CancelMembership");
            tables.Add("ChangeShredShare");
            tables.Add("FishPaid");
            tables.Add("RequestMemberShip");
            tables.Add("RequestVam");
            tables.Add("MemberHeirDeductionsCodes");
            tables.Add("MemberAcountIDs");
            tables.Add("HeirAcountIDs");
            tables.Add("OtherMemberAccounts");
            tables.Add("smsPatterns");
            tables.Add("Smses");
            tables.Add("VamKarmozdStates");
            tables.Add("KarmozdMonthTable");
            tables.Add("LastMemberKarmozdStates");
            tables.Add("SahamForm");
            tables.Add("DaftarElectronicSetting");
            return tables.ToArray();
        }

        //بازگرداندن سطرهای ابتدایی یک جدول و حذف آنها از جدول اصلی
        private DataTable GetTopRows(ref DataTable dt)
        {
            // dt loses its first rowCount rows and the returned copy keeps only those rows, so
            // each call shrinks dt. For example, with 2500 rows and a limit of 1000, calls return
            // rows 0 to 999, then the next 1000, then the last 500, leaving dt empty.
            DataTable dtR = dt.Copy();

            int rowCount = MaxRowsPerTable;

            // With fewer rows than the limit, the whole table moves into the copy and dt ends up
            // empty.
            if (dtR.Rows.Count < MaxRowsPerTable)
                rowCount = dtR.Rows.Count;

            // Rows are removed from the highest index down, so the lower indices stay valid while
            // rows are deleted.
            for (int i = rowCount - 1; i >= 0; i--)
                dt.Rows.RemoveAt(i);

            // The copy is trimmed to its first rowCount rows, again from the end, so it holds
            // exactly the rows taken out of dt.
            for (int i = dtR.Rows.Count - 1; i >= rowCount; i--)
                dtR.Rows.RemoveAt(i);

            return dtR;
        }

        //ایجاد فایل های بک آپ
        public bool CreateBackup(string Path, ProgressBar pgs)
        {
            try
            {
                if (!Directory.Exists(Path))
                    Directory.CreateDirectory(Path);

                string[] tables = GetDBTables();
                pgs.Value = 0;
                // There is one step per table, plus one for BackupSetting and one for
                // BackupTablesName.
                pgs.Maximum = tables.Length + 2;

                DBAccess db = commonFunction.getDB();
                db.KeepConnection = true;

                DataSet ds;
                DataTable dt;

                // This index table collects one row per table name with its OtherFileCount, and it
                // is packed into its own file at the end.
                DataTable backupTable = new DataTable("BackupTablesName");
                backupTable.Columns.Add("TableName");
                backupTable.Columns.Add("OtherFileCount");

                foreach (string tname in tables)
                {
                    pgs.Value++;
                    DataRow row = backupTable.NewRow();
                    row["TableName"] = tname;

                    db.SetTableName(tname);
                    // count numbers the files of the current table: 0 gives name.bak, then
                    // name1.bak, name2.bak and so on.
                    int count = 0;

                    // Only a docFormals table with more than MaxRowsPerTable rows takes the paged
                    // path; a smaller one falls through to the general path below.
                    if (tname == "docFormals")
                    {
                        long cnt = db.GetCount();

                        if (cnt > MaxRowsPerTable)
                        {
                            DBAccess db2 = commonFunction.getDB();
                            try
                            {
                                // The drop fails when no temp table remains from an earlier run;
                                // the empty catch ignores that so that the CREATE can follow.
                                db2.ExecuteSQL("Drop table DocFormalsTemp");
                            }
                            catch
                            { }
                            // The column list must match the columns named in the INSERT...SELECT
                            // below. Any docFormals column not listed in both is left out of this
                            // backup.
                            db2.ExecuteSQL("CREATE TABLE [dbo].[docFormalsTemp](   [docFormalId] [decimal](19, 0) NOT NULL," +
                                           "[docMiddleId] [decimal](19, 0) NOT NULL,  [orgId] [decimal](19, 0) NOT NULL," +
                                          "[issueDate] [int] NOT NULL,  [title] [nvarchar](100) NOT NULL," +
                                          "[debtor] [decimal](18, 0) NOT NULL,  [creditor] [decimal](18, 0) NOT NULL," +
                                          "[accountId] [decimal](19, 0) NOT NULL,  [accountCode] [bigint] NOT NULL," +
                                          "[rowOrder] [int] NOT NULL,  [isDebtor] [smallint] NOT NULL," +
                                          "[dailyPageNo] [int] NULL,  [dailyRowIndex] [int] NULL," +
                                          "[chequeId] [int] NULL,[fishNo] [nvarchar](50) NULL) ");
                            // Pages are read from this copy and deleted from it as they are saved,
                            // so docFormals itself is never altered.
                            db2.ExecuteSQL("INSERT INTO [dbo].[docFormalsTemp] ([docFormalId],[docMiddleId],[orgId],[issueDate],[title],[debtor] ," +
                                           "[creditor],[accountId],[accountCode],[rowOrder],[isDebtor],[dailyPageNo],[dailyRowIndex],[chequeId],[fishNo]) " +
                                           " select [docFormalId],[docMiddleId],[orgId],[issueDate],[title],[debtor],[creditor],[accountId],[accountCode] ," +
                                          "[rowOrder],[isDebtor],[dailyPageNo],[dailyRowIndex],[chequeId],[fishNo] from docFormals");

                            // For example, 2500 rows with a limit of 1000 gives 2, and the
                            // remainder raises it to 3, which counts every file of the table, the
                            // first included.
                            int fileCount = (int)(cnt / MaxRowsPerTable);

                            if (fileCount * MaxRowsPerTable != cnt)
                                fileCount++;

                            row["OtherFileCount"] = fileCount;

                            backupTable.Rows.Add(row);

                            // Each page holds the lowest remaining docFormalId values. The later
                            // delete uses the same top-N ordering, so it removes exactly the rows
                            // just saved.
                            db2.SelectSql = "select top " + MaxRowsPerTable.ToString() + " * from docFormalsTemp order by docFormalId";

                            DataSet ds2 = db2.GetDataSet();

                            // The loop ends once the select returns no rows, meaning the temp
                            // table is empty.
                            while (!commonFunction.isDataSetEmpty(ds2))
                            {

                                DataTable dt2 = new DataTable();
                                dt2 = ds2.Tables[0];
                                // The page is renamed so that the packed file holds a table named
                                // docFormals rather than the default name.
                                dt2.TableName = tname;
                                ds = new DataSet();
                                // ds2 already owns dt2, and a DataTable cannot be added to a
                                // second DataSet, so a copy is added instead.
                                ds.Tables.Add(dt2.Copy());
                                string fileName;
                                if (count == 0)
                                    fileName = Path + "\\" + tname + ".bak";
                                else
                                    fileName = Path + "\\" + tname + count.ToString() + ".bak";

                                // A file of the same name from an earlier backup is deleted first,
                                // so the new pack replaces it.
                                if (System.IO.File.Exists(fileName))
                                    System.IO.File.Delete(fileName);

                                System.IO.File.WriteAllBytes(fileName, DataPacker2.PackDataSet(ds));

                                GC.Collect();
                                ds.Clear();
                                ds.Dispose();
                                ds = null;

                                dt2.Rows.Clear();
                                dt2.Clear();
                                dt2.Dispose();
                                dt2 = null;

                                count++;
                                // With 2500 rows and a limit of 1000, this delete leaves 1500,
                                // then 500, then 0, after writing docFormals.bak, docFormals1.bak
                                // and docFormals2.bak.
                                db2.ExecuteSQL(" delete from docFormalsTemp where docFormalId in (select top (" + MaxRowsPerTable.ToString() + ") docFormalId from docFormalsTemp order by docFormalId) ");
                                db2.SelectSql = "select top " + MaxRowsPerTable.ToString() + " * from docFormalsTemp order by docFormalId";
                                ds2.Dispose();
                                ds2 = null;
                                ds2 = new DataSet();
                                ds2 = db2.GetDataSet();
                            }

                            db2.Clear();
                            ds2.Dispose();
                            ds2.Clear();
                            ds2 = null;

                            // This skips the general path for docFormals; its index row was
                            // already added above.
                            continue;
                        }
                    }

                    // The general path loads the whole table in one call, using the table name set
                    // on db above.
                    dt = db.GetDataSet().Tables[0];

                    int fileCount2 = 0;

                    // fileCount2 stays 0 when the rows fit in one file, even though one file is
                    // still written. Above the limit it holds the total number of files; for
                    // example, 2500 rows with a limit of 1000 gives 3.
                    if (dt.Rows.Count > MaxRowsPerTable)
                    {
                        fileCount2 = dt.Rows.Count / MaxRowsPerTable;

                        if (fileCount2 * MaxRowsPerTable != dt.Rows.Count)
                            fileCount2++;
                    }

                    row["OtherFileCount"] = fileCount2;

                    backupTable.Rows.Add(row);

                    // An empty table still gets a name.bak file holding its schema with no rows,
                    // so every listed table has at least one file.
                    if (dt.Rows.Count == 0)
                    {
                        ds = new DataSet();
                        dt.TableName = tname;
                        ds.Tables.Add(dt.Copy());
                        string fileName;

                        if (count == 0)
                            fileName = Path + "\\" + tname + ".bak";
                        else
                            fileName = Path + "\\" + tname + count.ToString() + ".bak";

                        if (System.IO.File.Exists(fileName))
                            System.IO.File.Delete(fileName);

                        System.IO.File.WriteAllBytes(fileName, DataPacker2.PackDataSet(ds));

                        GC.Collect();
                        ds.Dispose();
                        ds = null;
                    }
                    else
                        while (dt.Rows.Count > 0)
                        {
                            DataTable dt2 = GetTopRows(ref dt);
                            dt2.TableName = tname;
                            ds = new DataSet();
                            ds.Tables.Add(dt2.Copy());

                            string fileName;

                            if (count == 0)
                                fileName = Path + "\\" + tname + ".bak";
                            else
                                fileName = Path + "\\" + tname + count.ToString() + ".bak";

                            if (System.IO.File.Exists(fileName))
                                System.IO.File.Delete(fileName);

                            System.IO.File.WriteAllBytes(fileName, DataPacker2.PackDataSet(ds));

                            GC.Collect();
                            ds.Dispose();
                            ds = null;

                            dt2.Dispose();
                            dt2 = null;
                            count++;
                        }

                    dt.Dispose();
                    dt = null;
                    GC.Collect();
                }

                pgs.Value++;

                ds = new DataSet();
                string backupSettingTable = "BackupSetting";
                // BackupSetting holds one row with vars.systemName, Variables.dbVersion and
                // Variables.SoftwareVersion, all stored as strings.
                dt = new DataTable(backupSettingTable);
                dt.Columns.Add("SystemName");
                dt.Columns.Add("dbVersion");
                dt.Columns.Add("SoftwareVersion");

                DataRow newRow = dt.NewRow();
                newRow["SystemName"] = vars.systemName;
                newRow["dbVersion"] = Variables.dbVersion.ToString();
                newRow["SoftwareVersion"] = Variables.SoftwareVersion.ToString();

                dt.Rows.Add(newRow);

                ds.Tables.Add(dt.Copy());

                if (System.IO.File.Exists(Path + "\\" + backupSettingTable + ".bak"))
                    System.IO.File.Delete(Path + "\\" + backupSettingTable + ".bak");

                System.IO.File.WriteAllBytes(Path + "\\" + backupSettingTable + ".bak", DataPacker2.PackDataSet(ds));

                GC.Collect();
                pgs.Value++;

                // BackupTablesName is written after every table file. It lists each table in
                // GetDBTables order with its OtherFileCount value.
                backupSettingTable = "BackupTablesName";
                ds = new DataSet();
                ds.Tables.Add(backupTable.Copy());

                if (System.IO.File.Exists(Path + "\\" + backupSettingTable + ".bak"))
                    System.IO.File.Delete(Path + "\\" + backupSettingTable + ".bak");

                System.IO.File.WriteAllBytes(Path + "\\" + backupSettingTable + ".bak", DataPacker2.PackDataSet(ds));

                GC.Collect();

                db.Clear();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
