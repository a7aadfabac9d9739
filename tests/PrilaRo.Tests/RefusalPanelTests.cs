using System.Net;
using Xunit;

namespace PrilaRo.Tests;

/// <summary>A user refused by a page's right check gets the page's message and none of its panels.</summary>
[Collection("site")]
public class RefusalPanelTests(SiteFixture site)
{
    // The file boxes' add and edit rights, without the list right of any page here.
    const string Rights = "NAAyADAAMgA=,NAAyADAAMwA=";

    [Theory]
    [InlineData("Dictionary/CourseClass.aspx", "plEdit,plCourseClassEditUser,plCourseClassViewUser,plList")]
    [InlineData("Dictionary/State.aspx", "plList")]
    [InlineData("Dictionary/TeachType.aspx", "plEdit,plTeachTypeEditUser,plTeachTypeViewUser,plList")]
    [InlineData("ExamAdmin/FileBox.aspx", "plEdit,plFileBoxEditUser,plFileBoxViewUser,plList")]
    [InlineData("PersonCenter/ExamedList.aspx", "plMark,plAnalysis,plResults,plList")]
    [InlineData("PersonCenter/TeachView.aspx", "fdList,fdView")]
    [InlineData("Info/HelpList.aspx", "plEdit,plHelpView,plList")]
    [InlineData("Info/Vote.aspx", "plEdit,plList,plVote")]
    [InlineData("system/Group.aspx", "plEdit,plUserInGroup,plModuleGroup,plList")]
    public void ARefusedUserSeesThePagesMessageAndNoneOfItsPanels(string page, string panels)
    {
        var browser = site.SignIn(Rights);
        browser.Get(page);
        Assert.Equal(HttpStatusCode.OK, browser.Status);
        Assert.Contains("alert(", browser.Body);
        foreach (var panel in panels.Split(',')) Assert.DoesNotContain("id=\"" + panel + "\"", browser.Body);
    }
}
