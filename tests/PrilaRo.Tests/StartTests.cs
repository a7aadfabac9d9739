using Xunit;

namespace PrilaRo.Tests;

[Collection("site")]
public class StartTests(SiteFixture site)
{
    [Fact]
    public void AdminMainWithoutSignInEndsAtTheSignInPage()
    {
        var browser = site.NewBrowser();
        browser.Get("AdminMain.aspx");
        Assert.EndsWith("/relogin.aspx", browser.Location.AbsolutePath);
    }
}
