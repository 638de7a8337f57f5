using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace LoanCenter.solrozaUpdate
{
    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class ExistUpdateCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal ExistUpdateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetCompanyAddressCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetCompanyAddressCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetCompanyEmailCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetCompanyEmailCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetCompanyFaxCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetCompanyFaxCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetCompanyNameCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetCompanyNameCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }
}
