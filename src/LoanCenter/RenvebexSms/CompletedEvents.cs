using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace LoanCenter.RenvebexSms
{
    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetSmsPatternsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetSmsPatternsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class RequestSmsPatternsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal RequestSmsPatternsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SendSmsesFromRenvebexSoftwaresCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal SendSmsesFromRenvebexSoftwaresCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void SendSmsesFromRenvebexSoftwaresCompletedEventHandler(object sender, SendSmsesFromRenvebexSoftwaresCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void GetSmsPatternsCompletedEventHandler(object sender, GetSmsPatternsCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void RequestSmsPatternsCompletedEventHandler(object sender, RequestSmsPatternsCompletedEventArgs e);
}
