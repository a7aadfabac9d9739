using Xunit;

namespace PrilaRo.Tests;

/// <summary>
/// The dictionary pages (Dictionary/*.aspx). Their list queries pass through the string helpers, so
/// the stand-in answers them with no rows: the lists render empty, and edit, delete, move and the
/// per-row user lists have no row to act on. The add forms are opened by the address the code
/// compares its query value with (the hidden "add", passed on as it is).
/// </summary>
static class DictionaryPage
{
    public const string AddValue = "YQBkAGQA";

    public static void ShowsTheList(Browser browser)
    {
        Assert.Equal(System.Net.HttpStatusCode.OK, browser.Status);
        Assert.Contains("id=\"plList\"", browser.Body);
        Assert.DoesNotContain("id=\"plEdit\"", browser.Body);
    }

    public static void PagerPostsBack(Browser browser, string page)
    {
        browser.Get(page);
        ShowsTheList(browser);
        Assert.Matches("共\\d+条记录 第1/", browser.Body);
        browser.PostBack(page, "Pager1", "2");
        ShowsTheList(browser);
        Assert.Matches("第2/\\d+页", browser.Body);
    }

    public static void OpensTheAddForm(Browser browser, string page)
    {
        browser.Get(page);
        Assert.Contains("id=\"plEdit\"", browser.Body);
        Assert.DoesNotContain("id=\"plList\"", browser.Body);
    }
}

[Collection("site")]
public class DictionaryRightsTests(SiteFixture site)
{
    [Theory]
    [InlineData("CourseClass", "权限不足")]
    [InlineData("Difficulty", "你没有查看难度的权利")]
    [InlineData("OperatorLevel", "")]
    [InlineData("PaperTemplate", "")]
    [InlineData("Position", "")]
    [InlineData("QuestionType", "没有操作权限！")]
    [InlineData("State", "没有操作权限！")]
    [InlineData("TeachType", "")]
    [InlineData("UserLevel", "您不是管理员")]
    public void AListIsRefusedWithThePagesOwnMessageToAUserWithoutItsRight(string page, string message)
    {
        var browser = site.SignIn("another-right");
        browser.Get($"Dictionary/{page}.aspx");
        Assert.Contains($"alert('{message}');", browser.Body);
    }

    [Fact]
    public void ExamStateAnswersAUserWithoutItsRightWithItsMessageInPlaceOfThePage()
    {
        var browser = site.SignIn("another-right");
        browser.Get("Dictionary/ExamState.aspx");
        Assert.Contains("<p>没有操作权限！</p>", browser.Body);
        Assert.DoesNotContain("gvExamStateList", browser.Body);
    }
}

[Collection("site")]
public class DictionaryCourseClassTests(SiteFixture site)
{
    // list, add, edit, delete, move, the edit users and the view users
    const string Rights = "MwAxADAAMQA=,MwAxADAAMgA=,MwAxADAAMwA=,MwAxADAANAA=,MwAxADAANQA=,1041,1040,1035";
    const string Page = "Dictionary/CourseClass.aspx";
    const string AddPage = Page + "?oper=" + DictionaryPage.AddValue;

    [Fact]
    public void TheListRendersAndItsSearchByNameReachesTheStandIn()
    {
        var browser = site.SignIn(Rights);
        browser.Get(Page);
        DictionaryPage.ShowsTheList(browser);
        Assert.Contains("name=\"usSND_CourseClassIDSearch\"", browser.Body);
        int before = site.SqlRequests().Length;
        string name = SiteFixture.Unique("科类");
        browser.Post(Page, Browser.Fields(("edtCourseClassNameSearch", name), ("btnSearch", "查询")));
        DictionaryPage.ShowsTheList(browser);
        Assert.Contains(site.RequestsSince(before), r => r.Contains("=" + name));
    }

    [Fact]
    public void ThePagerPostsBack() => DictionaryPage.PagerPostsBack(site.SignIn(Rights), Page);

    [Fact]
    public void AnAddFormWithoutATwoDigitIdOrWithATopIdBelowTenShowsThePagesMessage()
    {
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        browser.Post(AddPage, Browser.Fields(("edtCourseClassID", ""), ("edtCourseClassName", "x"), ("submit", "确定")));
        Assert.Contains("alert('科类ID格式不对，必须为1-99');", browser.Body);
        browser.Post(AddPage, Browser.Fields(("edtCourseClassID", "05"), ("edtCourseClassName", "x"), ("submit", "确定")));
        Assert.Contains("alert('科类ID格式不对，必须为1-99');", browser.Body);
        Assert.Contains("id=\"plEdit\"", browser.Body);
    }

