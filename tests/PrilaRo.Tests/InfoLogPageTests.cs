using System.Text.RegularExpressions;
using Xunit;

namespace PrilaRo.Tests;

/// <summary>What the Info and Log pages show and what they sent to the SQL Server stand-in.</summary>
static class InfoLogPage
{
    /// <summary>The messages the page shows in alert boxes when it has loaded.</summary>
    public static List<string> Alerts(string body) =>
        Regex.Matches(body, @"alert\('((?:[^'\\]|\\.)*)'\)").Select(m => m.Groups[1].Value).ToList();

    /// <summary>The pager's line, e.g. "共0条记录 第1/1页".</summary>
    public static string PagerLine(string body) => Regex.Match(body, @"共\d+条记录 第\d+/\d+页").Value;

    /// <summary>The requests the stand-in received while the action ran.</summary>
    public static string[] RequestsDuring(SiteFixture site, Action action)
    {
        int before = site.SqlRequests().Length;
        action();
        return site.RequestsSince(before);
    }

    /// <summary>Posts the batch delete with these row ids under the page's field name; returns the stand-in's requests.</summary>
    public static string[] BatchDelete(SiteFixture site, Browser user, string page, string idField, string ids) =>
        RequestsDuring(site, () => user.Post(page, Browser.Fields(("btnExecute", "执行"), ("ddlBatchAction", "OQA5AA=="), (idField, ids))));

    /// <summary>Each id's delete reached the stand-in within the batch's one transaction, which committed.</summary>
    public static void DeletedInOneCommittedTransaction(string[] requests, params string[] ids)
    {
        foreach (var id in ids) Assert.Contains(requests, r => r.Contains("=" + id + "]"));
        Assert.Single(requests, r => r.Contains("TM commit"));
        Assert.DoesNotContain(requests, r => r.Contains("TM rollback"));
    }

    /// <summary>Each id's delete reached the stand-in in its own committed transaction, and the batch's transaction committed.</summary>
    public static void DeletedOneByOneAndCommitted(string[] requests, params string[] ids)
    {
        foreach (var id in ids) Assert.Contains(requests, r => r.Contains("=" + id + "]"));
        Assert.Equal(ids.Length + 1, requests.Count(r => r.Contains("TM commit")));
        Assert.DoesNotContain(requests, r => r.Contains("TM rollback"));
    }
}

[Collection("site")]
public class InfoLogBbsForumTests(SiteFixture site)
{
    const string Page = "Info/BbsForum.aspx";
    const string AddPage = "Info/BbsForum.aspx?adds=YQBkAGQA";
    const string ListRight = "NQA1AA==", AddRight = "NQA1ADAAMgA=", EditRight = "NQA1ADAAMwA=";

    [Fact]
    public void TheForumListRendersAndPagesBackAndSearchReturnsToThePageOne()
    {
        var user = site.SignIn(ListRight);
        user.Get(Page);
        Assert.Contains("id=\"plList\"", user.Body);
        Assert.Equal("共0条记录 第1/1页", InfoLogPage.PagerLine(user.Body));
        user.PostBack(Page, "Pager1", "2");
        Assert.Equal("共0条记录 第2/1页", InfoLogPage.PagerLine(user.Body));
        user.Post(Page, Browser.Fields(("btnSearch", "查询")));
        Assert.Equal("共0条记录 第1/1页", InfoLogPage.PagerLine(user.Body));
    }

    [Fact]
    public void AForumWithoutManagerOrTitleIsRefusedWithThePagesMessages()
    {
        var user = site.SignIn(ListRight + "," + AddRight);
        user.Get(AddPage);
        user.Post(AddPage, Browser.Fields(("btnSubmit", "确定"), ("edtForumTitle", "论坛")));
        Assert.Equal(new[] { "该区域下的论坛数已超出最大值！" }, InfoLogPage.Alerts(user.Body));
        user.Post(AddPage, Browser.Fields(("btnSubmit", "确定"), ("edtForumTitle", ""), ("utMasterUsers", "1")));
        Assert.Equal(new[] { "没有操作的权限！" }, InfoLogPage.Alerts(user.Body));
        Assert.Contains("id=\"plEdit\"", user.Body);
    }

