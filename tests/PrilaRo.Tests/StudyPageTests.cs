using System.Text.RegularExpressions;
using Xunit;

namespace PrilaRo.Tests;

/// <summary>The Study pages' right codes (as the pages pass them) and what their tests share.</summary>
static class Study
{
    /// <summary>The post-back targets of the grid's row buttons with this id, in row order.</summary>
    public static string[] RowButtons(this Browser browser, string id) =>
        Regex.Matches(browser.Body, "__doPostBack\\(&#39;([^&]*\\$" + id + ")&#39;").Select(m => m.Groups[1].Value).ToArray();

    public static bool Shows(this Browser browser, string panel) => browser.Body.Contains("id=\"" + panel + "\"");

    /// <summary>The batch step's fields: the checked row ids under the page's (hidden) field name, and the action.</summary>
    public static Dictionary<string, string> Batch(string idField, string ids, string action) => new()
    {
        [idField] = ids, ["ddlBatchAction"] = action, ["btnExecute"] = "执行",
    };

    public const string Delete = "OQA5AA==";
    public const string State = "MQA=";
}

[Collection("site")]
public class StudyCourseListTests(SiteFixture site)
{
    const string Page = "Study/CourseList.aspx";
    const string AddPage = Page + "?action=YQBkAGQA";
    const string List = "MwAzAA==", Add = "MwAzADAAMgA=", Edit = "MwAzADAAMwA=", Remove = "MwAzADAANAA=";

    [Fact]
    public void TheListRendersWithTheCourseClassesToSearchBy()
    {
        string name = SiteFixture.Unique("课程分类-");
        site.Sql("insert into SND_CourseClass (CourseClassID, CourseClassName, SortNum) values ((select coalesce(max(CourseClassID), 0) + 1 from SND_CourseClass), $n, 1)", ("$n", name));
        var browser = site.SignIn(List);
        browser.Get(Page);
        Assert.True(browser.Shows("plList"));
        Assert.False(browser.Shows("plEdit"));
        Assert.Contains(name, browser.Body);
        Assert.Contains("共0条记录 第1/1页", browser.Body);
    }

    [Fact]
    public void SearchSendsTheTypedNameToTheStandIn()
    {
        string name = SiteFixture.Unique("课件-");
        var browser = site.SignIn(List);
        browser.Get(Page);
        int before = site.SqlRequests().Length;
        browser.Post(Page, new Dictionary<string, string> { ["edtCourseNameSearch"] = name, ["btnSearch"] = "查询" });
        Assert.True(browser.Shows("plList"));
        Assert.Contains(site.RequestsSince(before), l => l.Contains("=" + name));
    }

    [Fact]
    public void PagingPostsBack()
    {
        var browser = site.SignIn(List);
        browser.Get(Page);
        browser.PostBack(Page, "Pager1", "2");
        Assert.Contains("第2/1页", browser.Body);
    }

    [Fact]
    public void AnAddFormWithoutCourseNameShowsThePagesMessageAndSavesNothing()
    {
        site.Sql("insert into SND_CourseClass (CourseClassID, CourseClassName, SortNum) values ((select coalesce(max(CourseClassID), 0) + 1 from SND_CourseClass), '课程分类', 1)");
        var browser = site.SignIn(List + "," + Add);
        browser.Get(AddPage);
        Assert.True(browser.Shows("plEdit"));
        int before = site.SqlRequests().Length;
        browser.Post(AddPage, new Dictionary<string, string> { ["usCourseClassID"] = "1", ["edtCourseName"] = "", ["submit"] = "确定" });
        Assert.Contains("alert('');", browser.Body);
        Assert.True(browser.Shows("plEdit"));
        Assert.DoesNotContain(site.RequestsSince(before), l => l.Contains("sp_executesql"));
    }

    [Fact]
    public void AValidAddFormReachesTheStandInAndReturnsToTheList()
    {
        site.Sql("insert into SND_CourseClass (CourseClassID, CourseClassName, SortNum) values ((select coalesce(max(CourseClassID), 0) + 1 from SND_CourseClass), '课程分类', 1)");
        string name = SiteFixture.Unique("课件-");
        var browser = site.SignIn(List + "," + Add);
        browser.Get(AddPage);
        int before = site.SqlRequests().Length;
        browser.Post(AddPage, new Dictionary<string, string> { ["usCourseClassID"] = "1", ["edtCourseName"] = name, ["submit"] = "确定" });
        Assert.Contains(site.RequestsSince(before), l => l.Contains("=" + name));
        Assert.True(browser.Shows("plList"));
        Assert.False(browser.Shows("plEdit"));
    }