    [Fact]
    public void AValidAddIsSavedInOneTransactionWithItsEditingUsersAndShowsTheList()
    {
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        int before = site.SqlRequests().Length;
        string name = SiteFixture.Unique("科类");
        // Two checked boxes of the tree post as one comma joined value, as the browser's two fields arrive.
        browser.Post(AddPage, Browser.Fields(("edtCourseClassID", "12"), ("edtCourseClassName", name),
            ("edtSortNum", "3"), ("UnionCourseClassEditUserAdd", "1,2"), ("submit", "确定")));
        DictionaryPage.ShowsTheList(browser);
        Assert.DoesNotContain("alert(", browser.Body);
        var requests = site.RequestsSince(before);
        int begin = Array.FindIndex(requests, r => r.Contains("TM begin"));
        int insert = Array.FindIndex(requests, r => r.Contains("=" + name));
        int commit = Array.FindIndex(requests, r => r.Contains("TM commit"));
        Assert.True(begin >= 0 && begin < insert && insert < commit);
        Assert.Equal(2, requests.Skip(insert).Take(commit - insert).Count(r => r.Contains("=12]")));
    }

    [Fact]
    public void AnEditSavesTheClassWhoseIdTheFormCarriesAndMovesItsRowsInOneTransaction()
    {
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        int before = site.SqlRequests().Length;
        string name = SiteFixture.Unique("科类");
        browser.Post(AddPage, Browser.Fields(("hdfCourseClassIDHide", "12"), ("edtCourseClassID", "13"), ("edtCourseClassName", name),
            ("edtSortNum", "3"), ("submit", "确定")));
        DictionaryPage.ShowsTheList(browser);
        Assert.DoesNotContain("alert(", browser.Body);
        var requests = site.RequestsSince(before);
        int begin = Array.FindIndex(requests, r => r.Contains("TM begin"));
        int update = Array.FindIndex(requests, r => r.Contains("==13, ") && r.Contains("=" + name + ", "));
        int commit = Array.FindIndex(requests, r => r.Contains("TM commit"));
        // Then its lower classes and rows move from the old id to the new one (new id first, old id second).
        int moved = Array.FindIndex(requests, update + 1, r => r.Contains("AA===13, @QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAEgAaQBkAGUA=12]"));
        Assert.True(begin >= 0 && begin < update && update < moved && moved < commit);
    }
}

[Collection("site")]
public class DictionaryDifficultyTests(SiteFixture site)
{
    const string Rights = "MwA5AA==,AAA0100,AAA0200,MwA5ADAANAA=,MwA5ADAANQA=";
    const string Page = "Dictionary/Difficulty.aspx";
    const string AddPage = Page + "?type=" + DictionaryPage.AddValue;

    [Fact]
    public void TheListRenders()
    {
        var browser = site.SignIn(Rights);
        browser.Get(Page);
        DictionaryPage.ShowsTheList(browser);
        Assert.Contains("共0条记录", browser.Body);
    }

    [Fact]
    public void ThePagerPostsBack() => DictionaryPage.PagerPostsBack(site.SignIn(Rights), Page);

    [Fact]
    public void AnAddedDifficultyWithoutANumericNumberShowsThePagesMessage()
    {
        // The number is checked on the add form, which carries no id of a difficulty it had.
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        browser.Post(AddPage, Browser.Fields(("edtDifficultyID", ""), ("edtDifficultyName", "x"), ("btnSubmit", "确定")));
        Assert.Contains("alert('难度序号必须输入');", browser.Body);
        browser.Post(AddPage, Browser.Fields(("edtDifficultyID", "x"), ("edtDifficultyName", "x"), ("btnSubmit", "确定")));
        Assert.Contains("alert('难度序号必须为数字');", browser.Body);
    }

    [Fact]
    public void AValidAddReachesTheStandInAndShowsItsSuccessOverTheList()
    {
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        int before = site.SqlRequests().Length;
        string name = SiteFixture.Unique("难度");
        browser.Post(AddPage, Browser.Fields(("edtDifficultyID", "7"), ("edtDifficultyName", name), ("btnSubmit", "确定")));
        Assert.Contains("alert('操作成功');", browser.Body);
        DictionaryPage.ShowsTheList(browser);
        Assert.Contains(site.RequestsSince(before), r => r.Contains("=7, ") && r.Contains("=" + name));
    }

    [Fact]
    public void AValidEditChangesTheDifficultyWhoseIdTheFormCarriesAndShowsItsSuccess()
    {
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        int before = site.SqlRequests().Length;
        string name = SiteFixture.Unique("难度");
        browser.Post(AddPage, Browser.Fields(("hdfDifficultyIDHide", "3"), ("edtDifficultyID", "4"), ("edtDifficultyName", name), ("btnSubmit", "确定")));
        Assert.Contains("alert('操作成功');", browser.Body);
        DictionaryPage.ShowsTheList(browser);
        Assert.Contains(site.RequestsSince(before), r => r.Contains("=4, ") && r.Contains("=" + name + ", ") && r.Contains("=3]"));
    }
}

