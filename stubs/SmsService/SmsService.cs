// Part of the stand-in for the SMS web service (stubs/SmsService): the three operations of the client
// src/LoanCenter/RenvebexSms/DradarelSmsWS.cs, with its request and answer shapes (SmsesModel, SmsModel,
// SmsesSentResultModel, SmsPatternsModel, SmsPatternModel, SmsPatternRequestsModel, all in http://tempuri.org/).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace SmsServiceStandIn
{
    public class SmsService
    {
        static readonly XNamespace T = "http://tempuri.org/";

        const string BadClient = "نام کاربری یا کلمه عبور پیامک نادرست است.";

        readonly Store store;

        public SmsService(Store store) { this.store = store; }

        public void SetAccount(string user, string password, int charge)
        {
            Account a = store.Accounts.FirstOrDefault(x => x.Username == user);
            if (a == null) store.Accounts.Add(a = new Account { Username = user });
            a.Password = password;
            a.Charge = charge;
            store.Save();
        }

        public XElement Invoke(XElement call)
        {
            switch (call.Name.LocalName)
            {
                case "SendSmsesFromRenvebexSoftwares": return Send(call);
                case "GetSmsPatterns": return GetPatterns(call);
                case "RequestSmsPatterns": return RequestPattern(call);
                default: throw new ArgumentException("unknown operation " + call.Name);
            }
        }

        Account Client(XElement call)
        {
            string user = Arg(call, "Username"), password = Arg(call, "Password");
            return store.Accounts.FirstOrDefault(a => a.Username == user && a.Password == password);
        }

        XElement Send(XElement call)
        {
            Account client = Client(call);
            if (client == null)
                return Answer(call, Flag("IsValidClient", false), Flag("HasCharge", false), Num("SmesesCount", 0),
                    Num("RemainCharge", 0), Flag("HasError", true), new XElement(T + "Error", BadClient));

            XElement model = call.Element(T + "Smses");
            int start = (int)model.Element(T + "StartDate"), end = (int)model.Element(T + "EndDate");
            List<XElement> smses = model.Element(T + "Smses").Elements(T + "SmsModel").ToList();
            if (client.Charge < smses.Count)
                return Answer(call, Flag("IsValidClient", true), Flag("HasCharge", false), Num("SmesesCount", 0),
                    Num("RemainCharge", client.Charge), Flag("HasError", false));

            foreach (XElement e in smses)
                store.Smses.Add(new SentSms
                {
                    Username = client.Username,
                    SoftwareEnName = Arg(call, "SoftwareEnName"),
                    LocalId = (long)e.Element(T + "LocalId"),
                    ToNo = (long)e.Element(T + "ToNo"),
                    Text = (string)e.Element(T + "Text"),
                    StartDate = start,
                    EndDate = end,
                    Received = DateTime.Now
                });
            client.Charge -= smses.Count;
            store.Save();
            Console.WriteLine("sent " + smses.Count + " messages for " + client.Username + ", charge left " + client.Charge);
            return Answer(call, Flag("IsValidClient", true), Flag("HasCharge", true), Num("SmesesCount", smses.Count),
                Num("RemainCharge", client.Charge), Flag("HasError", false));
        }

        XElement GetPatterns(XElement call)
        {
            string type = Arg(call, "SmsPatternType");
            Account client = Client(call);
            if (client == null)
                return Answer(call, Flag("IsValidClient", false), Flag("HasError", true), new XElement(T + "Error", BadClient));
            var patterns = new XElement(T + "Patterns");
            foreach (Pattern p in store.Patterns.Where(x => x.Username == client.Username && x.SmsPatternType == type))
                patterns.Add(new XElement(T + "SmsPatternModel", Num("ID", p.ID),
                    new XElement(T + "SmsPatternType", p.SmsPatternType), new XElement(T + "Text", p.Text)));
            return Answer(call, patterns, Flag("IsValidClient", true), Flag("HasError", false));
        }

        XElement RequestPattern(XElement call)
        {
            string type = Arg(call, "SmsPatternType");
            Account client = Client(call);
            if (client == null)
                return Answer(call, Flag("IsValidClient", false), Flag("HasError", true), new XElement(T + "Error", BadClient));
            string text = Arg(call, "Text");
            var p = new Pattern
            {
                ID = store.Patterns.Count == 0 ? 1 : store.Patterns.Max(x => x.ID) + 1,
                Username = client.Username,
                SmsPatternType = type,
                Text = text,
                Requested = DateTime.Now
            };
            store.Patterns.Add(p);
            store.Save();
            Console.WriteLine("pattern " + p.ID + " (" + type + ") stored for " + client.Username);
            return Answer(call, Flag("IsValidClient", true), Flag("HasError", false));
        }

        /// <summary>The wrapped answer: OperationResponse / OperationResult / the model's fields in order.</summary>
        static XElement Answer(XElement call, params object[] fields)
        {
            string op = call.Name.LocalName;
            return new XElement(T + (op + "Response"), new XAttribute("xmlns", T.NamespaceName),
                new XElement(T + (op + "Result"), fields));
        }

        static string Arg(XElement e, string name)
        {
            return (string)e.Element(T + name);
        }

        static XElement Flag(string name, bool value) { return new XElement(T + name, value ? "true" : "false"); }

        static XElement Num(string name, long value) { return new XElement(T + name, value.ToString(CultureInfo.InvariantCulture)); }
    }
}
