using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Text;
using App.Data2;
using App.MarkupPages;
using Models;
using ExamMarking;
using CommUI;
using FredCK.FCKeditorV2;

namespace PrilaRo.Web.ExamAdmin
{
    /// <summary>
    /// 试卷管理
    /// </summary>
    public partial class PaperList : SessionCheckPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Literal ltrAdd;
        protected System.Web.UI.WebControls.HiddenField hdfPaperListIDHide;
        protected System.Web.UI.WebControls.Panel validatorSummary;
        protected System.Web.UI.WebControls.Panel plEdit;
        protected System.Web.UI.WebControls.HiddenField hdfPaperListID;
        protected CommUI.UnionSelect usRulesQuestionTypeID;
        protected CommUI.UnionSelect usRulesKnowledgeID;
        protected System.Web.UI.WebControls.TextBox edtPaperName;
        protected CommUI.UnionCheck chkBankTypeID;
        protected CommUI.UnionSelect usPaperTemplate;
        protected CommUI.UnionSelect usDifficultyID;
        protected System.Web.UI.WebControls.TextBox edtPaperScore;
        protected System.Web.UI.WebControls.TextBox edtTimeLength;
        protected CommUI.UnionCheck chkSelectShare;
        protected System.Web.UI.WebControls.Repeater rpQuestions;
        protected CommUI.UnionCheck chkGetBankMethod;
        protected CommUI.UnionSelect usGetOrder;
        protected System.Web.UI.WebControls.CheckBox chkJobJoinSubjectSel;
        protected CommUI.TreeView tvKnowledges;
        protected System.Web.UI.WebControls.Repeater rpQuestionsBank;
        protected System.Web.UI.WebControls.TextBox edtPeriodStart;
        protected System.Web.UI.WebControls.TextBox edtPeriodEnd;
        protected CommUI.UnionCheck chkDisplayMode;
        protected CommUI.UnionCheck chkGenerateNow;
        protected CommUI.UnionCheck chkSortRule;
        protected CommUI.TreeView UnionExamUserAdd;
        protected System.Web.UI.WebControls.Repeater rpScoreLevel;
        protected CommUI.UnionCheck ucRules;
        protected System.Web.UI.WebControls.Repeater rpRules;
        protected System.Web.UI.WebControls.TextBox edtCostNetMoney;
        protected CommUI.UnionCheck chkLateRegAdd;
        protected CommUI.UnionSelect usCheckUserID;
        protected System.Web.UI.WebControls.TextBox edtMaxExamCount;
        protected CommUI.UnionSelect usLearnTaskID;
        protected System.Web.UI.WebControls.TextBox edtExamInform;
        protected CommUI.UnionCheck chkEnableIPRules;
        protected System.Web.UI.WebControls.TextBox edtAllowIP;
        protected System.Web.UI.WebControls.TextBox edtForbidIP;
        protected System.Web.UI.WebControls.TextBox edtPaperMemoPre;
        protected CommUI.UnionCheck chkAllowLeave;
        protected System.Web.UI.WebControls.TextBox edtServerUrl;
        protected System.Web.UI.WebControls.TextBox edtServerPwd;
        protected System.Web.UI.WebControls.Button btnSubmit;
        protected System.Web.UI.WebControls.Literal ltScript;
        protected System.Web.UI.WebControls.Panel plExamUser;
        protected System.Web.UI.WebControls.Label lblSetExamUserInfo;
        protected CommUI.TreeView UnionExamUser;
        protected System.Web.UI.WebControls.Button btnExamUser;
        protected System.Web.UI.WebControls.Panel plGenPaper;
        protected System.Web.UI.WebControls.Panel plList;
        protected System.Web.UI.WebControls.TextBox edtPaperNameSearch;
        protected CommUI.UnionSelect usDifficultyIDSearch;
        protected CommUI.UnionSelect usStateIDSearch;
        protected System.Web.UI.WebControls.TextBox edtPeriodStartSearch;
        protected System.Web.UI.WebControls.TextBox edtPeriodEndSearch;
        protected System.Web.UI.WebControls.Button btnSearch;
        protected System.Web.UI.WebControls.GridView gvPaperListList;
        protected System.Web.UI.HtmlControls.HtmlGenericControl pagerLeft;
        protected System.Web.UI.WebControls.DropDownList ddlBatchAction;
        protected System.Web.UI.WebControls.Button btnExecute;
        protected CommUI.Pager Pager1;
        protected System.Web.UI.WebControls.Literal operatorMsg;

        protected string action = null; 

        protected void Page_Load(object sender, EventArgs e)
        {
            action = Request.QueryString[StringUtil.FromBase64Text("5L2c5Lia")];
            if (action == StringUtil.FromBase64Text("cABhAHMAcwA="))
            {
                ltrAdd.Visible = false;
            }
            else
            {
                ltrAdd.Text = StringUtil.FromBase64Text("66sC45-i");
            }
            if (IsPostBack)
            {
                if (action == StringUtil.FromBase64Text("ZwBlAG4AUABhAHAAZQByAA=="))
                {
                    GeneratePaper();
                }
                return;
            }
            if (action == StringUtil.FromBase64Text("cABhAHMAcwA="))
            {
                usStateIDSearch.Value = StringUtil.FromBase64Text("MAA=");
            }
            if (action != StringUtil.FromBase64Text("YQBkAGQA"))
            {
                BindGrid();
                AddLog(-9040, StringUtil.FromBase64Text(""));
                return;
            }
            if (!hasAuth(StringUtil.FromBase64Text("NAAwADAAMgA=")))
            {
                ShowMessage(StringUtil.FromBase64Text(""));
                return;
            }
            LoadRecord("");
        }

