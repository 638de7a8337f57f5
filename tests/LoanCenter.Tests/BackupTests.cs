using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LoanCenter.Tests
{
    /// <summary>Backing up into a folder and restoring from it, both from the menu, on the fund's data.</summary>
    public class BackupTests : Fund14
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "lc-backup-" + Guid.NewGuid().ToString("N"));

        public override void Dispose()
        {
            base.Dispose();
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        [Fact]
        public void RestoreBackupBringsBackTheRowsOfEveryTableAsTheyWereBackedUp()
        {
            App.Sql("INSERT INTO [LoanCenter-Personnel] (ID, LoanCenterID, PersonnelID, CooperatingTypeID, CooperationStartDate, ISSignatureOwner) VALUES (14001, 1, '14000001', 1, 13900101, 1)");
            Assert.Contains("نسخه پشتيبان با موفقيت ايجاد گرديد", Menu("CreateBackup").Last());
            string backedUp = Rows();

            App.Sql("DELETE FROM ActiveRegions WHERE ID=14014");
            App.Sql("UPDATE Personnel SET LastName=N'کریمی' WHERE PersonnelCode=14000001");
            App.Sql("DELETE FROM [LoanCenter-Personnel]");
            App.Sql("INSERT INTO fiscalYears (fiscalYearId, title, startDate, endDate) VALUES (1491, N'سال مالی 1391', 13910101, 13911229)");
            Assert.Contains("اطلاعات با موفقيت بازيابی گرديد", Menu("RestoreBackup").Last());
            Assert.Equal(backedUp, Rows());
        }

        /// <summary>The menu key run with the folder dialog (under Mono a form whose owner is the dialog) given the folder.</summary>
        System.Collections.Generic.List<string> Menu(string key)
        {
            return Dialogs.Run(() => App.Call(main, "OpenMenu", key), f =>
            {
                if (f is common.FarsiMSGBox) return DialogResult.Yes;
                App.Field<FolderBrowserDialog>(f, "owner").SelectedPath = dir;
                return DialogResult.OK;
            });
        }

        /// <summary>The rows of every table that the backup holds, each table's rows in one order.</summary>
        static string Rows()
        {
            return string.Join("\n", new common.DatabaseUpdater().GetDBTables().Select(t => t + ": " + string.Join(" ; ",
                App.Table("SELECT * FROM " + t).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).OrderBy(r => r, StringComparer.Ordinal))));
        }
    }
}