    [Fact]
    public void AnEditUpdatesTheCourseWhoseIdTheFormCarriesInACommittedTransactionOnlyWithTheEditRight()
    {
        site.Sql("insert into SND_CourseClass (CourseClassID, CourseClassName, SortNum) values ((select coalesce(max(CourseClassID), 0) + 1 from SND_CourseClass), '课程分类', 1)");
        string name = SiteFixture.Unique("课件-");
        // The edit form as a row's 修改 leaves it: the course's id in both hidden fields.
        var form = new Dictionary<string, string>
        {
            ["hdfCourseListIDHide"] = "95001", ["hdfCourseListID"] = "95001", ["usCourseClassID"] = "1",
            ["edtCourseName"] = name, ["edtSortNum"] = "7", ["submit"] = "确定",
        };
        var adder = site.SignIn(List + "," + Add);
        adder.Get(AddPage);
        int before = site.SqlRequests().Length;
        adder.Post(AddPage, form);
        Assert.Contains("alert('');", adder.Body);
        Assert.DoesNotContain(site.RequestsSince(before), l => l.Contains("=" + name));

        var editor = site.SignIn(List + "," + Edit);
        editor.Get(AddPage);
        before = site.SqlRequests().Length;
        editor.Post(AddPage, form);
        var requests = site.RequestsSince(before);
        int begin = Array.FindIndex(requests, l => l.Contains("TM begin"));
        int update = Array.FindIndex(requests, l => l.Contains("=" + name + ", ") && l.Contains("=95001]"));
        int commit = Array.FindIndex(requests, l => l.Contains("TM commit"));
        Assert.True(begin >= 0 && begin < update && update < commit, string.Join("\n", requests));
        Assert.True(editor.Shows("plList"));
        Assert.False(editor.Shows("plEdit"));
    }

    [Fact]
    public void BatchDeleteRunsEachCheckedIdInOneTransaction()
    {
        var browser = site.SignIn(List + "," + Remove);
        browser.Get(Page);
        int before = site.SqlRequests().Length;
        browser.Post(Page, Study.Batch("YwBoAGsAQwBvAHUAcgBzAGUATABpAHMAdABJAEQA", "90001,90002", Study.Delete));
        var requests = site.RequestsSince(before);
        Assert.Contains(requests, l => l.Contains("TM begin"));
        Assert.Contains(requests, l => l.Contains("=90001]"));
        Assert.Contains(requests, l => l.Contains("=90002]"));
        Assert.Contains(requests, l => l.Contains("TM commit"));
        Assert.True(browser.Shows("plList"));
    }

    [Fact]
    public void BatchDeleteWithoutTheDeleteRightDoesNothing()
    {
        var browser = site.SignIn(List);
        browser.Get(Page);
        int before = site.SqlRequests().Length;
        browser.Post(Page, Study.Batch("YwBoAGsAQwBvAHUAcgBzAGUATABpAHMAdABJAEQA", "90003", Study.Delete));
        Assert.Contains("alert('');", browser.Body);
        Assert.DoesNotContain(site.RequestsSince(before), l => l.Contains("TM begin"));
    }
}

[Collection("site")]
public class StudyTeachListTests(SiteFixture site)
{
    const string Page = "Study/TeachList.aspx";
    const string AddPage = Page + "?=YQBkAGQA";
    const string ImportPage = Page + "?=aQBtAHAAbwByAHQA";
    const string ImportSave = Page + "?=aQBtAHAAbwByAHQAUwBhAHYAZQA=";
    const string List = "MwAwADAAMQA=", Add = "MwAwADAAMgA=", Remove = "MwAwADAANAA=", Import = "MwAwADEAMwA=";

    [Fact]
    public void TheListRendersWithTheTeachTypesToSearchBy()
    {
        string name = SiteFixture.Unique("大纲-");
        site.Sql("insert into SND_TeachType (TeachTypeID, TeachTypeName, SortNum) values ((select coalesce(max(TeachTypeID), 0) + 1 from SND_TeachType), $n, 1)", ("$n", name));
        var browser = site.SignIn(List);
        browser.Get(Page);
        Assert.True(browser.Shows("plList"));
        Assert.Contains(name, browser.Body);
        Assert.Contains("共0条记录 第1/1页", browser.Body);
    }

    [Fact]
    public void SearchPostsBackAndCountsAgain()
    {
        var browser = site.SignIn(List);
        browser.Get(Page);
        int before = site.SqlRequests().Length;
        browser.Post(Page, new Dictionary<string, string> { ["edtTeachNameSearch"] = "教材", ["btnSearch"] = "查询" });
        Assert.True(browser.Shows("plList"));
        Assert.Contains(site.RequestsSince(before), l => l.Contains("from SND_TeachType"));
    }

