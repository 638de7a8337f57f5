using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Net.Security;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using LoanCenter.Properties;

namespace LoanCenter.RenvebexSms
{
    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name = "DradarelSmsWSSoap", Namespace = "http://tempuri.org/")]
    public class DradarelSmsWS : SoapHttpClientProtocol
    {
        private System.Threading.SendOrPostCallback SendSmsesFromRenvebexSoftwaresOperationCompleted;

        private System.Threading.SendOrPostCallback GetSmsPatternsOperationCompleted;

        private System.Threading.SendOrPostCallback RequestSmsPatternsOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        public DradarelSmsWS()
        {
            this.Url = Settings.Default.LoanCenter_RenvebexSms_DradarelSmsWS;
            if (this.IsLocalFileSystemWebService(this.Url))
            {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else
            {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public new string Url
        {
            get
            {
                return base.Url;
            }
            set
            {
                if (((this.IsLocalFileSystemWebService(base.Url) == true)
                            && (this.useDefaultCredentialsSetExplicitly == false))
                            && (this.IsLocalFileSystemWebService(value) == false))
                {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        public new bool UseDefaultCredentials
        {
            get
            {
                return base.UseDefaultCredentials;
            }
            set
            {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public event SendSmsesFromRenvebexSoftwaresCompletedEventHandler SendSmsesFromRenvebexSoftwaresCompleted;

        public event GetSmsPatternsCompletedEventHandler GetSmsPatternsCompleted;

        public event RequestSmsPatternsCompletedEventHandler RequestSmsPatternsCompleted;

        [SoapDocumentMethodAttribute("http://tempuri.org/SendSmsesFromRenvebexSoftwares", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public SmsesSentResultModel SendSmsesFromRenvebexSoftwares(string Username, string Password, string SoftwareEnName, SmsesModel Smses)
        {
            object[] results = this.Invoke("SendSmsesFromRenvebexSoftwares", new object[] {
                    Username,
                    Password,
                    SoftwareEnName,
                    Smses});
            return ((SmsesSentResultModel)(results[0]));
        }

        public void SendSmsesFromRenvebexSoftwaresAsync(string Username, string Password, string SoftwareEnName, SmsesModel Smses)
        {
            this.SendSmsesFromRenvebexSoftwaresAsync(Username, Password, SoftwareEnName, Smses, null);
        }

        public void SendSmsesFromRenvebexSoftwaresAsync(string Username, string Password, string SoftwareEnName, SmsesModel Smses, object userState)
        {
            if ((this.SendSmsesFromRenvebexSoftwaresOperationCompleted == null))
            {
                this.SendSmsesFromRenvebexSoftwaresOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendSmsesFromRenvebexSoftwaresOperationCompleted);
            }
            this.InvokeAsync("SendSmsesFromRenvebexSoftwares", new object[] {
                    Username,
                    Password,
                    SoftwareEnName,
                    Smses}, this.SendSmsesFromRenvebexSoftwaresOperationCompleted, userState);
        }

        private void OnSendSmsesFromRenvebexSoftwaresOperationCompleted(object arg)
        {
            if ((this.SendSmsesFromRenvebexSoftwaresCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendSmsesFromRenvebexSoftwaresCompleted(this, new SendSmsesFromRenvebexSoftwaresCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/GetSmsPatterns", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public SmsPatternsModel GetSmsPatterns(string Username, string Password, SmsPatternTypes SmsPatternType)
        {
            object[] results = this.Invoke("GetSmsPatterns", new object[] {
                    Username,
                    Password,
                    SmsPatternType});
            return ((SmsPatternsModel)(results[0]));
        }

        public void GetSmsPatternsAsync(string Username, string Password, SmsPatternTypes SmsPatternType)
        {
            this.GetSmsPatternsAsync(Username, Password, SmsPatternType, null);
        }

        public void GetSmsPatternsAsync(string Username, string Password, SmsPatternTypes SmsPatternType, object userState)
        {
            if ((this.GetSmsPatternsOperationCompleted == null))
            {
                this.GetSmsPatternsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSmsPatternsOperationCompleted);
            }
            this.InvokeAsync("GetSmsPatterns", new object[] {
                    Username,
                    Password,
                    SmsPatternType}, this.GetSmsPatternsOperationCompleted, userState);
        }

        private void OnGetSmsPatternsOperationCompleted(object arg)
        {
            if ((this.GetSmsPatternsCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSmsPatternsCompleted(this, new GetSmsPatternsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/RequestSmsPatterns", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public SmsPatternRequestsModel RequestSmsPatterns(string Username, string Password, SmsPatternTypes SmsPatternType, string Text)
        {
            object[] results = this.Invoke("RequestSmsPatterns", new object[] {
                    Username,
                    Password,
                    SmsPatternType,
                    Text});
            return ((SmsPatternRequestsModel)(results[0]));
        }

        public void RequestSmsPatternsAsync(string Username, string Password, SmsPatternTypes SmsPatternType, string Text)
        {
            this.RequestSmsPatternsAsync(Username, Password, SmsPatternType, Text, null);
        }

        public void RequestSmsPatternsAsync(string Username, string Password, SmsPatternTypes SmsPatternType, string Text, object userState)
        {
            if ((this.RequestSmsPatternsOperationCompleted == null))
            {
                this.RequestSmsPatternsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRequestSmsPatternsOperationCompleted);
            }
            this.InvokeAsync("RequestSmsPatterns", new object[] {
                    Username,
                    Password,
                    SmsPatternType,
                    Text}, this.RequestSmsPatternsOperationCompleted, userState);
        }

        private void OnRequestSmsPatternsOperationCompleted(object arg)
        {
            if ((this.RequestSmsPatternsCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RequestSmsPatternsCompleted(this, new RequestSmsPatternsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }

        private bool IsLocalFileSystemWebService(string url)
        {
            if (((url == null)
                        || (url == string.Empty)))
            {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024)
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0)))
            {
                return true;
            }
            return false;
        }
    }
}
