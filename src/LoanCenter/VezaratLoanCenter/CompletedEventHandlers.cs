using System.CodeDom.Compiler;
using System.ComponentModel;

namespace LoanCenter.VezaratLoanCenter
{
    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    public delegate void DeleteAllRequestMemberShipCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    public delegate void DeleteAllRequestVamCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    public delegate void HelloWorldCompletedEventHandler(object sender, HelloWorldCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    public delegate void LoginCompletedEventHandler(object sender, LoginCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    public delegate void UploadFileAndSaveCompletedEventHandler(object sender, UploadFileAndSaveCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    public delegate void UploadFileCompletedEventHandler(object sender, UploadFileCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    public delegate void getAllSettingCompletedEventHandler(object sender, getAllSettingCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    public delegate void getCancelMembershipOfRegionCompletedEventHandler(object sender, getCancelMembershipOfRegionCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    public delegate void getChangeShredShareOfRegionCompletedEventHandler(object sender, getChangeShredShareOfRegionCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    public delegate void getFishPaidOfRegionCompletedEventHandler(object sender, getFishPaidOfRegionCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    public delegate void getMemberActionCompletedEventHandler(object sender, getMemberActionCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    public delegate void getRequestMemberShipOfRegionCompletedEventHandler(object sender, getRequestMemberShipOfRegionCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    public delegate void getRequestVamOfRegionCompletedEventHandler(object sender, getRequestVamOfRegionCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    public delegate void gettestCompletedEventHandler(object sender, gettestCompletedEventArgs e);
}
