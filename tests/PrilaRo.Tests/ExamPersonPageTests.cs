using System.Net;
using Xunit;

namespace PrilaRo.Tests;

// The ExamAdmin and PersonCenter pages, driven as a user does. The right codes are given to the test
// user exactly as the pages pass them.

[Collection("site")]
public class ExamPersonFileBoxTests(SiteFixture site)
{
    const string Page = "ExamAdmin/FileBox.aspx";
    const string List = "NAAyADAAMQA=", Add = "NAAyADAAMgA=";

    [Fact]
    public void TheListCountsTheFileBoxesAndTheSearchPostsBack()
    {
        for (int i = 0; i < 11; i++) site.Sql("insert into SNE_FileBox (FileBoxName, SortNum) values ('box', 1)");
        long count = (long)site.Sql("select count(*) from SNE_FileBox");
        string counted = $"共{count}条记录 第1/{(count + 9) / 10}页";
        var browser = site.SignIn(List);
        browser.Get(Page);
        Assert.Contains(counted, browser.Body);
        Assert.Contains("id=\"btnSearch\"", browser.Body);
        browser.Post(Page, new Dictionary<string, string> { ["edtFileBoxNameSearch"] = "box", ["btnSearch"] = "查询" });
        Assert.Contains(counted, browser.Body);
    }

    [Fact]
    public void TheSearchByNameCountsOnlyTheMatchingBoxWithTheNameAsAParameter()
    {
        string name = SiteFixture.Unique("box");
        site.Sql("insert into SNE_FileBox (FileBoxName, SortNum) values ($name, 1), ('box', 1)", ("$name", name));
        var browser = site.SignIn(List);
        browser.Get(Page);
        int before = site.SqlRequests().Length;
        browser.Post(Page, new Dictionary<string, string> { ["edtFileBoxNameSearch"] = name, ["btnSearch"] = "查询" });
        Assert.Contains("共1条记录", browser.Body);
        Assert.Contains(site.RequestsSince(before), r => r.Contains("where FileBoxName like @FileBoxName") && r.Contains("=%" + name + "%"));
    }

    [Fact]
    public void ThePagerPostsBackToTheNextPage()
    {
        for (int i = 0; i < 11; i++) site.Sql("insert into SNE_FileBox (FileBoxName, SortNum) values ('box', 1)");
        var browser = site.SignIn(List);
        browser.Get(Page);
        browser.PostBack(Page, "Pager1", "2");
        Assert.Contains("第2/", browser.Body);
    }

    [Fact]
    public void AnAddedBoxWithoutItsTwoDigitNumberIsRefusedWithThePagesMessage()
    {
        var browser = site.SignIn(List + "," + Add);
        browser.Get(Page + "?mov=YQBkAGQA");
        Assert.Contains("id=\"plEdit\"", browser.Body);
        browser.Post(Page + "?mov=YQBkAGQA", new Dictionary<string, string>
        {
            ["edtFileBoxID"] = "", ["edtFileBoxName"] = "new box", ["btnSubmit"] = "提交",
        });
        Assert.Contains("alert('');", browser.Body);
        Assert.Contains("id=\"plEdit\"", browser.Body);
        Assert.DoesNotContain("id=\"plList\"", browser.Body);
    }

    [Fact]
    public void AnAddedSubBoxWithANumberNotOfDigitsIsRefusedWithThePagesMessage()
    {
        var browser = site.SignIn(List + "," + Add);
        browser.Get(Page + "?mov=YQBkAGQA");
        browser.Post(Page + "?mov=YQBkAGQA", new Dictionary<string, string>
        {
            ["edtFileBoxID"] = "ab", ["usSNE_FileBoxID"] = "12", ["edtFileBoxName"] = "box ab", ["btnSubmit"] = "提交",
        });
        Assert.Equal(HttpStatusCode.OK, browser.Status);
        Assert.Contains("alert('');", browser.Body);
        Assert.Contains("id=\"plEdit\"", browser.Body);
    }

    [Fact]
    public void AnEditOfTheBoxWhoseIdTheFormCarriesIsRefusedWithoutTheEditRightAndNothingIsSent()
    {
        // The hidden id tells an edit from an add; the edit right is checked apart from the add right.
        var browser = site.SignIn(List + "," + Add);
        browser.Get(Page + "?mov=YQBkAGQA");
        int before = site.SqlRequests().Length;
        browser.Post(Page + "?mov=YQBkAGQA", new Dictionary<string, string>
        {
            ["hdfFileBoxIDHide"] = "12", ["edtFileBoxID"] = "13", ["edtFileBoxName"] = "box", ["edtSortNum"] = "4",
            ["usSNE_FileBoxID"] = "0", ["btnSubmit"] = "提交",
        });
        Assert.Equal(HttpStatusCode.OK, browser.Status);
        Assert.Contains("alert('');", browser.Body);
        Assert.DoesNotContain(site.SqlRequests().Skip(before), r => r.Contains("sp_executesql"));
    }