    [Fact]
    public void PagingPostsBack()
    {
        var browser = site.SignIn(List);
        browser.Get(Page);
        browser.PostBack(Page, "Pager1", "2");
        Assert.Contains("第2/1页", browser.Body);
    }

    [Fact]
    public void AnAddFormWithoutCodeShowsThePagesMessage()
    {
        site.Sql("insert into SND_TeachType (TeachTypeID, TeachTypeName, SortNum) values ((select coalesce(max(TeachTypeID), 0) + 1 from SND_TeachType), '大纲', 1)");
        var browser = site.SignIn(List + "," + Add);
        browser.Get(AddPage);
        Assert.True(browser.Shows("plEdit"));
        browser.Post(AddPage, new Dictionary<string, string>
        {
            ["usTeachTypeID"] = "1", ["edtTeachCode"] = "", ["edtTeachName"] = "教材", ["submit"] = "确定",
        });
        Assert.Contains("教学内容编号【不为空】！", browser.Body);
        Assert.True(browser.Shows("plEdit"));
    }

    [Fact]
    public void AValidAddFormReachesTheStandInWithItsCodeCheck()
    {
        site.Sql("insert into SND_TeachType (TeachTypeID, TeachTypeName, SortNum) values ((select coalesce(max(TeachTypeID), 0) + 1 from SND_TeachType), '大纲', 1)");
        string code = SiteFixture.Unique("T");
        var browser = site.SignIn(List + "," + Add);
        browser.Get(AddPage);
        int before = site.SqlRequests().Length;
        browser.Post(AddPage, new Dictionary<string, string>
        {
            ["usTeachTypeID"] = "1", ["edtTeachCode"] = code, ["edtTeachName"] = "教材", ["submit"] = "确定",
        });
        Assert.Contains(site.RequestsSince(before), l => l.Contains("=" + code + "]"));
        // The code check compares the count with its (hidden) zero, so the page shows its "code is used" message.
        Assert.Contains("VgBhAGwAaQBkAGEAdABpAG8AbgAoAGMAdQBzAHQAbwBtAGUAcgApAFQAZQBhAGMAaABDAG8AZABlACAAaQBzACAAdQBzAGUAZAAsAA==", browser.Body);
    }

    [Fact]
    public void AnEditWithoutTheEditRightShowsThePagesMessageAndSendsNothing()
    {
        site.Sql("insert into SND_TeachType (TeachTypeID, TeachTypeName, SortNum) values ((select coalesce(max(TeachTypeID), 0) + 1 from SND_TeachType), '大纲', 1)");
        string code = SiteFixture.Unique("T");
        // The edit form as a row's 修改 leaves it: the teach list's id in both hidden fields.
        var form = new Dictionary<string, string>
        {
            ["hdfTeachListIDHide"] = "96001", ["hdfTeachListID"] = "96001", ["usTeachTypeID"] = "1",
            ["edtTeachCode"] = code, ["edtTeachName"] = "教材", ["edtSortNum"] = "3", ["submit"] = "确定",
        };
        var browser = site.SignIn(List + "," + Add);
        browser.Get(AddPage);
        int before = site.SqlRequests().Length;
        browser.Post(AddPage, form);
        Assert.Contains("alert('');", browser.Body);
        Assert.DoesNotContain(site.RequestsSince(before), l => l.Contains("=" + code));
    }

    [Fact]
    public void BatchDeleteRunsEachCheckedIdInOneTransaction()
    {
        var browser = site.SignIn(List + "," + Remove);
        browser.Get(Page);
        int before = site.SqlRequests().Length;
        browser.Post(Page, Study.Batch("YwBoAGsAVABlAGEAYwBoAEwAaQBzAHQASQBEAA==", "91001,91002", Study.Delete));
        var requests = site.RequestsSince(before);
        Assert.Contains(requests, l => l.Contains("TM begin"));
        Assert.Contains(requests, l => l.Contains("=91001]"));
        Assert.Contains(requests, l => l.Contains("=91002]"));
        Assert.Contains(requests, l => l.Contains("TM commit"));
    }

    [Fact]
    public void TheImportPanelOpensByItsAddress()
    {
        var browser = site.SignIn(List + "," + Import);
        browser.Get(ImportPage);
        Assert.True(browser.Shows("plImport"));
        Assert.False(browser.Shows("plList"));
    }