    [Fact]
    public void AValidForumIsInsertedWithItsValuesAndTheListShows()
    {
        var user = site.SignIn(ListRight + "," + AddRight);
        string title = SiteFixture.Unique("论坛"), desc = SiteFixture.Unique("描述");
        user.Get(AddPage);
        var requests = InfoLogPage.RequestsDuring(site, () => user.Post(AddPage, Browser.Fields(
            ("btnSubmit", "确定"), ("edtForumTitle", title), ("edtBbsDesc", desc), ("utMasterUsers", "1"),
            ("chkAnonymousPost", "1"), ("chkAllowAdd", "1"), ("chkAllowReply", "0"))));
        Assert.Contains(requests, r => r.Contains("=" + title) && r.Contains("=" + desc));
        Assert.Empty(InfoLogPage.Alerts(user.Body));
        Assert.Contains("id=\"plList\"", user.Body);
    }

    [Fact]
    public void TheEditFormUpdatesTheForumInACommittedTransactionOnlyWithTheEditRight()
    {
        string title = SiteFixture.Unique("论坛"), desc = SiteFixture.Unique("描述");
        // The edit form as a row's 修改 leaves it: the forum's id in both hidden fields.
        var form = Browser.Fields(("btnSubmit", "确定"), ("hdfBbsForumIDHide", "12"), ("hdfBbsForumID", "12"),
            ("edtForumTitle", title), ("edtBbsDesc", desc), ("utMasterUsers", "1"),
            ("chkAnonymousPost", "1"), ("chkAllowAdd", "1"), ("chkAllowReply", "0"));
        var adder = site.SignIn(ListRight + "," + AddRight);
        adder.Get(AddPage);
        var requests = InfoLogPage.RequestsDuring(site, () => adder.Post(AddPage, form));
        Assert.Equal(new[] { "没有操作的权限！" }, InfoLogPage.Alerts(adder.Body));
        Assert.DoesNotContain(requests, r => r.Contains("=" + title));

        var editor = site.SignIn(ListRight + "," + AddRight + "," + EditRight);
        editor.Get(AddPage);
        requests = InfoLogPage.RequestsDuring(site, () => editor.Post(AddPage, form));
        string update = Assert.Single(requests, r => r.Contains("=" + title));
        Assert.Contains("=" + desc, update);
        Assert.Contains("=12]", update);
        Assert.Contains("TM commit", requests.SkipWhile(r => r != update).ElementAt(1));
        Assert.Empty(InfoLogPage.Alerts(editor.Body));

        // The form carrying a new id (13) for the forum that was 12: its posts move to 13 in the same transaction.
        form["hdfBbsForumID"] = "13";
        editor.Get(AddPage);
        requests = InfoLogPage.RequestsDuring(site, () => editor.Post(AddPage, form));
        var rest = requests.SkipWhile(r => !r.Contains("=" + title)).ToArray();
        Assert.Contains("=13, ", rest[1]);
        Assert.Contains("=12]", rest[1]);
        Assert.Contains("TM commit", rest[2]);
        Assert.Contains("id=\"plList\"", editor.Body);
    }
}

[Collection("site")]
public class InfoLogBbsListTests(SiteFixture site)
{
    [Fact]
    public void TheForumsListRendersOnlyForTheListRight()
    {
        var user = site.SignIn("NQA2ADAAMQA=");
        var requests = InfoLogPage.RequestsDuring(site, () => user.Get("Info/BbsList.aspx"));
        Assert.Equal(System.Net.HttpStatusCode.OK, user.Status);
        Assert.Empty(InfoLogPage.Alerts(user.Body));
        Assert.Contains(requests, r => r.Contains("YgBmAC4AQgBiAHMARgBvAHIAdQBtAEkARAAs"));

        var other = site.SignIn("NQA1AA==");
        other.Get("Info/BbsList.aspx");
        Assert.Equal(new[] { "没有操作的权限！" }, InfoLogPage.Alerts(other.Body));
    }
}

