/*
 * Exercises the startup pieces against the test database after App.Start: the connection-settings
 * file round trip, the DBAccess query builder, a voucher cleanup in DocWorker, and the login form.
 * Tests that change shared state (the settings file name, LoanCenter rows, a user row and its user
 * file) restore it in finally blocks. Login fills the login form's two text boxes, runs the button
 * handler and returns the messages it shows.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace LoanCenter.Tests
{
    /// <summary>The start chain: settings file, connection, the query builder and the stand-in SQL Server, login.</summary>
    public class StartTests
    {
        [Fact]
        public void CheckConnectionFileWritesDefaultsThatConnectionManagerReadsBack()
        {
            App.Start();
            // Functions.filename is static; it is restored and the original file reloaded in
            // finally so later tests keep the original connection settings.
            string saved = Common.Functions.filename;
            Common.Functions.filename = Path.Combine(Path.GetTempPath(), "lc-start-" + Guid.NewGuid() + ".info");
            try
            {
                // The name is set to "x" before each call, so the assertion proves LoadSetting
                // read "Taavon" back from the new file rather than finding it left in memory.
                common.ConnectionSetting.SQLServerDatabaseName = "x";
                Program.CheckConnectionFile();
                common.ConnectionSetting.SQLServerDatabaseName = "x";
                new common.ConnectionManager(Common.Functions.filename).LoadSetting();
                Assert.Equal("Taavon", common.ConnectionSetting.SQLServerDatabaseName);
                Assert.Equal(common.DatabaseType.SqlExpress, common.ConnectionSetting.CurrentDatabaseType);
                // The connection string is split on ';'; the catalog must be the fourth part,
                // while the data source may appear in any part.
                string[] parts = common.SQLDB.SQL_SERVER_CONNECTION.Split(';');
                Assert.Equal("Initial Catalog=Taavon", parts[3]);
                Assert.Contains(@"Data Source=.\SQLEXPRESS", parts);
            }
            finally
            {
                File.Delete(Common.Functions.filename);
                Common.Functions.filename = saved;
                new common.ConnectionManager(saved).LoadSetting();
            }
        }

        [Fact]
        public void QueryBuilderWritesReadsAndDeletesThroughTheStandInServer()
        {
            App.Start();
            common.DBAccess db = common.commonFunction.getDB("fiscalYears");
            db.AddLong("fiscalYearId", 77);
            // The title contains apostrophes, so the insert and the read back check that quoting
            // survives the round trip.
            db.AddString("title", "سال '۷۷'");
            db.AddLong("startDate", 13770101);
            db.AddLong("endDate", 13771229);
            db.Insert();
            // Clearing the added fields lets the same object read and delete by the condition
            // alone.
            db.ResetFieldCount();
            db.SetCondition("fiscalYearId=77");
            Assert.Equal("سال '۷۷'", db.GetString("title"));
            Assert.Equal(13771229, db.GetLong("endDate"));
            db.Delete();
            Assert.Equal(0, db.GetCount());
        }

        [Fact]
        public void DeletingVouchersWithoutRowsRunsItsTransactionOnTheServer()
        {
            App.Start();
            // Voucher 990001 has no rows and 990002 has one, so only 990001 may be deleted.
            App.Sql("INSERT INTO docs (docId, docNo, orgId, fiscalYearId, issueDate, isFinalized, isManual) VALUES (990001, 1, 1, 1, 14050101, 0, 1)");
            App.Sql("INSERT INTO docs (docId, docNo, orgId, fiscalYearId, issueDate, isFinalized, isManual) VALUES (990002, 2, 1, 1, 14050101, 0, 1)");
            App.Sql("INSERT INTO docRows (docRowId, docId, accountId, accountCode, Debtor, Creditor, isDebtor, orgId, rowOrder) VALUES (990001, 990002, 1, 1, 5, 0, 1, 1, 1)");
            new AccountingEngin.DocWorker().DeleteDocsMissingDocRows();
            Assert.Empty(App.Table("SELECT docId FROM docs WHERE docId=990001").Rows);
            Assert.Single(App.Table("SELECT docId FROM docs WHERE docId=990002").Rows);
        }

        [Fact]
        public void LoginAsFirstUserStopsAtTheLicenceGate()
        {
            App.Start();
            Assert.Single(App.Table("SELECT * FROM Users WHERE Username=N'1'").Rows);
            DataTable funds = App.Table("SELECT * FROM LoanCenter");
            // The rows are copied into funds first; the finally block reinserts only ID, Code and
            // Name.
            App.Sql("DELETE FROM LoanCenter");
            try
            {
                // Three distinct stops in order: one message when no fund row exists, another once
                // a fund row exists, and the password error for a wrong password.
                Assert.Contains("مجوز آن ثبت نشده است", Login("1", "1").Last());
                App.Sql("INSERT INTO LoanCenter (ID, Code, Name) VALUES (1, 9999, N'صندوق آزمایشی')");
                Assert.Contains("نگارش سیستم شما معتبر نیست", Login("1", "1").Last());
                Assert.Contains("کلمه عبور معتبر نمي باشد", Login("1", "2").Last());
            }
            finally
            {
                App.Sql("DELETE FROM LoanCenter");
                foreach (DataRow r in funds.Rows)
                    App.Sql("INSERT INTO LoanCenter (ID, Code, Name) VALUES (" + r["ID"] + ", " + r["Code"] + ", N'" + r["Name"] + "')");
            }
            // No main form may be open, since every login attempt above stopped before reaching
            // it.
            Assert.DoesNotContain(System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>(), f => f is frmMain);
        }

        [Fact]
        public void PasswordChangedInTheUsersTableRefusesTheOldOneKeptInTheUserFile()
        {
            App.Start();
            // A successful login for u7 creates this file in the current directory; the test
            // checks for it and deletes it afterwards.
            string file = Path.Combine(Directory.GetCurrentDirectory(), "User_u7.info");
            App.Sql("INSERT INTO Users (Username, Password, FirstName, LastName) VALUES (N'u7', N'" + Common.CF.Hash("old7") + "', N'کاربر', N'آزمون')");
            try
            {
                Assert.DoesNotContain("کلمه عبور معتبر نمي باشد", Login("u7", "old7").Last());
                Assert.True(File.Exists(file));
                // After the table's hash changes, the old password, still kept in the user file,
                // must be refused.
                App.Sql("UPDATE Users SET Password=N'" + Common.CF.Hash("new7") + "' WHERE Username=N'u7'");
                Assert.Contains("کلمه عبور معتبر نمي باشد", Login("u7", "old7").Last());
                Assert.Equal(Common.CF.Hash("new7"), App.Table("SELECT Password FROM Users WHERE Username=N'u7'").Rows[0]["Password"].ToString());
                Assert.DoesNotContain("کلمه عبور معتبر نمي باشد", Login("u7", "new7").Last());
                // The table hash is changed to the hash of "1"; logging in with new7 still
                // succeeds, and afterwards the table again holds new7's hash.
                App.Sql("UPDATE Users SET Password=N'" + Common.CF.Hash("1") + "' WHERE Username=N'u7'");
                Assert.DoesNotContain("کلمه عبور معتبر نمي باشد", Login("u7", "new7").Last());
                Assert.Equal(Common.CF.Hash("new7"), App.Table("SELECT Password FROM Users WHERE Username=N'u7'").Rows[0]["Password"].ToString());
            }
            finally
            {
                App.Sql("DELETE FROM Users WHERE Username=N'u7'");
                File.Delete(file);
            }
        }

        static System.Collections.Generic.List<string> Login(string user, string password)
        {
            // The form is disposed once the click handler returns and its messages are collected.
            using (common.frmLogin login = new common.frmLogin(false))
            {
                App.Field<System.Windows.Forms.TextBox>(login, "username").Text = user;
                App.Field<System.Windows.Forms.TextBox>(login, "password").Text = password;
                return Dialogs.Run(() => App.Call(login, "button1_Click", login, EventArgs.Empty));
            }
        }
    }
}
