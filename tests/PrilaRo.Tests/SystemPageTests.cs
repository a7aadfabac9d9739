using Xunit;

namespace PrilaRo.Tests;

/// <summary>Sign-in for the system pages: a user of unit 10 (the unit pages read the user's unit scope).</summary>
static class SystemSignIn
{
    static int users;

    public static Browser AtUnit(SiteFixture site, string rights)
    {
        string code = "sys" + Interlocked.Increment(ref users);
        site.CreateUser(code, "pw-" + code, rights);
        site.Sql("update SNS_User set UnitCode = '10' where UserCode = $code", ("$code", code));
        return site.SignInAs(code, "pw-" + code);
    }
}

[Collection("site")]
public class SystemConfigTests(SiteFixture site)
{
    const string Right = "MgA3AA==";

    [Fact]
    public void SavingASettingUpdatesItsRowInOneCommittedTransactionAndThePagesReadItAnew()
    {
        var browser = SystemSignIn.AtUnit(site, Right);
        browser.Get("system/Config.aspx");
        Assert.Contains("name=\"Button2\"", browser.Body);
        int before = site.SqlRequests().Length;
        string value = SiteFixture.Unique("设置-");
        browser.Post("system/Config.aspx", new Dictionary<string, string> { ["YwA=7XwA="] = value, ["Button2"] = "保存" });
        Assert.Equal(value, site.Sql("select ConfigValue from SNS_Config where ConfigID = 7"));
        var requests = site.RequestsSince(before);
        Assert.Contains(requests, r => r.Contains("TM begin"));
        Assert.Contains(requests, r => r.Contains("update SNS_Config set ConfigValue=@ConfigValue") && r.Contains(value));
        Assert.Contains(requests, r => r.Contains("TM commit"));
        // The settings kept in Application are dropped: the main page's title (setting 9) is read anew.
        browser.Get("AdminMain.aspx");
        browser.Get("system/Config.aspx");
        browser.Post("system/Config.aspx", new Dictionary<string, string> { ["YwA=9XwA="] = value, ["Button2"] = "保存" });
        browser.Get("AdminMain.aspx");
        Assert.Contains(value, browser.Body);
        browser.Get("system/Config.aspx");
        browser.Post("system/Config.aspx", new Dictionary<string, string> { ["YwA=9XwA="] = "考试培训管理", ["Button2"] = "保存" });
    }

    [Fact]
    public void AUserWithoutTheRightIsRefusedTheSaveAsThePageItself()
    {
        var browser = SystemSignIn.AtUnit(site, "");
        browser.Get("system/Config.aspx");
        int before = site.SqlRequests().Length;
        string value = SiteFixture.Unique("设置-");
        browser.Post("system/Config.aspx", new Dictionary<string, string> { ["YwA=7XwA="] = value, ["Button2"] = "保存" });
        Assert.NotEqual<object>(value, site.Sql("select ConfigValue from SNS_Config where ConfigID = 7"));
        Assert.DoesNotContain(site.RequestsSince(before), r => r.Contains("update SNS_Config"));
    }