[Collection("site")]
public class InfoLogBbsListForumTests(SiteFixture site)
{
    // The forum's id goes in under the query key as the page passes it (a key ending in "=").
    const string Page = "Info/BbsListForum.aspx?YgBiAHMARgBvAHIAdQBtAEkARAA%3D=7";
    const string AddPage = Page + "&=YQBkAGQA";
    const string ListRight = "NQA2ADAAMQA=", AddRight = "NQA2ADAAMgA=", EditRight = "NQA2ADAAMwA=";

    [Fact]
    public void ThePostsOfTheForumAreSearchedByTitleAndDay()
    {
        var user = site.SignIn(ListRight);
        user.Get(Page);
        Assert.Contains("id=\"plList\"", user.Body);
        var requests = InfoLogPage.RequestsDuring(site, () => user.Post(Page, Browser.Fields(
            ("btnSearch", "查询"), ("edtBbsTitleSearch", "abc"), ("edtInTimeSearch", "2024-01-02"))));
        Assert.Equal(2, requests.Count(r => r.Contains("@BbsForumID=7, @BbsTitle=%abc%, @InTime=")));
        Assert.Equal("共0条记录 第1/1页", InfoLogPage.PagerLine(user.Body));
    }

    [Fact]
    public void PagingPostsBack()
    {
        var user = site.SignIn(ListRight);
        user.Get(Page);
        user.PostBack(Page, "Pager1", "2");
        Assert.Equal("共0条记录 第2/1页", InfoLogPage.PagerLine(user.Body));
    }

    [Fact]
    public void APostWithoutTitleIsRefusedAndAValidOneMeetsTheForumsRule()
    {
        var user = site.SignIn(ListRight + "," + AddRight + "," + EditRight);
        user.Get(AddPage);
        Assert.Contains("id=\"edtBbsContent\"", user.Body);
        user.Post(AddPage, Browser.Fields(("btnSubmit", "确定"), ("edtBbsTitle", ""), ("edtBbsContent", "<p>text</p>")));
        Assert.Equal(new[] { "" }, InfoLogPage.Alerts(user.Body));
        Assert.Contains("id=\"plEdit\"", user.Body);
        // The stand-in knows no forum, so the forum does not allow new posts: the page says so.
        user.Post(AddPage, Browser.Fields(("btnSubmit", "确定"), ("edtBbsTitle", "主题"), ("edtBbsContent", "<p>text</p>")));
        Assert.Equal(new[] { "DU5BUbiL0VOwZRZe" }, InfoLogPage.Alerts(user.Body));
    }

    [Fact]
    public void TheTextPostedInTheEditorIsSavedWithThePost()
    {
        var user = site.SignIn(ListRight + "," + AddRight + "," + EditRight);
        string html = "<p>" + SiteFixture.Unique("帖子内容") + "</p>";
        user.Get(AddPage);
        // The edit form as a row's 修改 leaves it: the post's id in hdfBbsListIDHide.
        var requests = InfoLogPage.RequestsDuring(site, () => user.Post(AddPage, Browser.Fields(
            ("btnSubmit", "确定"), ("hdfBbsListIDHide", "12"), ("edtBbsTitle", "主题"), ("edtBbsContent", html))));
        string update = Assert.Single(requests, r => r.Contains("=" + html));
        Assert.Contains("=主题", update);
        Assert.Contains("TM commit", requests.SkipWhile(r => r != update).ElementAt(1));
        Assert.Contains("id=\"plList\"", user.Body);
    }

    [Fact]
    public void ABatchDeleteDeletesEachChosenPostInOneCommittedTransaction()
    {
        var user = site.SignIn(ListRight + ",NQA2ADAANAA=");
        user.Get(Page);
        var requests = InfoLogPage.BatchDelete(site, user, Page, "YwBoAGsAQgBiAHMATABpAHMAdABJAEQA", "95501,95502");
        Assert.Contains(requests, r => r.Contains("=95501]"));
        Assert.Contains(requests, r => r.Contains("=95502]"));
        Assert.Single(requests, r => r.Contains("TM commit"));
        Assert.DoesNotContain(requests, r => r.Contains("TM rollback"));
        Assert.Equal("共0条记录 第1/1页", InfoLogPage.PagerLine(user.Body));
    }

