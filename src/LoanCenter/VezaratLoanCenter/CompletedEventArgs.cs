using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace LoanCenter.VezaratLoanCenter
{
    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class HelloWorldCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal HelloWorldCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class LoginCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal LoginCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class UploadFileAndSaveCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal UploadFileAndSaveCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class UploadFileCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal UploadFileCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class getAllSettingCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getAllSettingCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class getCancelMembershipOfRegionCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getCancelMembershipOfRegionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class getChangeShredShareOfRegionCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getChangeShredShareOfRegionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class getFishPaidOfRegionCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getFishPaidOfRegionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class getMemberActionCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getMemberActionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class getRequestMemberShipOfRegionCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getRequestMemberShipOfRegionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class getRequestVamOfRegionCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getRequestVamOfRegionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class gettestCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal gettestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }
}