    [Fact]
    public void ThePagesOwnFormOpensWithTheSettingsAndSavesExactlyTheTwoChanged()
    {
        var browser = SystemSignIn.AtUnit(site, Right);
        browser.Get("system/Config.aspx");
        var form = System.Text.RegularExpressions.Regex.Matches(browser.Body, "<input name=\"([^\"]*)\" value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => System.Net.WebUtility.HtmlDecode(m.Groups[2].Value));
        Assert.Equal("考试培训管理", form["YwA=9XwA="]);
        string title = SiteFixture.Unique("标题-");
        form["YwA=9XwA="] = title;
        form["YwA=11XwA="] = title + "-11";
        form["Button2"] = "保存";
        int before = site.SqlRequests().Length;
        browser.Post("system/Config.aspx", form);
        Assert.Equal(2, site.RequestsSince(before).Count(r => r.Contains("update SNS_Config")));
        Assert.Equal(title + "-11", site.Sql("select ConfigValue from SNS_Config where ConfigID = 11"));
        browser.Get("AdminMain.aspx");
        Assert.Contains("<h1>" + title + "</h1>", browser.Body);
        browser.Get("system/Config.aspx");
        browser.Post("system/Config.aspx", new Dictionary<string, string> { ["YwA=9XwA="] = "考试培训管理", ["Button2"] = "保存" });
    }

    [Fact]
    public void SavingTheProtectSettingsWritesTheirScript()
    {
        var browser = SystemSignIn.AtUnit(site, Right);
        browser.Get("system/Config.aspx");
        string value = "1," + Guid.NewGuid().ToString("N")[..6];
        browser.Post("system/Config.aspx", new Dictionary<string, string> { ["YwA=52XwA="] = value, ["YwA1ADIAXwA="] = value, ["Button2"] = "保存" });
        Assert.Equal(System.Net.HttpStatusCode.OK, browser.Status);
        Assert.Contains(value, File.ReadAllText(Path.Combine(site.Run, "site", "js", "mbym.js")));
        Assert.Equal(value, site.Sql("select ConfigValue from SNS_Config where ConfigID = 52"));
    }

    [Fact]
    public void MalformedIpRulesOrTimeRangesAreRefusedBeforeAnythingIsWritten()
    {
        var browser = SystemSignIn.AtUnit(site, Right);
        browser.Get("system/Config.aspx");
        int before = site.SqlRequests().Length;
        browser.Post("system/Config.aspx", new Dictionary<string, string> { ["YwA=72XwA="] = "1.2.3", ["Button2"] = "保存" });
        Assert.Contains("alert('QVG4iw==v4vulYR2SQBQAB0gPGgPXw1OY2tueA==');", browser.Body);
        browser.Get("system/Config.aspx");
        browser.Post("system/Config.aspx", new Dictionary<string, string> { ["YwA=90XwA="] = "8:00", ["Button2"] = "保存" });
        Assert.Contains("alert('');", browser.Body);
        Assert.DoesNotContain(site.RequestsSince(before), r => r.Contains("TM begin"));
    }
}

[Collection("site")]
public class SystemGroupTests(SiteFixture site)
{
    // The list right, and the empty code that the add form is checked against.
    const string Rights = ",MgA1AA==";

    [Fact]
    public void TheListRendersAndItsPagerPostsBack()
    {
        var browser = SystemSignIn.AtUnit(site, Rights);
        browser.Get("system/Group.aspx");
        Assert.Contains("id=\"plList\"", browser.Body);
        Assert.DoesNotContain("id=\"plEdit\"", browser.Body);
        browser.PostBack("system/Group.aspx", "Pager1", "2");
        Assert.Contains("第2/1页", browser.Body);
    }

    [Fact]
    public void AGroupWithoutStateIsRefusedWithThePagesMessage()
    {
        var browser = SystemSignIn.AtUnit(site, Rights);
        browser.Get("system/Group.aspx?operation=YQBkAGQA");
        Assert.Contains("id=\"plEdit\"", browser.Body);
        browser.Post("system/Group.aspx?operation=YQBkAGQA", new Dictionary<string, string>
        {
            ["usUnitCode"] = "10", ["edtGroupName"] = "组一", ["submit"] = "提交",
        });
        Assert.Contains("alert('94sJkOliKHU3YsR+tnIBYA==');", browser.Body);
    }

