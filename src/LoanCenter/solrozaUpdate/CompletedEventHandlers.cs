using System.CodeDom.Compiler;

namespace LoanCenter.solrozaUpdate
{
    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    public delegate void ExistUpdateCompletedEventHandler(object sender, ExistUpdateCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    public delegate void GetCompanyAddressCompletedEventHandler(object sender, GetCompanyAddressCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    public delegate void GetCompanyEmailCompletedEventHandler(object sender, GetCompanyEmailCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    public delegate void GetCompanyFaxCompletedEventHandler(object sender, GetCompanyFaxCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    public delegate void GetCompanyNameCompletedEventHandler(object sender, GetCompanyNameCompletedEventArgs e);
}