    [Fact]
    public void ABatchOnChosenPostsRollsBackWhenAStepFails()
    {
        var user = site.SignIn(ListRight + "," + EditRight);
        user.Get(Page);
        // The check state as the list passes it is no number, so the first step fails.
        var requests = InfoLogPage.RequestsDuring(site, () => user.Post(Page, Browser.Fields(
            ("btnExecute", "执行"), ("ddlBatchAction", "MQA="), ("YwBoAGsAQgBiAHMATABpAHMAdABJAEQA", "5,6"))));
        Assert.Contains(requests, r => r.Contains("TM begin"));
        Assert.Contains(requests, r => r.Contains("TM rollback"));
        Assert.DoesNotContain(requests, r => r.Contains("TM commit"));
        Assert.Contains("Input string was not in a correct format.", user.Body);
    }
}

[Collection("site")]
public class InfoLogHelpListTests(SiteFixture site)
{
    const string Page = "Info/HelpList.aspx";
    const string AddPage = "Info/HelpList.aspx?action=YQBkAGQA";
    const string ListRight = "NAA3ADAAMQA=", AddRight = "NAA3ADAAMgA=";

    [Fact]
    public void TheHelpListIsSearchedAndPagesBack()
    {
        var user = site.SignIn(ListRight);
        user.Get(Page);
        Assert.Equal("共0条记录 第1/1页", InfoLogPage.PagerLine(user.Body));
        var requests = InfoLogPage.RequestsDuring(site, () => user.Post(Page, Browser.Fields(
            ("btnSearch", "查询"), ("edtHelpContentSearch", "打印"), ("edtHelpTimeSearch", "2024-03-01"))));
        Assert.Equal(2, requests.Count(r => r.Contains("=03/01/2024 00:00:00") && r.Contains("=打印")));
        user.PostBack(Page, "Pager1", "2");
        Assert.Equal("共0条记录 第2/1页", InfoLogPage.PagerLine(user.Body));
    }

    [Fact]
    public void AHelpIsNotShownToAUserWithoutTheListRight()
    {
        string id = Random.Shared.Next(100000, 999999).ToString();
        var user = site.SignIn("");
        var requests = InfoLogPage.RequestsDuring(site, () => user.Get(Page + "?action=dgBpAGUAdwA%3D&id=" + id));
        Assert.Equal(new[] { "没有操作权限！" }, InfoLogPage.Alerts(user.Body));
        Assert.DoesNotContain(requests, r => r.Contains("=" + id + "]"));
    }

    [Fact]
    public void AHelpThatIsNotThereIsAnsweredWithThePagesMessage()
    {
        var user = site.SignIn(ListRight);
        user.Get(Page + "?action=dgBpAGUAdwA%3D&id=" + Random.Shared.Next(100000, 999999));
        Assert.Equal(System.Net.HttpStatusCode.OK, user.Status);
        Assert.Equal(new[] { "请选择记录" }, InfoLogPage.Alerts(user.Body));
    }

    [Fact]
    public void AHelpWithoutRecipientOrTitleIsRefusedWithThePagesMessages()
    {
        var user = site.SignIn(ListRight + "," + AddRight);
        user.Get(AddPage);
        user.Post(AddPage, Browser.Fields(("btnSubmit", "确定"), ("edtHelpTitle", "标题"), ("edtHelpContent", "内容")));
        Assert.Equal(new[] { "QmypUgWAFn/3UxZiBYBCbKlSBYB7fItXxV9rWHZRAE4=" }, InfoLogPage.Alerts(user.Body));
        user.Post(AddPage, Browser.Fields(("btnSubmit", "确定"), ("edtHelpToUser", "admin"), ("edtHelpTitle", ""), ("edtHelpContent", "内容")));
        Assert.Equal(new[] { "请输入帮助标题" }, InfoLogPage.Alerts(user.Body));
        Assert.Contains("id=\"plEdit\"", user.Body);
    }