[Collection("site")]
public class DictionaryExamStateTests(SiteFixture site)
{
    const string Rights = "NQA4AA==,NQA4ADAAMgA=,NQA4ADAAMwA=,NQA4ADAANQA=";
    const string Page = "Dictionary/ExamState.aspx";

    [Fact]
    public void TheListRenders()
    {
        var browser = site.SignIn(Rights);
        browser.Get(Page);
        DictionaryPage.ShowsTheList(browser);
        Assert.Contains("共0条记录", browser.Body);
    }

    [Fact]
    public void ThePagerPostsBack() => DictionaryPage.PagerPostsBack(site.SignIn(Rights), Page);
}

[Collection("site")]
public class DictionaryOperatorLevelTests(SiteFixture site)
{
    const string Rights = "MgAyAA==,MgAyADAAMgA=,MgAyADAAMwA=,MgAyADAANAA=,MgAyADAANQA=";
    const string Page = "Dictionary/OperatorLevel.aspx";
    const string AddPage = Page + "?act=" + DictionaryPage.AddValue;

    [Fact]
    public void TheListRenders()
    {
        var browser = site.SignIn(Rights);
        browser.Get(Page);
        DictionaryPage.ShowsTheList(browser);
        Assert.Contains("共0条记录", browser.Body);
    }

    [Fact]
    public void ThePagerPostsBack() => DictionaryPage.PagerPostsBack(site.SignIn(Rights), Page);

    [Fact]
    public void AFormWithoutItsIdOrWithANonNumericSortNumberShowsThePagesMessage()
    {
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        // The id is checked on the edit form, which carries the id the level had.
        browser.Post(AddPage, Browser.Fields(("hdfOperatorLevelIDHide", "3"), ("edtOperatorLevelID", ""), ("submit", "确定")));
        Assert.Contains("alert('请输入ID');", browser.Body);
        browser.Post(AddPage, Browser.Fields(("hdfOperatorLevelIDHide", ""), ("edtSortNum", "x"), ("submit", "确定")));
        Assert.Contains("alert('请输入数字');", browser.Body);
    }

    [Fact]
    public void AValidAddReachesTheStandInAndShowsTheList()
    {
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        int before = site.SqlRequests().Length;
        string name = SiteFixture.Unique("级别");
        browser.Post(AddPage, Browser.Fields(("edtOperatorLevelID", "5"), ("edtOperatorLevelName", name),
            ("edtOperatorLevelCode", "S"), ("edtSortNum", "2"), ("submit", "确定")));
        DictionaryPage.ShowsTheList(browser);
        Assert.Contains(site.RequestsSince(before), r => r.Contains("=" + name) && r.Contains("=S, "));
    }

    [Fact]
    public void AnEditChangesTheLevelWhoseIdTheFormCarriesAndMovesItsUsersToTheNewId()
    {
        // The users' update, its text as the code passes it.
        const string MoveUsers = "RPC sp_executesql IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBTAF8AVQBzAGUAcgAgAHMAZQB0ACAATwBw";
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        int before = site.SqlRequests().Length;
        string name = SiteFixture.Unique("级别");
        browser.Post(AddPage, Browser.Fields(("hdfOperatorLevelIDHide", "3"), ("edtOperatorLevelID", "5"), ("edtOperatorLevelName", name),
            ("edtOperatorLevelCode", "S"), ("edtSortNum", "2"), ("submit", "确定")));
        DictionaryPage.ShowsTheList(browser);
        var requests = site.RequestsSince(before);
        // The update's last parameter is the id the level had (the form's hidden id); the users follow to the new id.
        Assert.Contains(requests, r => r.Contains("=" + name + ", ") && r.Contains("=3]"));
        int move = Array.FindIndex(requests, r => r.Contains(MoveUsers) && r.Contains("==5, ") && r.Contains("==3]"));
        Assert.True(move > 0 && requests.Skip(move).Any(r => r.Contains("TM commit")));
    }
}

[Collection("site")]
public class DictionaryPaperTemplateTests(SiteFixture site)
{
    const string Rights = "NAA2ADAAMQA=,NAA2ADAAMgA=,NAA2ADAAMwA=,NAA2ADAANAA=,NAA2ADAANQA=";
    const string Page = "Dictionary/PaperTemplate.aspx";
    // The page reads its action from the query value without a name.
    const string AddPage = Page + "?=" + DictionaryPage.AddValue;