    [Fact]
    public void AValidGroupIsAddedInATransactionThatRollsBackWhenTheInsertAddsNoRow()
    {
        var browser = SystemSignIn.AtUnit(site, Rights);
        browser.Get("system/Group.aspx?operation=YQBkAGQA");
        int before = site.SqlRequests().Length;
        browser.Post("system/Group.aspx?operation=YQBkAGQA", new Dictionary<string, string>
        {
            ["usUnitCode"] = "10", ["chkStateID"] = "1", ["edtGroupName"] = "组二", ["submit"] = "提交",
        });
        var requests = site.RequestsSince(before);
        Assert.Contains(requests, r => r.Contains("TM begin"));
        Assert.Contains(requests, r => r.Contains("insert into") && r.Contains("@GroupName=组二"));
        Assert.Contains(requests, r => r.Contains("TM rollback"));
        Assert.Contains("alert('保存失败。');", browser.Body);
    }
}

[Collection("site")]
public class SystemUnitTests(SiteFixture site)
{
    const string Rights = "MgAwADAAMQA=,MgAwADAAMgA=,MgAwADIAMAA=";

    static Dictionary<string, string> UnitForm(string code, string name, string state = "1") => new()
    {
        ["edtUnitCode"] = code, ["chkStateID"] = state, ["edtUnitName"] = name, ["usSNS_UnitCode"] = "", ["submit"] = "提交",
    };

    [Fact]
    public void TheListCountsTheUnitsAndPagesForward()
    {
        for (int i = 0; i < 11; i++)
            site.Sql("insert or ignore into SNS_Unit (UnitCode, UnitName) values ($code, $code)", ("$code", "P" + i));
        var browser = SystemSignIn.AtUnit(site, Rights);
        browser.Get("system/Unit.aspx");
        Assert.Contains($"共{site.Sql("select count(*) from SNS_Unit")}条记录 第1/", browser.Body);
        browser.PostBack("system/Unit.aspx", "Pager1", "2");
        Assert.Contains("条记录 第2/", browser.Body);
    }

    [Fact]
    public void SearchBindsTheListAgain()
    {
        var browser = SystemSignIn.AtUnit(site, Rights);
        browser.Get("system/Unit.aspx");
        browser.PostBack("system/Unit.aspx", "Pager1", "2");
        browser.Post("system/Unit.aspx", new Dictionary<string, string> { ["edtUnitNameSearch"] = "单位", ["btnSearch"] = "查询" });
        Assert.Contains("id=\"plList\"", browser.Body);
        Assert.Contains("条记录 第1/", browser.Body);
    }

    [Fact]
    public void TheListsAddLinkOpensTheAddForm()
    {
        var browser = SystemSignIn.AtUnit(site, Rights);
        browser.Get("system/Unit.aspx");
        var href = System.Text.RegularExpressions.Regex.Match(browser.Body, "<a href=\"([^\"]*)\">新增</a>").Groups[1].Value;
        browser.Get("system/Unit.aspx" + href);
        Assert.Contains("id=\"plEdit\"", browser.Body);
        Assert.DoesNotContain("id=\"plList\"", browser.Body);
    }

    [Fact]
    public void TheAddFormChoosesTheUsersUnitAsTheUpperUnit()
    {
        site.Sql("insert or ignore into SNS_Unit (UnitCode, UnitName) values ('10', '总部')");
        var browser = SystemSignIn.AtUnit(site, Rights);
        browser.Get("system/Unit.aspx?=YQBkAGQA");
        Assert.Contains("<option value=\"10\" selected=\"selected\">", browser.Body);
    }

    [Fact]
    public void AUnitWithoutNameIsRefusedWithThePagesMessage()
    {
        var browser = SystemSignIn.AtUnit(site, Rights);
        browser.Get("system/Unit.aspx?=YQBkAGQA");
        Assert.Contains("id=\"plEdit\"", browser.Body);
        browser.Post("system/Unit.aspx?=YQBkAGQA", UnitForm("61", ""));
        Assert.Contains("alert('请填写必填项');", browser.Body);
        Assert.Equal(0L, site.Sql("select count(*) from SNS_Unit where UnitCode = '61'"));
    }

    [Fact]
    public void AValidUnitIsAddedAndTheListShown()
    {
        var browser = SystemSignIn.AtUnit(site, Rights);
        browser.Get("system/Unit.aspx?=YQBkAGQA");
        browser.Post("system/Unit.aspx?=YQBkAGQA", UnitForm("62", "单位六二"));
        Assert.Equal("单位六二", site.Sql("select UnitName from SNS_Unit where UnitCode = '62'"));
        Assert.Contains("id=\"plList\"", browser.Body);
    }