    [Fact]
    public void AValidHelpIsSentToItsRecipientAndTheListShows()
    {
        var user = site.SignIn(ListRight + "," + AddRight);
        string title = SiteFixture.Unique("求助");
        user.Get(AddPage);
        var requests = InfoLogPage.RequestsDuring(site, () => user.Post(AddPage, Browser.Fields(
            ("btnSubmit", "确定"), ("edtHelpToUser", "admin"), ("edtHelpTitle", title), ("edtHelpContent", "内容"))));
        string insert = Assert.Single(requests, r => r.Contains("=" + title));
        Assert.Contains("=admin", insert);
        Assert.Contains("=内容", insert);
        Assert.Contains("id=\"plList\"", user.Body);
        Assert.Contains("0Kk4odTdiLgA=", user.Body);
    }

    [Fact]
    public void ABatchDeleteDeletesEachChosenHelpAndShowsTheList()
    {
        // The page checks the delete value against its last right code.
        var user = site.SignIn(ListRight + ",MAA=");
        user.Get(Page);
        var requests = InfoLogPage.BatchDelete(site, user, Page, "allSelect", "95101,95102");
        InfoLogPage.DeletedInOneCommittedTransaction(requests, "95101", "95102");
        Assert.Equal("共0条记录 第1/1页", InfoLogPage.PagerLine(user.Body));
    }
}

[Collection("site")]
public class InfoLogVoteTests(SiteFixture site)
{
    const string Page = "Info/Vote.aspx";
    const string ListRight = "NQA3ADAAMQA=", AddRight = "NQA3ADAAMgA=";

    [Fact]
    public void TheVoteListIsSearchedByPeriodAndPagesBack()
    {
        var user = site.SignIn(ListRight);
        user.Get(Page);
        Assert.Equal("共0条记录 第1/1页", InfoLogPage.PagerLine(user.Body));
        var requests = InfoLogPage.RequestsDuring(site, () => user.Post(Page, Browser.Fields(
            ("btnSearch", "查询"), ("edtPeriodStartSearch", "2024-01-05"), ("edtPeriodEndSearch", "2024-02-05"))));
        Assert.Equal(2, requests.Count(r => r.Contains("=02/05/2024 00:00:00") && r.Contains("=01/05/2024 00:00:00")));
        user.PostBack(Page, "Pager1", "2");
        Assert.Equal("共0条记录 第2/1页", InfoLogPage.PagerLine(user.Body));
    }

    [Fact]
    public void AVoteWithoutTitleIsRefused()
    {
        var user = site.SignIn(ListRight + "," + AddRight);
        user.Get(Page + "?=YQBkAGQA");
        Assert.Contains("id=\"plEdit\"", user.Body);
        user.Post(Page + "?=YQBkAGQA", Browser.Fields(("btnSubmit", "确定"), ("edtVoteTitle", ""), ("edtVoteOptions", "A")));
        Assert.Equal(new[] { "" }, InfoLogPage.Alerts(user.Body));
        Assert.Contains("id=\"plEdit\"", user.Body);
    }

    [Fact]
    public void AVoteWithoutItsPeriodIsRefused()
    {
        var user = site.SignIn(ListRight + "," + AddRight);
        const string addPage = Page + "?=YQBkAGQA";
        user.Get(addPage);
        var form = Browser.Fields(("btnSubmit", "确定"), ("edtVoteTitle", SiteFixture.Unique("问卷")), ("edtVoteOptions", "A"),
            ("utVoteUsers", "1"), ("utViewUsers", "1"), ("chkIsStart", "1"), ("edtPeriodStart", ""), ("edtPeriodEnd", ""));
        // Every other field is valid: the empty period is refused before anything reaches the stand-in.
        var requests = InfoLogPage.RequestsDuring(site, () => user.Post(addPage, form));
        Assert.Contains("id=\"plEdit\"", user.Body);
        Assert.Equal(new[] { "" }, InfoLogPage.Alerts(user.Body));
        Assert.DoesNotContain(requests, r => r.Contains("=" + form["edtVoteTitle"]));
    }

