/*
 * Exercises the SMS screen end to end against a separately started SMS service process. The
 * constructor picks the port, starts the service with a fresh JSON store, writes the fund account
 * into the Setting table and opens the form, and Dispose undoes these steps in reverse. Helpers
 * drive the form's private handlers through App.Call and Dialogs.Run, which collects the messages
 * shown and answers any dialogs. Results are read from the form's text grid or from the store the
 * service writes. Most tests follow the same order: request a pattern, download patterns, tick
 * one, build texts, save.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Xunit;

namespace LoanCenter.Tests
{
    /// <summary>
    /// J34: SMS to members through the SOAP client and the SMS service stand-in (stubs/SmsService, which
    /// tests/run-tests.sh builds into ../smsservice). Each test starts its own service on LOANCENTER_SMS_PORT (8732)
    /// with a fresh store and two accounts: the fund's own, kept in the settings row, which fetches and requests
    /// patterns, and the one whose name and password the send button passes as given.
    /// </summary>
    public class SmsTests : Fund14
    {
        const string FundUser = "sandoogh14", FundPassword = "ramz14";
        /// <summary>
        /// Captured at construction so Dispose can restore it; the constructor and the no-service
        /// test overwrite this process-wide setting, and a leftover value would redirect later
        /// tests.
        /// </summary>
        readonly string savedUrl = Properties.Settings.Default.LoanCenter_RenvebexSms_DradarelSmsWS;
        /// <summary>
        /// The GUID gives each test instance its own store, so messages sent in one test never
        /// appear in another test's Sent lookups.
        /// </summary>
        readonly string store = Path.Combine(Path.GetTempPath(), "sms14-" + Guid.NewGuid() + ".json");
        readonly int port;
        Process service;
        readonly sms.frmCreateSmses f;
        readonly ComboBox type;
        readonly DataGridView patterns, texts;

        public SmsTests()
        {
            string env = Environment.GetEnvironmentVariable("LOANCENTER_SMS_PORT");
            // With the variable unset the port is 8732 and the URL already in the settings is
            // kept; a non-numeric value makes int.Parse throw during construction.
            port = string.IsNullOrEmpty(env) ? 8732 : int.Parse(env);
            if (!string.IsNullOrEmpty(env))
                Properties.Settings.Default.LoanCenter_RenvebexSms_DradarelSmsWS = "http://127.0.0.1:" + port + "/DradarelSmsWS.asmx";
            // The sending account starts with a charge of 1000, enough for every test except the
            // one that restarts the service with less.
            StartService(1000);
            SetAccount(FundUser, FundPassword);
            f = App.Open<sms.frmCreateSmses>(main, "CreateSms");
            type = App.Field<ComboBox>(f, "cmbSmsType");
            patterns = App.Field<DataGridView>(f, "dgv1");
            texts = App.Field<DataGridView>(f, "dgv2");
        }

        public override void Dispose()
        {
            // The process is stopped before its store is deleted so it cannot write the file again
            // afterwards.
            StopService();
            File.Delete(store);
            Properties.Settings.Default.LoanCenter_RenvebexSms_DradarelSmsWS = savedUrl;
            base.Dispose();
        }

        /// <summary>Starts the stand-in; the sending account gets the given charge.</summary>
        void StartService(int sendCharge)
        {
            string dll = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "smsservice", "SmsServiceStandIn.dll"));
            // Each --account is user:password:charge; the fund account always gets 1000, and only
            // the second account's charge varies.
            var psi = new ProcessStartInfo("dotnet", "\"" + dll + "\" --port " + port + " --store \"" + store + "\""
                + " --account \"" + FundUser + ":" + FundPassword + ":1000\" --account \"<SMS_USERNAME>:<SMS_PASSWORD>:" + sendCharge + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            service = Process.Start(psi);
            // Empty handlers plus asynchronous reads keep the redirected pipes drained, so a
            // process writing a lot of output cannot block on a full pipe.
            service.OutputDataReceived += delegate { };
            service.ErrorDataReceived += delegate { };
            service.BeginOutputReadLine();
            service.BeginErrorReadLine();
            // Polls up to 100 times, 100 ms apart (about 10 seconds), until a TCP connect
            // succeeds; the client is disposed at once because only the successful connect
            // matters.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new InvalidOperationException("the SMS stand-in did not start on port " + port);
        }

        void StopService()
        {
            // service is null after an earlier stop, so a repeated call does nothing.
            if (service == null) return;
            if (!service.HasExited) service.Kill();
            // Waiting for exit frees the port before StartService binds it again, as the charge
            // test does right after stopping.
            service.WaitForExit();
            service.Dispose();
            service = null;
        }

        /// <summary>
        /// The JSON reader maps objects to elements named by their keys and array entries to child
        /// elements, which lets Sent walk from Smses to each message's ToNo and Text.
        /// </summary>
        XElement Store()
        {
            byte[] json = File.ReadAllBytes(store);
            using (XmlDictionaryReader r = JsonReaderWriterFactory.CreateJsonReader(json, XmlDictionaryReaderQuotas.Max))
                return XElement.Load(r);
        }

        List<string> Sent(long phone)
        {
            // Matches on the number's decimal text, e.g. 9121400001, and keeps the store's order
            // of the texts.
            return Store().Element("Smses").Elements().Where(s => s.Element("ToNo").Value == phone.ToString()).Select(s => s.Element("Text").Value).ToList();
        }

        static void SetAccount(string user, string password)
        {
            // An empty password is stored as empty rather than encrypted; the no-password test
            // relies on this to reach the form's missing-credentials message.
            string pass = password == "" ? "" : new Common.CF().Encrypt(password, "<ENCRYPTION_KEY>");
            // There is no WHERE clause, so every row of Setting gets the account.
            App.Sql("UPDATE Setting SET smsUserName=N'" + user + "', smsPass=N'" + pass + "'");
        }

        /// <summary>Picks the kind, asks the service for a new pattern through the pattern dialog and downloads the patterns.</summary>
        List<string> RequestAndDownload(int kind)
        {
            // The index selects the SMS kind by its position in the combo; tests use indexes 0 to
            // 7.
            type.SelectedIndex = kind;
            List<string> said = new List<string>();
            // The outer call's own messages are discarded; only the pattern dialog's send messages
            // are kept, and each dialog is then closed with OK.
            Dialogs.Run(() => App.Call(f, "btnRequestNewPattern_Click", f, EventArgs.Empty), w =>
            {
                if (w is sms.frmRequestNewSmsPattern)
                    said.AddRange(Dialogs.Run(() => App.Call(w, "btnSend_Click", w, EventArgs.Empty)));
                return DialogResult.OK;
            });
            // The download messages are appended last, so callers can check said.Last() for the
            // download result.
            said.AddRange(Dialogs.Run(() => App.Call(f, "btnOk_Click", f, EventArgs.Empty)));
            return said;
        }

        /// <summary>Ticks the last pattern and builds the texts, answering the date dialog with its fiscal-year range.</summary>
        List<string> CreateTexts()
        {
            // The newly downloaded pattern is taken to be the last grid row; an empty grid would
            // make the index -1 and throw.
            patterns.Rows[patterns.Rows.Count - 1].Cells["IsChecked"].Value = true;
            return Dialogs.Run(() => App.Call(f, "CreateSmses_Click", f, EventArgs.Empty), w =>
            {
                // The date dialog's OK handler runs before the dialog returns, so its preset range
                // is accepted unchanged.
                if (w is sms.frmSelectDate) App.Call(w, "btnOK_Click", w, EventArgs.Empty);
                return DialogResult.OK;
            });
        }

        List<string> TextsTo(long phone)
        {
            // Rows are matched on the text of PhoneNum and returned in grid order.
            return texts.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells["PhoneNum"].Value) == phone.ToString())
                .Select(r => Convert.ToString(r.Cells["SmsText"].Value)).ToList();
        }

        [Fact]
        public void DepositAndPaymentTextsAreBuiltFromTheVouchersAndSentThroughTheService()
        {
            // The request message may appear anywhere in the collected messages, but the download
            // success must be the last one.
            List<string> said = RequestAndDownload(4);
            Assert.Contains("درخواست الگوی جدید ارسال شد", string.Join("|", said));
            Assert.Contains("الگوها با موفقیت دانلود شد.", said.Last());
            // Each quoted field of this pattern is replaced when texts are built; the expected
            // texts below show a voucher number, a slash date and a comma-grouped amount in their
            // places.
            Assert.Equal("'شماره فیش' در مورخه 'تاریخ' به مبلغ 'مبلغ' ریال بابت 'بابت' در 'نام صندوق' ثبت شد.",
                patterns.Rows[patterns.Rows.Count - 1].Cells["SmsPatternText"].Value);

            CreateTexts();
            Assert.Equal(new[]
            {
                "F-14001 در مورخه 1390/03/10 به مبلغ 5,000,000 ریال بابت  افزایش سپرده  در صندوق آزمایشی ثبت شد.",
                "F-14002 در مورخه 1390/03/15 به مبلغ 1,200,000 ریال بابت  کاهش بدهی  در صندوق آزمایشی ثبت شد.",
            }, TextsTo(9121400001));
            // The second member gets exactly one text.
            Assert.Single(TextsTo(9121400002));

            // A successful save shows no message; the store must then hold the same texts per
            // phone as the grid, in the same order.
            Assert.Empty(Dialogs.Run(() => App.Call(f, "btnSave_Click", f, EventArgs.Empty)));
            Assert.Equal(TextsTo(9121400001), Sent(9121400001));
            Assert.Equal(TextsTo(9121400002), Sent(9121400002));
        }

        [Fact]
        public void StoredPatternsReadBackAndWelcomeTextsSkipNumbersThatAreNotMobiles()
        {
            RequestAndDownload(3);
            // Index 0 is set first so that setting 3 again is a real change and fires the
            // selection handler.
            type.SelectedIndex = 0;
            type.SelectedIndex = 3;   // reloads the patterns kept (encrypted) in smsPatterns
            Assert.Equal("عضویت شما در 'نام صندوق' ثبت شد.", patterns.Rows[patterns.Rows.Count - 1].Cells["SmsPatternText"].Value);
            CreateTexts();
            Assert.Equal(new[] { "عضویت شما در صندوق آزمایشی ثبت شد." }, TextsTo(9121400002));
            // No text may go to the member whose number ends in 1400004.
            Assert.DoesNotContain(texts.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells["PhoneNum"].Value).EndsWith("1400004"));
        }

        [Fact]
        public void EveryOtherKindBuildsItsTextsFromItsOwnRows()
        {
            // balances of the latest fiscal year (1401), a resignation in 1390 and a loan waiting for payment
            string formal = "INSERT INTO docFormals (docFormalId, docMiddleId, orgId, issueDate, accountId, accountCode, title, debtor, creditor, isDebtor, rowOrder, dailyPageNo, dailyRowIndex) VALUES ";
            // These two rows give the first member's kind-0 text its loan balance of 400,000 and
            // capital of 750,000.
            App.Sql(formal + "(14099001, 0, 1, 14010505, 140211, '1402101', N'سپرده', 0, 750000, 0, 1, 0, 0)");
            App.Sql(formal + "(14099002, 0, 1, 14010505, 140311, '1403101', N'وام', 400000, 0, 1, 1, 0, 0)");
            // Member 14005 becomes the kind-2 recipient 9121400005, with its end date 13900320
            // printed as 1390/03/20.
            App.Sql("UPDATE Member SET SuspendState=32, MembershipEndDate=13900320 WHERE ID=14005");
            // Loan 14003 of member 14002 in LoanState 2 is what kind 5 reports to 9121400002.
            App.Sql("INSERT INTO Vams (ID, MemberID, ReqNum, RequestDate, RequestAmount, LoanState, OrderNumber, PaymentAmount, RemainAmount, GhestCode, GhestAmount, GhestCount, LastGhestYear, LastGhestMonth, LastGhestAmount, FinishDate, PayDate, KarmozdAmount, KarmozdSalhayeAti, docId) VALUES (14003, 14002, 'R14003', 13900601, 4000000, 2, 14003, 0, 0, 14102, 400000, 10, 0, 0, 0, 0, 0, 0, 0, 0)");
            var expected = new Dictionary<int, string[]>
            {
                { 0, new[] { "9121400001|آخرین مانده وام و سرمایه شما در صندوق صندوق آزمایشی بدین شرح است.وام  400,000 ریال و سرمایه 750,000 ریال",
                             "9121400002|آخرین مانده وام و سرمایه شما در صندوق صندوق آزمایشی بدین شرح است.وام  0 ریال و سرمایه 0 ریال" } },
                { 1, new[] { "9121400001|عضو محترم صندوق آزمایشی سلام وام درخواستي شما به حسابتان واريز شد" } },
                { 2, new[] { "9121400005|عضویت شما از صندوق آزمایشی از تاریخ 1390/03/20 لغو شد و مانده سرمایه شما پس از گذشت مدت انتظار به شما عودت خواهد شد." } },
                { 5, new[] { "9121400002|شما درلیست پرداخت وام ماه جاری در صندوق آزمایشی قرار دارید." } },
                { 6, new[] { "9121400001|مبلغ قسط شما در صندوق آزمایشی به مبلغ 900,000 تغییر یافت." } },
                { 7, new[] { "9121400002|مبلغ پاره سهام شما در صندوق آزمایشی به مبلغ 150,000 تغییر یافت." } },
            };
            // The whole grid is compared for each kind, so texts built for an earlier kind must
            // not remain in it.
            foreach (int kind in expected.Keys)
            {
                RequestAndDownload(kind);
                CreateTexts();
                Assert.Equal(expected[kind], texts.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["PhoneNum"].Value + "|" + r.Cells["SmsText"].Value).ToArray());
            }
        }

        [Fact]
        public void CancelledMembershipTextsTakeALostMemberWithNoEndDate()
        {
            // With a NULL end date the expected text has an empty gap where the date goes; the
            // finally block sets SuspendState back to 1.
            App.Sql("UPDATE Member SET SuspendState=2, MembershipEndDate=NULL WHERE ID=14002");
            try
            {
                RequestAndDownload(2);
                CreateTexts();
                Assert.Equal(new[] { "عضویت شما از صندوق آزمایشی از تاریخ  لغو شد و مانده سرمایه شما پس از گذشت مدت انتظار به شما عودت خواهد شد." }, TextsTo(9121400002));
            }
            finally
            {
                App.Sql("UPDATE Member SET SuspendState=1 WHERE ID=14002");
            }
        }

        [Fact]
        public void SendingGoesOutInBatchesOfFiveAndThenTheRest()
        {
            // Seven rows are written at indexes 0 to 6 of the initially empty grid; each number
            // must receive exactly its own text.
            for (int i = 0; i < 7; i++)
            {
                texts.Rows.Add();
                texts.Rows[i].Cells["PhoneNum"].Value = 9121401000L + i;
                texts.Rows[i].Cells["SmsText"].Value = "batch " + i;
            }
            App.Call(f, "btnSave_Click", f, EventArgs.Empty);
            for (int i = 0; i < 7; i++)
                Assert.Equal(new[] { "batch " + i }, Sent(9121401000L + i));
        }

        [Fact]
        public void AnEmptyChargeStopsTheBatchesLeftAndKeepsThoseSent()
        {
            StopService();
            // With a charge of 6, the first batch of five leaves 1; the form then reports a
            // remaining charge of 1 and sends no more, so exactly five numbers receive a text and
            // the last gets none.
            StartService(6);
            for (int i = 0; i < 7; i++)
            {
                texts.Rows.Add();
                texts.Rows[i].Cells["PhoneNum"].Value = 9121402000L + i;
                texts.Rows[i].Cells["SmsText"].Value = "charge " + i;
            }
            Assert.Contains("مانده شارژ شما 1 نمی توانید پیامک ارسال کنید.", Dialogs.Run(() => App.Call(f, "btnSave_Click", f, EventArgs.Empty)).Single());
            Assert.Equal(5, Enumerable.Range(0, 7).Count(i => Sent(9121402000L + i).Count == 1));
            Assert.Empty(Sent(9121402006L));
        }

        [Fact]
        public void WithoutAPasswordOrAServiceNothingIsDownloaded()
        {
            type.SelectedIndex = 1;
            // With an empty user and password the download stops at the form's credentials prompt.
            SetAccount("", "");
            Assert.Contains("ابتدا بایستی نام کاربری و کلمه عبور را", Dialogs.Run(() => App.Call(f, "btnOk_Click", f, EventArgs.Empty)).Single());

            SetAccount("x", "y");
            // Nothing is expected to listen on port 9, so the download ends with the form's
            // service-error message and the grid stays empty; Dispose restores the URL.
            Properties.Settings.Default.LoanCenter_RenvebexSms_DradarelSmsWS = "http://127.0.0.1:9/DradarelSmsWS.asmx";
            Assert.Contains("در سایت sms-service.example مشکلی رخ داده است", Dialogs.Run(() => App.Call(f, "btnOk_Click", f, EventArgs.Empty)).Last());
            Assert.Equal(0, patterns.Rows.Count);
        }
    }
}
