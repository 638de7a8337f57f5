/*
 * Brings the Menus table into the shape and content the program expects. When the table is
 * missing, MenusRepair creates it with its primary key, its foreign key to MenuGroups and a column
 * default, then fills it from the Menus table of a packed data file in the install folder. If
 * asked, it then adds each menu that Common.ShowMenu reports as new and not yet stored, and grants
 * that menu to two rules and to every user. Finally it rewrites titles, tooltips, row orders and
 * some group keys for a fixed list of menu keys, and removes the grants and row of a few keys. All
 * SQL runs through the one DBAccess passed in, whose condition state is cleared between uses, and
 * text spliced into SQL first passes through EscapeSqlText.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace common
{
    partial class DatabaseUpdater
    {
        /// <summary>
        /// Makes a value fit inside a single-quoted N'...' SQL literal by doubling each single
        /// quote, so O'Neil becomes O''Neil and the quote cannot end the literal early. A null
        /// input returns null, and C# string concatenation turns that null into nothing, so the
        /// caller ends up with an empty literal N''.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs the whole repair against db. The table is created and seeded only when missing, new
        /// menus are added only when InsertNewMenu is true, and the long run of UPDATE and DELETE
        /// statements runs on every call. Because those updates set fixed values, calling this
        /// again gives the same result, and any title or order changed elsewhere is overwritten.
        /// </summary>
        public void MenusRepair(DBAccess db,bool InsertNewMenu)
        {
            string tbName = "Menus";
            // The DBAccess object keeps a condition, a field count and an ORDER BY between calls.
            // Clearing them here stops state left by an earlier caller from leaking into the
            // queries below.
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();
            // Creation and seeding happen only on a database without a Menus table. An existing
            // table is left with its rows, and its gaps are filled later by the InsertNewMenu pass
            // and the fixed updates.
            if (!this.ExistTable(tbName))
            {
                string sqlString;
                // MenuKey alone is the clustered primary key, so a key can appear only once across
                // all groups. GroupKey is only a plain column tied to MenuGroups by the constraint
                // added next.
                sqlString = "CREATE TABLE [dbo].[Menus](" +
                                   "	[GroupKey] [nvarchar](100) NOT NULL," +
                                   "	[MenuKey] [nvarchar](100) NOT NULL," +
                                   "	[Title] [nvarchar](250) NOT NULL," +
                                   "	[ToolTipText] [nvarchar](250) NOT NULL," +
                                   "	[RowOrder] [int] NOT NULL," +
                                   "	[IsExplorerMenu] [tinyint] NULL," +
                                    " CONSTRAINT [PK_Menus] PRIMARY KEY CLUSTERED " +
                                   "( " +
                                   "	[MenuKey] ASC" +
                                   ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]" +
                                   ") ON [PRIMARY] ";
                db.ExecuteSQL(sqlString);
                
                // WITH CHECK makes SQL Server test existing rows, and the REFERENCES clause needs
                // MenuGroups to exist already, so that table has to be built before this runs. ON
                // UPDATE CASCADE means renaming a GroupKey in MenuGroups carries the new name into
                // every menu of that group.
                sqlString = "ALTER TABLE [dbo].[Menus]  WITH CHECK ADD  CONSTRAINT [FK_Menus_MenuGroups] FOREIGN KEY([GroupKey]) " +
                                "REFERENCES [dbo].[MenuGroups] ([GroupKey]) " +
                                "ON UPDATE CASCADE";
                db.ExecuteSQL(sqlString);

                // The default of 1 fills IsExplorerMenu for any insert that leaves the column out.
                // The inserts in this method all give the column explicitly.
                sqlString = "ALTER TABLE [dbo].[Menus] ADD  CONSTRAINT [DF_Menus_IsExplorerMenu]  DEFAULT ((1)) FOR [IsExplorerMenu] ";
                db.ExecuteSQL(sqlString);
                // The seed rows come from MenuAndRules.info in the install folder, unpacked by
                // DataPacker into a DataSet. The DataSet must contain a table named Menus, the
                // same string as tbName, with the six columns read below, or the indexer lookups
                // throw.
                DataSet ds = DataPacker.UnpackData(File.ReadAllBytes(commonFunction.getInstallPath() + "\\MenuAndRules.info"));
                // Each seed row becomes one INSERT. Text columns are escaped and wrapped in N'...'
                // so non-Latin titles keep their characters. RowOrder and IsExplorerMenu are
                // written as bare numbers from their ToString text.
                foreach (DataRow dr in ds.Tables[tbName].Rows)
                {
                    db.ExecuteSQL("INSERT INTO Menus " +
                                                      "([GroupKey] " +
                                                      ",[MenuKey] " +
                                                      ",[Title] " +
                                                      ",[ToolTipText] " +
                                                      ",[RowOrder] " +
                                                      ",[IsExplorerMenu]) " +
                                                      "VALUES" +
                                                      "(N'" + EscapeSqlText(dr["GroupKey"].ToString()) + "'" +
                                                      ",N'" + EscapeSqlText(dr["MenuKey"].ToString()) + "'" +
                                                      ", N'" + EscapeSqlText(dr["Title"].ToString()) + "'" +
                                                      ", N'" + EscapeSqlText(dr["ToolTipText"].ToString()) + "'" +
                                                      ", " + dr["RowOrder"].ToString() + ", " + dr["IsExplorerMenu"].ToString() + ")");
                }
            }
            // Clears any condition before the optional pass, so the first SetCondition below
            // starts from a blank state.
            db.RemoveCondition();
            if (InsertNewMenu)
            {
                // GetNewRightMenusToAdd supplies the candidate menus as MenuClass items. Each
                // item's Key, GroupKey, Title and ToolTipText feed straight into the inserts
                // below.
                Common.ShowMenu menu = new Common.ShowMenu();
                System.Collections.Generic.List<MenuClass> list = menu.GetNewRightMenusToAdd();

                foreach (MenuClass item in list)
                {
                    // The table name is set again on every pass because the same db object is
                    // pointed at other queries (SelectSql for the max order and the user list)
                    // inside the loop. Setting it again makes GetCount count rows of Menus.
                    db.SetTableName(tbName);
                    // Looks up the candidate by MenuKey, the primary key, so the count is 0 or 1.
                    // Only a missing key gets the inserts below. A key already present is skipped
                    // along with its grants, so running the repair again adds no duplicate rows to
                    // Menus, RuleDefaultMenus or UserMenus.
                    db.SetCondition("MenuKey=N'" + EscapeSqlText(item.Key) + "'");
                    if (db.GetCount() == 0)
                    {
                        // The MenuKey condition is cleared before the raw SelectSql query runs, so
                        // the lookup condition does not carry over into later calls on db.
                        db.RemoveCondition();
                        // Reads the largest RowOrder in the candidate's group. Example: a group
                        // whose rows hold orders 1, 2 and 7 returns 7, and the new menu is stored
                        // with RowOrder 7.
                        db.SelectSql = "select Max(RowOrder) from menus where GroupKey=N'" + EscapeSqlText(item.GroupKey) + "'";
                        DataSet ds = db.GetDataSet();
                        // rowOrder starts at 1, but int.TryParse always writes its out value and
                        // writes 0 when parsing fails. A group with no rows makes MAX return NULL,
                        // whose text is empty, so parsing fails and rowOrder becomes 0. The check
                        // below turns that 0, or any negative value, back into 1.
                        int rowOrder = 1;
                        if (!commonFunction.isDataSetEmpty(ds))
                            int.TryParse(ds.Tables[0].Rows[0][0].ToString(), out rowOrder);
                        if (rowOrder <= 0) rowOrder = 1;
                        // The new menu is inserted with IsExplorerMenu written as 1, the same
                        // value as the column default.
                        string sql = "INSERT INTO Menus " +
                                                      "([GroupKey] " +
                                                      ",[MenuKey] " +
                                                      ",[Title] " +
                                                      ",[ToolTipText] " +
                                                      ",[RowOrder] " +
                                                      ",[IsExplorerMenu]) " +
                                                      "VALUES" +
                                                      "(N'" + EscapeSqlText(item.GroupKey) + "'" +
                                                      ", N'" + EscapeSqlText(item.Key) + "'" +
                                                      ", N'" + EscapeSqlText(item.Title) + "'" +
                                                      ", N'" + EscapeSqlText(item.ToolTipText) + "'" +
                                                      ", " + rowOrder.ToString() + ",1) ";
                        db.ExecuteSQL(sql);
                        // The new menu is also granted by default to the rule whose id is the
                        // integer value of Rules.Sherkat, and then to the one for Rules.Admin.
                        sql = "INSERT INTO RuleDefaultMenus (RuleId,MenuKey)" +
                                                  "VALUES(" + ((int)Rules.Sherkat).ToString() + ",N'" + EscapeSqlText(item.Key) + "') ";
                        db.ExecuteSQL(sql);
                        sql = "INSERT INTO RuleDefaultMenus (RuleId,MenuKey)" +
                                                  "VALUES(" + ((int)Rules.Admin).ToString() + ",N'" + EscapeSqlText(item.Key) + "') ";
                        db.ExecuteSQL(sql);
                        // Every row in Users gets its own UserMenus grant for the new key, so the
                        // menu is available to each existing user without further setup.
                        sql = "select Username from Users";
                        db.SelectSql = sql;
                        string[] users = db.GetStringArray("Username");
                        foreach (string u in users)
                        {
                            sql = "INSERT INTO UserMenus (Username,MenuKey)" +
                                                      "VALUES(N'" + EscapeSqlText(u) + "',N'" + EscapeSqlText(item.Key) + "') ";
                            db.ExecuteSQL(sql);
                        }
                    }
                }
            }

            //AccountingGroup
            db.RemoveCondition();
            // From here on, each UPDATE sets the Title, ToolTipText and RowOrder of one menu,
            // found by MenuKey. A key that is not in the table matches no row and changes nothing.
            // RowOrder starts again at 1 for each group marked by the comments. Statements that
            // also set GroupKey move the menu into that group, and when FK_Menus_MenuGroups is
            // present SQL Server rejects the update unless that group exists in MenuGroups.
            db.ExecuteSQL("UPDATE Menus SET Title=N'فهرست اسناد' , " +
                                "ToolTipText=N'فهرست اسناد'," +
                                "RowOrder=1" +
                            " WHERE MenuKey=N'AcountingDocsList'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'ایجاد سند معمولی' , " +
                                "ToolTipText=N'ایجاد سند معمولی' ,RowOrder=2" +
                            " WHERE MenuKey=N'AcountingNewDoc'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'تراز آزمایشی 4 ستونی' , " +
                                "ToolTipText=N'تراز آزمایشی 4 ستونی' ,RowOrder=3" +
                            " WHERE MenuKey=N'ViewBalance'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'دفتر کل و معین' , " +
                                "ToolTipText=N'دفتر کل و معین' ,RowOrder=4" +
                            " WHERE MenuKey=N'AcountingTotalAndMoinBook'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'دفتر روزنامه' , " +
                                "ToolTipText=N'دفتر روزنامه' ,RowOrder=5" +
                            " WHERE MenuKey=N'AcountingDailyBook'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'دفتر الکترونیک' , " +
                                "ToolTipText=N'دفتر الکترونیک' ,RowOrder=6" +
                            " WHERE MenuKey=N'DaftarElectronic'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'اشکالات اسناد' , " +
                                "ToolTipText=N'اشکالات اسناد' ,RowOrder=7" +
                            " WHERE MenuKey=N'AcountingDocsError'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'بازسازی اسناد' , " +
                                "ToolTipText=N'بازسازی اسناد' ,RowOrder=8" +
                            " WHERE MenuKey=N'AcountingDocsRebuild'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'مرتب کردن اسناد' , " +
                                "ToolTipText=N'مرتب کردن اسناد' ,RowOrder=9" +
                            " WHERE MenuKey=N'AcountingSortDocs'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'دسته چک ها' , " +
                                "ToolTipText=N'دسته چک ها' ,RowOrder=10" +
                            " WHERE MenuKey=N'AcountingChequeStok'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'چک هاي صادر شده' , " +
                                "ToolTipText=N'چک هاي صادر شده' ,RowOrder=11" +
                            " WHERE MenuKey=N'AcountingChequeExport'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'سرفصل\u200Cها و حساب\u200Cها' , " +
                                "ToolTipText=N'سرفصل\u200Cها و حساب\u200Cها' , GroupKey=N'AccountingGroup' ,RowOrder=12" +
                            " WHERE MenuKey=N'AcountingAcounts'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'ایجاد سند افتتاحیه' , " +
                                "ToolTipText=N'ایجاد سند افتتاحیه' ,RowOrder=13" +
                            " WHERE MenuKey=N'CreateFirstDoc'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'بستن سال مالی و ایجاد سال مالی جدید' , " +
                                "ToolTipText=N'بستن سال مالی و ایجاد سال مالی جدید' ,RowOrder=14" +
                            " WHERE MenuKey=N'CloseFiscalYear'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'مغايرت بانکی' , " +
                                "ToolTipText=N'مغايرت بانکی' ,RowOrder=15" +
                            " WHERE MenuKey=N'ViewBankCoverage'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'ادغام اسناد' , " +
                                "ToolTipText=N'ادغام اسناد' ,RowOrder=16" +
                            " WHERE MenuKey=N'MergeDocs'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'تقسیم مانده کارمزد بین اعضاء' , " +
                                "ToolTipText=N'تقسیم مانده کارمزد بین اعضاء' ,RowOrder=17" +
                            " WHERE MenuKey=N'DistributeKarmozd'");

            //CapitalGroup
            db.ExecuteSQL("UPDATE Menus SET Title=N'ثبت واريزي به حساب صندوق' , " +
                                "ToolTipText=N'ثبت واريزي به حساب صندوق' ,RowOrder=1" +
                            " WHERE MenuKey=N'SaveManualPayments'");

            // IncreaseMemberCapital and PickFromCapital are set to orders 2 and 3 but moved to
            // EditsGroup. The menus around them in this block keep their current GroupKey, so the
            // orders written here can land in different groups.
            db.ExecuteSQL("UPDATE Menus SET Title=N'افزايش سپرده اعضاء' , " +
                                "ToolTipText=N'افزايش سپرده اعضاء' ,RowOrder=2, GroupKey=N'EditsGroup'" +
                            " WHERE MenuKey=N'IncreaseMemberCapital'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'برداشت از سپرده اعضاء' , " +
                                "ToolTipText=N'برداشت از سپرده اعضاء' ,RowOrder=3 , GroupKey=N'EditsGroup' " +
                            " WHERE MenuKey=N'PickFromCapital'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'تصحیح پاره سهم انفرادی' , " +
                                "ToolTipText=N'تصحیح پاره سهم انفرادی',RowOrder=4" +
                            " WHERE MenuKey=N'EditShredShare'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'تصحیح پاره سهم گروهی' , " +
                                "ToolTipText=N'تصحیح پاره سهم گروهی',RowOrder=5" +
                            " WHERE MenuKey=N'EditShredShareGroups'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'تصحیح قسط وام' , " +
                                "ToolTipText=N'تصحیح قسط وام' ,RowOrder=6" +
                            " WHERE MenuKey=N'EditLoanInallments'");

            // This menu and the two after it also go to EditsGroup, so their orders 7, 8 and 9 are
            // counted within that group.
            db.ExecuteSQL("UPDATE Menus SET Title=N'ايجاد گروهي فرم 3' , " +
                                "ToolTipText=N'ايجاد گروهي فرم 3' , GroupKey=N'EditsGroup' ,RowOrder=7" +
                            " WHERE MenuKey=N'CreateForm3ForAllMemberCapital'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'تصحيح سپرده اوليه اعضاء' , " +
                                "ToolTipText=N'تصحيح سپرده اوليه اعضاء' , GroupKey=N'EditsGroup' ,RowOrder=8" +
                            " WHERE MenuKey=N'ChangePrimaryCapital'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'تصحيح بدهی اوليه اعضاء' , " +
                                "ToolTipText=N'تصحيح بدهی اوليه اعضاء' , GroupKey=N'EditsGroup' ,RowOrder=9" +
                            " WHERE MenuKey=N'ChangePrimaryDebtor'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'انتقال سپرده بین اعضاء' , " +
                                "ToolTipText=N'انتقال سپرده بین اعضاء' ,RowOrder=10" +
                            " WHERE MenuKey=N'TransferRemainCredToOther'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'انتقال بدهي بین اعضاء' , " +
                                "ToolTipText=N'انتقال بدهي بین اعضاء' ,RowOrder=11" +
                            " WHERE MenuKey=N'TransferRemainDebtToOther'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'ثبت سپرده افراد متفرقه' , " +
                                "ToolTipText=N'ثبت سپرده افراد متفرقه' ,RowOrder=12" +
                            " WHERE MenuKey=N'SetOtherMemberCapitalAmount'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'ثبت بدهي افراد متفرقه' , " +
                                "ToolTipText=N'ثبت بدهي افراد متفرقه' ,RowOrder=13" +
                            " WHERE MenuKey=N'SetUnMemberLoanAmount'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'ثبت پاره سهام واريزي اعضاء متفرقه' , " +
                                "ToolTipText=N'ثبت پاره سهام واريزي اعضاء متفرقه' ,RowOrder=14" +
                            " WHERE MenuKey=N'SaveUnMembersPareSahamPaymented'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'ثبت اقساط واريزي اعضاء متفرقه' , " +
                                "ToolTipText=N'ثبت اقساط واريزي اعضاء متفرقه' ,RowOrder=15" +
                            " WHERE MenuKey=N'SaveUnMembersGhestPaymented'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'افزايش گروهی سپرده اعضاء' , " +
                                "ToolTipText=N'افزايش گروهی سپرده اعضاء' ,RowOrder=16" +
                            " WHERE MenuKey=N'IncreaseAllMemberCapital'");

            //MemberGroup:
            db.ExecuteSQL("UPDATE Menus SET Title=N'فهرست اعضاء' , " +
                                "ToolTipText=N'فهرست اعضاء' ,RowOrder=1" +
                            " WHERE MenuKey=N'MembersStatics'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'عضو گیری' , " +
                                "ToolTipText=N'عضو گیری' ,RowOrder=2" +
                            " WHERE MenuKey=N'AddMember'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'ابطال عضویت' , " +
                                "ToolTipText=N'ابطال عضویت' ,RowOrder=3" +
                            " WHERE MenuKey=N'RepealMembership'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'مشاهده صورتحساب عضو' , " +
                                "ToolTipText=N'مشاهده صورتحساب عضو' ,RowOrder=4" +
                            " WHERE MenuKey=N'ViewMemberFacture'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'صورتحساب کامل عضو' , " +
                                "ToolTipText=N'صورتحساب کامل عضو' ,RowOrder=5" +
                            " WHERE MenuKey=N'ViewFullBill'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'تغيير منطقه حقوق اعضاء' , " +
                                "ToolTipText=N'تغيير منطقه حقوق اعضاء' ,RowOrder=6" +
                            " WHERE MenuKey=N'ChangeMemberRegion'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'انتقال مانده حساب اعضاء بین دو منطقه' , " +
                                "ToolTipText=N'انتقال مانده حساب اعضاء بین دو منطقه' ,RowOrder=7" +
                            " WHERE MenuKey=N'ChangeRemainAccountMemberRegion'");

            // DefineNewPerson is moved into MemberGroup at order 8. The next statement does the
            // same for DeactiveMeberOfRegion at order 9.
            db.ExecuteSQL("UPDATE Menus SET Title=N'تعریف عضو متفرقه' , " +
                                "ToolTipText=N'تعریف عضو متفرقه' , GroupKey=N'MemberGroup' ,RowOrder=8" +
                            " WHERE MenuKey=N'DefineNewPerson'");

            // Here the tooltip text differs from the title, unlike most statements in this method,
            // where both columns get the same string.
            db.ExecuteSQL("UPDATE Menus SET Title=N'تجزیه یک منطقه' , " +
                                "ToolTipText=N'خارج کردن کل اعضای یک منطقه' , GroupKey=N'MemberGroup' ,RowOrder=9" +
                            " WHERE MenuKey=N'DeactiveMeberOfRegion'");

            //ReportsGroup
            db.ExecuteSQL("UPDATE Menus SET Title=N'جستجوي اسناد' , ToolTipText=N'جستجوي اسناد' , " +
                                            "GroupKey=N'ReportsGroup' ,RowOrder=1" +
                            " WHERE MenuKey=N'SearchDocs'");
            // The report menus each set GroupKey to ReportsGroup as well, so they are gathered
            // into that group whatever group they were in before. The first report menu,
            // SearchDocs, is handled just above.
            db.ExecuteSQL("UPDATE Menus SET Title=N'فهرست واريزيها به حساب صندوق' , " +
                                            "ToolTipText=N'فهرست واريزيها به حساب صندوق' ,RowOrder=2 , GroupKey=N'ReportsGroup' " +
                            " WHERE MenuKey=N'VarizList'");

            // The tooltip here is a shorter text than the title, so the two columns end up
            // different.
            db.ExecuteSQL("UPDATE Menus SET Title=N'افرادی که قسط یا پاره سهم نمی دهند' , " +
                                            "ToolTipText=N'افرادی که قسط نمی دهند' ,RowOrder=3 , GroupKey=N'ReportsGroup' " +
                            " WHERE MenuKey=N'NoPayGhest'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'چاپ برگه سهام اعضاء' , " +
                                            "ToolTipText=N'چاپ برگه سهام اعضاء' ,RowOrder=4 , GroupKey=N'ReportsGroup' " +
                            " WHERE MenuKey=N'SahamPrintForm'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'طراحی گزارش' , " +
                                            "ToolTipText=N'طراحی گزارش' ,RowOrder=5 , GroupKey=N'ReportsGroup' " +
                            " WHERE MenuKey=N'DesignReaport'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'مشاهده وقايع صورت گرفته' , " +
                                         "ToolTipText=N'مشاهده وقايع صورت گرفته' ,RowOrder=6 , GroupKey=N'ReportsGroup' " +
                            " WHERE MenuKey=N'ViewEvents'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'خلاصه حساب سود و زیان' , " +
                                            "ToolTipText=N'خلاصه حساب سود و زیان' ,RowOrder=7 , GroupKey=N'ReportsGroup'" +
                            " WHERE MenuKey=N'ReportSoodZian'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'گزارش اعضاء براساس نسبت وام به پاره\u200Cسهام' , " +
                                            "ToolTipText=N'گزارش اعضاء براساس نسبت وام به پاره\u200Cسهام' ,RowOrder=8 , GroupKey=N'ReportsGroup'" +
                            " WHERE MenuKey=N'ParesahamVSpaymentVam'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'ترازنامه' , " +
                                            "ToolTipText=N'ترازنامه' ,RowOrder=9 , GroupKey=N'ReportsGroup'" +
                            " WHERE MenuKey=N'Taraznameh'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'مانده صورتحساب کد کسر اعضاء' , " +
                                            "ToolTipText=N'مانده صورتحساب کد کسر اعضاء' ,RowOrder=10 , GroupKey=N'ReportsGroup'" +
                            " WHERE MenuKey=N'MemberRemainKasrCode'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'فهرست وام\u200Cها براساس صورتحساب عضو' , " +
                                            "ToolTipText=N'فهرست وام\u200Cها براساس صورتحساب عضو' ,RowOrder=11 , GroupKey=N'ReportsGroup'" +
                            " WHERE MenuKey=N'VamListBillAmount'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'تسویه کارمزد اعضای با بدهی صفر' , " +
                                            "ToolTipText=N'تسویه کارمزد اعضای با بدهی صفر' ,RowOrder=12 , GroupKey=N'ReportsGroup'" +
                            " WHERE MenuKey=N'KarmozdTasvieh'");

            //EqualizeGroup
            db.ExecuteSQL("UPDATE Menus SET Title=N'دریافت اطلاعات ازسیستم حقوق' , ToolTipText=N'دریافت اطلاعات ازسیستم حقوق' ,RowOrder=1" +
                            " WHERE MenuKey=N'NewResive'");

            // The EqualizeGroup statements set only title, tooltip and order. Each of these menus
            // keeps whatever GroupKey it already has.
            db.ExecuteSQL("UPDATE Menus SET Title=N'توليد فايل وام و بدهي-فرم3' , ToolTipText=N'توليد فايل وام و بدهي-فرم3' ,RowOrder=2" +
                            " WHERE MenuKey=N'SendForm-3'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'توليد فايل وام و بدهي-فرم4' , ToolTipText=N'توليد فايل وام و بدهي-فرم4' ,RowOrder=3" +
                            " WHERE MenuKey=N'SendForm-4'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'مغایرت های قسط و پاره سهام این ماه' , ToolTipText=N'مغایرت های قسط و پاره\u009Dسهام این ماه' ,RowOrder=4" +
                            " WHERE MenuKey=N'PrintMogayerat'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'تولید فايل بانک' , " +
                                            "ToolTipText=N'تولید فايل بانک' ,RowOrder=5" +
                            " WHERE MenuKey=N'CreateBankFile'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'وارسی فایل بانک' , " +
                                                         "ToolTipText=N'وارسی فایل بانک' ,RowOrder=6" +
                                        " WHERE MenuKey=N'BankFileControl'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'دریافت واحد های سازمانی' , " +
                                            "ToolTipText=N'دریافت واحد های سازمانی' ,RowOrder=7" +
                            " WHERE MenuKey=N'OrganizationUnit'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'فهرست فايل هاي دريافتي از سيستم حقوق' , " +
                                            "ToolTipText=N'فهرست فايل هاي دريافتي از سيستم حقوق' ,RowOrder=8" +
                            " WHERE MenuKey=N'SallaryRecievedFiles'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'ارتباط با پايگاه اینترنتی' ," +
                                                       "ToolTipText=N'ارتباط با پايگاه اینترنتی' ,RowOrder=9" +
                                        " WHERE MenuKey=N'ConnectToCenter'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'تولید اکسل سامانه مهتاب' ," +
                           "ToolTipText=N'تولید اکسل سامانه مهتاب',RowOrder=10" +
             " WHERE MenuKey=N'ExcelMahtab'");
            //GroupSetting
            db.ExecuteSQL("UPDATE Menus SET Title=N'تنظيمات حسابداري' , ToolTipText=N'تنظيمات حسابداري' , GroupKey=N'SettingsGroup' ,RowOrder=1" +
                            " WHERE MenuKey=N'AccountingSetting'");

            // Every settings statement also writes GroupKey SettingsGroup, so RowOrder 1 to 15
            // across the GroupSetting blocks forms one run inside that group.
            db.ExecuteSQL("UPDATE Menus SET Title=N'تنظيمات وام' , ToolTipText=N'تنظيمات وام' , GroupKey=N'SettingsGroup' ,RowOrder=2" +
                            " WHERE MenuKey=N'VamSetting'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'مناطق' , ToolTipText=N'مناطق' , GroupKey=N'SettingsGroup' ,RowOrder=3" +
                            " WHERE MenuKey=N'SetRegions'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'اتصال به پايگاه داده' , ToolTipText=N'اتصال به پايگاه داده' , GroupKey=N'SettingsGroup' ,RowOrder=4" +
                            " WHERE MenuKey=N'SetDatabaseConnection'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'اعضاي هيئت مديره' , ToolTipText=N'اعضاي هيئت مديره' , GroupKey=N'SettingsGroup' ,RowOrder=5" +
                            " WHERE MenuKey=N'DefineHayatModire'");
            //GroupSetting
            db.ExecuteSQL("UPDATE Menus SET Title=N'سال هاي مالی' , ToolTipText=N'سال هاي مالی' , GroupKey=N'SettingsGroup' ,RowOrder=6" +
                                        " WHERE MenuKey=N'AcountingFinancialYears'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'فهرست کاربران' , ToolTipText=N'فهرست کاربران' , GroupKey=N'SettingsGroup' ,RowOrder=7" +
                                        " WHERE MenuKey=N'UsersList'");
            // The column order in this SET clause differs from its neighbours, with RowOrder
            // before GroupKey. SQL Server applies the assignments the same way regardless of their
            // order.
            db.ExecuteSQL("UPDATE Menus SET Title=N'تنظيمات دسترسي کاربران به منوها' , ToolTipText=N'تنظيمات دسترسي کاربران به منوها' ," +
                            "RowOrder=8 , GroupKey=N'SettingsGroup'" +
                            " WHERE MenuKey=N'UserMenuAccessSetting'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'تغيير کلمه عبور' , ToolTipText=N'تغيير کلمه عبور' , GroupKey=N'SettingsGroup' ,RowOrder=9" +
                            " WHERE MenuKey=N'ChangePassword'");

            //GroupSetting
            db.ExecuteSQL("UPDATE Menus SET Title=N'تنظيمات محیط کاربری' , ToolTipText=N'تنظيمات محیط کاربری' , GroupKey=N'SettingsGroup' ,RowOrder=10" +
                            " WHERE MenuKey=N'ColorSetting'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'تنظيمات کاغذ و قلم هاي چاپ' , ToolTipText=N'تنظيمات کاغذ و قلم هاي چاپ' ," +
                            "RowOrder=11 , GroupKey=N'SettingsGroup'" +
                            " WHERE MenuKey=N'SetPrintFonts'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'تنظيمات چاپ چک 1' , ToolTipText=N'تنظيمات چاپ چک 1' ," +
                            "RowOrder=12 , GroupKey=N'SettingsGroup'" +
                            " WHERE MenuKey=N'SetChequePrintSettingSiba'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'تنظيمات چاپ چک 2' , ToolTipText=N'تنظيمات چاپ چک 2' ," +
                            "RowOrder=13 , GroupKey=N'SettingsGroup'" +
                            " WHERE MenuKey=N'SetChequePrintSettingSepehr'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'تنظيمات چاپ چک 3' , ToolTipText=N'تنظيمات چاپ چک 3' ," +
                            "RowOrder=14 , GroupKey=N'SettingsGroup'" +
                            " WHERE MenuKey=N'SetChequePrintSettingJam'");
            //GroupSetting
            db.ExecuteSQL("UPDATE Menus SET Title=N'ثبت تاريخ سيستم در نرم افزار' , ToolTipText=N'ثبت تاريخ سيستم در نرم افزار' , GroupKey=N'SettingsGroup' ,RowOrder=15" +
                            " WHERE MenuKey=N'SetSystemDate'");
            //SupportGroup
            db.ExecuteSQL("UPDATE Menus SET Title=N'ايجاد نسخه پشتيبان' , ToolTipText=N'ايجاد نسخه پشتيبان' , GroupKey=N'SupportGroup' ,RowOrder=1" +
                            " WHERE MenuKey=N'CreateBackup'");

            // Support menus are moved into SupportGroup with orders 1 to 9. The first one,
            // CreateBackup, is set just above.
            db.ExecuteSQL("UPDATE Menus SET Title=N'بازيابي نسخه پشتيبان' , ToolTipText=N'بازيابي نسخه پشتيبان' , GroupKey=N'SupportGroup' ,RowOrder=2" +
                            " WHERE MenuKey=N'RestoreBackup'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'تعيين محل پيش فرض نسخه پشتيبان' , ToolTipText=N'تعيين محل پيش فرض نسخه پشتيبان' , RowOrder=3 , GroupKey=N'SupportGroup' " +
                            " WHERE MenuKey=N'SetBackupPath'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'ثبت مجوز نرم افزار' , ToolTipText=N'ثبت مجوز نرم افزار' , GroupKey=N'SupportGroup' ,RowOrder=4" +
                            " WHERE MenuKey=N'setSoftWareCertificate'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'بروزرساني نرم افزار' , ToolTipText=N'بروزرساني نرم افزار' , GroupKey=N'SupportGroup' ,RowOrder=5" +
                            " WHERE MenuKey=N'ShowSystemUpdaterForm'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'وب سايت شرکت' , ToolTipText=N'وب سايت شرکت' , GroupKey=N'SupportGroup' ,RowOrder=6" +
                            " WHERE MenuKey=N'CompanyWebSite'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'ثبت نام کاربری و کلمه عبور پیامک' , ToolTipText=N'ثبت نام کاربری و کلمه عبور پیامک' , GroupKey=N'SupportGroup' ,RowOrder=7" +
                            " WHERE MenuKey=N'setUserNameAndPassRenvebexSms'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'ایجاد پیامک' , ToolTipText=N'ایجاد پیامک' , GroupKey=N'SupportGroup' ,RowOrder=8" +
                            " WHERE MenuKey=N'CreateSms'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'ارسال پیامک' , ToolTipText=N'ارسال پیامک' , GroupKey=N'SupportGroup' ,RowOrder=9" +
                            " WHERE MenuKey=N'SendSms'");
            //RequestGroup
            db.ExecuteSQL("UPDATE Menus SET Title=N'درخواست وام' , ToolTipText=N'مدیریت درخواست وام های رسیده از پایگاه' , GroupKey=N'RequestGroup' ,RowOrder=1" +
                                        " WHERE MenuKey=N'RequestVam'");
            // The request menus all go to RequestGroup with orders 1 to 5. In these statements the
            // tooltip is a longer text than the title.
            db.ExecuteSQL("UPDATE Menus SET Title=N'درخواست های عضویت' , ToolTipText=N'مدیریت درخواست های عضویت رسیده از پایگاه' , GroupKey=N'RequestGroup' ,RowOrder=2" +
                                        " WHERE MenuKey=N'RequestMemberShip'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'تغییرات پاره سهام' , ToolTipText=N'مدیریت تغییرات پاره سهام رسیده از پایگاه' , GroupKey=N'RequestGroup' ,RowOrder=3" +
                                        " WHERE MenuKey=N'ChangeShredShare'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'لغو عضویت ها' , ToolTipText=N'مدیریت لغو عضویت های رسیده از پایگاه' , GroupKey=N'RequestGroup' ,RowOrder=4" +
                                        " WHERE MenuKey=N'CancelMembership'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'فیش های پرداخت شده' , ToolTipText=N'مدیریت فیش های پرداخت شده رسیده از پایگاه' , GroupKey=N'RequestGroup' ,RowOrder=5" +
                                        " WHERE MenuKey=N'FishPaid'");
            //منوهای مربوط به برقراری ارتباط
            // On a new database frmLogin builds the grant tables only after this step.
            bool grantTablesExist = ExistTable("RuleDefaultMenus") && ExistTable("UserMenus");
            // Removes every rule and user grant for the two remote-connection menu keys named
            // below. Their Menus rows are not deleted here, only the grants. The deletes are
            // skipped when either grant table is missing, because a DELETE on a missing table
            // would fail.
            if (grantTablesExist)
            {
                db.ExecuteSQL("delete from  RuleDefaultMenus WHERE MenuKey=N'TeamViewer'");
                db.ExecuteSQL("delete from  UserMenus WHERE MenuKey=N'TeamViewer'");
                db.ExecuteSQL("delete from  RuleDefaultMenus WHERE MenuKey=N'AnyDesk'");
                db.ExecuteSQL("delete from  UserMenus WHERE MenuKey=N'AnyDesk'");
            }

        //VamsGroup:
            db.ExecuteSQL("UPDATE Menus SET Title=N'ثبت تقاضای وام' , " +
                                "ToolTipText=N'ثبت تقاضای وام' ,RowOrder=1" +
                            " WHERE MenuKey=N'LoanConfirm'");
            // The VamsGroup statements set title, tooltip and order. Only TahatorVamSepordeh,
            // further down, also has its GroupKey forced to VamsGroup.
            db.ExecuteSQL("UPDATE Menus SET Title=N'پرداخت وام' , " +
                                "ToolTipText=N'پرداخت وام' ,RowOrder=2" +
                            " WHERE MenuKey=N'LoanPayeing'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'برگشت سپرده اعضاء' , " +
                                "ToolTipText=N'برگشت سپرده اعضاء' ,RowOrder=3" +
                            " WHERE MenuKey=N'PayBackCapital'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'فهرست وام های پرداخت شده' , " +
                                "ToolTipText=N'فهرست وام های پرداخت شده' ,RowOrder=4" +
                            " WHERE MenuKey=N'PayedLoans'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'فهرست سپرده های برگشت داده شده' , " +
                                "ToolTipText=N'فهرست سپرده های برگشت داده شده' ,RowOrder=5" +
                            " WHERE MenuKey=N'ReturnCapitalsList'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'مشاهده\u200Cاختلاف مبلغ\u200Cوام با صورتحساب' , " +
                                           "ToolTipText=N'مشاهده\u200Cاختلاف مبلغ\u200Cوام با صورتحساب' ,RowOrder=6" +
                           " WHERE MenuKey=N'VamBillConflicts'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'بررسی ضمانت افراد' , " +
                                            "ToolTipText=N'بررسی ضمانت افراد' ,RowOrder=7" +
                            " WHERE MenuKey=N'SearchZemanatha'");
      
            db.ExecuteSQL("UPDATE Menus SET Title=N'مشاهده مبالغ کسر شده از ضامن\u200Cها' , " +
                                           "ToolTipText=N'مشاهده مبالغ کسر شده از ضامن\u200Cها' ,RowOrder=8" +
                           " WHERE MenuKey=N'VamZamenState'");

            db.ExecuteSQL("UPDATE Menus SET Title=N'بازسازي مانده وام\u200Cها' , " +
                                            "ToolTipText=N'بازسازي مانده وام\u200Cها' ,RowOrder=9" +
                            " WHERE MenuKey=N'RestoreLoanRemain'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'بررسی ضمانت وام\u200Cها' , " +
                                "ToolTipText=N'بررسی ضمانت وام\u200Cها' ,RowOrder=10" +
                            " WHERE MenuKey=N'SearchZamen'");
            // Moves TahatorVamSepordeh into VamsGroup at order 11. The other loan menus keep their
            // stored group.
            db.ExecuteSQL("UPDATE Menus SET Title=N'پایاپایی وام و سپرده' , " +
                                "ToolTipText=N'پایاپایی وام و سپرده' , GroupKey=N'VamsGroup' ,RowOrder=11" +
                            " WHERE MenuKey=N'TahatorVamSepordeh'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'ثبت گروهی قسط اعضاء' , " +
                                "ToolTipText=N'ثبت گروهی قسط اعضاء' ,RowOrder=12" +
                            " WHERE MenuKey=N'GetAllMemberGhest'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'ثبت اطلاعات کارمزد ماهانه' , " +
                                "ToolTipText=N'ثبت اطلاعات کارمزد ماهانه' ,RowOrder=13" +
                            " WHERE MenuKey=N'SaveKarmozdMonthlyDoc'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'انتقال مانده کدهای کسر اعضاء' , " +
                                "ToolTipText=N'انتقال مانده کدهای کسر اعضاء' ,RowOrder=14" +
                            " WHERE MenuKey=N'MoveReminTransaction'");
            db.ExecuteSQL("UPDATE Menus SET Title=N'محاسبه کارمزد در سال مالی' , " +
                                "ToolTipText=N'محاسبه کارمزد در سال مالی' ,RowOrder=15" +
                            " WHERE MenuKey=N'KarmozdAmountInFiscalYear'");

            //حذف منوي اعضاء هيئت مديره
            if (grantTablesExist)
            {
                // The user and rule grants for BoardofDirectors are deleted first, and only when
                // both grant tables exist, so no grant is left pointing at the key the last
                // statement removes.
                db.ExecuteSQL("Delete from  UserMenus WHERE MenuKey=N'BoardofDirectors'");
                db.ExecuteSQL("delete from RuleDefaultMenus where menukey=N'BoardofDirectors'");
            }
            // The BoardofDirectors row itself is deleted on every call, even when the grant tables
            // are missing. Finding no matching row is not an error, so running the repair again
            // changes nothing here.
            db.ExecuteSQL("Delete from  Menus WHERE MenuKey=N'BoardofDirectors'");
        }
    }
}