    [Fact]
    public void TheListRendersAndItsSearchByScoreReachesTheStandIn()
    {
        var browser = site.SignIn(Rights);
        browser.Get(Page);
        DictionaryPage.ShowsTheList(browser);
        int before = site.SqlRequests().Length;
        browser.Post(Page, Browser.Fields(("edtPaperScoreSearch", "61"), ("edtPaperScoreEnd", "99"), ("btnSearch", "查询")));
        DictionaryPage.ShowsTheList(browser);
        Assert.Contains(site.RequestsSince(before), r => r.Contains("==61, ") && r.Contains("==99]"));
    }

    [Fact]
    public void ThePagerPostsBack() => DictionaryPage.PagerPostsBack(site.SignIn(Rights), Page);

    [Fact]
    public void AnAddFormWithoutAWholePaperScoreShowsThePagesMessage()
    {
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        Assert.Contains("name=\"usDifficultyID\"", browser.Body);
        browser.Post(AddPage, Browser.Fields(("edtPaperTemplateName", "T"), ("edtPaperScore", ""), ("btnSubmit", "确定")));
        Assert.Contains("alert('试卷总分必须为整数');", browser.Body);
        Assert.Contains("id=\"plEdit\"", browser.Body);
    }

    // The rows' fields are named as the page reads them (its question types under the empty name); one type,
    // 3 questions of 7 points: the paper score 21.
    static Dictionary<string, string> TemplateForm() =>
        Browser.Fields(("edtPaperTemplateID", "8"), ("edtPaperTemplateName", "T"), ("edtPaperScore", "21"),
            ("edtExamTimeLength", "60"), ("usDifficultyID", "1"), ("", "41"),
            ("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBuAHUAbQA=", "3"), ("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBzAGMAbwByAGUA", "7"),
            ("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwB3AHIAbwBuAGcA", "0.5"), ("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBlAG0AcAB0AHkA", "0.25"),
            ("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBDAHUAcwB0AG8AbQBQAHIAbwBwAGUAcgB0AGkAZQBzAA==", "cp-x"),
            ("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBtAGUAbQBvAA==", ""), ("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBuAGEAbQBlAA==", ""),
            ("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBTAGgAbwB3AFQAeQBwAGUATgBhAG0AZQA=", ""), ("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBUAHkAcABlAFQAZQB4AHQAUAByAGUA", ""),
            ("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBTAG0AYQBsAGwASQBuAGQAZQB4AEYAbwByAG0AYQB0AA==", ""), ("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBTAG0AYQBsAGwASQBuAGQAZQB4AFIAdQBsAGUA", ""),
            ("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBNAGkAbgBpAEkAbgBkAGUAeABGAG8AcgBtAGEAdAA=", ""), ("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBNAGkAbgBpAEkAbgBkAGUAeABSAHUAbABlAA==", ""),
            ("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBWAGkAZABlAG8AUgBlAGEAZABOAHUAbQA=", ""), ("btnSubmit", "确定"));

    [Fact]
    public void AValidAddSendsItsQuestionRowsToTheStandInAndShowsTheList()
    {
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        int before = site.SqlRequests().Length;
        browser.Post(AddPage, TemplateForm());
        DictionaryPage.ShowsTheList(browser);
        Assert.Contains(site.RequestsSince(before), r => r.Contains("=41, ") && r.Contains("=3, ") && r.Contains("=7, ")
            && r.Contains("=cp-x, ") && r.Contains("=0.5, ") && r.Contains("=0.25"));
    }

    [Fact]
    public void TheRowsMemosReachTheInsertAndTheUpdateWithTheTemplate()
    {
        string memo = SiteFixture.Unique("memo");
        var browser = site.SignIn(Rights);
        foreach (string hiddenId in new[] { "", "8" })
        {
            DictionaryPage.OpensTheAddForm(browser, AddPage);
            int before = site.SqlRequests().Length;
            var form = TemplateForm();
            form["ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBtAGUAbQBvAA=="] = memo;
            form["hdfPaperTemplateIDHide"] = hiddenId;
            browser.Post(AddPage, form);
            Assert.Contains(site.RequestsSince(before), r => r.Contains("=41, ") && r.Contains("=" + memo));
        }
    }

    [Fact]
    public void AValidEditUpdatesTheTemplateWhoseIdTheFormCarriesInOneTransactionAndShowsTheList()
    {
        // The template's update, its text as the code passes it.
        const string UpdateTemplate = "RPC sp_executesql dQBwAGQAYQB0AGUAIABTAE4ARABfAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUAIABzAGUAdAAgAA==";
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        int before = site.SqlRequests().Length;
        var form = TemplateForm();
        form["hdfPaperTemplateIDHide"] = "8";
        browser.Post(AddPage, form);
        DictionaryPage.ShowsTheList(browser);
        Assert.DoesNotContain("alert(", browser.Body);
        var requests = site.RequestsSince(before);
        int begin = Array.FindIndex(requests, r => r.Contains("TM begin"));
        int update = Array.FindIndex(requests, r => r.Contains(UpdateTemplate) && r.Contains("==8, ") && r.Contains("===21, "));
        int commit = Array.FindIndex(requests, r => r.Contains("TM commit"));
        Assert.True(begin >= 0 && begin < update && update < commit);
    }
}