    [Fact]
    public void ImportReadsEachRowOfTheFileAndChecksItsCode()
    {
        string code = SiteFixture.Unique("IMP");
        string file = Path.Combine(site.Run, code + ".xml");
        File.WriteAllText(file, "<NewDataSet><TeachList><TeachTypeID>1</TeachTypeID><TeachCode>" + code
            + "</TeachCode><TeachName>导入教材</TeachName></TeachList></NewDataSet>");
        var browser = site.SignIn(List + "," + Import);
        browser.Get(ImportPage);
        // The import panel's file field and the address its button posts to.
        Assert.Contains("<input type=\"text\" name=\"ZABhAHQAYQA=\" />", browser.Body);
        string action = Regex.Match(browser.Body, "<input type=\"submit\" value=\"导入\" formaction=\"([^\"]*)\"").Groups[1].Value;
        int before = site.SqlRequests().Length;
        browser.Post("Study/" + action, new Dictionary<string, string> { ["ZABhAHQAYQA="] = file });
        Assert.Contains(site.RequestsSince(before), l => l.Contains("=" + code + "]"));
        // The page answers with the row's outcome: its code check's message.
        Assert.Contains("alert('VgBhAGwAaQBkAGEAdABpAG8AbgAoAGMAdQBzAHQAbwBtAGUAcgApAFQAZQBhAGMAaABDAG8AZABlACAAaQBzACAAdQBzAGUAZAAsAA==", browser.Body);
    }

    [Fact]
    public void ImportWithoutAFileNameShowsThePagesMessage()
    {
        var browser = site.SignIn(List + "," + Import);
        browser.Get(ImportPage);
        int before = site.SqlRequests().Length;
        browser.Post(ImportSave, new Dictionary<string, string>());
        Assert.Contains("alert('');", browser.Body);
        Assert.DoesNotContain(site.RequestsSince(before), l => l.Contains("TeachCode"));
    }
}

[Collection("site")]
public class StudyTypedBankTests(SiteFixture site)
{
    const string Page = "Study/TypedBank.aspx";
    const string AddPage = Page + "?ActionType=YQBkAGQA";
    const string List = "NAA0ADAAMQA=", Add = "NAA0ADAAMgA=", Edit = "NAA0ADAAMwA=", SetState = "NAA0ADAANwA=", Remove = "NAA0ADAANAA=";

    static Dictionary<string, string> Form(string content) => new()
    {
        ["chkBankTypeID"] = "1", ["edtContent"] = content, ["edtWordCount"] = "5", ["edtTimeCount"] = "60", ["btnSubmit"] = "确定",
    };

    [Fact]
    public void TheListRendersWithTheBankTypesToSearchBy()
    {
        var browser = site.SignIn(List);
        browser.Get(Page);
        Assert.True(browser.Shows("plList"));
        Assert.Contains("类型1", browser.Body);
        Assert.Contains("共0条记录 第1/1页", browser.Body);
    }

    [Fact]
    public void SearchSendsTheTypedContentBankTypesAndWordCountToTheStandIn()
    {
        string content = SiteFixture.Unique("内容-");
        var browser = site.SignIn(List);
        browser.Get(Page);
        int before = site.SqlRequests().Length;
        browser.Post(Page, new Dictionary<string, string>
        {
            ["chkBankTypeIDSearch"] = "2", ["edtContentSearch"] = content, ["edtWordCountEnd"] = "88", ["btnSearch"] = "查询",
        });
        Assert.True(browser.Shows("plList"));
        Assert.Contains(site.RequestsSince(before), l => l.Contains("@BankTypeID0=2, ") && l.Contains("=" + content + ", ") && l.Contains("=88]"));
    }

    [Fact]
    public void PagingPostsBack()
    {
        var browser = site.SignIn(List);
        browser.Get(Page);
        browser.PostBack(Page, "Pager1", "2");
        Assert.Contains("第2/1页", browser.Body);
    }

    [Fact]
    public void AnAddFormWithoutContentShowsThePagesMessage()
    {
        var browser = site.SignIn(List + "," + Add);
        browser.Get(AddPage);
        Assert.True(browser.Shows("plEdit"));
        browser.Post(AddPage, Form(""));
        Assert.Contains("请输入打字内容", browser.Body);
        Assert.True(browser.Shows("plEdit"));
    }

    [Fact]
    public void AnAddFormWithWordsForTheWordCountShowsThePagesMessage()
    {
        var browser = site.SignIn(List + "," + Add);
        browser.Get(AddPage);
        var form = Form("abcde");
        form["edtWordCount"] = "five";
        browser.Post(AddPage, form);
        Assert.Contains("字数必须为整数", browser.Body);
    }

