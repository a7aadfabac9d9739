using System;
using System.Data;
using System.Configuration;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using PrilaRo.BLL.Base;
using App.MarkupPages;
using ExamMarking;
using Models;

namespace PrilaRo.Web.Study
{
    public class LearnTaskUser : SessionCheckPage
    {
        protected HtmlForm form1;
        protected Literal ltrAdd;
        protected HiddenField hdfLearnTaskUserIDHide;
        protected Panel validatorSummary;
        protected Panel plList;
        protected TextBox edtUserIDSearch;
        protected TextBox edtLearnTaskNameSearch;
        protected TextBox edtTimeCostSearch;
        protected TextBox edtTimeCostEnd;
        protected Button btnSearch;
        protected GridView gvLearnTaskUserList;
        protected DropDownList ddlBatchAction;
        protected Button btnExecute;
        protected CommUI.Pager Pager1;
        protected Panel plExperience;
        protected Literal ltExperience;
        protected Literal operatorMsg;

        protected void Page_Load(object sender, EventArgs e)
        {
            string action = Request.QueryString["action"];

            if (IsPostBack)
            {
                return;
            }

            if (action == "add")
            {
                LoadExperience();

                ltrAdd.Text = "添加学习任务";
                return;
            }

            ltrAdd.Text = StringUtil.FromBase64Text("KHU3YmZbYE77TqFS");
            LoadListData();
        }

        private void LoadExperience()
        {
            if (!HasRight(StringUtil.FromBase64Text("MwA1ADEAMQA=")))
            {
                ErrorMsg("您没有权限访问该页面!");
                return;
            }

            RecordAccess(-903511, "");
            ShowPanel(plExperience);

            String learnTaskUserId = Request.QueryString[StringUtil.FromBase64Text("bABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQA")];

            string[] sitePaths = GetSitePaths();
            UserContext userContext = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + BSPConstant.CurrentUserRight];

            TaskDataAccess taskDataAccess = new TaskDataAccess(sitePaths, userContext);

            CourseInfo2 taskRequest = taskDataAccess.Load(learnTaskUserId);

            ltExperience.Text = HttpUtility.HtmlEncode(taskRequest.Experience);
        }

        private void LoadListData()
        {
            if (!HasRight(StringUtil.FromBase64Text("MwA1ADAAMQA=")))
            {
                ErrorMsg("您没有权限访问该页面!");
                return;
            }

            RecordAccess(-903501, "");
            ShowPanel(plList);

            ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), GetScript(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));

            string[] sitePaths = GetSitePaths();
            UserContext userContext = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + BSPConstant.CurrentUserRight];

            TaskDataAccess taskDataAccess = new TaskDataAccess(sitePaths, userContext);

            CourseInfo2 condition = GetSearchCondition();

            Pager1.RecordCount = int.Parse(taskDataAccess.Count(condition));


            DataSet ds = null;
            try
            {
                ds = taskDataAccess.QueryTaskPage(condition, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            {
                ErrorMsg("加载数据出错:" + ex.Message);
                return;
            }

            gvLearnTaskUserList.DataSource = ds.Tables[0];

            gvLearnTaskUserList.DataBind();
        }

        protected void gvLearnTaskUserList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                bool canReview = HasRight(StringUtil.FromBase64Text("MwA1ADAANAA="));

                if (!canReview)
                {
                    HideButton((LinkButton)e.Row.FindControl("hlkReview"));
                }
            }
            ApplyRowHighlight(ref e);
        }

        protected void btnExecute_Click(object sender, EventArgs e)
        {
            NameValueCollection coll = Request.Form;


            String ids = coll[StringUtil.FromBase64Text("YwBoAGsATABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQA")];

            if (string.IsNullOrEmpty(ids))
            {
                return;
            }

            string action = ddlBatchAction.SelectedValue;

            if (string.IsNullOrEmpty(action))
            {
                return;
            }

            string rightCode;
            if (action == StringUtil.FromBase64Text("MQA="))
            {
                rightCode = "";
            }
            else if (action == StringUtil.FromBase64Text("LQAxAA=="))
            {
                rightCode = StringUtil.FromBase64Text("MwA1ADAAOAA=");
            }
            else if (action == StringUtil.FromBase64Text("MgA="))
            {
                rightCode = StringUtil.FromBase64Text("MwA1ADEAMAA=");
            }
            else if (action == StringUtil.FromBase64Text("LQAyAA=="))
            {
                rightCode = StringUtil.FromBase64Text("MwA1ADAAOQA=");
            }
            else if (action == StringUtil.FromBase64Text("OQA5AA=="))
            {
                rightCode = StringUtil.FromBase64Text("MwA1ADAANAA=");
            }
            else
            {
                rightCode = StringUtil.FromBase64Text("MAA=");
            }

            if (!HasRight(rightCode))
            {
                ErrorMsg("您没有权限操作该记录!");
                return;
            }

            string[] sitePaths = GetSitePaths();
            UserContext userContext = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + BSPConstant.CurrentUserRight];

            TaskDataAccess taskDataAccess = new TaskDataAccess(sitePaths, userContext);

            string strError = taskDataAccess.DeleteOrSetState(ids, action);

            if (!string.IsNullOrEmpty(strError))
            {
                operatorMsg.Text = FormatOperatorMessage(strError);
            }

            LoadListData();
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            LoadListData();
        }

        protected void Del_Command(object sender, CommandEventArgs e)
        {

            bool canDelete = HasRight(StringUtil.FromBase64Text("MwA1ADAANAA="));

            if (!canDelete)
            {
                ErrorMsg("您没有权限操作该记录!");
                return;
            }

            string[] sitePaths = GetSitePaths();
            UserContext userContext = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + BSPConstant.CurrentUserRight];

            TaskDataAccess taskDataAccess = new TaskDataAccess(sitePaths, userContext);

            string errorMsg = taskDataAccess.Delete(e.CommandArgument.ToString());

            if (!string.IsNullOrEmpty(errorMsg))
            {
                ErrorMsg(errorMsg);
                return;
            }

            LoadListData();
        }

        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            LoadListData();
        }

        private void ShowPanel(Panel panel)
        {
            plExperience.Visible = false;
            plList.Visible = false;
            panel.Visible = true;
        }

        private CourseInfo2 GetSearchCondition()
        {
            CourseInfo2 condition = new CourseInfo2();
            condition.UserID = this.edtUserIDSearch.Text;
            condition.LearnTaskName = this.edtLearnTaskNameSearch.Text;
            condition.TimeCostFrom = this.edtTimeCostSearch.Text;
            condition.TimeCostTo = edtTimeCostEnd.Text;

            return condition;
        }

    }
}