[Collection("site")]
public class DictionaryPositionTests(SiteFixture site)
{
    const string Rights = "NQAxAA==,NQAxADAAMgA=,NQAxADAAMwA=,NQAxADAANAA=,NQAxADAANQA=,NQAxADcAMAA=";
    const string Page = "Dictionary/Position.aspx";
    const string AddPage = Page + "?YQBjAHQAaQB1AG4A=" + DictionaryPage.AddValue;

    [Fact]
    public void TheListRenders()
    {
        var browser = site.SignIn(Rights);
        browser.Get(Page);
        DictionaryPage.ShowsTheList(browser);
        Assert.Contains("共0条记录", browser.Body);
    }

    [Fact]
    public void ThePagerPostsBack() => DictionaryPage.PagerPostsBack(site.SignIn(Rights), Page);

    [Fact]
    public void AnEditedPositionWithoutItsIdShowsThePagesMessageAndSavesNothing()
    {
        // The id is checked on the edit form, which carries the id the position had; the message is empty.
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        string name = SiteFixture.Unique("职位");
        int before = site.SqlRequests().Length;
        browser.Post(AddPage, Browser.Fields(("hdfPositionIDHide", "3"), ("edtPositionID", ""), ("edtPositionName", name), ("submit", "确定")));
        Assert.Contains("alert('');", browser.Body);
        Assert.Contains("id=\"plEdit\"", browser.Body);
        Assert.DoesNotContain(site.RequestsSince(before), r => r.Contains(name));
    }

    [Fact]
    public void AValidAddReachesTheStandInAndShowsTheList()
    {
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        int before = site.SqlRequests().Length;
        string name = SiteFixture.Unique("职位");
        browser.Post(AddPage, Browser.Fields(("edtPositionID", "4"), ("edtPositionName", name), ("edtSortNum", "1"), ("submit", "确定")));
        DictionaryPage.ShowsTheList(browser);
        Assert.DoesNotContain("alert(", browser.Body);
        Assert.Contains(site.RequestsSince(before), r => r.Contains("==4, ") && r.Contains("=" + name));
    }

    [Fact]
    public void AnEditedPositionWithANewIdMovesItsUsersToIt()
    {
        // The users' update, its text as the code passes it.
        const string MoveUsers = "RPC sp_executesql IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBTAF8AVQBzAGUAcgAg";
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        int before = site.SqlRequests().Length;
        string name = SiteFixture.Unique("职位");
        browser.Post(AddPage, Browser.Fields(("hdfPositionIDHide", "3"), ("edtPositionID", "4"), ("edtPositionName", name), ("edtSortNum", "1"), ("submit", "确定")));
        DictionaryPage.ShowsTheList(browser);
        var requests = site.RequestsSince(before);
        Assert.Contains(requests, r => r.Contains("=" + name + ", ") && r.Contains("=3]"));
        Assert.Contains(requests, r => r.Contains(MoveUsers) && r.Contains("==4, ") && r.Contains("=3]"));
    }
}

[Collection("site")]
public class DictionaryQuestionTypeTests(SiteFixture site)
{
    const string Rights = "NgAzAA==,NgAzADAAMgA=,NgAzADAAMwA=,NgAzADAANQA=";
    const string Page = "Dictionary/QuestionType.aspx";
    const string AddPage = Page + "?XiN4C=" + DictionaryPage.AddValue;

    [Fact]
    public void TheListRenders()
    {
        var browser = site.SignIn(Rights);
        browser.Get(Page);
        DictionaryPage.ShowsTheList(browser);
        Assert.Contains("共0条记录", browser.Body);
    }

    [Fact]
    public void ThePagerPostsBack() => DictionaryPage.PagerPostsBack(site.SignIn(Rights), Page);

    [Fact]
    public void AnEditedTypeWithoutItsNumberShowsThePagesMessage()
    {
        // The form's number is a hidden field that the edit form fills from the type.
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        browser.Post(AddPage, Browser.Fields(("hdfQuestionTypeIDHide", "3"), ("hdfQuestionTypeID", ""), ("btnSubmit", "确定")));
        Assert.Contains("alert('请录入编号！');", browser.Body);
        Assert.Contains("id=\"plEdit\"", browser.Body);
    }

