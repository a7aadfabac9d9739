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

    [Fact]
    public void APageOnTheExamQueriesPageBaseSendsAnUnsignedVisitorToSignInAndOpensAfterIt()
    {
        var visitor = site.NewBrowser();
        visitor.Get("Log/UserVisitPage.aspx");
        Assert.EndsWith("/relogin.aspx", visitor.Location.AbsolutePath);

        var user = site.SignIn();
        user.Get("Log/UserVisitPage.aspx");
        Assert.EndsWith("/Log/UserVisitPage.aspx", user.Location.AbsolutePath);
        Assert.Equal(System.Net.HttpStatusCode.OK, user.Status);
    }
}
