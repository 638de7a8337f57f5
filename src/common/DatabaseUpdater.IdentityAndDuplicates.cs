/*
 * Rebuilds the ID columns of several SQL Server tables as plain bigint keys, and merges duplicate
 * heir and member records into one kept row each. RepairIdentityFields uses the caller's DBAccess
 * to run a fixed, ordered script behind a progress window: it drops constraints, rebuilds each ID
 * column, then recreates the keys. The two duplicate-removal methods each open two DBAccess
 * objects through commonFunction.getDB and find duplicate groups with an aggregate query. For each
 * group they write a report to a desktop text file and keep the first row in debtor-account order.
 * Vams, Esterdads and docFormals rows of the other rows are repointed or pruned before those rows
 * and their accounts are deleted. Each method ends by adding a UNIQUE constraint, which can only
 * succeed once no duplicate keys remain.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace common
{
    internal partial class DatabaseUpdater
    {
        /// <summary>
        /// Runs CheckKosooratCodesIdentity first, even when the rebuild below is skipped. The
        /// rebuild is guarded by the balances table, and the script itself drops that table. So
        /// once a run gets past the DROP TABLE balances statement, later calls return early and the
        /// script is not repeated.
        /// </summary>
        public void RepairIdentityFields(DBAccess db)
        {
            //Member, Heir, ActiveRegions, Balance, BanksSetting, Conflict, License, LoanCenter-Personnel

            CheckKosooratCodesIdentity(db);
            if (!ExistTable("balances"))
                return;

            // Clears the condition, field list and ordering left on the shared DBAccess by earlier
            // use, so they do not carry over into the statements run here.
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            List<string> sqlList = new List<string>();
            // The order of the script matters. Foreign keys and primary keys that touch an ID
            // column are dropped first, because SQL Server refuses to drop a column that a
            // constraint still uses. The ID columns are then rebuilt, and only then are the keys
            // added back.
            sqlList.Add("ALTER TABLE ToSend DROP constraint FK_ToSend_PayCode ");
            // These tables are removed outright and are not recreated anywhere in this script.
            sqlList.Add("DROP TABLE balances ");
            sqlList.Add("DROP TABLE balanceMiddles ");
            sqlList.Add("DROP TABLE balanceFormals ");
            sqlList.Add("DROP TABLE LoanSurety ");
            sqlList.Add("DROP TABLE Installmentloans ");
            sqlList.Add("DROP TABLE Loan ");
            sqlList.Add("DROP TABLE ExtraInfo ");
            sqlList.Add("DROP TABLE Log ");
            sqlList.Add("DROP TABLE LogType ");
            sqlList.Add("DROP TABLE LoanType ");
            sqlList.Add("DROP TABLE PersonnelExtraInfo ");
            sqlList.Add("DROP TABLE Properties ");
            sqlList.Add("DROP TABLE SystemSetting ");
            sqlList.Add("DROP TABLE [User] ");
            sqlList.Add("DROP TABLE Version ");
            sqlList.Add("DROP TABLE PayCode ");
            // ActiveRegions.ID is referenced by Personnel and SalaryFileDocs and by a constraint
            // on ActiveRegions itself, so all three references and its primary key must go before
            // its ID column can be dropped.
            sqlList.Add("ALTER TABLE Personnel DROP constraint FK_Personnel_ActiveRegions ");
            sqlList.Add("ALTER TABLE SalaryFileDocs DROP constraint FK_SalaryFileDocs_ActiveRegions ");
            sqlList.Add("ALTER TABLE ActiveRegions DROP constraint FK_ActiveRegions_ActiveRegions ");
            sqlList.Add("ALTER TABLE ActiveRegions DROP constraint PK_ActiveRegions ");

            // Esterdads, Vams and ToSend reference Member.ID or Heir.ID, so these foreign keys are
            // dropped before the Member and Heir primary keys.
            sqlList.Add("ALTER TABLE Esterdads DROP constraint FK_Esterdads_Member ");
            sqlList.Add("ALTER TABLE Esterdads DROP constraint FK_Esterdads_Heir ");
            sqlList.Add("ALTER TABLE Vams DROP constraint FK_Vams_Member ");
            sqlList.Add("ALTER TABLE Vams DROP constraint FK_Vams_Heir ");
            sqlList.Add("ALTER TABLE ToSend DROP constraint FK_ToSend_Member ");

            // The primary keys of every table whose ID is rebuilt below are dropped here, because
            // a column in a primary key cannot be dropped.
            sqlList.Add("ALTER TABLE Member DROP constraint PK_Member ");
            sqlList.Add("ALTER TABLE Heir DROP constraint PK_Heir ");

            sqlList.Add("ALTER TABLE BanksSetting DROP constraint PK_BanksSetting ");
            sqlList.Add("ALTER TABLE Conflict DROP constraint PK_Conflict ");
            sqlList.Add("ALTER TABLE License DROP constraint PK_License ");
            sqlList.Add("ALTER TABLE [LoanCenter-Personnel] DROP constraint [PK_LoanCenter-Personnel] ");



            // Each table's ID is rebuilt in the same pattern. Values are parked in ID2, the old ID
            // is dropped, a fresh bigint ID is added and refilled from ID2, it is made NOT NULL,
            // ID2 is dropped, and the primary key is restored. The new column is a plain bigint
            // with no IDENTITY property, so existing values such as 17 stay 17, but new rows must
            // supply their own ID.
            sqlList.Add("ALTER TABLE ActiveRegions ADD ID2 bigint ");
            sqlList.Add("UPDATE ActiveRegions SET ID2=ID ");
            sqlList.Add("ALTER TABLE ActiveRegions DROP COLUMN ID ");
            sqlList.Add("ALTER TABLE ActiveRegions ADD ID bigint ");
            sqlList.Add("UPDATE ActiveRegions SET ID=ID2 ");
            // NOT NULL is applied only after the copy back, because the column is added empty and
            // would fail the constraint while it holds nulls. The primary key below also needs a
            // non-null column.
            sqlList.Add("ALTER TABLE ActiveRegions ALTER COLUMN ID bigint NOT NULL");
            sqlList.Add("ALTER TABLE ActiveRegions DROP COLUMN ID2 ");
            // The primary key keeps its original constraint name, so code or scripts that refer to
            // PK_ActiveRegions by name still match.
            sqlList.Add("ALTER TABLE ActiveRegions ADD constraint PK_ActiveRegions PRIMARY KEY (ID ASC) ");




            sqlList.Add("ALTER TABLE Member ADD ID2 bigint ");
            sqlList.Add("UPDATE Member SET ID2=ID ");
            sqlList.Add("ALTER TABLE Member DROP COLUMN ID ");
            sqlList.Add("ALTER TABLE Member ADD ID bigint ");
            sqlList.Add("UPDATE Member SET ID=ID2 ");
            sqlList.Add("ALTER TABLE Member ALTER COLUMN ID bigint NOT NULL");
            sqlList.Add("ALTER TABLE Member DROP COLUMN ID2 ");
            sqlList.Add("ALTER TABLE Member ADD constraint PK_Member PRIMARY KEY (ID ASC) ");

            sqlList.Add("ALTER TABLE Heir ADD ID2 bigint ");
            sqlList.Add("UPDATE Heir SET ID2=ID ");
            sqlList.Add("ALTER TABLE Heir DROP COLUMN ID ");
            sqlList.Add("ALTER TABLE Heir ADD ID bigint ");
            sqlList.Add("UPDATE Heir SET ID=ID2 ");
            sqlList.Add("ALTER TABLE Heir ALTER COLUMN ID bigint NOT NULL");
            sqlList.Add("ALTER TABLE Heir DROP COLUMN ID2 ");
            sqlList.Add("ALTER TABLE Heir ADD constraint PK_Heir PRIMARY KEY (ID ASC) ");



            sqlList.Add("ALTER TABLE BanksSetting ADD ID2 bigint ");
            sqlList.Add("UPDATE BanksSetting SET ID2=ID ");
            sqlList.Add("ALTER TABLE BanksSetting DROP COLUMN ID ");
            sqlList.Add("ALTER TABLE BanksSetting ADD ID bigint ");
            sqlList.Add("UPDATE BanksSetting SET ID=ID2 ");
            sqlList.Add("ALTER TABLE BanksSetting ALTER COLUMN ID bigint NOT NULL");
            sqlList.Add("ALTER TABLE BanksSetting DROP COLUMN ID2 ");
            sqlList.Add("ALTER TABLE BanksSetting ADD constraint PK_BanksSetting PRIMARY KEY (ID ASC) ");

            sqlList.Add("ALTER TABLE Conflict ADD ID2 bigint ");
            sqlList.Add("UPDATE Conflict SET ID2=ID ");
            sqlList.Add("ALTER TABLE Conflict DROP COLUMN ID ");
            sqlList.Add("ALTER TABLE Conflict ADD ID bigint ");
            sqlList.Add("UPDATE Conflict SET ID=ID2 ");
            sqlList.Add("ALTER TABLE Conflict ALTER COLUMN ID bigint NOT NULL");
            sqlList.Add("ALTER TABLE Conflict DROP COLUMN ID2 ");
            sqlList.Add("ALTER TABLE Conflict ADD constraint PK_Conflict PRIMARY KEY (ID ASC) ");

            sqlList.Add("ALTER TABLE License ADD ID2 bigint ");
            sqlList.Add("UPDATE License SET ID2=ID ");
            sqlList.Add("ALTER TABLE License DROP COLUMN ID ");
            sqlList.Add("ALTER TABLE License ADD ID bigint ");
            sqlList.Add("UPDATE License SET ID=ID2 ");
            sqlList.Add("ALTER TABLE License ALTER COLUMN ID bigint NOT NULL");
            sqlList.Add("ALTER TABLE License DROP COLUMN ID2 ");
            sqlList.Add("ALTER TABLE License ADD constraint PK_License PRIMARY KEY (ID ASC) ");

            sqlList.Add("ALTER TABLE [LoanCenter-Personnel] ADD ID2 bigint ");
            sqlList.Add("UPDATE [LoanCenter-Personnel] SET ID2=ID ");
            sqlList.Add("ALTER TABLE [LoanCenter-Personnel] DROP COLUMN ID ");
            sqlList.Add("ALTER TABLE [LoanCenter-Personnel] ADD ID bigint ");
            sqlList.Add("UPDATE [LoanCenter-Personnel] SET ID=ID2 ");
            sqlList.Add("ALTER TABLE [LoanCenter-Personnel] ALTER COLUMN ID bigint NOT NULL");
            sqlList.Add("ALTER TABLE [LoanCenter-Personnel] DROP COLUMN ID2 ");
            sqlList.Add("ALTER TABLE [LoanCenter-Personnel] ADD constraint [PK_LoanCenter-Personnel] PRIMARY KEY (ID ASC) ");



            // The references dropped above are recreated against the new ID columns. The
            // Personnel, Esterdads and Vams keys use ON UPDATE CASCADE, so a later change to a
            // parent ID flows into these child rows. The SalaryFileDocs and ToSend keys do not
            // cascade.
            sqlList.Add("ALTER TABLE Personnel ADD  CONSTRAINT [FK_Personnel_ActiveRegions] FOREIGN KEY([AreaCodeID]) REFERENCES ActiveRegions ([ID]) ON UPDATE CASCADE");
            sqlList.Add("ALTER TABLE SalaryFileDocs ADD  CONSTRAINT [FK_SalaryFileDocs_ActiveRegions] FOREIGN KEY([RegionID]) REFERENCES ActiveRegions ([ID])");

            sqlList.Add("ALTER TABLE ToSend ADD  CONSTRAINT [FK_ToSend_Member] FOREIGN KEY([MemberID]) REFERENCES Member ([ID])");

            sqlList.Add("ALTER TABLE Esterdads ADD  CONSTRAINT [FK_Esterdads_Member] FOREIGN KEY([MemberID]) REFERENCES Member ([ID]) ON UPDATE CASCADE");
            sqlList.Add("ALTER TABLE Esterdads ADD  CONSTRAINT [FK_Esterdads_Heir] FOREIGN KEY([HeirID]) REFERENCES Heir ([ID]) ON UPDATE CASCADE");

            sqlList.Add("ALTER TABLE Vams ADD  CONSTRAINT [FK_Vams_Member] FOREIGN KEY([MemberID]) REFERENCES Member ([ID]) ON UPDATE CASCADE");
            sqlList.Add("ALTER TABLE Vams ADD  CONSTRAINT [FK_Vams_Heir] FOREIGN KEY([HeirID]) REFERENCES Heir ([ID]) ON UPDATE CASCADE");


            // The form is made topmost and top-level so it stays visible in front of the
            // application while the script runs.
            frmProgress frmProgress1 = new frmProgress();
            frmProgress1.TopMost = true;
            frmProgress1.TopLevel = true;
            frmProgress1.Show();
            // Lets the window paint before the loop blocks the UI thread with database work.
            Application.DoEvents();
            frmProgress1.progressBar1.Value = 0;
            frmProgress1.progressBar1.Maximum = sqlList.Count;


            // The bar is advanced before each statement runs, so after the last one its value
            // equals Maximum, the number of statements in the list.
            foreach (string s in sqlList)
            {
                frmProgress1.progressBar1.Value += 1;
                // Each statement runs on its own, and any exception is discarded. A statement that
                // fails, for example dropping a constraint or table that does not exist in this
                // database, does not stop the statements after it.
                try
                {
                    db.ExecuteSQL(s);
                }
                catch (Exception)
                {
                }
            }

            frmProgress1.Close();
        }


        /// <summary>
        /// Groups Heir rows that share parent personnel code, heir row and both names, and merges
        /// each group into one kept heir. Rows from other tables are moved onto that heir before
        /// the duplicates are deleted. Every group is also listed in a text file on the desktop.
        /// </summary>
        private void RemoveDuplicateHeirs()
        {
            DBAccess db = commonFunction.getDB();
            db.KeepConnection = true;

            // Only combinations that occur more than once are returned, one row per group, with
            // the size of the group in cnt.
            db.SelectSql = "SELECT  ParentPersonnelCode, HeirRow, FirstName, LastName, COUNT(ID) AS cnt " +
                " FROM  dbo.Heir " +
                " GROUP BY ParentPersonnelCode, HeirRow, FirstName, LastName " +
                " HAVING (COUNT(ID)>1)";

            DataSet ds = db.GetDataSet();

            // The report file on the desktop is created with File.Create, which replaces any file
            // of the same name left by an earlier run.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\لیست وراث داراي اطلاعات تکراري در سيستم صندوق.txt";

            FileStream fs = File.Create(path);

            string s = "لیست وراث داراي اطلاعات تکراري در سيستم صندوق" + Environment.NewLine;
            s += "کد پرسنلي، رديف ورثه و نام و نام خانوادگي" + Environment.NewLine;
            // The third header line is the number of duplicate groups found, not the number of
            // rows that will be removed.
            s += ds.Tables[0].Rows.Count.ToString() + " نفر" + Environment.NewLine;


            byte[] buffer;

            // GetBytes returns only the encoded text. The byte-order mark that UTF8Encoding(true)
            // can provide comes from GetPreamble, and it is not written here.
            buffer = new UTF8Encoding(true).GetBytes(s);
            fs.Write(buffer, 0, buffer.Length);



            // db2 carries the per-row Vams updates and deletes. Each one uses its own table, field
            // list and ID condition without changing the table, condition and order that db holds
            // for the current heir.
            DBAccess db2 = commonFunction.getDB(); ;
            db2.KeepConnection = true;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                s = dr["FirstName"].ToString() + " " + dr["LastName"].ToString() + Environment.NewLine;
                s += dr["ParentPersonnelCode"].ToString() + Environment.NewLine;
                s += dr["HeirRow"].ToString() + Environment.NewLine;
                s += "------------------------------------------------------------" + Environment.NewLine;
                buffer = new UTF8Encoding(true).GetBytes(s);
                fs.Write(buffer, 0, buffer.Length);


                // Rows are selected by parent code and heir row only, not by name. Every heir
                // sharing that key is merged, including one whose name differs from the duplicated
                // pair reported above.
                db.SetTableName("Heir");
                db.SetCondition("(ParentPersonnelCode=" + dr["ParentPersonnelCode"].ToString() + ")" +
                                "AND(HeirRow=" + dr["HeirRow"].ToString() + ")");
                // Ordering by DebtorACID decides which row survives. If the group's rows have
                // debtor accounts 10, 20 and 30, the row with 10 is kept, and the rows with 20 and
                // 30 are merged into it.
                db.SetOrderBy("DebtorACID");

                // Starts at -1 so the first row read brings it to 0 and is taken as the kept heir.
                int countHeir = -1;

                long firstId = 0;
                long firstDebID = 0;
                long firstCredID = 0;
                // Counts zero-amount Vams moved or removed across all duplicates in the group. It
                // is reset only when the kept row is read, so a single zero-amount loan carries
                // over to the kept heir from the whole group.
                int counter = 0;

                // The DataSet is filled once when the loop starts, so reusing db for other tables
                // inside the loop does not disturb the rows being iterated.
                foreach (DataRow dr2 in db.GetDataSet().Tables[0].Rows)
                {
                    countHeir++;
                    if (countHeir == 0)
                    {
                        counter = 0;
                        // The kept heir's ID and both account IDs are remembered. Every later row
                        // in the group is repointed to these values.
                        firstId = Convert.ToInt64(dr2["ID"].ToString());
                        firstDebID = Convert.ToInt64(dr2["DebtorACID"].ToString());
                        firstCredID = Convert.ToInt64(dr2["CreditorACID"].ToString());
                    }
                    else
                    {
                        // Clears the DebtorACID ordering set for Heir before db is switched to the
                        // Vams table.
                        db.RemoveOrderBy();
                        db.SetTableName("Vams");
                        db.SetOrderBy("ID");
                        db.SetCondition("(HeirId=" + dr2["ID"].ToString() + ")");

                        // ds2 holds the Vams rows of the duplicate heir being merged.
                        DataSet ds2 = db.GetDataSet();

                        if (!commonFunction.isDataSetEmpty(ds2))
                        {
                            // ds11 holds the kept heir's own Vams. It is read once per duplicate,
                            // so Vams moved over from an earlier duplicate are included when the
                            // next duplicate is checked.
                            db.SetCondition("(HeirId=" + firstId.ToString() + ")");
                            DataSet ds11 = db.GetDataSet();

                            foreach (DataRow dr3 in ds2.Tables[0].Rows)
                            {
                                // A duplicate loan whose ReqNum equals this fixed value is deleted
                                // when the kept heir already has a loan with the same
                                // PaymentAmount and OrderNumber. Otherwise it is moved to the kept
                                // heir.
                                if (dr3["ReqNum"].ToString().Equals("خودکار"))
                                {
                                    bool b1 = false;

                                    foreach (DataRow dr11 in ds11.Tables[0].Rows)
                                    {
                                        // Values are compared as strings, so 5000 and 5000 match
                                        // but a different text form of the same number would not.
                                        // Every matching kept loan is updated with the
                                        // remaining-amount, last-installment, finish-date and
                                        // loan-state values read into ds11.
                                        if (dr3["PaymentAmount"].ToString().Equals(dr11["PaymentAmount"].ToString()) &&
                                            dr3["OrderNumber"].ToString().Equals(dr11["OrderNumber"].ToString()))
                                        {
                                            b1 = true;
                                            db2.SetTableName("Vams");
                                            db2.ResetFieldCount();
                                            db2.AddLong("RemainAmount", Convert.ToInt64(dr11["RemainAmount"].ToString()));
                                            db2.AddLong("LastGhestYear", Convert.ToInt64(dr11["LastGhestYear"].ToString()));
                                            db2.AddLong("LastGhestMonth", Convert.ToInt64(dr11["LastGhestMonth"].ToString()));
                                            db2.AddLong("LastGhestAmount", Convert.ToInt64(dr11["LastGhestAmount"].ToString()));
                                            db2.AddLong("FinishDate", Convert.ToInt32(dr11["FinishDate"].ToString()));
                                            db2.AddInteger("LoanState", Convert.ToInt32(dr11["LoanState"].ToString()));
                                            db2.SetCondition("ID=" + dr11["ID"].ToString());
                                            db2.Update();
                                        }
                                    }

                                    // A match means the kept heir already carries this loan, so
                                    // the duplicate's copy is removed instead of being moved.
                                    if (b1)
                                    {
                                        db2.SetTableName("Vams");
                                        db2.SetCondition("ID=" + dr3["ID"].ToString());
                                        db2.Delete();
                                    }
                                    else
                                    {
                                        db2.SetTableName("Vams");
                                        db2.ResetFieldCount();
                                        db2.AddLong("HeirId", firstId);
                                        db2.SetCondition("ID=" + dr3["ID"].ToString());
                                        db2.Update();
                                    }
                                }
                                else if (dr3["PaymentAmount"].ToString().Equals("0"))
                                {
                                    // Only the first zero-amount loan met in the group is kept,
                                    // and it is moved to the kept heir. Later ones are deleted.
                                    // For example, if two duplicates each have one zero-amount
                                    // loan, the first is moved and the second is deleted.
                                    counter++;
                                    if (counter == 1)
                                    {
                                        db2.SetTableName("Vams");
                                        db2.ResetFieldCount();
                                        db2.AddLong("HeirId", firstId);
                                        db2.SetCondition("ID=" + dr3["ID"].ToString());
                                        db2.Update();
                                    }
                                    else
                                    {
                                        db2.SetTableName("Vams");
                                        db2.SetCondition("ID=" + dr3["ID"].ToString());
                                        db2.Delete();
                                    }
                                }
                                else
                                {
                                    // Any other loan is moved to the kept heir unchanged.
                                    db2.SetTableName("Vams");
                                    db2.ResetFieldCount();
                                    db2.AddLong("HeirId", firstId);
                                    db2.SetCondition("ID=" + dr3["ID"].ToString());
                                    db2.Update();
                                }
                            }
                        }


                        db.RemoveOrderBy();
                        db.RemoveOrderBy();

                        // Every Esterdads row of the duplicate heir is repointed to the kept heir.
                        db.ResetFieldCount();
                        db.SetTableName("Esterdads");
                        db.SetCondition("(HeirId=" + dr2["ID"].ToString() + ")");
                        db.AddLong("HeirId", firstId);
                        db.Update();
                        db.RemoveOrderBy();
                        db.ResetFieldCount();
                        // Ledger lines on the duplicate's debtor account move to the kept debtor
                        // account, and the next update does the same for the creditor account.
                        // This happens before the accounts are deleted, so no docFormals row is
                        // left pointing at a removed account.
                        db.SetTableName("docFormals");
                        string s2 = "(accountId=" + dr2["DebtorACID"].ToString() + ")";
                        db.SetCondition(s2);
                        db.AddLong("accountId", firstDebID);
                        db.Update();
                        db.RemoveOrderBy();
                        db.ResetFieldCount();
                        db.SetTableName("docFormals");
                        s2 = "(accountId=" + dr2["CreditorACID"].ToString() + ")";
                        db.SetCondition(s2);
                        db.AddLong("accountId", firstCredID);
                        db.Update();
                        // The heir row is deleted only after its Vams and Esterdads rows have been
                        // moved or removed, so none of those rows still refer to the deleted heir.
                        db.SetTableName("Heir");
                        db.SetCondition("(ID=" + dr2["ID"].ToString() + ")");
                        db.Delete();
                        // Both accounts of the deleted heir are removed in one delete, since their
                        // ledger lines were moved just above.
                        db.SetTableName("accounts");
                        db.SetCondition("(accountId=" + dr2["DebtorACID"].ToString() + ")OR(accountId=" + dr2["CreditorACID"].ToString() + ")");
                        db.Delete();
                    }
                }
            }

            db2.Clear();
            // The report file is closed only after every group has been written.
            fs.Close();
            db.RemoveOrderBy();
            db.RemoveCondition();
            // This only succeeds when no two Heir rows share ParentPersonnelCode and HeirRow. Rows
            // with the same key but different names are not found by the grouping query, so they
            // are never merged here.
            db.ExecuteSQL("ALTER TABLE Heir ADD CONSTRAINT Heir_ParentPersonnelCode_HeirRow_UNIQUE UNIQUE (ParentPersonnelCode, HeirRow)");
            db.Clear();
        }

        /// <summary>
        /// The member counterpart of RemoveDuplicateHeirs. Member rows sharing a PersonelCode are
        /// merged into the one with the first debtor account, their Vams, Esterdads and docFormals
        /// rows are carried over, and the code is then made unique.
        /// </summary>
        private void RemoveDuplicateMembers()
        {
            DBAccess db = commonFunction.getDB();
            db.KeepConnection = true;

            // The inner join with Personnel supplies the names for the report. A Member whose
            // PersonelCode has no matching Personnel row is not grouped.
            db.SelectSql = "SELECT  Member.PersonelCode, Personnel.FirstName, Personnel.LastName, COUNT(Member.ID) AS cnt " +
                " FROM  Member INNER JOIN Personnel ON Member.PersonelCode=Personnel.PersonnelCode " +
                " GROUP BY Member.PersonelCode, Personnel.FirstName, Personnel.LastName " +
                " HAVING (COUNT(Member.ID)>1)";

            DataSet ds = db.GetDataSet();

            string path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\لیست اعضاء داراي اطلاعات تکراري در سيستم صندوق.txt";

            FileStream fs = File.Create(path);

            string s = "لیست اعضاء داراي اطلاعات تکراري در سيستم صندوق" + Environment.NewLine;
            s += "کد پرسنلي و نام و نام خانوادگي" + Environment.NewLine;
            s += ds.Tables[0].Rows.Count.ToString() + " نفر" + Environment.NewLine;

            byte[] buffer;

            buffer = new UTF8Encoding(true).GetBytes(s);
            fs.Write(buffer, 0, buffer.Length);



            DBAccess db2 = commonFunction.getDB(); ;
            db2.KeepConnection = true;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                s = dr["FirstName"].ToString() + " " + dr["LastName"].ToString() + Environment.NewLine;
                s += dr["PersonelCode"].ToString() + Environment.NewLine;
                s += "------------------------------------------------------------" + Environment.NewLine;
                buffer = new UTF8Encoding(true).GetBytes(s);
                fs.Write(buffer, 0, buffer.Length);


                db.SetTableName("Member");
                db.SetCondition("(PersonelCode=" + dr["PersonelCode"].ToString() + ")");
                // As with heirs, the member with the first DebtorAcountID in order is kept. Its ID
                // and both account IDs become the targets for the others.
                db.SetOrderBy("DebtorAcountID");

                int countHeir = -1;

                long firstId = 0;
                long firstDebID = 0;
                long firstCredID = 0;
                int counter = 0;

                foreach (DataRow dr2 in db.GetDataSet().Tables[0].Rows)
                {
                    countHeir++;
                    if (countHeir == 0)
                    {
                        counter = 0;
                        firstId = Convert.ToInt64(dr2["ID"].ToString());
                        firstDebID = Convert.ToInt64(dr2["DebtorAcountID"].ToString());
                        firstCredID = Convert.ToInt64(dr2["creditorAcountID"].ToString());
                    }
                    else
                    {
                        // Switches db to the duplicate member's Vams. The result is read into ds2
                        // before db is reused, so the outer loop's rows are unaffected.
                        db.SetTableName("Vams");
                        db.SetOrderBy("ID");
                        db.SetCondition("(MemberId=" + dr2["ID"].ToString() + ")");

                        DataSet ds2 = db.GetDataSet();

                        if (!commonFunction.isDataSetEmpty(ds2))
                        {
                            db.SetCondition("(MemberId=" + firstId.ToString() + ")");
                            DataSet ds11 = db.GetDataSet();

                            foreach (DataRow dr3 in ds2.Tables[0].Rows)
                            {
                                // Same loan rules as for heirs. A loan whose ReqNum equals the
                                // fixed value is dropped when the kept member has one with the
                                // same amount and order number, otherwise it is moved. Only the
                                // first zero-amount loan in the group is moved and later ones are
                                // deleted, and all other loans are moved.
                                if (dr3["ReqNum"].ToString().Equals("خودکار"))
                                {
                                    bool b1 = false;

                                    foreach (DataRow dr11 in ds11.Tables[0].Rows)
                                    {
                                        if (dr3["PaymentAmount"].ToString().Equals(dr11["PaymentAmount"].ToString()) &&
                                            dr3["OrderNumber"].ToString().Equals(dr11["OrderNumber"].ToString()))
                                        {
                                            b1 = true;
                                            db2.SetTableName("Vams");
                                            db2.ResetFieldCount();
                                            db2.AddLong("RemainAmount", Convert.ToInt64(dr11["RemainAmount"].ToString()));
                                            db2.AddLong("LastGhestYear", Convert.ToInt64(dr11["LastGhestYear"].ToString()));
                                            db2.AddLong("LastGhestMonth", Convert.ToInt64(dr11["LastGhestMonth"].ToString()));
                                            db2.AddLong("LastGhestAmount", Convert.ToInt64(dr11["LastGhestAmount"].ToString()));
                                            db2.AddLong("FinishDate", Convert.ToInt32(dr11["FinishDate"].ToString()));
                                            db2.AddInteger("LoanState", Convert.ToInt32(dr11["LoanState"].ToString()));
                                            db2.SetCondition("ID=" + dr11["ID"].ToString());
                                            db2.Update();
                                        }
                                    }

                                    if (b1)
                                    {
                                        db2.SetTableName("Vams");
                                        db2.SetCondition("ID=" + dr3["ID"].ToString());
                                        db2.Delete();
                                    }
                                    else
                                    {
                                        db2.SetTableName("Vams");
                                        db2.ResetFieldCount();
                                        db2.AddLong("MemberId", firstId);
                                        db2.SetCondition("ID=" + dr3["ID"].ToString());
                                        db2.Update();
                                    }
                                }
                                else if (dr3["PaymentAmount"].ToString().Equals("0"))
                                {
                                    counter++;
                                    if (counter == 1)
                                    {
                                        db2.SetTableName("Vams");
                                        db2.ResetFieldCount();
                                        db2.AddLong("MemberId", firstId);
                                        db2.SetCondition("ID=" + dr3["ID"].ToString());
                                        db2.Update();
                                    }
                                    else
                                    {
                                        db2.SetTableName("Vams");
                                        db2.SetCondition("ID=" + dr3["ID"].ToString());
                                        db2.Delete();
                                    }
                                }
                                else
                                {
                                    db2.SetTableName("Vams");
                                    db2.ResetFieldCount();
                                    db2.AddLong("MemberId", firstId);
                                    db2.SetCondition("ID=" + dr3["ID"].ToString());
                                    db2.Update();
                                }
                            }
                        }

                        db.RemoveOrderBy();
                        db.RemoveOrderBy();

                        // Repoints Esterdads, then the debtor and creditor ledger lines, to the
                        // kept member before the duplicate Member row and its two accounts are
                        // deleted below.
                        db.ResetFieldCount();
                        db.SetTableName("Esterdads");
                        db.SetCondition("(MemberId=" + dr2["ID"].ToString() + ")");
                        db.AddLong("MemberId", firstId);
                        db.Update();
                        db.RemoveOrderBy();
                        db.ResetFieldCount();
                        db.SetTableName("docFormals");
                        string s2 = "(accountId=" + dr2["DebtorAcountID"].ToString() + ")";
                        db.SetCondition(s2);
                        db.AddLong("accountId", firstDebID);
                        db.Update();
                        db.RemoveOrderBy();
                        db.ResetFieldCount();
                        db.SetTableName("docFormals");
                        s2 = "(accountId=" + dr2["creditorAcountID"].ToString() + ")";
                        db.SetCondition(s2);
                        db.AddLong("accountId", firstCredID);
                        db.Update();
                        // Deleting the member comes after all of its dependent rows have been
                        // handled, in the same order as for heirs.
                        db.SetTableName("Member");
                        db.SetCondition("(ID=" + dr2["ID"].ToString() + ")");
                        db.Delete();
                        db.SetTableName("accounts");
                        db.SetCondition("(accountId=" + dr2["DebtorAcountID"].ToString() + ")OR(accountId=" + dr2["creditorAcountID"].ToString() + ")");
                        db.Delete();
                    }
                }
            }

            fs.Close();
            db.RemoveOrderBy();
            db.RemoveCondition();

            // The constraint can be added only when no PersonelCode appears on more than one
            // Member row. Rows whose code has no Personnel match were never merged above.
            db.ExecuteSQL("ALTER TABLE Member ADD CONSTRAINT Member_PersonelCode_UNIQUE UNIQUE (PersonelCode)");


            db.Clear();
        }
    }
}
