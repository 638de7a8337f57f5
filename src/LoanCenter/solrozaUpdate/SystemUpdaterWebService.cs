using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace LoanCenter.solrozaUpdate
{
    /// <summary>
    /// Client of the program's update service. The service address is not part of the sources;
    /// the placeholder below answers nothing, so every call fails as it does on a machine without
    /// a connection.
    /// </summary>
    [GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name = "SystemUpdaterWebServiceSoap", Namespace = "http://tempuri.org/")]
    public class SystemUpdaterWebService : SoapHttpClientProtocol
    {
        public SystemUpdaterWebService()
        {
            this.Url = "http://localhost/SystemUpdaterWebService.asmx";
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/ExistUpdate", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool ExistUpdate(string systemName)
        {
            object[] results = this.Invoke("ExistUpdate", new object[] {
                    systemName});
            return ((bool)(results[0]));
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/GetLastVersion", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public long GetLastVersion(string systemName)
        {
            object[] results = this.Invoke("GetLastVersion", new object[] {
                    systemName});
            return ((long)(results[0]));
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/GetLastPublishDate", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public long GetLastPublishDate(string systemName)
        {
            object[] results = this.Invoke("GetLastPublishDate", new object[] {
                    systemName});
            return ((long)(results[0]));
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/GetUpdatedFilesURL_Etebar", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string[] GetUpdatedFilesURL_Etebar(string systemName, string userName, int hashedPassword)
        {
            object[] results = this.Invoke("GetUpdatedFilesURL_Etebar", new object[] {
                    systemName,
                    userName,
                    hashedPassword});
            return ((string[])(results[0]));
        }
    }
}