    [Fact]
    public void CastingAVoteLooksUpTheVoteShownAndNeedsAnAnswer()
    {
        var user = site.SignIn(ListRight);
        const string votePage = Page + "?=dgBvAHQAZQA=&id=3";
        user.Get(votePage);
        Assert.Contains("id=\"plVote\"", user.Body);
        user.Post(votePage, Browser.Fields(("btnSubmitVote", "投票")));
        Assert.Equal(new[] { "" }, InfoLogPage.Alerts(user.Body));
        var requests = InfoLogPage.RequestsDuring(site, () => user.Post(votePage, Browser.Fields(
            ("btnSubmitVote", "投票"), ("dgBvAHQAZQBWAGEAbAB1AGUA", "1"))));
        // The vote is looked up by the id the page shows it under.
        Assert.Contains(requests, r => r.Contains("[@QABWAG8AdABlAEkARAA==3]"));
        // The stand-in holds no vote 3: the page says the vote is not there.
        Assert.Equal(new[] { "oWwJZ35iMFKVYmh5" }, InfoLogPage.Alerts(user.Body));
    }

    [Fact]
    public void ABatchDeleteDeletesEachChosenVoteAndShowsTheList()
    {
        var user = site.SignIn(ListRight + ",NQA3ADAANAA=");
        user.Get(Page);
        // The chosen ids go under the field name the page reads: an empty one.
        var requests = InfoLogPage.BatchDelete(site, user, Page, "", "95201,95202");
        InfoLogPage.DeletedInOneCommittedTransaction(requests, "95201", "95202");
        Assert.Equal("共0条记录 第1/1页", InfoLogPage.PagerLine(user.Body));
    }
}

[Collection("site")]
public class InfoLogUserCreditGetTests(SiteFixture site)
{
    const string Page = "Log/UserCreditGet.aspx";

    [Fact]
    public void TheCreditLogOffersTheCreditTypesAndIsSearchedFromTheStartTime()
    {
        string type = SiteFixture.Unique("T");
        site.Sql("insert into Log_UserCreditGetType (CreditTypeID) values ($t)", ("$t", type));
        var user = site.SignIn("MQAxADgA");
        user.Get(Page);
        Assert.Contains($"<option value=\"{type}\">{type}</option>", user.Body);
        var requests = InfoLogPage.RequestsDuring(site, () => user.Post(Page, Browser.Fields(
            ("btnSearch", "查询"), ("edtUserIDSearch", "admin"), ("edtGetTimeSearch", "2024-04-01"),
            ("edtGetTimeEnd", "2024-04-30"), ("usUpdateTypeSearch", type))));
        Assert.Equal(2, requests.Count(r => r.Contains("=admin") && r.Contains("=04/01/2024 00:00:00") && r.Contains("=04/30/2024 00:00:00")));
        Assert.Equal("共0条记录 第1/1页", InfoLogPage.PagerLine(user.Body));
    }

    [Fact]
    public void PagingPostsBack()
    {
        var user = site.SignIn("MQAxADgA");
        user.Get(Page);
        user.PostBack(Page, "Pager1", "2");
        Assert.Equal("共0条记录 第2/1页", InfoLogPage.PagerLine(user.Body));
    }
}

[Collection("site")]
public class InfoLogUserLoginLogTests(SiteFixture site)
{
    const string Page = "Log/UserLoginLog.aspx";

    [Fact]
    public void TheLoginLogIsSearchedByUserTimeAndAddressAndPagesBack()
    {
        var user = site.SignIn("MgAzADAAMQA=");
        user.Get(Page);
        Assert.Equal("共0条记录 第1/1页", InfoLogPage.PagerLine(user.Body));
        var requests = InfoLogPage.RequestsDuring(site, () => user.Post(Page, Browser.Fields(
            ("btnSearch", "查询"), ("edtUserIDSearch", "admin"), ("edtLoginTimeSearch", "2024-05-01"),
            ("edtLoginTimeEnd", "2024-05-31"), ("edtLoginIPSearch", "127.0"))));
        Assert.Equal(2, requests.Count(r => r.Contains("=admin") && r.Contains("=05/01/2024 00:00:00")
            && r.Contains("=05/31/2024 00:00:00") && r.Contains("=127.0")));
        user.PostBack(Page, "Pager1", "2");
        Assert.Equal("共0条记录 第2/1页", InfoLogPage.PagerLine(user.Body));
    }