    [Fact]
    public void AValidAddFormReachesTheStandInAndReturnsToTheList()
    {
        string content = SiteFixture.Unique("打字内容-");
        var browser = site.SignIn(List + "," + Add);
        browser.Get(AddPage);
        int before = site.SqlRequests().Length;
        browser.Post(AddPage, Form(content));
        Assert.Contains(site.RequestsSince(before), l => l.Contains("=" + content));
        Assert.True(browser.Shows("plList"));
    }

    [Fact]
    public void AnEditUpdatesTheBankWhoseIdTheFormCarriesInACommittedTransactionOnlyWithTheEditRight()
    {
        string content = SiteFixture.Unique("打字内容-");
        // The edit form as a row's 修改 leaves it: the bank's id in both hidden fields.
        var form = Form(content);
        form["hdfTypedBankIDHide"] = "97001";
        form["hdfTypedBankID"] = "97001";
        var adder = site.SignIn(List + "," + Add);
        adder.Get(AddPage);
        int before = site.SqlRequests().Length;
        adder.Post(AddPage, form);
        Assert.Contains("No permission for this operation.", adder.Body);
        Assert.DoesNotContain(site.RequestsSince(before), l => l.Contains("=" + content));

        var editor = site.SignIn(List + "," + Edit);
        editor.Get(AddPage);
        before = site.SqlRequests().Length;
        editor.Post(AddPage, form);
        var requests = site.RequestsSince(before);
        // In the transaction: the bank's update only; its papers keep their bank, whose id did not change.
        var transaction = requests.SkipWhile(l => !l.Contains("TM begin")).Skip(1).TakeWhile(l => !l.Contains("TM ")).ToArray();
        string update = Assert.Single(transaction);
        Assert.Contains("=" + content + ", ", update);
        Assert.Contains("=97001]", update);
        Assert.Contains("TM commit", requests.SkipWhile(l => l != update).ElementAt(1));
        Assert.True(editor.Shows("plList"));
    }

    [Fact]
    public void ABatchStateStepOpensItsTransactionAndReturnsToTheList()
    {
        var browser = site.SignIn(List + "," + SetState);
        browser.Get(Page);
        int before = site.SqlRequests().Length;
        browser.Post(Page, Study.Batch("YwBoAGsAVAB5AHAAZQBkAEIAYQBuAGsASQBEAA==", "92001", Study.State));
        Assert.Contains(site.RequestsSince(before), l => l.Contains("TM begin"));
        Assert.True(browser.Shows("plList"));
    }

    [Fact]
    public void BatchDeleteChecksAndDeletesEachBankInOneCommittedTransaction()
    {
        var browser = site.SignIn(List + "," + Remove);
        browser.Get(Page);
        int before = site.SqlRequests().Length;
        browser.Post(Page, Study.Batch("YwBoAGsAVAB5AHAAZQBkAEIAYQBuAGsASQBEAA==", "92101,92102", Study.Delete));
        var requests = site.RequestsSince(before);
        // Each bank: its use by papers is counted, then it is deleted.
        Assert.Equal(2, requests.Count(l => l.Contains("=92101]")));
        Assert.Equal(2, requests.Count(l => l.Contains("=92102]")));
        Assert.Single(requests, l => l.Contains("TM commit"));
        Assert.DoesNotContain(requests, l => l.Contains("TM rollback"));
        Assert.Contains("共0条记录 第1/1页", browser.Body);
    }
}

[Collection("site")]
public class StudyTypedPaperTests(SiteFixture site)
{
    const string Page = "Study/TypedPaper.aspx";
    const string AddPage = Page + "?=YQBkAGQA";
    const string List = "NAA1ADAAMQA=", Add = "NAA1ADAAMgA=", Edit = "NAA1ADAAMwA=", Remove = "NAA1ADAANAA=",
        Move = "NAA1ADAANQA=", Users = "NAA1ADcAMQA=";

    static int years = 2100;

    /// <summary>A year no other test's papers fall in, so that a search by it finds this test's papers only.</summary>
    static int NewYear() => Interlocked.Increment(ref years);

    /// <summary>Types a paper of the year into SNP_TypedPaper, last in sort order; its AllowExamCount marks it in the list.</summary>
    long Paper(int year, int allow = 3)
    {
        site.Sql("insert into SNP_TypedPaper (TypedBankID, PeriodStart, PeriodEnd, AllowExamCount, CostNetMoney, CreditGet, SortNum)"
            + " values (1, $s, $e, $a, 0, 1, (select coalesce(max(SortNum), 0) + 1 from SNP_TypedPaper))",
            ("$s", year + "-03-01"), ("$e", year + "-09-01"), ("$a", allow));
        return (long)site.Sql("select max(TypedPaperID) from SNP_TypedPaper");
    }