    [Fact]
    public void ACodeInUseOrNotOfTwoDigitsIsRefused()
    {
        var browser = SystemSignIn.AtUnit(site, Rights);
        browser.Get("system/Unit.aspx?=YQBkAGQA");
        browser.Post("system/Unit.aspx?=YQBkAGQA", UnitForm("63", "单位六三"));
        browser.Get("system/Unit.aspx?=YQBkAGQA");
        browser.Post("system/Unit.aspx?=YQBkAGQA", UnitForm("63", "又一个"));
        Assert.Contains("alert('单位编码已存在。');", browser.Body);
        browser.Post("system/Unit.aspx?=YQBkAGQA", UnitForm("7", "一位"));
        Assert.Contains("alert('编码长度不正确，必须为两位数字(10-99)');", browser.Body);
        Assert.Equal("单位六三", site.Sql("select UnitName from SNS_Unit where UnitCode = '63'"));
    }

    [Fact]
    public void ATopLevelCodeNotOfDigitsIsRefusedWithThePagesMessage()
    {
        var browser = SystemSignIn.AtUnit(site, Rights);
        browser.Get("system/Unit.aspx?=YQBkAGQA");
        browser.Post("system/Unit.aspx?=YQBkAGQA", UnitForm("ab", "单位ab"));
        Assert.Contains("alert('编码长度不正确，必须为两位数字(10-99)');", browser.Body);
        Assert.Equal(0L, site.Sql("select count(*) from SNS_Unit where UnitCode = 'ab'"));
    }

    [Fact]
    public void ExportAnswersWithASheet()
    {
        var browser = SystemSignIn.AtUnit(site, Rights);
        browser.Get("system/Unit.aspx");
        browser.Post("system/Unit.aspx", new Dictionary<string, string> { ["btnExport"] = "导出Excel" });
        Assert.StartsWith("<html><head><meta http-equiv=\"Content-Type\"", browser.Body);
        Assert.Contains("<table border=\"1\">", browser.Body);
        Assert.DoesNotContain("<form", browser.Body);
    }

    [Fact]
    public void AnEditRenamesTheUnitWhoseCodeTheFormCarriesInOneCommittedTransactionAndItsUsersFollow()
    {
        site.Sql("insert or replace into SNS_Unit (UnitCode, UnitName, SNS_UnitCode, StateID) values ('1071', '旧名', '10', 1)");
        var browser = SystemSignIn.AtUnit(site, Rights + ",MgAwADAAMwA=");
        string member = "um" + Guid.NewGuid().ToString("N")[..6];
        site.CreateUser(member, "pw", "");
        site.Sql("update SNS_User set UnitCode = '1071' where UserCode = $code", ("$code", member));
        browser.Get("system/Unit.aspx?=YQBkAGQA");
        int before = site.SqlRequests().Length;
        var form = UnitForm("72", "单位七二");
        form["hdfUnitCodeHide"] = "1071"; form["usSNS_UnitCode"] = "10"; form["edtSortNum"] = "5";
        browser.Post("system/Unit.aspx?=YQBkAGQA", form);
        Assert.Contains("id=\"plList\"", browser.Body);
        Assert.Equal("单位七二", site.Sql("select UnitName from SNS_Unit where UnitCode = '1072'"));
        Assert.Equal(0L, site.Sql("select count(*) from SNS_Unit where UnitCode = '1071'"));
        Assert.Equal("1072", site.Sql("select UnitCode from SNS_User where UserCode = $code", ("$code", member)));
        var requests = site.RequestsSince(before);
        int begin = Array.FindIndex(requests, r => r.Contains("TM begin"));
        int update = Array.FindIndex(requests, r => r.Contains("update SNS_Unit") && r.Contains("=1072, ") && r.Contains("=1071]"));
        int commit = Array.FindIndex(requests, r => r.Contains("TM commit"));
        Assert.True(begin >= 0 && begin < update && update < commit);
    }

