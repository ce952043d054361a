<%@ WebService Language="C#" Class="AccountService" %>
// The example's ASMX service: ASP.NET (Mono's xsp4 here) compiles it at its first request.
using System;
using System.Web.Services;
using DataManagement.Common.Logging;

[WebService(Namespace = "http://example.org/logging")]
public class AccountService : WebService
{
    [WebMethod]
    public string SignIn(string user, string password)
    {
        Logger.LogInformation("Signing in " + user);
        return "token-" + user;
    }

    [WebMethod]
    public void Fail()
    {
        throw new InvalidOperationException("The service failed");
    }
}