    static Dictionary<string, string> Search(string start, string end) => new()
    {
        ["edtPeriodStartSearch"] = start, ["edtPeriodEndSearch"] = end, ["btnSearch"] = "查询",
    };

    /// <summary>Signs in, opens the list and searches it for the papers of the year.</summary>
    Browser ListOf(int year, string rights)
    {
        var browser = site.SignIn(rights);
        browser.Get(Page);
        browser.Post(Page, Search(year + "-01-01", year + "-12-31"));
        return browser;
    }

    long Count(string where = "1 = 1") => (long)site.Sql("select count(*) from SNP_TypedPaper where " + where);

    [Fact]
    public void TheListCountsAndShowsThePapers()
    {
        int year = NewYear();
        Paper(year, allow: 7771);
        var browser = site.SignIn(List);
        browser.Get(Page);
        Assert.True(browser.Shows("plList"));
        Assert.Contains("共" + Count() + "条记录", browser.Body);
        browser.Post(Page, Search(year + "-01-01", year + "-12-31"));
        Assert.Contains("<td>7771</td>", browser.Body);
    }

    [Fact]
    public void SearchKeepsThePapersWithinThePeriod()
    {
        int year = NewYear();
        Paper(year);
        Paper(year);
        var browser = ListOf(year, List);
        Assert.Contains("共2条记录", browser.Body);
        browser.Post(Page, Search(year + "-03-02", year + "-12-31"));
        Assert.Contains("共0条记录", browser.Body);
        browser.Post(Page, Search(year + "-01-01", year + "-08-31"));
        Assert.Contains("共0条记录", browser.Body);
    }

    [Fact]
    public void PagingPostsBackAndShowsTheSecondPage()
    {
        int year = NewYear();
        for (int i = 0; i < 10; i++) Paper(year);
        Paper(year, allow: 7772);
        var browser = ListOf(year, List);
        Assert.Contains("共11条记录 第1/2页", browser.Body);
        Assert.DoesNotContain("<td>7772</td>", browser.Body);
        browser.PostBack(Page, "Pager1", "2");
        Assert.Contains("第2/2页", browser.Body);
        Assert.Contains("<td>7772</td>", browser.Body);
    }

    [Fact]
    public void AnAddFormWithoutTypedBankShowsThePagesMessageAndSavesNothing()
    {
        var browser = site.SignIn(List + "," + Add);
        browser.Get(AddPage);
        Assert.True(browser.Shows("plEdit"));
        long before = Count();
        browser.Post(AddPage, new Dictionary<string, string>
        {
            ["usTypedBankID"] = "", ["edtPeriodStart"] = "2024-01-01 08:00:00", ["edtPeriodEnd"] = "2024-12-31 08:00:00",
            ["edtAllowExamCount"] = "3", ["edtCostNetMoney"] = "0", ["edtCreditGet"] = "1", ["btnSubmit"] = "确定",
        });
        Assert.Contains("alert('');", browser.Body);
        Assert.True(browser.Shows("plEdit"));
        Assert.Equal(before, Count());
    }

    [Fact]
    public void EditOpensTheFormWithThePapersValues()
    {
        int year = NewYear();
        long id = Paper(year, allow: 7773);
        var browser = ListOf(year, List + "," + Edit);
        browser.PostBack(Page, browser.RowButtons("lbtnModify").Single());
        Assert.True(browser.Shows("plEdit"));
        Assert.Contains("value=\"7773\"", browser.Body);
        Assert.Contains("value=\"" + id + "\"", browser.Body);
    }

    [Fact]
    public void DeleteRemovesThePaper()
    {
        int year = NewYear();
        long id = Paper(year);
        var browser = ListOf(year, List + "," + Remove);
        browser.PostBack(Page, browser.RowButtons("lbtnDel").Single());
        Assert.Equal(0L, Count("TypedPaperID = " + id));
        Assert.Contains("共0条记录", browser.Body);
    }

    [Fact]
    public void DeleteWithoutTheDeleteRightKeepsThePaper()
    {
        int year = NewYear();
        long id = Paper(year);
        var browser = ListOf(year, List);
        browser.PostBack(Page, browser.RowButtons("lbtnDel").Single());
        Assert.Contains("alert('');", browser.Body);
        Assert.Equal(1L, Count("TypedPaperID = " + id));
    }