    [Fact]
    public void AnEditWithoutTheEditRightGetsThePagesMessageAndSendsNothing()
    {
        var browser = SystemSignIn.AtUnit(site, Rights);
        browser.Get("system/Unit.aspx?=YQBkAGQA");
        int before = site.SqlRequests().Length;
        var form = UnitForm("73", "单位七三");
        form["hdfUnitCodeHide"] = "1071"; form["edtSortNum"] = "5";
        browser.Post("system/Unit.aspx?=YQBkAGQA", form);
        Assert.Contains("alert('您没有使用此功能的权限');", browser.Body);
        Assert.DoesNotContain(site.RequestsSince(before), r => r.Contains("TM begin") || r.Contains("单位七三"));
    }

    [Fact]
    public void TheExportButtonIsLeftOutWithoutItsRight()
    {
        // Without the right the button is not rendered, so its post is refused by ASP.NET's event validation.
        var browser = SystemSignIn.AtUnit(site, "MgAwADAAMQA=");
        browser.Get("system/Unit.aspx");
        Assert.Contains("id=\"plList\"", browser.Body);
        Assert.DoesNotContain("name=\"btnExport\"", browser.Body);
    }

    [Fact]
    public void AUserWithoutTheListRightGetsThePagesMessage()
    {
        var browser = SystemSignIn.AtUnit(site, "MgAwADAAMgA=");
        browser.Get("system/Unit.aspx");
        Assert.Contains("alert('您没有使用此功能的权限');", browser.Body);
    }

    [Fact]
    public void TheReadmesFirstUserOpensTheUnitListAndTheGroupAddForm()
    {
        // The README's commands that type the first user, run on the stand-in's file; then the two pages' rights.
        string readme = File.ReadAllText(Path.Combine(site.Top, "README.md"));
        foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(readme, "sqlite3 \\.run/8080/prilaro\\.db \"([^\"]*)\""))
            site.Sql(m.Groups[1].Value);
        site.Sql("update SNS_User set Rights = ',MgA1AA==,MgAwADAAMQA=' where UserCode = 'admin'");
        var browser = site.SignInAs("admin", "secret");
        browser.Get("system/Unit.aspx");
        Assert.Contains("id=\"plList\"", browser.Body);
        browser.Get("system/Group.aspx?operation=YQBkAGQA");
        Assert.Contains("id=\"plEdit\"", browser.Body);
    }
}

[Collection("site")]
public class SystemModuleTests(SiteFixture site)
{
    // The list right, and the empty code that adding is checked against.
    const string Rights = ",MgA2ADAAMQA=";
    const string EditionMessage = "alert('TVE5jUhyLGehbAlnZGufUv2A');";

    [Fact]
    public void EveryVisitShowsTheEditionMessageAndSearchBindsTheList()
    {
        var browser = SystemSignIn.AtUnit(site, Rights);
        browser.Get("system/index.aspx");
        Assert.Contains(EditionMessage, browser.Body);
        Assert.Contains("id=\"plEdit\"", browser.Body);
        int before = site.SqlRequests().Length;
        browser.Post("system/index.aspx", new Dictionary<string, string>
        {
            ["edtModuleCodeSearch"] = "mc-s", ["edtModuleNameSearch"] = "模块-s", ["btnSearch"] = "查询",
        });
        Assert.Contains(EditionMessage, browser.Body);
        Assert.Contains("id=\"plList\"", browser.Body);
        Assert.DoesNotContain("id=\"plEdit\"", browser.Body);
        Assert.Contains(site.RequestsSince(before), r => r.Contains("=mc-s, ") && r.Contains("=模块-s]"));
        browser.PostBack("system/index.aspx", "Pager1", "2");
        Assert.Contains("第2/1页", browser.Body);
    }