    [Fact]
    public void AnAddReachesTheStandInWithTheTypedMemoAndShowsTheList()
    {
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        int before = site.SqlRequests().Length;
        string memo = SiteFixture.Unique("说明");
        browser.Post(AddPage, Browser.Fields(("hdfQuestionTypeID", "9"), ("edtQuestionTypeMemo", memo), ("btnSubmit", "确定")));
        DictionaryPage.ShowsTheList(browser);
        Assert.Contains(site.RequestsSince(before), r => r.Contains("=9, ") && r.Contains("=" + memo));
    }

    [Fact]
    public void AValidEditReachesTheStandInAndShowsTheList()
    {
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        int before = site.SqlRequests().Length;
        string memo = SiteFixture.Unique("说明");
        browser.Post(AddPage, Browser.Fields(("hdfQuestionTypeIDHide", "3"), ("hdfQuestionTypeID", "3"),
            ("edtQuestionTypeMemo", memo), ("btnSubmit", "确定")));
        DictionaryPage.ShowsTheList(browser);
        var requests = site.RequestsSince(before);
        Assert.Contains(requests, r => r.Contains("@QuestionTypeMemo=" + memo));
        Assert.Contains(requests, r => r.Contains("TM commit"));
    }
}

[Collection("site")]
public class DictionaryStateTests(SiteFixture site)
{
    const string Rights = "MgA5ADAAMQA=,MgA5ADAANQA=";
    const string Page = "Dictionary/State.aspx";

    [Fact]
    public void TheListRendersAndItsSearchByCodeReachesTheStandIn()
    {
        var browser = site.SignIn(Rights);
        browser.Get(Page);
        DictionaryPage.ShowsTheList(browser);
        int before = site.SqlRequests().Length;
        string code = SiteFixture.Unique("S");
        browser.Post(Page, Browser.Fields(("edtStateCodeSearch", code), ("btnSearch", "查询")));
        DictionaryPage.ShowsTheList(browser);
        Assert.Contains(site.RequestsSince(before), r => r.Contains("=" + code + "]"));
    }

    [Fact]
    public void ThePagerPostsBack() => DictionaryPage.PagerPostsBack(site.SignIn(Rights), Page);
}

[Collection("site")]
public class DictionaryTeachTypeTests(SiteFixture site)
{
    // list, add, edit, delete, move, the edit users and the view users
    const string Rights = "MwAyADAAMQA=,MwAyADAAMgA=,MwAyADAAMwA=,MwAyADAANAA=,MwAyADAANQA=,MwAyADcAMQA=,Dictionary/TeachTypeUser.aspx";
    const string Page = "Dictionary/TeachType.aspx";
    const string AddPage = Page + "?Code=" + DictionaryPage.AddValue;

    Dictionary<string, string> Form(string id, string name, params (string Name, string Value)[] more)
    {
        var fields = Browser.Fields(("edtTeachTypeID", id), ("edtTeachTypeName", name), ("submit", "确定"));
        foreach (var (n, v) in more) fields[n] = v;
        return fields;
    }

    [Fact]
    public void TheListRendersAndItsSearchByNameReachesTheStandIn()
    {
        var browser = site.SignIn(Rights);
        browser.Get(Page);
        DictionaryPage.ShowsTheList(browser);
        int before = site.SqlRequests().Length;
        string name = SiteFixture.Unique("类型");
        browser.Post(Page, Browser.Fields(("edtTeachTypeNameSearch", name), ("btnSearch", "查询")));
        DictionaryPage.ShowsTheList(browser);
        Assert.Contains(site.RequestsSince(before), r => r.Contains("select count(*) from SND_TeachType") && r.Contains("=" + name));
    }

    [Fact]
    public void ThePagerShowsTheTypesCountedAndPostsThePageChangeBack()
    {
        for (int i = 0; i < 11; i++)
            site.Sql("insert into SND_TeachType (TeachTypeID, TeachTypeName, SND_TeachTypeID, SortNum) values ($id, 'p', 'MAA=', 1)", ("$id", 900000 + i));
        long count = (long)site.Sql("select count(*) from SND_TeachType");
        long pages = (count + 9) / 10;
        var browser = site.SignIn(Rights);
        browser.Get(Page);
        Assert.Contains($"共{count}条记录 第1/{pages}页", browser.Body);
        browser.PostBack(Page, "Pager1", "2");
        Assert.Contains($"第2/{pages}页", browser.Body);
        DictionaryPage.ShowsTheList(browser);
    }

    [Fact]
    public void AnAddFormWithoutATwoDigitIdOrWithATopIdBelowTenShowsThePagesMessage()
    {
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        browser.Post(AddPage, Form("", "x"));
        Assert.Contains("alert('类型编号必须为两位数字');", browser.Body);
        browser.Post(AddPage, Form("05", "x"));
        Assert.Contains("alert('类型编号必须在10到99之间');", browser.Body);
        Assert.Equal(0L, site.Sql("select count(*) from SND_TeachType where TeachTypeID = 5"));
    }