    [Fact]
    public void WithoutTheListRightTheBoxesAreNotReadAndThePageSaysSo()
    {
        int counted = site.SqlRequests().Count(r => r.Contains("select count(*) from SNE_FileBox"));
        var browser = site.SignIn("");
        browser.Get(Page);
        Assert.Contains("alert('');", browser.Body);
        Assert.Equal(counted, site.SqlRequests().Count(r => r.Contains("select count(*) from SNE_FileBox")));
    }
}

[Collection("site")]
public class ExamPersonPaperListTests(SiteFixture site)
{
    const string Page = "ExamAdmin/PaperList.aspx";
    const string List = "NAAwADAAMQA=", Generate = "NAAwADEAMQA=";

    [Fact]
    public void TheListCountsThePapersAndTheSearchAndPagerPostBack()
    {
        for (int i = 0; i < 11; i++) site.Sql("insert into SNE_PaperList (PaperName, SortNum) values ('paper', 1)");
        long count = (long)site.Sql("select count(*) from SNE_PaperList");
        var browser = site.SignIn(List);
        browser.Get(Page);
        Assert.Contains($"共{count}条记录 第1/", browser.Body);
        browser.PostBack(Page, "Pager1", "2");
        Assert.Contains($"共{count}条记录 第2/", browser.Body);
        browser.Post(Page, new Dictionary<string, string> { ["edtPaperNameSearch"] = "paper-x", ["btnSearch"] = "查询" });
        Assert.Contains("第1/", browser.Body);
        Assert.Contains(site.SqlRequests(), r => r.Contains("select count(*) from SNE_PaperList where") && r.Contains("=paper-x]"));
    }

    [Fact]
    public void GeneratingAPaperWithoutThePaperShowsThePagesMessage()
    {
        string page = Page + "?5L2c5Lia=" + WebUtility.UrlEncode("ZwBlAG4AUABhAHAAZQByAA==");
        var browser = site.SignIn(List + "," + Generate);
        browser.Get(page);
        browser.Post(page, new Dictionary<string, string>());
        Assert.Contains("alert('eYOoiy4Ad42UZjBhqYY=')", browser.Body);
    }

    [Fact]
    public void WithoutTheListRightThePageShowsItsMessageAndNoForm()
    {
        int counted = site.SqlRequests().Count(r => r.Contains("select count(*) from SNE_PaperList"));
        var browser = site.SignIn("");
        browser.Get(Page);
        Assert.Equal(HttpStatusCode.OK, browser.Status);
        Assert.Contains("alert('Xi04UIdkAE6Lh7tWPGgPXw1Oy7mFdg==');", browser.Body);
        Assert.DoesNotContain("id=\"plEdit\"", browser.Body);
        Assert.Equal(counted, site.SqlRequests().Count(r => r.Contains("select count(*) from SNE_PaperList")));
    }

    [Fact]
    public void TheQuestionTypeSettingsFormRenders()
    {
        var browser = site.SignIn("");
        browser.Get("ExamAdmin/PaperListTypeEdit.aspx");
        Assert.Equal(HttpStatusCode.OK, browser.Status);
        Assert.Contains("id=\"edtVideoReadNum\"", browser.Body);
        Assert.Contains("是", browser.Body);
    }
}

[Collection("site")]
public class ExamPersonMarkPaperTests(SiteFixture site)
{
    const string Page = "ExamAdmin/MarkPaper.aspx";
    const string Mark = "MQAxADIA";

    [Fact]
    public void TheExamUsersListAndItsSearchAndPagerPostBack()
    {
        var browser = site.SignIn(Mark);
        browser.Get(Page);
        Assert.Contains("共0条记录 第1/1页", browser.Body);
        browser.Post(Page, new Dictionary<string, string> { ["edtPaperNameSearch"] = "paper", ["btnSearch"] = "查询" });
        Assert.Contains("id=\"plList\"", browser.Body);
        browser.PostBack(Page, "Pager1", "2");
        Assert.Contains("第2/1页", browser.Body);
    }

    [Fact]
    public void WithoutTheMarkingRightTheExamUsersAreNotRead()
    {
        const string count = "SQL cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIA";
        int counted = site.SqlRequests().Count(r => r.Contains(count));
        var browser = site.SignIn("");
        browser.Get(Page);
        Assert.Contains("alert('');", browser.Body);
        Assert.Equal(counted, site.SqlRequests().Count(r => r.Contains(count)));
    }
}