    [Fact]
    public void AModuleWithoutStateIsRefusedWithThePagesMessage()
    {
        var browser = SystemSignIn.AtUnit(site, Rights);
        browser.Get("system/index.aspx");
        int before = site.SqlRequests().Length;
        browser.Post("system/index.aspx", new Dictionary<string, string>
        {
            ["edtModuleID"] = "12", ["edtModuleName"] = "模块一", ["btnSubmit"] = "提交",
        });
        Assert.Contains("alert('');", browser.Body);
        Assert.Contains("id=\"plEdit\"", browser.Body);
        Assert.DoesNotContain(site.RequestsSince(before), r => r.Contains("模块一"));
    }

    [Fact]
    public void ATopLevelModuleWithoutItsNumberIsRefusedWithThePagesMessage()
    {
        var browser = SystemSignIn.AtUnit(site, Rights);
        browser.Get("system/index.aspx");
        int before = site.SqlRequests().Length;
        browser.Post("system/index.aspx", new Dictionary<string, string>
        {
            ["edtModuleID"] = "", ["chkStateID"] = "1", ["edtModuleName"] = "模块无号", ["btnSubmit"] = "提交",
        });
        Assert.Contains("alert('');", browser.Body);
        Assert.Contains("id=\"plEdit\"", browser.Body);
        Assert.DoesNotContain(site.RequestsSince(before), r => r.Contains("模块无号"));
    }

    [Fact]
    public void AValidModuleReachesTheStandInWithItsValuesAndTheListIsShown()
    {
        var browser = SystemSignIn.AtUnit(site, Rights);
        browser.Get("system/index.aspx");
        int before = site.SqlRequests().Length;
        browser.Post("system/index.aspx", new Dictionary<string, string>
        {
            ["edtModuleID"] = "13", ["chkStateID"] = "1", ["edtModuleCode"] = "mc13", ["edtModuleName"] = "模块二",
            ["edtModuleURL"] = "m13.aspx", ["btnSubmit"] = "提交",
        });
        Assert.Contains(site.RequestsSince(before), r => r.Contains("RPC sp_executesql") && r.Contains("=模块二") && r.Contains("=m13.aspx"));
        Assert.Contains("id=\"plList\"", browser.Body);
        Assert.DoesNotContain("id=\"plEdit\"", browser.Body);
    }

    [Fact]
    public void AnEditSavesTheModuleWhoseIdTheFormCarries()
    {
        var browser = SystemSignIn.AtUnit(site, Rights);
        browser.Get("system/index.aspx");
        int before = site.SqlRequests().Length;
        browser.Post("system/index.aspx", new Dictionary<string, string>
        {
            ["hdfModuleIDHide"] = "14", ["edtModuleID"] = "15", ["chkStateID"] = "1", ["edtModuleCode"] = "mc15",
            ["edtModuleName"] = "模块三", ["edtModuleURL"] = "m15.aspx", ["edtSortNum"] = "6", ["btnSubmit"] = "提交",
        });
        Assert.Contains("id=\"plList\"", browser.Body);
        var requests = site.RequestsSince(before);
        int begin = Array.FindIndex(requests, r => r.Contains("TM begin"));
        int update = Array.FindIndex(requests, r => r.Contains("=模块三, ") && r.Contains("=m15.aspx, ") && r.Contains("==14]"));
        // The changed id is handed on: the module's lower modules and group rows move from the old id to the new.
        int moved = Array.FindLastIndex(requests, r => r.Contains("=15, ") && r.Contains("==14]") && !r.Contains("模块三"));
        int commit = Array.FindIndex(requests, r => r.Contains("TM commit"));
        Assert.True(begin >= 0 && begin < update && update < moved && moved < commit);
    }
}