    [Fact]
    public void ABatchDeleteDeletesEachChosenLoginAndShowsTheList()
    {
        var user = site.SignIn("MgAzADAAMQA=,MgAzADAANAA=");
        user.Get(Page);
        var requests = InfoLogPage.BatchDelete(site, user, Page, "YwBoAGsAVQBzAGUAcgBMAG8AZwBpAG4ASQBEAA==", "95301,95302");
        InfoLogPage.DeletedInOneCommittedTransaction(requests, "95301", "95302");
        Assert.Equal("共0条记录 第1/1页", InfoLogPage.PagerLine(user.Body));
    }
}

[Collection("site")]
public class InfoLogUserVisitPageTests(SiteFixture site)
{
    const string Page = "Log/UserVisitPage.aspx";

    [Fact]
    public void ThePageVisitsAreSearchedAndPageBack()
    {
        var user = site.SignIn("NgA2ADAAMQA=");
        user.Get(Page);
        Assert.Equal("共0条记录 第1/1页", InfoLogPage.PagerLine(user.Body));
        var requests = InfoLogPage.RequestsDuring(site, () => user.Post(Page, Browser.Fields(
            ("btnSearch", "查询"), ("edtUserCodeSearch", "admin"), ("edtPageNameSearch", "Vote"),
            ("edtRequestCountSearch", "2"), ("edtRequestCountEnd", "9"))));
        Assert.Equal(2, requests.Count(r => r.Contains("=admin") && r.Contains("=Vote") && r.Contains("=2") && r.Contains("=9")));
        user.PostBack(Page, "Pager1", "2");
        Assert.Equal("共0条记录 第2/1页", InfoLogPage.PagerLine(user.Body));
    }

    [Fact]
    public void ABatchDeleteDeletesEachChosenVisitAndShowsTheList()
    {
        var user = site.SignIn("NgA2ADAAMQA=,NgA2ADAANAA=");
        user.Get(Page);
        var requests = InfoLogPage.BatchDelete(site, user, Page, "YwBoAGsAVQBzAGUAcgBWAGkAcwBpAHQAUABhAGcAZQBJAEQA", "95401,95402");
        InfoLogPage.DeletedOneByOneAndCommitted(requests, "95401", "95402");
        Assert.Equal("共0条记录 第1/1页", InfoLogPage.PagerLine(user.Body));
    }
}

[Collection("site")]
public class InfoLogUserOperatorTests(SiteFixture site)
{
    const string Page = "Log/UserOperator.aspx";
    const string ListRight = "NwAwADAAMQA=", DeleteRight = "NwAwADAANAA=", StateRight = "NwAwADAANwA=", EditRight = "NwAwADAAMwA=";
    const string Chosen = "YwBoAGsAVQBzAGUAcgBPAHAAZQByAGEAdABvAHIASQBEAA==";

    /// <summary>Types operator log rows of one made-up user; returns their ids, oldest first.</summary>
    long[] TypeRows(string userCode, int count)
    {
        var ids = new long[count];
        for (int i = 0; i < count; i++)
        {
            site.Sql("insert into Log_UserOperator (UserCode, ModuleID, OperatorTime, OperatorContent, StateID)"
                + " values ($u, 'M1', '2024-06-01', $c, 0)", ("$u", userCode), ("$c", userCode + "-" + i));
            ids[i] = (long)site.Sql("select max(UserOperatorID) from Log_UserOperator");
        }
        return ids;
    }

    static List<string> Contents(string body, string userCode) =>
        Regex.Matches(body, "<td>(" + userCode + @"-\d+)</td>").Select(m => m.Groups[1].Value).ToList();

    [Fact]
    public void TheListShowsTheTypedRowsNewestFirstTenAPageAndIsSearchedByUser()
    {
        string code = SiteFixture.Unique("op");
        TypeRows(code, 12);
        var user = site.SignIn(ListRight);
        user.Get(Page);
        user.Post(Page, Browser.Fields(("btnSearch", "查询"), ("edtUserCodeSearch", code)));
        Assert.Equal("共12条记录 第1/2页", InfoLogPage.PagerLine(user.Body));
        Assert.Equal(Enumerable.Range(2, 10).Reverse().Select(i => code + "-" + i), Contents(user.Body, code));
        user.PostBack(Page, "Pager1", "2", Browser.Fields(("edtUserCodeSearch", code)));
        Assert.Equal("共12条记录 第2/2页", InfoLogPage.PagerLine(user.Body));
        Assert.Equal(new[] { code + "-1", code + "-0" }, Contents(user.Body, code));
    }