    [Fact]
    public void AValidAddSavesTheTypeWithTheUsersCheckedInItsTwoTrees()
    {
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        Assert.Contains("name=\"UnionTeachTypeEditUserAdd\" value=\"1\"", browser.Body);
        string name = SiteFixture.Unique("类型");
        // Checked boxes of one tree post as one comma joined value, as the browser's fields arrive.
        browser.Post(AddPage, Form("14", name, ("edtSortNum", "2"),
            ("UnionTeachTypeEditUserAdd", "1,2"), ("UnionTeachTypeViewUserAdd", "3")));
        DictionaryPage.ShowsTheList(browser);
        Assert.DoesNotContain("alert(", browser.Body);
        Assert.Equal(name, site.Sql("select TeachTypeName from SND_TeachType where TeachTypeID = 14"));
        Assert.Equal("1,2", site.Sql("select group_concat(UserID) from (select UserID from SNRel_TeachTypeEditUser where TeachTypeID = 14 order by UserID)"));
        Assert.Equal("3", site.Sql("select group_concat(UserID) from SNRel_TeachTypeViewUser where TeachTypeID = 14"));
    }

    [Fact]
    public void SortNumberZeroIsTakenAndANegativeOneRefusedWithThePagesMessage()
    {
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        browser.Post(AddPage, Form("18", SiteFixture.Unique("类型"), ("edtSortNum", "-1")));
        Assert.Contains("alert('排序号必须为0或正整数');", browser.Body);
        browser.Post(AddPage, Form("18", SiteFixture.Unique("类型"), ("edtSortNum", "0")));
        DictionaryPage.ShowsTheList(browser);
        Assert.Equal(0L, site.Sql("select SortNum from SND_TeachType where TeachTypeID = 18"));
    }

    [Fact]
    public void ATypeAddedUnderTheUpperTypeChosenInTheSelectTakesItsIdAsPrefix()
    {
        site.Sql("insert into SND_TeachType (TeachTypeID, TeachTypeName, SND_TeachTypeID, SortNum) values (77, 'upper', 'MAA=', 1)");
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        Assert.Contains("<option value=\"77\">upper</option>", browser.Body);
        browser.Post(AddPage, Form("03", SiteFixture.Unique("下级"), ("usSND_TeachTypeID", "77")));
        DictionaryPage.ShowsTheList(browser);
        Assert.Equal("77", site.Sql("select SND_TeachTypeID from SND_TeachType where TeachTypeID = 7703"));
    }

    [Fact]
    public void ATwoCharacterCodeThatIsNotANumberIsRefusedUnderAnUpperTypeToo()
    {
        site.Sql("insert or ignore into SND_TeachType (TeachTypeID, TeachTypeName, SND_TeachTypeID, SortNum) values (76, 'upper', 'MAA=', 1)");
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        string name = SiteFixture.Unique("下级");
        browser.Post(AddPage, Form("ab", name, ("usSND_TeachTypeID", "76")));
        Assert.Contains("alert('类型编号必须为两位数字');", browser.Body);
        Assert.Equal(0L, site.Sql("select count(*) from SND_TeachType where TeachTypeName = $name", ("$name", name)));
    }

    [Fact]
    public void AnEditedTypeWithANewIdTakesItsLowerTypesAndUsersAlong()
    {
        site.Sql("insert into SND_TeachType (TeachTypeID, TeachTypeName, SND_TeachTypeID, SortNum) values (51, 'old', 'MAA=', 1)");
        site.Sql("insert into SND_TeachType (TeachTypeID, TeachTypeName, SND_TeachTypeID, SortNum) values (5101, 'lower', '51', 1)");
        site.Sql("insert into SNRel_TeachTypeViewUser (TeachTypeID, UserID) values (51, 3)");
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        string name = SiteFixture.Unique("类型");
        browser.Post(AddPage, Form("52", name, ("hdfTeachTypeIDHide", "51"), ("edtSortNum", "2"), ("UnionTeachTypeEditUserAdd", "1,2")));
        DictionaryPage.ShowsTheList(browser);
        Assert.DoesNotContain("alert(", browser.Body);
        Assert.Equal(name, site.Sql("select TeachTypeName from SND_TeachType where TeachTypeID = 52"));
        Assert.Equal(0L, site.Sql("select count(*) from SND_TeachType where TeachTypeID = 51"));
        Assert.Equal("52", site.Sql("select SND_TeachTypeID from SND_TeachType where TeachTypeID = 5101"));
        Assert.Equal("1,2", site.Sql("select group_concat(UserID) from (select UserID from SNRel_TeachTypeEditUser where TeachTypeID = 52 order by UserID)"));
        // The view users the form left empty are removed with the old id.
        Assert.Equal(0L, site.Sql("select count(*) from SNRel_TeachTypeViewUser where TeachTypeID in (51, 52)"));
    }