    [Fact]
    public void BatchDeleteRemovesTheCheckedPapersOnly()
    {
        int year = NewYear();
        long a = Paper(year), b = Paper(year), c = Paper(year);
        var browser = ListOf(year, List + "," + Remove);
        // Ticks the first and last of the list's check boxes and picks the delete action from its list.
        var ticks = Regex.Matches(browser.Body, "type=\"checkbox\" name=\"YwBoAGsAVAB5AHAAZQBkAFAAYQBwAGUAcgBJAEQA\" value='(\\d+)'").Select(m => m.Groups[1].Value).ToArray();
        Assert.Equal(new[] { a + "", b + "", c + "" }, ticks);
        Assert.Contains("<option value=\"" + Study.Delete + "\">", browser.Body);
        browser.Post(Page, Study.Batch("YwBoAGsAVAB5AHAAZQBkAFAAYQBwAGUAcgBJAEQA", ticks[0] + "," + ticks[2], Study.Delete));
        Assert.Equal(0L, Count("TypedPaperID in (" + a + "," + c + ")"));
        Assert.Equal(1L, Count("TypedPaperID = " + b));
        Assert.Contains("共1条记录", browser.Body);
    }

    [Fact]
    public void MoveUpAsksTheStandInForThePapersSortNumber()
    {
        int year = NewYear();
        long id = Paper(year);
        var browser = ListOf(year, List + "," + Move);
        int before = site.SqlRequests().Length;
        browser.PostBack(Page, browser.RowButtons("ibUp").Single());
        Assert.Contains(site.RequestsSince(before), l => l.Contains("SNP_TypedPaper") && l.Contains("[@matchValue=" + id + "]"));
        Assert.True(browser.Shows("plList"));
    }

    [Fact]
    public void TheUsersOfAPaperAreSaved()
    {
        int year = NewYear();
        long id = Paper(year);
        var browser = ListOf(year, List + "," + Users);
        browser.PostBack(Page, browser.RowButtons("lbtnTypedPaperUser").Single());
        Assert.True(browser.Shows("plTypedPaperUser"));
        Assert.Contains("name=\"UnionTypedPaperUser\"", browser.Body);
        browser.Post(Page, new Dictionary<string, string> { ["UnionTypedPaperUser"] = "1,2", ["btnTypedPaperUser"] = "保存" });
        Assert.Equal("1,2", site.Sql("select TypedPaperUser from SNP_TypedPaper where TypedPaperID = $id", ("$id", id)));
        Assert.True(browser.Shows("plList"));
    }

    [Fact]
    public void SavingTheUsersWithoutTheUsersRightKeepsThem()
    {
        int year = NewYear();
        long id = Paper(year);
        site.Sql("update SNP_TypedPaper set TypedPaperUser = '5' where TypedPaperID = $id", ("$id", id));
        var browser = ListOf(year, List);
        browser.PostBack(Page, browser.RowButtons("lbtnTypedPaperUser").Single());
        browser.Post(Page, new Dictionary<string, string> { ["UnionTypedPaperUser"] = "1,2", ["btnTypedPaperUser"] = "保存" });
        Assert.Contains("alert('');", browser.Body);
        Assert.Equal("5", site.Sql("select TypedPaperUser from SNP_TypedPaper where TypedPaperID = $id", ("$id", id)));
    }
}

[Collection("site")]
public class StudyLearnTaskUserTests(SiteFixture site)
{
    const string Page = "Study/LearnTaskUser.aspx";
    const string List = "MwA1ADAAMQA=", Experience = "MwA1ADEAMQA=", Remove = "MwA1ADAANAA=";

    [Fact]
    public void TheListRendersWithItsSearchFields()
    {
        var browser = site.SignIn(List);
        browser.Get(Page);
        Assert.True(browser.Shows("plList"));
        Assert.False(browser.Shows("plExperience"));
        Assert.Contains("name=\"edtLearnTaskNameSearch\"", browser.Body);
        Assert.Contains("共0条记录 第1/1页", browser.Body);
    }

    [Fact]
    public void SearchSendsTheTypedTaskNameAndTimeRangeToTheStandIn()
    {
        string name = SiteFixture.Unique("任务-");
        var browser = site.SignIn(List);
        browser.Get(Page);
        int before = site.SqlRequests().Length;
        browser.Post(Page, new Dictionary<string, string>
        {
            ["edtLearnTaskNameSearch"] = name, ["edtTimeCostSearch"] = "31", ["edtTimeCostEnd"] = "97", ["btnSearch"] = "查询",
        });
        Assert.Contains(site.RequestsSince(before), l => l.Contains("=" + name + ", ") && l.Contains("=31, ") && l.Contains("=97]"));
    }