[Collection("site")]
public class SystemEditionCheckTests(SiteFixture site)
{
    [Theory]
    [InlineData("system/Interface.aspx")]
    [InlineData("system/InterfaceInConfig.aspx")]
    [InlineData("system/Database.aspx")]
    [InlineData("system/Sysupdate.aspx")]
    public void ThePageAnswersAtOnceWithTheEditionMessage(string page)
    {
        var browser = site.SignIn();
        browser.Get(page);
        Assert.StartsWith("<html><body><p>TVE5jUhyLGehbAlnZGufUv2A</p>", browser.Body);
        Assert.DoesNotContain("<form", browser.Body);
    }

    [Fact]
    public void TheWordImportAnswersWithItsEditionMessage()
    {
        var browser = site.SignIn();
        browser.Get("common/QuestionBankWordImp.aspx");
        Assert.Contains("name=\"btnImport\"", browser.Body);
        browser.Post("common/QuestionBankWordImp.aspx", new Dictionary<string, string>
        {
            ["edtContent"] = "1. 题目", ["btnImport"] = "导入",
        });
        Assert.StartsWith("<html><body><p>6lMJZzZlOY1IcixnTWIvZQFjZGufUv2A</p>", browser.Body);
    }
}

[Collection("site")]
public class SystemOpenPageTests(SiteFixture site)
{
    [Fact]
    public void TheEditorKeepsThePostedText()
    {
        var browser = site.NewBrowser();
        browser.Get("common/AdvanceEdit.aspx");
        browser.Post("common/AdvanceEdit.aspx", new Dictionary<string, string> { ["edtContent"] = "<p>第一段 & 二</p>" });
        Assert.Contains("&lt;p&gt;第一段 &amp; 二&lt;/p&gt;</textarea>", browser.Body);
    }

    static Dictionary<string, string> RegForm(string unit, string code, string position, string birth = "") => new()
    {
        ["usUnitCode"] = unit, ["edtUserCode"] = code, ["usPositionID"] = position, ["edtBirthDay"] = birth, ["submit"] = "注册",
    };

    [Fact]
    public void TheRegistrationCheckRefusesAnEmptyOrUnchosenFieldAndTheUnderAged()
    {
        var browser = site.NewBrowser();
        browser.Get("UserReg.aspx");
        browser.Post("UserReg.aspx", RegForm("10", "", "1"));
        Assert.StartsWith("<html><body><p>请填写用户登录代码！</p>", browser.Body);
        browser.Get("UserReg.aspx");
        browser.Post("UserReg.aspx", RegForm("0", "reg1", "1"));
        Assert.StartsWith("<html><body><p>请选择用户所属机构！</p>", browser.Body);
        browser.Get("UserReg.aspx");
        browser.Post("UserReg.aspx", RegForm("10", "reg1", "0"));
        Assert.StartsWith("<html><body><p>请选择用户职务！</p>", browser.Body);
        browser.Get("UserReg.aspx");
        browser.Post("UserReg.aspx", RegForm("10", "reg1", "1", (DateTime.Now.Year - 17).ToString()));
        Assert.StartsWith("<html><body><p>注册出题人的年龄必须大于18岁！</p>", browser.Body);
    }

    [Fact]
    public void AValidRegistrationPassesTheCheckAndTheFormIsShownAgain()
    {
        var browser = site.NewBrowser();
        browser.Get("UserReg.aspx");
        browser.Post("UserReg.aspx", RegForm("10", "reg2", "1", (DateTime.Now.Year - 30).ToString()));
        Assert.Contains("<option value=\"10\" selected=\"selected\">", browser.Body);
        Assert.Contains("<option value=\"1\" selected=\"selected\">", browser.Body);
        Assert.Contains("value=\"reg2\"", browser.Body);
    }

    [Fact]
    public void TheRegistrationFormOpensWithoutSignIn()
    {
        var browser = site.NewBrowser();
        browser.Get("UserReg.aspx");
        Assert.EndsWith("/UserReg.aspx", browser.Location.AbsolutePath);
        Assert.Contains("name=\"edtUserCode\"", browser.Body);
        Assert.Contains("name=\"usUnitCode\"", browser.Body);
    }
}
