using Xunit;

namespace PrilaRo.Tests;

[Collection("site")]
public class SignInTests(SiteFixture site)
{
    static Dictionary<string, string> Form(string code, string password) => new()
    {
        ["edtUserCode"] = code, ["edtUserPass"] = password, ["btnLogin"] = "登录",
    };

    [Fact]
    public void AUserOfTheUsersTableSignsInAndReachesAdminMainTitledFromTheSettings()
    {
        site.CreateUser("signin-ok", "right-pw");
        var browser = site.NewBrowser();
        browser.Get("relogin.aspx");
        browser.Post("relogin.aspx", Form("signin-ok", "right-pw"));
        Assert.EndsWith("/AdminMain.aspx", browser.Location.AbsolutePath);
        Assert.Contains("<title>\n\t考试培训管理\n</title>", browser.Body.Replace("\r", ""));
    }

    [Fact]
    public void AWrongPasswordIsRefusedAndGivesNoSession()
    {
        site.CreateUser("signin-bad", "right-pw");
        var browser = site.NewBrowser();
        browser.Get("relogin.aspx");
        browser.Post("relogin.aspx", Form("signin-bad", "wrong-pw"));
        Assert.Contains("用户代码或密码错误", browser.Body);
        browser.Get("AdminMain.aspx");
        Assert.EndsWith("/relogin.aspx", browser.Location.AbsolutePath);
    }

    [Fact]
    public void AnEmptyFieldIsRefused()
    {
        var browser = site.NewBrowser();
        browser.Get("relogin.aspx");
        browser.Post("relogin.aspx", Form("signin-ok", ""));
        Assert.Contains("请输入用户代码和密码", browser.Body);
        Assert.EndsWith("/relogin.aspx", browser.Location.AbsolutePath);
    }
}
