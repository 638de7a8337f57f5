using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace LoanCenter.RenvebexSms
{
    /// <summary>
    /// نوع الگوی پیامک. The value comes from CF.GetSmsType (0 to 7, in the order of the SMS type
    /// list) and goes to the service by member name, so each of the eight needs a member.
    /// </summary>
    [GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public enum SmsPatternTypes
    {
        Bill = 0,
        PaidLoans = 1,
        CanceledMembers = 2,
        Welcome = 3,
        DepositsAndPayments = 4,
        WaitingLoans = 5,
        GhestChanges = 6,
        PareSahamChanges = 7,
    }
}
