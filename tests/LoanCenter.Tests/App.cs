using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace LoanCenter.Tests
{
    /// <summary>
    /// Brings the program up as Program.Main and frmLogin do, in the test output folder (its install path), on the
    /// stand-in SQL Server that tests/run-tests.sh starts. LoggedIn() then fills what frmLogin fills after a good
    /// login: the licence check itself is not passed or changed, the test only stands behind it.
    /// </summary>
    public static class App
    {
        static bool started, loggedIn;

        /// <summary>Program.Main's start-up work, then frmLogin's Load (menu tables, first user).</summary>
        public static void Start()
        {
            if (started) return;
            started = true;
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            common.commonFunction.setLanguageToFarsi();
            Common.Functions.filename = Directory.GetCurrentDirectory() + "\\common.info";
            string server = Environment.GetEnvironmentVariable("LOANCENTER_SQLSERVER");
            if (!string.IsNullOrEmpty(server))
            {
                // run-tests.sh on another port than 1433: the settings file names that server.
                common.ConnectionSetting.SQLServerName = server;
                common.ConnectionSetting.SQLServerDatabaseName = "Taavon";
                common.ConnectionSetting.SQLServerUsername = "sa";
                common.ConnectionSetting.SQLServerPassword = "sa";
                common.ConnectionSetting.CurrentDatabaseType = common.DatabaseType.SqlExpress;
                new common.ConnectionManager(Common.Functions.filename).SaveSetting();
            }
            Program.CheckConnectionFile();
            typeof(Program).GetMethod("InintializeVariabless", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            using (common.frmLogin login = new common.frmLogin(false))
                Dialogs.Run(() => { login.Show(); login.Hide(); });
        }

        /// <summary>What a good login leaves behind: a fund row, the user "1" with its rules, the user settings.</summary>
        public static void LoggedIn()
        {
            Start();
            if (loggedIn) return;
            loggedIn = true;
            Sql("IF NOT EXISTS (SELECT * FROM LoanCenter) INSERT INTO LoanCenter (ID, Code, Name) VALUES (1, 9999, N'صندوق آزمایشی')");
            common.Variables.User = new common.UserDetail { Username = "1", FirstName = "نا مشخص", LastName = "" };
            foreach (DataRow r in Table("SELECT RuleId FROM UserRules WHERE Username=N'1'").Rows)
                common.Variables.User.rules.Add((common.Rules)Convert.ToInt32(r["RuleId"]));
            common.vars.username = "1";
            LoanCenter.Properties.Settings.Default.LatestUserName = "1";
        }

        /// <summary>Runs the program's own query builder on raw SQL (test data and checks).</summary>
        public static void Sql(string sql)
        {
            common.commonFunction.getDB().ExecuteSQL(sql);
        }

        public static DataTable Table(string sql)
        {
            common.DBAccess db = common.commonFunction.getDB();
            db.SelectSql = sql;
            return db.GetDataSet().Tables[0];
        }

        /// <summary>A permanent account of the chart under parent (0: a general account), with the next free id; returns the id.</summary>
        public static long Account(string title, long code, int level, long parent, int haschild, int tabagheh = 0)
        {
            long id = Convert.ToInt64(Table("SELECT ISNULL(MAX(accountId),0)+1 AS n FROM accounts").Rows[0]["n"]);
            Sql("INSERT INTO accounts (accountId, orgId, parentId, accountCode, accountLevel, title, isInbalance, isActive, haschild, isBankAccount, accountBase, accountType, isCost, isRevenue, isPermanent, isSystemic, tabagheh) VALUES ("
                + id + ", 1, " + parent + ", " + code + ", " + level + ", N'" + title + "', 1, 1, " + haschild + ", 0, 0, 0, 0, 0, 1, 1, " + tabagheh + ")");
            return id;
        }

        /// <summary>Creditor minus debtor of an account in the current fiscal year, at whichever level (docRows, docMiddles, docFormals) it is posted.</summary>
        public static long Balance(long account)
        {
            long b = 0;
            foreach (string t in new[] { "docRows", "docMiddles", "docFormals" })
                b += Convert.ToInt64(Table("SELECT ISNULL(SUM(creditor-debtor),0) AS b FROM " + t + " WHERE accountId=" + account
                    + " AND issueDate>=" + AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId)).Rows[0]["b"]);
            return b;
        }

        /// <summary>The creditor remain of an account in the current fiscal year, as the program's BalanceManager reads it.</summary>
        public static long Remain(long account)
        {
            AccountingEngin.AccountBalanceClass b = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID)
                .getAccountBalance(account, AccountingEngin.AccountingVariables.FiscalYearId, true, common.commonFunction.getDB());
            return b == null ? 0 : (long)b.creditorRemain;
        }

        /// <summary>A voucher saved through DocWorker in the fiscal year of its date, of rows { account, debtor, creditor } (a row of no amount left out); returns its id.</summary>
        public static long Voucher(string title, string type, bool manual, long date, params long[][] rows)
        {
            AccountingEngin.DocWorker dw = new AccountingEngin.DocWorker { db = common.commonFunction.getDB() };
            AccountingEngin.docClass doc = new AccountingEngin.docClass { docId = -1, orgId = 1, issueDate = date, isManual = manual, title = title, docType = type, attachment = "",
                signer1 = "", signer2 = "", signer3 = "", signer4 = "", signer5 = "" };
            doc.fiscalYearId = Convert.ToInt64(Table("SELECT fiscalYearId FROM fiscalYears WHERE startDate<=" + date + " AND endDate>=" + date).Rows[0][0]);
            doc.docNo = dw.getProperDocNo(1, doc.fiscalYearId);
            foreach (long[] r in rows.Where(r => r[1] + r[2] > 0))
                doc.docRows = dw.MergDocRows(doc.docRows, new[] { dw.createDocRow(1, r[0], r[1] > 0, r[1] + r[2], date, 1, null, "") }, true);
            doc.debtorSum = doc.creditorSum = rows.Sum(r => r[1]);
            return dw.SaveDoc(doc).docId;
        }

        /// <summary>A manual voucher of one amount from debtor to creditor.</summary>
        public static long Post(long amount, long debtor, long creditor, long date)
        {
            return Voucher("سند آزمون", "Manual", false, date, new[] { debtor, amount, 0 }, new[] { creditor, 0, amount });
        }

        public static object Call(object target, string method, params object[] args)
        {
            Type t = target as Type ?? target.GetType();
            MethodInfo m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
                .First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try { return m.Invoke(target is Type ? null : target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Runs a handler of a form as its button would, answering the windows it opens; returns their texts.</summary>
        public static List<string> Click(object form, string handler, Func<Form, DialogResult> answer = null)
        {
            return Dialogs.Run(() => Call(form, handler, form, EventArgs.Empty), answer);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>Opens the form of a menu key through frmMain's menu switch.</summary>
        public static T Open<T>(frmMain main, string key) where T : Form
        {
            Dialogs.Run(() => Call(main, "OpenMenu", key));
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().Last();
        }
    }

    /// <summary>
    /// Answers the modal windows (message boxes, dialogs) that the code under test opens on this thread, and keeps
    /// the texts they showed. The answer for a window comes from the given function (default: OK/Yes).
    /// </summary>
    public static class Dialogs
    {
        public static List<string> Run(Action action, Func<Form, DialogResult> answer = null)
        {
            List<string> shown = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            Dictionary<Form, DateTime> opened = new Dictionary<Form, DateTime>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal) continue;
                    if (seen.Contains(f))
                    {
                        // a window that refused its answer is closed the hard way, so no test hangs on it
                        if ((DateTime.Now - opened[f]).TotalSeconds > 20) f.Dispose();
                        continue;
                    }
                    seen.Add(f);
                    opened[f] = DateTime.Now;
                    shown.Add(string.Join(" ", Texts(f)));
                    f.DialogResult = answer == null ? DialogResult.Yes : answer(f);
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return shown;
        }

        /// <summary>Answers Mono's file and folder dialogs: the files typed in, or the folder chosen in its tree, then its OK button; Yes to any other window.</summary>
        public static DialogResult Choose(Form w, string[] files, string folder)
        {
            if (w.GetType().FullName != "System.Windows.Forms.CommonDialog+DialogForm")
                return DialogResult.Yes;
            List<Control> all = All(w).ToList();
            if (files != null)
                all.OfType<ComboBox>().ElementAt(1).Text = files.Length == 1 ? files[0] : string.Join(" ", files.Select(f => "\"" + f + "\""));
            if (folder != null)
            {
                // the folder tree loads a node's folders when it opens: walk from "/" down to the folder
                TreeView tree = all.OfType<TreeView>().First();
                TreeNode node = Find(tree.Nodes, "/", 2);
                string path = "";
                foreach (string part in folder.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    path += "/" + part;
                    node.Expand();
                    node = node.Nodes.Cast<TreeNode>().First(n => path.Equals(n.Tag));
                }
                tree.SelectedNode = node;
            }
            Button ok = all.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save" || b.Text == "OK");
            w.BeginInvoke(new Action(() => ok.PerformClick()));
            return DialogResult.None;
        }

        static TreeNode Find(TreeNodeCollection nodes, string tag, int depth)
        {
            foreach (TreeNode n in nodes)
            {
                if (tag.Equals(n.Tag)) return n;
                if (depth == 0) continue;
                n.Expand();
                TreeNode found = Find(n.Nodes, tag, depth - 1);
                if (found != null) return found;
            }
            return null;
        }

        public static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        static IEnumerable<string> Texts(Control c)
        {
            if (c is Label || c is Form || c is TextBoxBase) yield return c.Text;
            foreach (Control child in c.Controls)
                foreach (string s in Texts(child)) yield return s;
        }
    }
}