    [Fact]
    public void PagingPostsBack()
    {
        var browser = site.SignIn(List);
        browser.Get(Page);
        browser.PostBack(Page, "Pager1", "2");
        Assert.Contains("第2/1页", browser.Body);
    }

    [Fact]
    public void ABatchStateStepOpensItsTransactionAndReturnsToTheList()
    {
        // The state step's right code is empty: a user whose codes end in a comma holds it.
        var browser = site.SignIn(List + ",");
        browser.Get(Page);
        int before = site.SqlRequests().Length;
        browser.Post(Page, Study.Batch("YwBoAGsATABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQA", "93001", Study.State));
        Assert.Contains(site.RequestsSince(before), l => l.Contains("TM begin"));
        Assert.True(browser.Shows("plList"));
    }

    [Fact]
    public void BatchDeleteDeletesEachTaskUserInTheBatchsOneCommittedTransaction()
    {
        var browser = site.SignIn(List + "," + Remove);
        browser.Get(Page);
        int before = site.SqlRequests().Length;
        browser.Post(Page, Study.Batch("YwBoAGsATABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQA", "93101,93102", Study.Delete));
        InfoLogPage.DeletedInOneCommittedTransaction(site.RequestsSince(before), "93101", "93102");
        Assert.Contains("共0条记录 第1/1页", browser.Body);
    }

    [Fact]
    public void TheExperienceOfATaskUserOpensByItsAddress()
    {
        var browser = site.SignIn(List + "," + Experience);
        int before = site.SqlRequests().Length;
        browser.Get(Page + "?action=add&bABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQA=94001");
        Assert.True(browser.Shows("plExperience"));
        Assert.False(browser.Shows("plList"));
        Assert.Contains(site.RequestsSince(before), l => l.Contains("=94001]"));
    }
}

[Collection("site")]
public class StudyRemoteTeachingTests(SiteFixture site)
{
    const string Page = "Study/RemoteTeaching.aspx";
    const string Message = "alert('TVE5jUhyLGehbAlnZGufUv2A');";
    // The add, edit and users steps check the empty right code: the codes end in a comma.
    const string Rights = "NgA4ADAAMQA=,";

    [Fact]
    public void EveryVisitShowsThePagesFixedMessage()
    {
        var browser = site.SignIn(Rights);
        browser.Get(Page);
        Assert.Contains(Message, browser.Body);
        Assert.True(browser.Shows("plList"));
        // The edit and users forms open only from a listed row's links, with the lesson's id.
        Assert.False(browser.Shows("plEdit"));
        Assert.False(browser.Shows("plRemoteTeachUser"));
    }

    [Fact]
    public void SearchSendsTheTypedTitleToTheStandIn()
    {
        string title = SiteFixture.Unique("课-");
        var browser = site.SignIn(Rights);
        browser.Get(Page);
        int before = site.SqlRequests().Length;
        browser.Post(Page, new Dictionary<string, string> { ["edtTitleSearch"] = title, ["btnSearch"] = "查询" });
        Assert.Contains(site.RequestsSince(before), l => l.Contains("=" + title + "]"));
        Assert.Contains("共0条记录", browser.Body);
    }

    [Fact]
    public void PagingPostsBack()
    {
        var browser = site.SignIn(Rights);
        browser.Get(Page);
        browser.PostBack(Page, "Pager1", "2");
        Assert.Contains("第2/1页", browser.Body);
    }

    [Fact]
    public void TheAddressStepShowsThePagesFixedMessage()
    {
        var browser = site.SignIn(Rights);
        browser.Get(Page);
        browser.Post(Page, new Dictionary<string, string> { ["edtUrlTeach"] = "http://127.0.0.1/teach", ["btnUrl"] = "确定" });
        Assert.Equal(2, Regex.Matches(browser.Body, Regex.Escape(Message)).Count);
    }
}

[Collection("site")]
public class StudyRemoteTeachUserTests(SiteFixture site)
{
    [Fact]
    public void EveryVisitAndPostBackIsAnsweredWithTheFixedMessage()
    {
        var browser = site.SignIn();
        browser.Get("Study/RemoteTeachUser.aspx");
        Assert.Contains("<p>TVE5jUhyLGehbAlnZGufUv2A</p>", browser.Body);
        Assert.DoesNotContain("gvRemoteTeachUserList", browser.Body);
        browser.Post("Study/RemoteTeachUser.aspx", new Dictionary<string, string> { ["btnSearch"] = "查询" });
        Assert.Contains("<p>TVE5jUhyLGehbAlnZGufUv2A</p>", browser.Body);
    }
}