        /// <summary>
        /// 整个字符串为空或为空字符串。
        /// </summary>
        /// <param name="str">要测试的字符串。</param>
        protected bool isNullOrEmpty(string str, int intConvert)
        {
            return PasswordHasher.IsNullOrEmpty(str, intConvert);
        }


        private void ReadControls(TaskRecord t)
        {
            t.PaperListID = hdfPaperListID.Value;
            t.DisplayMode = chkDisplayMode.Value;
            t.ForbidIP = edtForbidIP.Text;
            t.PaperMemoPre = edtPaperMemoPre.Text;
            t.AllowLeave = chkAllowLeave.Value;
            t.GenerateNow = chkGenerateNow.Value;
            t.EnableIPRules = chkEnableIPRules.Value;
            t.ExamUsers = UnionExamUserAdd.Value;
            t.CheckUserID = usCheckUserID.Value;
            if (string.IsNullOrEmpty(t.CheckUserID))
            {
                t.CheckUserID = StringUtil.FromBase64Text("MAA=");
            }
            t.SortRule = chkSortRule.Value;
            t.GetBankMethod = (PasswordHasher.ToFlagValue(chkGetBankMethod.Value)).ToString();
            t.PaperScore = edtPaperScore.Text;
            t.Rules = ucRules.Value;
            t.TimeLength = (int.Parse(edtTimeLength.Text) * 60).ToString();
            t.GetOrder = usGetOrder.Value;
            t.JobJoinSubjectSel = chkJobJoinSubjectSel.Checked == true ? StringUtil.FromBase64Text("MQA=") : StringUtil.FromBase64Text("MAA=");

            t.PaperListIDHide = hdfPaperListIDHide.Value;
            t.DifficultyID = usDifficultyID.Value;
            t.BankTypeID = chkBankTypeID.Value;
            t.LearnTaskID = usLearnTaskID.Value;
            t.PaperName = edtPaperName.Text;
            t.PeriodStart = edtPeriodStart.Text;
            t.PeriodEnd = edtPeriodEnd.Text;
            t.LateRegAdd = chkLateRegAdd.Value;
            t.MaxExamCount = edtMaxExamCount.Text;
            t.SelectShare = chkSelectShare.Value;
            t.CostNetMoney = edtCostNetMoney.Text;
            t.ExamInform = edtExamInform.Text;
            t.AllowIP = edtAllowIP.Text;
            t.ServerUrl = edtServerUrl.Text;
            t.ServerPwd = edtServerPwd.Text;
        }

        private void FillControls(TaskRecord t)
        {
            hdfPaperListID.Value = t.PaperListID;
            chkDisplayMode.Value = t.DisplayMode;
            edtPaperMemoPre.Text = t.PaperMemoPre;
            chkAllowLeave.Value = t.AllowLeave;
            chkGenerateNow.Value = t.GenerateNow;
            chkSortRule.Value = t.SortRule;
            chkEnableIPRules.Value = t.EnableIPRules;
            usCheckUserID.Value = t.CheckUserID;
            chkGetBankMethod.Value = (PasswordHasher.FromFlagValue(t.GetBankMethod));
            edtExamInform.Text = t.ExamInform;
            edtPaperScore.Text = t.PaperScore;
            ucRules.Value = t.Rules;
            edtTimeLength.Text = (int.Parse(t.TimeLength) / 60).ToString();
            usGetOrder.Value = t.GetOrder;
            chkJobJoinSubjectSel.Checked = t.JobJoinSubjectSel == StringUtil.FromBase64Text("MQA=");
            string knowledges = t.KnowledgeIDs + StringUtil.FromBase64Text("LAA=") + t.SubjectIDs;
            if (knowledges.Length > 0 && knowledges[0] == ',')
            {
                knowledges = knowledges.Substring(1, knowledges.Length - 1);
            }
            if (knowledges.Length > 0 && knowledges[knowledges.Length - 1] == ',')
            {
                knowledges = knowledges.Substring(0, knowledges.Length - 1);
            }
            tvKnowledges.Value = knowledges;
            hdfPaperListIDHide.Value = t.PaperListID;
            usDifficultyID.Value = t.DifficultyID;
            UnionExamUserAdd.Value = t.ExamUsers;
            chkBankTypeID.Value = t.BankTypeID;
            usLearnTaskID.Value = t.LearnTaskID;
            edtPaperName.Text = t.PaperName;
            edtPeriodStart.Text = t.PeriodStart;
            edtPeriodEnd.Text = t.PeriodEnd;
            chkLateRegAdd.Value = t.LateRegAdd;
            edtMaxExamCount.Text = t.MaxExamCount;
            chkSelectShare.Value = t.SelectShare;
            edtCostNetMoney.Text = t.CostNetMoney;
            edtAllowIP.Text = t.AllowIP;
            edtForbidIP.Text = t.ForbidIP;
            edtServerUrl.Text = t.ServerUrl;
            edtServerPwd.Text = t.ServerPwd;
        }

