using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.ExplorerBar;
using Xunit;

namespace LoanCenter.Tests
{
    /// <summary>The main window on a new database: start-up work, the granted menus, every key that has a case.</summary>
    public class MainWindowTests
    {
        // Plain actions (a browser, a remote-desktop program, a folder to back up into), not forms.
        static readonly string[] Actions = { "CompanyWebSite", "WebSiteVezarat", "WebSiteOstan", "AnyDesk", "CreateBackup", "RestoreBackup" };

        [Fact]
        public void MainWindowUpdatesTheDatabaseAndOpensTheFormOfEveryGrantedKey()
        {
            App.LoggedIn();
            using (frmMain main = new frmMain { MustBeClose = true, ShowAccesAbleMessage = true })
            {
                Assert.Empty(Dialogs.Run(() => main.Show()));
                Assert.Equal(common.Variables.dbVersion, new common.DatabaseUpdater().GetDatabaseVersion());
                Assert.Equal(1, AppSetting.LoanCenterID);
                // a fund has its payroll regions; the region lists of the job forms read them (none gives null)
                App.Sql("INSERT INTO ActiveRegions (ID, Code, Title, IsBase, IsActive, IsRetired, DebtorAcountID, CreditorAccountID, CurentYear, CurentMonth, ActivityStep, BankType) VALUES (1, '01', N'منطقه یک', 1, 1, 0, 0, 0, 1403, 1, 0, 0)");

                ExplorerBar bar = App.Field<ExplorerBar>(main, "explorerBar1");
                List<string> keys = new List<string>();
                for (int g = 0; g < bar.Groups.Count; g++)
                    for (int i = 0; i < bar.Groups[g].Items.Count; i++)
                        keys.Add(bar.Groups[g].Items[i].Key);
                Assert.Contains("AcountingDocsList", keys);
                Assert.DoesNotContain("RestoreLoanRemain", keys);

                List<string> failed = new List<string>();
                foreach (string key in keys.Except(Actions))
                {
                    List<string> shown = Dialogs.Run(() => { App.Call(main, "OpenMenu", key); Application.DoEvents(); main.CloseAllForms(); },
                        f => f is common.FarsiMSGBox ? DialogResult.No : DialogResult.Cancel);
                    if (shown.Any(t => t.Contains("خطا در")))
                        failed.Add(key + ": " + string.Join(" | ", shown));
                }
                Assert.True(failed.Count == 0, string.Join("\n", failed));
            }
        }
    }
}