    [Fact]
    public void ARowsDeleteLinkDeletesIt()
    {
        string code = SiteFixture.Unique("op");
        var ids = TypeRows(code, 2);
        var user = site.SignIn(ListRight + "," + DeleteRight);
        user.Get(Page);
        user.Post(Page, Browser.Fields(("btnSearch", "查询"), ("edtUserCodeSearch", code)));
        string link = Regex.Match(user.Body, @"__doPostBack\(&#39;([^&]*btnDelete)&#39;").Groups[1].Value;
        user.PostBack(Page, link, "", Browser.Fields(("edtUserCodeSearch", code)));
        Assert.Equal(0L, site.Sql("select count(*) from Log_UserOperator where UserOperatorID = $id", ("$id", ids[1])));
        Assert.Equal(1L, site.Sql("select count(*) from Log_UserOperator where UserOperatorID = $id", ("$id", ids[0])));
        Assert.Equal(new[] { code + "-0" }, Contents(user.Body, code));
    }

    /// <summary>Signs in with these rights, searches the user's rows and clicks the first row's edit link.</summary>
    Browser EditFirstRow(string userCode, string rights)
    {
        var user = site.SignIn(rights);
        user.Get(Page);
        user.Post(Page, Browser.Fields(("btnSearch", "查询"), ("edtUserCodeSearch", userCode)));
        string link = Regex.Match(user.Body, @"__doPostBack\(&#39;([^&]*btnEdit)&#39;").Groups[1].Value;
        user.PostBack(Page, link, "", Browser.Fields(("edtUserCodeSearch", userCode)));
        return user;
    }

    [Fact]
    public void ARowsEditLinkLeavesTheListAndWithoutTheEditRightSaysSo()
    {
        string code = SiteFixture.Unique("op");
        TypeRows(code, 1);
        // The edit link shows to holders of the delete right; the edit itself checks the edit right.
        var user = EditFirstRow(code, ListRight + "," + DeleteRight + "," + EditRight);
        Assert.DoesNotContain("id=\"plList\"", user.Body);
        Assert.Empty(InfoLogPage.Alerts(user.Body));
        user = EditFirstRow(code, ListRight + "," + DeleteRight);
        Assert.DoesNotContain("id=\"plList\"", user.Body);
        Assert.Equal(new[] { "{007003}" }, InfoLogPage.Alerts(user.Body));
    }

    [Fact]
    public void ABatchSetsTheStateOfTheChosenRowsInOneCommittedTransaction()
    {
        string code = SiteFixture.Unique("op");
        var ids = TypeRows(code, 3);
        var user = site.SignIn(ListRight + "," + StateRight);
        user.Get(Page);
        var requests = InfoLogPage.RequestsDuring(site, () => user.Post(Page, Browser.Fields(
            ("btnExecute", "执行"), ("ddlBatchAction", "MQA="), (Chosen, ids[0] + "," + ids[2]))));
        Assert.Contains(requests, r => r.Contains("TM commit"));
        Assert.DoesNotContain(requests, r => r.Contains("TM rollback"));
        Assert.Equal(2L, site.Sql("select count(*) from Log_UserOperator where UserCode = $u and StateID = 'MQA='", ("$u", code)));
        Assert.Equal(0L, site.Sql("select StateID from Log_UserOperator where UserOperatorID = $id", ("$id", ids[1])));
    }

    [Fact]
    public void ABatchDeleteDeletesTheChosenRows()
    {
        string code = SiteFixture.Unique("op");
        var ids = TypeRows(code, 3);
        var user = site.SignIn(ListRight + "," + DeleteRight);
        user.Get(Page);
        user.Post(Page, Browser.Fields(("btnExecute", "执行"), ("ddlBatchAction", "OQA5AA=="), (Chosen, ids[0] + "," + ids[1])));
        Assert.Equal(1L, site.Sql("select count(*) from Log_UserOperator where UserCode = $u", ("$u", code)));
        Assert.Equal(1L, site.Sql("select count(*) from Log_UserOperator where UserOperatorID = $id", ("$id", ids[2])));
    }
}