[Collection("site")]
public class ExamPersonExamedListTests(SiteFixture site)
{
    const string Page = "PersonCenter/ExamedList.aspx";
    const string List = "MQAxADEA", Analysis = "NAAzADEANAA=", AnyUser = "MQAxADUAMAAzAA==";
    static readonly string ExamUser = "&" + WebUtility.UrlEncode("ZQB4AGEAbQBVAHMAZQByAEkARAA=") + "=5";

    [Fact]
    public void TheFinishedExamsListAndItsSearchAndPagerPostBack()
    {
        var browser = site.SignIn(List);
        browser.Get(Page);
        Assert.Contains("共0条记录 第1/1页", browser.Body);
        browser.Post(Page, new Dictionary<string, string> { ["edtPaperNameSearch"] = "paper", ["btnSearch"] = "查询" });
        Assert.Contains("id=\"plList\"", browser.Body);
        browser.PostBack(Page, "Pager1", "2");
        Assert.Contains("第2/1页", browser.Body);
    }

    [Fact]
    public void TheAnalysisReadsTheExamUsersPaperData()
    {
        var browser = site.SignIn(Analysis + "," + AnyUser);
        browser.Get(Page + "?=" + WebUtility.UrlEncode("YQBuAGEAbAB5AHMAaQBzAA==") + ExamUser);
        Assert.Contains("id=\"plAnalysis\"", browser.Body);
        Assert.Contains(site.SqlRequests(), r => r.Contains("RPC RwBlAHQAVQBzAGUAcgBQAGEAcABlAHIARABhAHQAYQA= [@QABlAHgAYQBtAFUAcwBlAHIASQBEAA===5"));
    }

    [Fact]
    public void ThePrintedResultReadsTheExamUsersResult()
    {
        const string read = "[@QABFAHgAYQBtAFUAcwBlAHIASQBEAA===5]";
        int before = site.SqlRequests().Count(r => r.Contains(read));
        var browser = site.SignIn("NAAzADEANQA=,MQAxADUAMAA0AA==");
        browser.Get(Page + "?=" + WebUtility.UrlEncode("cAByAGkAbgB0AFIAZQBzAHUAbAB0AA==") + ExamUser);
        Assert.Contains("id=\"plResults\"", browser.Body);
        Assert.DoesNotContain("alert(", browser.Body);
        Assert.Equal(before + 1, site.SqlRequests().Count(r => r.Contains(read)));
    }

    [Fact]
    public void AnotherUsersExamIsNotAnalysedWithoutTheRightForAllUsers()
    {
        const string data = "RPC RwBlAHQAVQBzAGUAcgBQAGEAcABlAHIARABhAHQAYQA=";
        int read = site.SqlRequests().Count(r => r.Contains(data));
        var browser = site.SignIn(Analysis);
        browser.Get(Page + "?=" + WebUtility.UrlEncode("YQBuAGEAbAB5AHMAaQBzAA==") + ExamUser);
        Assert.Contains("alert('');", browser.Body);
        Assert.Equal(read, site.SqlRequests().Count(r => r.Contains(data)));
    }
}

[Collection("site")]
public class ExamPersonRaceCenterTests(SiteFixture site)
{
    const string Page = "PersonCenter/RaceCenter.aspx";
    const string Race = "MQAwADgA";

    static string Request(string request) => Page + "?request=" + WebUtility.UrlEncode(request);

    [Fact]
    public void TheContestsPageOffersTheSubjects()
    {
        var browser = site.SignIn(Race);
        browser.Get(Page);
        Assert.Contains("id=\"plRaceList\"", browser.Body);
        Assert.Contains("id=\"usSubjectID\"", browser.Body);
    }

    [Fact]
    public void StartingAContestRunsTheRaceProcedureAndSaysWhenThereIsNone()
    {
        var browser = site.SignIn(Race);
        browser.Get(Request("cwB0AGEAcgB0AFIAYQBjAGUA") + "&" + WebUtility.UrlEncode("cwB1AGIAagBlAGMAdABJAEQA") + "=3&"
            + WebUtility.UrlEncode("ZABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA") + "=2");
        Assert.Contains("没有可以开始的竞赛。", browser.Body);
        Assert.Contains(site.SqlRequests(), r => r.Contains("RPC UgBhAGMAZQA= [@Action=StartRace") && r.Contains("=3, @DifficultyID=2"));
    }