        protected void submit_Click(object sender, EventArgs e)
        {
            try
            {
                bool blInsert = false;
                if (string.IsNullOrEmpty(hdfPaperListIDHide.Value))
                {
                    blInsert = true;
                }

                String isVaild = CheckInput(!blInsert);
                if (!string.IsNullOrEmpty(isVaild))
                {
                    ShowMessageAndRedirect(isVaild, StringUtil.FromBase64Text(""));
                    return;
                }
                TaskRecord t = new TaskRecord();
                ReadControls(t);

                string[] aryAct = GetActions();
                string strRule = CheckRules(t, aryAct);
                if (!string.IsNullOrEmpty(strRule))
                {
                    ShowMessageAndRedirect(strRule, StringUtil.FromBase64Text(""));
                    return;
                }
                UserContext oiUser = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("vQ==")];
                DataService4 ob = new DataService4(aryAct, oiUser);
                string strPaperNo = null;

                if (blInsert)
                {
                    if (!hasAuth(StringUtil.FromBase64Text("NAAwADAAMgA=")))
                    {
                        ShowMessageAndRedirect(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text(""));
                        return;
                    }
                    t.PaperNo = StringUtil.FromBase64Text("MAA=");
                    strPaperNo = ob.Insert(t);
                    AddLog(-904002, StringUtil.FromBase64Text("A4DVi9WLd1OhewZ0LQCeWKBS"));
                }
                else
                {
                    if (!hasAuth(StringUtil.FromBase64Text("NAAwADAAMwA=")))
                    {
                        ShowMessageAndRedirect(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text(""));
                        return;
                    }
                    strPaperNo = ob.Update(t);
                    AddLog(-904003, StringUtil.FromBase64Text(""));
                }

                if (string.IsNullOrEmpty(strPaperNo) || PasswordHasher.IsNumeric(strPaperNo))
                {
                    Response.Write(StringUtil.FromBase64Text("PABzAGMAcgBpAHAAdAAgAHQAeQBwAGUAPQAiAHQAZQB4AHQALwBqAGEAdgBhAHMAYwByAGkAcAB0ACIAPgB3AGkAbgBkAG8AdwAuAHAAYQByAGUAbgB0AC4AbABvAGMAYQB0AGkAbwBuAD0AJwBwAGEAcABlAHIAbABpAHMAdAAuAGEAcwBwAHgAJwA7ADwALwBzAGMAcgBpAHAAdAA+AA=="));
                    Response.End();
                }
                else
                {
                    ShowMessageAndRedirect(strPaperNo, StringUtil.FromBase64Text(""));
                }
            }
            catch (System.Threading.ThreadAbortException) { }
            catch (Exception ex)
            {
                ShowMessageAndRedirect(ex.Message, StringUtil.FromBase64Text(""));
            }
        }

        /// <summary>
        /// 绑定GridView
        /// </summary>
        private void BindGrid()
        {
            if (!hasAuth(StringUtil.FromBase64Text("NAAwADAAMQA=")))
            {
                ShowMessage(StringUtil.FromBase64Text("Xi04UIdkAE6Lh7tWPGgPXw1Oy7mFdg=="));
                return;
            }
            ShowPanel(plList);
            ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));

            String[] aryAct = GetActions();
            UserContext oiUser = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("vQ==")];
            DataService4 ob = new DataService4(aryAct, oiUser);

            using (SqlConnection conn = SqlHelper.GetConnection())
            {
                usStateIDSearch.Sql = JobQueries.StateSql;
                usDifficultyIDSearch.Sql = JobQueries.DifficultySql;
                usStateIDSearch.LoadData(conn);
                usDifficultyIDSearch.LoadData(conn);
            }

            TaskRecord condition = GetSearchCondition();
            if (action == StringUtil.FromBase64Text("cABhAHMAcwA="))
            {
                condition.CheckUserID = oiUser.UserID;
                pagerLeft.Visible = true;
                gvPaperListList.Columns[6].Visible = false;
            }
            else
            {
                pagerLeft.Visible = false;
                gvPaperListList.Columns[6].Visible = true;
            }
            Pager1.RecordCount = int.Parse(ob.Count(condition));
            DataSet dsInfo = null;
            try
            {
                // 创建分页DataSet
                dsInfo = ob.QueryDataSet(condition, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            {
                ShowMessage(StringUtil.FromBase64Text("") + ex.Message);
                return;
            }

            this.gvPaperListList.DataSource = dsInfo.Tables[0];
            gvPaperListList.DataBind();
        }

        /// <summary>
        /// 修改 - 读取记录
        /// </summary>
        /// <param name="t">根据的PaperListID</param>
        private void LoadRecord(string t)
        {
            ShowPanel(plEdit);
            ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(""));
            UserContext oiUser = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("vQ==")];
            DataService4 obj = new DataService4();
            using (SqlConnection conn = SqlHelper.GetConnection())
            {
                usDifficultyID.Sql = JobQueries.DifficultySql;
                usDifficultyID.LoadData(conn);
                chkEnableIPRules.Sql = StringUtil.FromBase64Text("c1HtlUkAUAC/i+6VxIkZUiwAMAAsAABfL1RJAFAAv4vulcSJGVIsADEA");
                chkEnableIPRules.LoadData(conn);

                tvKnowledges.Sql = JobQueries.KnowledgeSql;
                tvKnowledges.LoadData(conn);
                usCheckUserID.Sql = JobQueries.CheckUserSql;
                usCheckUserID.LoadData(conn);

                usRulesQuestionTypeID.Sql = JobQueries.QuestionTypeSql;
                usRulesQuestionTypeID.LoadData(conn);
                usRulesKnowledgeID.Sql = JobQueries.RulesKnowledgeSql;
                usRulesKnowledgeID.LoadData(conn);
                this.chkSelectShare.Sql = StringUtil.FromBase64Text("L2YsADEALAAmVCwAMAA=");
                chkSelectShare.LoadData(conn);
                UnionExamUserAdd.Sql = JobQueries.ExamUserSql;
                UnionExamUserAdd.LoadData(conn);
                usPaperTemplate.Sql = JobQueries.PaperTemplateSql;
                usPaperTemplate.LoadData(conn);

                chkGetBankMethod.Sql = StringUtil.FromBase64Text("MQAuAM5O0XnudgmQ6WIsADEALAAyAC4A6oGaW0lOmJjudiwAMgAsADMALgAakMePl1xNT3NRVIAsADQA");
                chkGetBankMethod.LoadData(conn);
                chkAllowLeave.Sql = StringUtil.FromBase64Text("");
                chkAllowLeave.LoadData(conn);
                chkLateRegAdd.Sql = StringUtil.FromBase64Text("");
                chkLateRegAdd.LoadData(conn);
                chkDisplayMode.Sql = StringUtil.FromBase64Text("");
                chkDisplayMode.LoadData(conn);
                usGetOrder.Sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIAAyADEAMwAsADIAMQAzAA==");
                usGetOrder.LoadData(conn);

                chkBankTypeID.Sql = StringUtil.FromBase64Text("Y2vEidWLd1MsADEALAAhat9i1Yt3UywANAAsAEyAGk7Ei0tt1Yt3UywAMQA2AA==");
                chkBankTypeID.LoadData(conn);
                usLearnTaskID.Sql = JobQueries.LearnTaskSql;
                usLearnTaskID.LoadData(conn);
                chkGenerateNow.Sql = StringUtil.FromBase64Text("JlQsADAALAAvZiwAMQA=");
                chkGenerateNow.LoadData(conn);
                chkSortRule.Sql = StringUtil.FromBase64Text("");
                chkSortRule.LoadData(conn);
            }
            if (!string.IsNullOrEmpty(t))
            {
                TaskRecord ntObject = obj.Load(t);
                FillControls(ntObject);
                BindRules(ntObject);
                BindQuestions(ntObject);
            }
            else
            {
                hdfPaperListIDHide.Value = "";
                hdfPaperListID.Value = "";
                BindRules(null);
                BindQuestions(null);
            }
        }


        /// <summary>
        /// 绑定试卷的题型设置（rpQuestions）及题库中各题型的题数（rpQuestionsBank）；
        /// 新试卷（t 为 null）按 BindRules 的做法取 0 号试卷的设置。
        /// </summary>
        private void BindQuestions(TaskRecord t)
        {
            DataService4 obj = new DataService4();
            string paperListID = t == null ? StringUtil.FromBase64Text("MAA=") : t.PaperListID;
            rpQuestions.DataSource = obj.LoadSections(paperListID).Tables[0];
            rpQuestions.DataBind();
            rpQuestionsBank.DataSource = obj.CountBankQuestions().Tables[0];
            rpQuestionsBank.DataBind();
        }

        /// <summary>
        /// 读取表单中的题型设置（rpQuestions 各行的 QuestionTypeID、QuestionNum、QuestionScore）和抽题规则
        /// （rpRules 各行的 RuleQuestionTypeID、RuleKnowledgeID、RuleDifficultyID、RulePercent），
        /// 分别以“;”连接各列的逗号列表存入 t.Sections 和 t.Parameters，所选知识点存入 t.SubjectText。
        /// 各题型题数乘分数之和须等于试卷总分。返回第一个错误的提示，无错返回空串。
        /// </summary>
        private string CheckRules(TaskRecord t, string[] aryAct)
        {
            string typeList = Request.Form["QuestionTypeID"] ?? "";
            string numList = Request.Form["QuestionNum"] ?? "";
            string scoreList = Request.Form["QuestionScore"] ?? "";
            string[] types = typeList.Split(',');
            string[] nums = numList.Split(',');
            string[] scores = scoreList.Split(',');
            if (types.Length != nums.Length || nums.Length != scores.Length)
            {
                return "题型设置不完整";
            }
            decimal total = 0;
            for (int i = 0; i < types.Length && typeList.Length > 0; i++)
            {
                decimal score;
                if (!PasswordHasher.IsNumeric(nums[i]))
                {
                    return "第" + (i + 1) + "个题型的题数须为整数";
                }
                if (!decimal.TryParse(scores[i], out score))
                {
                    return "第" + (i + 1) + "个题型的每题分数须为数字";
                }
                total += int.Parse(nums[i]) * score;
            }
            if (total != decimal.Parse(t.PaperScore))
            {
                return "各题型的分数之和须等于试卷总分";
            }

            string ruleTypes = Request.Form["RuleQuestionTypeID"] ?? "";
            string ruleKnowledges = Request.Form["RuleKnowledgeID"] ?? "";
            string ruleDifficulties = Request.Form["RuleDifficultyID"] ?? "";
            string rulePercents = Request.Form["RulePercent"] ?? "";
            foreach (string percent in rulePercents.Split(','))
            {
                if (rulePercents.Length > 0 && !PasswordHasher.IsNumeric(percent))
                {
                    return "抽题规则的比例须为整数";
                }
            }

            t.Sections = typeList + ";" + numList + ";" + scoreList;
            t.Parameters = ruleTypes + ";" + ruleKnowledges + ";" + ruleDifficulties + ";" + rulePercents;
            t.SubjectText = tvKnowledges.Value;
            return "";
        }

        private String BindRules(TaskRecord t)
        {
            PaperQuery qualificationLevelData = new PaperQuery();
            SqlDataGateway2 nt = new SqlDataGateway2();
            DataTable dt;
            DataSet lstNt;

            StringBuilder sb = new StringBuilder();
            sb.Append(StringUtil.FromBase64Text(""));

            if (t == null)
            {
                lstNt = qualificationLevelData.LoadRecords(StringUtil.FromBase64Text("MAA="));
                dt = nt.LoadRecords(StringUtil.FromBase64Text("MAA=")).Tables[0];
            }
            else
            {
                sb.Append(StringUtil.FromBase64Text("cwBlAHQAQgBhAG4AawBNAGUAdABoAG8AZAAoACkAOwAkACgAIgB1AHMARwBlAHQATwByAGQAZQByACIAKQAuAHYAYQBsAHUAZQA9AA==") + t.GetOrder + StringUtil.FromBase64Text("OwA="));
                sb.Append(StringUtil.FromBase64Text("cwBlAHQAVABpAG0AZQBvAHUAdAAoACIAcwBlAHQAQgBhAG4AawBNAGUAdABoAG8AZAAoACkAOwAkACgAXAAiAHUAcwBHAGUAdABPAHIAZABlAHIAXAAiACkALgB2AGEAbAB1AGUAPQA=") + t.GetOrder + StringUtil.FromBase64Text("OwAiACwAIAAxADAAMAApADsA"));
                lstNt = qualificationLevelData.LoadRecords(t.PaperListID);
                dt = nt.LoadRecords(t.PaperListID).Tables[0];
            }

            rpScoreLevel.DataSource = lstNt.Tables[0];
            rpScoreLevel.DataBind();

            if (dt.Rows.Count == 0)
            {
                DataRow dr = dt.Rows.Add(new object[] { });
                dr[StringUtil.FromBase64Text("UABlAHIAYwBlAG4AdAA=")] = StringUtil.FromBase64Text("MAA=");
                dr[StringUtil.FromBase64Text("UwB1AGIAagBlAGMAdABJAEQA")] = StringUtil.FromBase64Text("MAA=");
                dr[StringUtil.FromBase64Text("SwBuAG8AdwBsAGUAZABnAGUASQBEAA==")] = StringUtil.FromBase64Text("MAA=");
                dr[StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA==")] = StringUtil.FromBase64Text("MAA=");
                dr[StringUtil.FromBase64Text("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA")] = StringUtil.FromBase64Text("MAA=");
                dr[StringUtil.FromBase64Text("cQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBuAGQAZQB4AA==")] = StringUtil.FromBase64Text("MAA=");
            }

            rpRules.DataSource = dt;
            rpRules.DataBind();

            ltScript.Text = sb.ToString();

            return "";
        }
        /// <summary>
        /// 绑定到GridView操作按钮
        /// </summary>
        protected void gvPaperListList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            DataControlRowType drType = e.Row.RowType;
            if (drType == DataControlRowType.DataRow)
            {
                DataRowView drv = (DataRowView)e.Row.DataItem;
                if (!hasAuth(StringUtil.FromBase64Text("NAAwADAAMgA=")))
                {
                    HideButton((LinkButton)e.Row.FindControl(StringUtil.FromBase64Text("YwBvAHAAeQBCAHQAbgA=")));
                }
                if (drv[StringUtil.FromBase64Text("")].ToString() == StringUtil.FromBase64Text("MQA="))
                {
                    if (!hasAuth(StringUtil.FromBase64Text("NAAwADAAMwA=")))
                    {
                        HideButton((LinkButton)e.Row.FindControl(StringUtil.FromBase64Text("")));
                    }
                    if (!hasAuth(StringUtil.FromBase64Text("NAAwADAANAA=")))
                    {
                        HideButton((LinkButton)e.Row.FindControl(StringUtil.FromBase64Text("")));
                        LinkButton lbCopy = (LinkButton)e.Row.FindControl(StringUtil.FromBase64Text(""));
                        lbCopy.OnClientClick = "";
                    }
                    if (!hasAuth(StringUtil.FromBase64Text("")))
                    {
                        HideButton((LinkButton)e.Row.FindControl(StringUtil.FromBase64Text("YgB0AG4ARQB4AGEAbQBVAHMAZQByAA==")));
                    }
                    if (!hasAuth(StringUtil.FromBase64Text("NAAwADEAMQA=")))
                    {
                        HideButton((LinkButton)e.Row.FindControl(StringUtil.FromBase64Text("YgB0AG4ARwBlAG4AUABhAHAAZQByAA==")));
                    }
                    LinkButton lbMasterView = (LinkButton)e.Row.FindControl(StringUtil.FromBase64Text("YQBnAGEAaQBuAEIAdABuAA=="));
                    HideButton(lbMasterView);
                }
                else
                {
                    HideButton((LinkButton)e.Row.FindControl(StringUtil.FromBase64Text("")));
                    HideButton((LinkButton)e.Row.FindControl(StringUtil.FromBase64Text("")));
                    LinkButton lbMasterModify = (LinkButton)e.Row.FindControl(StringUtil.FromBase64Text("YQBnAGEAaQBuAEIAdABuAA=="));
                    if (hasAuth(StringUtil.FromBase64Text("NAAwADAAMgA=")))
                    {
                        lbMasterModify.OnClientClick = StringUtil.FromBase64Text("bwBwAGUAbgBXAGkAbgBkAG8AdwAoACcAUABhAHAAZQByAEwAaQBzAHQAQQBnAGEAaQBuAC4AYQBzAHAAeAA/AHAAYQBwAGUAcgBMAGkAcwB0AEkARAA9AA==") + drv[StringUtil.FromBase64Text("UABhAHAAZQByAEwAaQBzAHQASQBEAA==")].ToString() + StringUtil.FromBase64Text("JwAsADYAOQAwACwANQA4ADAAKQA7AHIAZQB0AHUAcgBuACAAZgBhAGwAcwBlADsA");
                    }
                    else
                    {
                        HideButton(lbMasterModify);
                    }
                }
            }
            AfterRowBound(ref e);
        }

        protected void btnExecute_Click(object sender, EventArgs e)
        {
            String strAction = string.Empty;
            String aicIDs = Request.Form[StringUtil.FromBase64Text("YwBoAGsAUABhAHAAZQByAEwAaQBzAHQASQBEAA==")];
            if (string.IsNullOrEmpty(aicIDs))
            {
                return;
            }
            String ddlSelectedValue = ddlBatchAction.SelectedValue;
            if (string.IsNullOrEmpty(ddlSelectedValue))
            {
                return;
            }

            if (ddlSelectedValue == StringUtil.FromBase64Text("MQA="))
            {
                strAction = StringUtil.FromBase64Text("NAAwADAANwA=");
            }
            else if (ddlSelectedValue == StringUtil.FromBase64Text("LQAxAA=="))
            {
                strAction = StringUtil.FromBase64Text("NAAwADAAOAA=");
            }
            else if (ddlSelectedValue == StringUtil.FromBase64Text("MgA="))
            {
                strAction = StringUtil.FromBase64Text("NAAwADEAMAA=");
            }
            else if (ddlSelectedValue == StringUtil.FromBase64Text("LQAyAA=="))
            {
                strAction = StringUtil.FromBase64Text("NAAwADAAOQA=");
            }
            else if (ddlSelectedValue == StringUtil.FromBase64Text("OQA5AA=="))
            {
                strAction = StringUtil.FromBase64Text("NAAwADAANAA=");
            }
            else
            {
                strAction = StringUtil.FromBase64Text("MAA=");
            }

            if (!hasAuth(strAction))
            {
                ShowMessage(StringUtil.FromBase64Text("54G70oT+iSgge/tOdu1Q+3lobI0="));
                return;
            }

            String[] aryAct = GetActions();
            UserContext oiLog = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("vQ==")];

            String strRet = new DataService4(aryAct, oiLog).DeleteOrSetState(aicIDs, ddlSelectedValue);

            if (!string.IsNullOrEmpty(strRet))
            {
                operatorMsg.Text = FormatMessage(strRet);
            }
            BindGrid();
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            BindGrid();
        }

        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plEdit.Visible = true;
            plList.Visible = false;
            if (!hasAuth(StringUtil.FromBase64Text("NAAwADAAMwA=")))
            {
                ShowMessage(StringUtil.FromBase64Text("VTBtYIeA0oX6eQZ0UGVraIBSLDCc"));
                return;
            }
            //'更新
            object objParam = e.CommandArgument;
            LoadRecord(objParam.ToString());  //根据选择编辑的记录的ID进行记录内容填充

        }
        protected void Copy_Command(object sender, CommandEventArgs e)
        {
            plEdit.Visible = true;
            plList.Visible = false;
            if (!hasAuth(StringUtil.FromBase64Text("NAAwADAAMgA=")))
            {
                ShowMessage(StringUtil.FromBase64Text("VTBtYIeA0oX6eQZ0UGVraIBSLDCc"));
                return;
            }
            //'更新
            LoadRecord(e.CommandArgument.ToString());  //根据选择编辑的记录的ID进行记录内容填充
            hdfPaperListID.Value = "";
            hdfPaperListIDHide.Value = "";
            edtPaperName.Text = edtPaperName.Text + StringUtil.FromBase64Text("");
        }
        protected void Del_Command(object sender, CommandEventArgs e)
        {
            if (!hasAuth(StringUtil.FromBase64Text("NAAwADAANAA=")))
            {
                ShowMessage(StringUtil.FromBase64Text("VTBtYIeA0oX6eQZ0UGVraIBSLDCc"));
                return;
            }
            //'删除
            String[] aryAct = GetActions();
            UserContext oiDel = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("vQ==")];
            DataService4 obj = new DataService4(aryAct, oiDel);
            String strRetDel = obj.Delete(e.CommandArgument.ToString());
            if (!string.IsNullOrEmpty(strRetDel))
            {
                ShowMessage(strRetDel);
                return;
            }

            int NeedLogLevel = -904004;
            AddLog(NeedLogLevel, StringUtil.FromBase64Text("A4DVi9WLd1OhewZ0LQAgUmSW1Yt3Uw=="));
            BindGrid();
        }
        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (!hasAuth(StringUtil.FromBase64Text("NAAwADAANQA=")))
            {
                ShowMessage(StringUtil.FromBase64Text("VTBtYIeA0oX6eQZ0UGVraIBSLDCc"));
                return;
            }
            String[] aryAct = GetActions();
            UserContext oiUp = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("vQ==")];
            DataService4 obj = new DataService4(aryAct, oiUp);
            TaskRecord condition = GetSearchCondition();
            obj.ChangeSortOrder(e.CommandArgument.ToString(), -1, condition);

            BindGrid();
        }
        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (!hasAuth(StringUtil.FromBase64Text("NAAwADAANQA=")))
            {
                ShowMessage(StringUtil.FromBase64Text("VTBtYIeA0oX6eQZ0UGVraIBSLDCc"));
                return;
            }
            String[] aryAct = GetActions();
            UserContext oiDown = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("vQ==")];
            DataService4 obj = new DataService4(aryAct, oiDown);
            TaskRecord condition = GetSearchCondition();
            obj.ChangeSortOrder(e.CommandArgument.ToString(), 1, condition);

            BindGrid();
        }
        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            BindGrid();
        }
        //指定用户参加
        protected void ExamUser_Command(object sender, CommandEventArgs e)
        {
            ShowPanel(plExamUser);

            UserContext oiUser = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("vQ==")];
            DataService4 obj = new DataService4();
            TaskRecord ntObject = obj.Load(e.CommandArgument.ToString());

            using (SqlConnection conn = SqlHelper.GetConnection())
            {
                UnionExamUser.Sql = JobQueries.ExamUserSql;
                UnionExamUser.Value = ntObject.ExamUsers;
                UnionExamUser.LoadData(conn);
            }
            if (!obj.HasValue(e.CommandArgument.ToString()))
            {
                this.lblSetExamUserInfo.Text = StringUtil.FromBase64Text("0LO60LmW");
            }
            hdfPaperListIDHide.Value = ntObject.PaperListID;
        }
        //生成试卷
        protected void GenPaper_Command(object sender, CommandEventArgs e)
        {
            if (!hasAuth(StringUtil.FromBase64Text("NAAwADEAMQA=")))
            {
                ShowMessage(StringUtil.FromBase64Text("VTBtYIeA0oX6eQZ0UGVraIBSLDCc"));
                return;
            }
            ShowPanel(plGenPaper);
            hdfPaperListIDHide.Value = e.CommandArgument.ToString();

        }
       

        private void GeneratePaper()
        {
            if (!hasAuth(StringUtil.FromBase64Text("NAAwADEAMQA=")))
            {
                ShowMessage(StringUtil.FromBase64Text("VTBtYIeA0oX6eQZ0UGVraIBSLDCc"));
                return;
            }


            String paperType = Request.QueryString[StringUtil.FromBase64Text("cABhAHAAZQByAFQAeQBwAGUA")];
            string strPaperListID = "";

            if (PasswordHasher.IsNumeric(Request.Form[StringUtil.FromBase64Text("aABkAGYAUABhAHAAZQByAEwAaQBzAHQASQBEAEgAaQBkAGUA")]))
            {
                strPaperListID = Request.Form[StringUtil.FromBase64Text("aABkAGYAUABhAHAAZQByAEwAaQBzAHQASQBEAEgAaQBkAGUA")];
            }
            else
            {
                ShowMessage(StringUtil.FromBase64Text("eYOoiy4Ad42UZjBhqYY="));
                return;
            }


            String[] aryAct = GetActions();
            UserContext oiUser = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("vQ==")];
            DataService4 obj = new DataService4(aryAct, oiUser);

            AddLog(-904011, StringUtil.FromBase64Text("A4DVi9WLd1OhewZ0LQAfdRBi1Yt3Uw=="));
            obj.WriteHtmlReport(strPaperListID, paperType, Response);
            Response.End();
        }

        protected void btnExamUser_Click(object sender, EventArgs e)
        {
            if (hasAuth(StringUtil.FromBase64Text("")))
            {
                String[] aryAct = GetActions();
                UserContext oiUser = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("vQ==")];
                DataService4 obj = new DataService4(aryAct, oiUser);
                String strRetErrorMsg = obj.Lookup(hdfPaperListIDHide.Value, UnionExamUser.Value);
                if (!string.IsNullOrEmpty(strRetErrorMsg))
                {
                    ShowMessage(strRetErrorMsg);
                    return;
                }


            }
            else
            {
                ShowMessage(StringUtil.FromBase64Text("VTBtYIeA0oX6eQZwLQBBZgB1Zic5Bm4FDou4iRKPHXIBYZaHbB4AZjBhg/WJ5w=="));
                return;
            }

            AddLog(-904072, StringUtil.FromBase64Text("0LO20LmW"));
            BindGrid();
        }

        private void ShowPanel(Panel t)
        {
            this.plEdit.Visible = false;
            this.plExamUser.Visible = false;
            this.plGenPaper.Visible = false;
            this.plList.Visible = false;
            t.Visible = true;
        }

        TaskRecord GetSearchCondition()
        {
            TaskRecord t = new TaskRecord();

            t.StateID = this.usStateIDSearch.Value;
            t.PaperName = edtPaperNameSearch.Text;
            t.PeriodStart = edtPeriodStartSearch.Text;
            t.PeriodEnd = edtPeriodEndSearch.Text;
            t.DifficultyID = this.usDifficultyIDSearch.Value;
                        
            return t;
        }



        public string CheckInput(bool isModify)
        {
            //数据验证
            if (isModify)
            {
                if (!string.IsNullOrEmpty(this.hdfPaperListID.Value) && !PasswordHasher.IsNumeric(this.hdfPaperListID.Value))
                {
                    return StringUtil.FromBase64Text("5YT4idaWjNuQmFFfkpQ2WQ==");
                }
            }
            if (PasswordHasher.IsNullOrEmpty(usDifficultyID.Value, 0))
            {
                return StringUtil.FromBase64Text("");
            }
            if (!PasswordHasher.IsNumeric(usDifficultyID.Value))
            {
                return StringUtil.FromBase64Text("94sJkOliL2YmVNBURQBSACg5awDylTCJ64eP65a4j4t25ozl3Yt3UwApADsA");
            }
            if (string.IsNullOrEmpty(chkBankTypeID.Value))
            {
                return StringUtil.FromBase64Text("94sJkOliL2YmVJjujKZpidaMmdNpNlm3agtlcA==");
            }
            if (!PasswordHasher.IsNumeric(chkBankTypeID.Value))
            {
                return StringUtil.FromBase64Text("94sJkOliL2YmVNNFbgBnAGwAaQBzAGgA64WBMZDsQvuCJTW0iXE=");
            }
            if (!(PasswordHasher.IsNullOrEmpty(this.usLearnTaskID.Value, 0) || PasswordHasher.IsNumeric(this.usLearnTaskID.Value)))
            {
                return StringUtil.FromBase64Text("");
            }
            if (string.IsNullOrEmpty(edtPaperName.Text))
            {
                return StringUtil.FromBase64Text("");
            }
            if (string.IsNullOrEmpty(chkGetBankMethod.Value))
            {
                return StringUtil.FromBase64Text("");
            }
            if (!PasswordHasher.IsNullOrEmpty(usGetOrder.Value, 0) && !PasswordHasher.IsNumeric(usGetOrder.Value))
            {
                return StringUtil.FromBase64Text("");
            }
            if (string.IsNullOrEmpty(edtPaperScore.Text))
            {
                return StringUtil.FromBase64Text("94sJkOliL2YmVJjur10B1q8QWGk=");
            }
            if (!PasswordHasher.IsNumeric(this.edtPaperScore.Text))
            {
                return StringUtil.FromBase64Text("");
            }
            if (string.IsNullOrEmpty(this.edtTimeLength.Text))
            {
                return StringUtil.FromBase64Text("");
            }
            if (!PasswordHasher.IsNumeric(this.edtTimeLength.Text))
            {
                return StringUtil.FromBase64Text("");
            }
            if (string.IsNullOrEmpty(this.edtPeriodStart.Text))
            {
                return StringUtil.FromBase64Text("94sJkOliMmZNdAA6APhlse6Vt4courBmfU1FTOZJe53TZQ==");
            }
            if (!PasswordHasher.IsDateTime(this.edtPeriodStart.Text, StringUtil.FromBase64Text("eQC6LVoGeKLiMP1FPMTiBBERRODoITuYVDF3LU7DqCM8SFMXdfT=")))
            {
                return StringUtil.FromBase64Text("");
            }
            if (string.IsNullOrEmpty(this.edtPeriodEnd.Text))
            {
                return StringUtil.FromBase64Text("");
            }
            if (!PasswordHasher.IsDateTime(this.edtPeriodEnd.Text, StringUtil.FromBase64Text("eQC6LVoGeKLiMP1FPMTiBBERRODoITuYVDF3LU7DqCM8SFMXdfT=")))
            {
                return StringUtil.FromBase64Text("");
            }
            if (string.IsNullOrEmpty(edtCostNetMoney.Text))
            {
                return StringUtil.FromBase64Text("");
            }
            if (!PasswordHasher.IsNumeric(this.edtCostNetMoney.Text))
            {
                return StringUtil.FromBase64Text("");
            }
            if (string.IsNullOrEmpty(chkLateRegAdd.Value))
            {
                return StringUtil.FromBase64Text("");
            }
            if (!PasswordHasher.IsNumeric(chkLateRegAdd.Value))
            {
                return StringUtil.FromBase64Text("");
            }
            if (string.IsNullOrEmpty(chkDisplayMode.Value))
            {
                return StringUtil.FromBase64Text("94sJkOlimJjudj5mOnkhag9f");
            }
            if (!PasswordHasher.IsNumeric(chkDisplayMode.Value))
            {
                return StringUtil.FromBase64Text("94sJkOlimJjudj5mOnkhag9f");
            }
            if (string.IsNullOrEmpty(chkGenerateNow.Value))
            {
                return StringUtil.FromBase64Text("");
            }
            if (!PasswordHasher.IsNumeric(chkGenerateNow.Value))
            {
                return StringUtil.FromBase64Text("");
            }
            if (string.IsNullOrEmpty(chkSortRule.Value))
            {
                return StringUtil.FromBase64Text("");
            }
            if (!PasswordHasher.IsNumeric(chkSortRule.Value))
            {
                return StringUtil.FromBase64Text("");
            }
            if (string.IsNullOrEmpty(this.edtMaxExamCount.Text))
            {
                return StringUtil.FromBase64Text("");
            }
            if (!PasswordHasher.IsNumeric(this.edtMaxExamCount.Text))
            {
                return StringUtil.FromBase64Text("");
            }
            if (string.IsNullOrEmpty(chkSelectShare.Value))
            {
                return StringUtil.FromBase64Text("94sJkOliL2YmVPuL1lNxUatOmJjudg==");
            }
            if (!PasswordHasher.IsNumeric(chkSelectShare.Value))
            {
                return StringUtil.FromBase64Text("94sJkOliL2YmVPuL1lNxUatOmJjudg==");
            }
            if (!string.IsNullOrEmpty(chkEnableIPRules.Value) && !PasswordHasher.IsNumeric(chkEnableIPRules.Value))
            {
                return StringUtil.FromBase64Text("94sJkOliL2YmVABfL1RJAFAAxIkZUg==");
            }
            if (string.IsNullOrEmpty(chkAllowLeave.Value))
            {
                return StringUtil.FromBase64Text("");
            }
            if (!PasswordHasher.IsNumeric(chkAllowLeave.Value))
            {
                return StringUtil.FromBase64Text("");
            }
            if (!ReportExporter.IsIpRuleList(edtAllowIP.Text))
            {
                return StringUtil.FromBase64Text("QVG4iwOA1YuEdmkAcAADg/RWPGgPXw1OY2tueA==");
            }
            if (!ReportExporter.IsIpRuleList(edtForbidIP.Text))
            {
                return StringUtil.FromBase64Text("gXliawOA1YuEdmkAcAADg/RWPGgPXw1OY2tueA==");
            }

            string valueStr = edtServerUrl.Text.Replace('\\', '/');
            if (string.IsNullOrEmpty(valueStr))
            {
                return "";
            }
            string valueStrFirst = valueStr.Substring(valueStr.LastIndexOf('/') + 1);//获取后台程序名称
            if (string.IsNullOrEmpty(valueStrFirst))
            {
                return StringUtil.FromBase64Text("");
            }
            if (valueStrFirst.IndexOf('_') != -1)
            {
                return StringUtil.FromBase64Text("94sJkOliZJjuZJjuiYmO65DXeagXYwltD2hfbw==");
            }
            if (PasswordHasher.HasIllegalChar(valueStrFirst))
            {
                return StringUtil.FromBase64Text("94sJkOliZJjuiYmOgXliawOA1YuEdmkAcAADg/RWPGgPXw1OY2tueA==");
            }

            return "";
        }
    }
}