    [Fact]
    public void AnIdAlreadyTakenIsRefusedWithTheMessageOfTheDataAccess()
    {
        site.Sql("insert into SND_TeachType (TeachTypeID, TeachTypeName, SND_TeachTypeID, SortNum) values (16, 'taken', 'MAA=', 1)");
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        browser.Post(AddPage, Form("16", "again"));
        Assert.Contains("alert('分类编号已存在。');", browser.Body);
        Assert.Equal("taken", site.Sql("select TeachTypeName from SND_TeachType where TeachTypeID = 16"));
    }
}

[Collection("site")]
public class DictionaryUserLevelTests(SiteFixture site)
{
    const string Rights = "MgAxAA==,MgAxADAAMgA=,MgAxADAAMwA=,MgAxADAANAA=,MgAxADAANQA=";
    const string Page = "Dictionary/UserLevel.aspx";
    const string AddPage = Page + "?opType=" + DictionaryPage.AddValue;

    [Fact]
    public void TheListRenders()
    {
        var browser = site.SignIn(Rights);
        browser.Get(Page);
        DictionaryPage.ShowsTheList(browser);
        Assert.Contains("共0条记录", browser.Body);
    }

    [Fact]
    public void ThePagerPostsBack() => DictionaryPage.PagerPostsBack(site.SignIn(Rights), Page);

    [Fact]
    public void AnAddFormWithoutANumericIdShowsThePagesMessage()
    {
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        browser.Post(AddPage, Browser.Fields(("edtUserLevelID", ""), ("edtUserLevelName", "x"), ("submit", "确定")));
        Assert.Contains("alert('ID不能为空');", browser.Body);
        browser.Post(AddPage, Browser.Fields(("edtUserLevelID", "x"), ("edtUserLevelName", "x"), ("submit", "确定")));
        Assert.Contains("alert('ID只支持1-18位的数字');", browser.Body);
    }

    [Fact]
    public void AValidAddReachesTheStandInAndShowsTheList()
    {
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        int before = site.SqlRequests().Length;
        string name = SiteFixture.Unique("级别");
        browser.Post(AddPage, Browser.Fields(("edtUserLevelID", "6"), ("edtUserLevelName", name),
            ("edtUserLevelCode", "G"), ("submit", "确定")));
        DictionaryPage.ShowsTheList(browser);
        Assert.Contains("alert('');", browser.Body);
        Assert.Contains(site.RequestsSince(before), r => r.Contains("=6, ") && r.Contains("==G, ") && r.Contains("=" + name + "]"));
    }

    [Fact]
    public void TheTypedSortNumberReachesTheInsertAndTheUpdate()
    {
        var browser = site.SignIn(Rights);
        foreach (string hiddenId in new[] { "", "3" })
        {
            DictionaryPage.OpensTheAddForm(browser, AddPage);
            int before = site.SqlRequests().Length;
            string name = SiteFixture.Unique("级别");
            browser.Post(AddPage, Browser.Fields(("hdfUserLevelIDHide", hiddenId), ("edtUserLevelID", "7"), ("edtUserLevelName", name),
                ("edtSortNum", "58"), ("submit", "确定")));
            // The sort number's parameter, named as the code passes it.
            Assert.Contains(site.RequestsSince(before), r => r.Contains("=" + name) && r.Contains("@QABTAG8AcgB0AE4AdQBtAA===58"));
        }
    }

    [Fact]
    public void AnEditChangesTheLevelWhoseIdTheFormCarriesAndMovesItsUsersInOneTransaction()
    {
        var browser = site.SignIn(Rights);
        DictionaryPage.OpensTheAddForm(browser, AddPage);
        int before = site.SqlRequests().Length;
        string name = SiteFixture.Unique("级别");
        browser.Post(AddPage, Browser.Fields(("hdfUserLevelIDHide", "3"), ("edtUserLevelID", "4"), ("edtUserLevelName", name),
            ("edtUserLevelCode", "G"), ("submit", "确定")));
        DictionaryPage.ShowsTheList(browser);
        var requests = site.RequestsSince(before);
        int begin = Array.FindIndex(requests, r => r.Contains("TM begin"));
        int update = Array.FindIndex(requests, r => r.Contains("=4, ") && r.Contains("=" + name + ", ") && r.Contains("==3]"));
        int commit = Array.FindIndex(requests, r => r.Contains("TM commit"));
        // Then its users move from the old id to the new one (new id first, old id second).
        int users = Array.FindIndex(requests, update + 1, r => r.Contains("EQA=4, @QABVAHMAZQByAEwAZQB2AGUAbABJAEQASABpAGQAZQA==3]"));
        Assert.True(begin >= 0 && begin < update && update < users && users < commit);
    }
}