    [Fact]
    public void SubmittedAnswersGoToTheRaceProcedure()
    {
        var browser = site.SignIn(Race);
        browser.Get(Page);
        browser.Post(Request("cwB1AGIAbQBpAHQAUgBhAGMAZQA="), new Dictionary<string, string>
        {
            ["typeList"] = "1", ["cQBOAHUAbQBfAA==1"] = "1", ["_1_0"] = "A", ["hdfRaceListID"] = "77",
        });
        Assert.Equal(HttpStatusCode.OK, browser.Status);
        Assert.Equal("", browser.Body);
        // The answers given (the page's RaceAnswerContentList) reach the procedure's answers parameter.
        Assert.Contains(site.SqlRequests(), r => r.Contains("RPC UgBhAGMAZQA=") && r.Contains("=77,") && r.Contains("=A, "));
    }

    [Fact]
    public void TheScoreListIsReadForTheSubjectAndUnitChosen()
    {
        var browser = site.SignIn(Race);
        browser.Get(Page);
        browser.Post(Request("ZwBlAHQAUgBhAGMAZQBTAGMAbwByAGUATABpAHMAdAA="), new Dictionary<string, string>
        {
            ["usSubjectID"] = "3", ["usUnitCodeSearch"] = "unit-7",
        });
        Assert.Contains("WwA=XQA=", browser.Body);
        // The unit chosen (the page's UnitCode) reaches the query's unit parameter.
        Assert.Contains(site.SqlRequests(), r => r.Contains("=3, @QABVAG4AaQB0AEMAbwBkAGUA=unit-7]"));
    }

    [Fact]
    public void WithoutTheRightThePageAnswersWithTheBackPage()
    {
        var browser = site.SignIn("");
        browser.Get(Page);
        Assert.Contains("<p></p><a href=\"javascript:history.back()\">back</a>", browser.Body);
    }
}

[Collection("site")]
public class ExamPersonRemoteTeachTests(SiteFixture site)
{
    [Fact]
    public void TheRemoteLessonsAnswerWithTheEditionMessage()
    {
        var browser = site.SignIn("");
        browser.Get("PersonCenter/RemoteTeach.aspx");
        Assert.Equal("<html><body><p>TVE5jUhyLGehbAlnZGufUv2A</p><a href=\"javascript:history.back()\">back</a></body></html>", browser.Body);
    }
}

[Collection("site")]
public class ExamPersonTeachViewTests(SiteFixture site)
{
    const string Page = "PersonCenter/TeachView.aspx";
    const string View = "MQAwADMA";

    [Fact]
    public void TheMaterialSearchFormAndItsSearchAnswer()
    {
        var browser = site.SignIn(View);
        browser.Get(Page);
        Assert.Contains("id=\"fdList\"", browser.Body);
        Assert.Contains("id=\"edtTeachNameSearch\"", browser.Body);
        browser.Post(Page + "?Method=studyContent", new Dictionary<string, string> { ["edtTeachNameSearch"] = "law" });
        Assert.Contains("WwA=XQA=", browser.Body);
        Assert.Contains(site.SqlRequests(), r => r.Contains("SQL tl.PageImage,tl.TeachName,tl.PreparedUnit,tl.Author,tl.PageCount,tl.WordCount,tl.TeachListID"));
    }

    [Fact]
    public void AContentNodeIsAnsweredWithItsText()
    {
        site.Sql("insert into SNP_TeachContent (TeachName, Content) values ('chapter one', 'the first lesson text')");
        long id = (long)site.Sql("select max(TeachContentID) from SNP_TeachContent");
        var browser = site.SignIn(View);
        browser.Get(Page);
        browser.Post(Page + "?Method=" + WebUtility.UrlEncode("ZwBlAHQAVABlAGEAYwBoAEMAbwBuAHQAZQBuAHQA"), new Dictionary<string, string>
        {
            ["dABlAGEAYwBoAEMAbwBuAHQAZQBuAHQASQBEAA=="] = id.ToString(),
        });
        Assert.Contains("the first lesson text", browser.Body);
        Assert.Contains("chapter one", browser.Body);
    }

    [Fact]
    public void AContentIdThatIsNoNumberIsRefused()
    {
        int asked = site.SqlRequests().Count(r => r.Contains("from SNP_TeachContent"));
        var browser = site.SignIn(View);
        browser.Get(Page);
        browser.Post(Page + "?Method=" + WebUtility.UrlEncode("ZwBlAHQAVABlAGEAYwBoAEMAbwBuAHQAZQBuAHQA"), new Dictionary<string, string>
        {
            ["dABlAGEAYwBoAEMAbwBuAHQAZQBuAHQASQBEAA=="] = "x1",
        });
        Assert.Contains("NQA=", browser.Body);
        Assert.Equal(asked, site.SqlRequests().Count(r => r.Contains("from SNP_TeachContent")));
    }
}
