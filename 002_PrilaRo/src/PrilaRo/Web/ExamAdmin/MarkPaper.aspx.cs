using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using App.Data2;
using App.MarkupPages;
using ExamMarking;
using Models;
namespace PrilaRo.Web.ExamAdmin
{
    public class MarkPaper : SessionCheckPage
    {
        private DataTable dtStandTypes;
        protected string[] configArray;
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected Panel plMark;
        protected HiddenField hdfExamUserID;
        protected Repeater rpTypes;
        protected Button btnMark;
        protected Button btnCanelMark;
        protected Panel plList;
        protected CommUI.UnionSelect usUserIDSearch;
        protected TextBox edtPaperNameSearch;
        protected TextBox edtStartTimeSearch;
        protected TextBox edtStartTimeEnd;
        protected Button btnSearch;
        protected GridView gvExamUserList;
        protected CommUI.Pager Pager1;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!HasRight(StringUtil.FromBase64Text("MQAxADIA")))
            {
                ShowInfo("");
                return;
            }
            if (!IsPostBack)
            {
                ExamUserBind();
            }
        }
        private void ExamUserBind()
        {
            if (!HasRight(StringUtil.FromBase64Text("MQAxADIA")))
            {
                ShowInfo("");
                return;
            }
            RecordAccess(-9112, "");
            plMark.Visible = false;
            plList.Visible = true;
            Page.ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));
            configArray = GetConfigArray();
            UserContext user = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "AdminUser"];
            AnswerValidator b = new AnswerValidator(configArray, user);
            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                usUserIDSearch.Sql = JobQueries.SqlUserUnionSelect;
                usUserIDSearch.LoadData(conn);
            }
            ReportFilter d = SearchConditions();
            Pager1.RecordCount = int.Parse(b.Count(d));
            DataSet ds = null;
            try
            {
                ds = b.GetUserRecords(d, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            {
                ShowInfo("" + ex.Message);
                return;
            }
            gvExamUserList.DataSource = ds.Tables[0];
            this.gvExamUserList.DataBind();
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            ExamUserBind();
        }
        protected void gvExamUserList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            ApplyRowHighlight(ref e);
        }
        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            ExamUserBind();
        }
        protected void Mark_Command(object sender, CommandEventArgs e)
        {
            if (!HasRight(StringUtil.FromBase64Text("MQAxADIA")))
            {
                ShowInfo("");
                return;
            }
            try
            {
                string Classid = e.CommandArgument.ToString();
                configArray = GetConfigArray();
                UserContext user = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "AdminUser"];
                AnswerValidator b = new AnswerValidator(configArray, user);
                string error = b.ClearUserCurrent(Classid);
                if (!string.IsNullOrEmpty(error))
                {
                    ShowInfo(error);
                    return;
                }
                DataTable dtTypes = b.GetQuestionTypes(Classid);
                plMark.Visible = true;
                plList.Visible = false;
                if (dtTypes == null)
                {
                    ShowInfo("");
                    return;
                }
                hdfExamUserID.Value = Classid;
                dtStandTypes = b.LoadUserPerformanceData(Classid, 2).Tables[0];
                b.RenumberQuestions(dtTypes, dtStandTypes);
                b.RenderRowLinks(dtTypes, dtStandTypes);
                bool[] flags = b.ValidateAnswers(dtStandTypes, dtTypes);
                b.ApplyAnswerFilter(dtTypes, flags, Classid);
                b.ApplyTextReplacements(dtTypes);
                rpTypes.DataSource = dtTypes;
                rpTypes.DataBind();
                RecordAccess(-9011201, StringUtil.FromBase64Text("A4AfddWLd1N5YgWWLQBjayhXeWIFlg=="));
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                ShowInfo(ex.Message);
            }
        }
        protected void rpTypes_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            RepeaterItem item = e.Item;
            Repeater rp = (Repeater)item.FindControl("rp");
            DataRowView drv = (DataRowView)e.Item.DataItem;
            string strType = drv[StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBuAGQAZQB4AA==")].ToString();
            string strNum = drv[StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgB1AG0A")].ToString();
            int iNum = int.Parse(strNum);
            DataView dv = dtStandTypes.DefaultView;
            dv.RowFilter = StringUtil.FromBase64Text("cQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBuAGQAZQB4AD0A") + strType;
            DataTable dtTypeRows = dv.ToTable();
            int count = 0;
            if (drv[StringUtil.FromBase64Text("cQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA==")].ToString() == StringUtil.FromBase64Text("MQAwAA=="))
            {
                drv[StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgB1AG0A")] = dtTypeRows.Rows.Count;
                int orderLen = dtTypeRows.Rows.Count;
                for (int j = 0; j < orderLen; j++)
                {
                    if (dtTypeRows.Rows[j]["questionType"].ToString() == StringUtil.FromBase64Text("MAA="))
                    {
                        count++;
                    }
                }
            }
            else
            {
                count = dtTypeRows.Rows.Count;
            }
            if (count != iNum)
            {
                ShowInfo(StringUtil.FromBase64Text("LHs=") + strType, true);
                return;
            }
            rp.DataSource = dtTypeRows;
            rp.DataBind();
        }
        private ReportFilter SearchConditions()
        {
            ReportFilter sc = new ReportFilter();
            sc.UserCode = usUserIDSearch.Value;
            sc.PaperName = edtPaperNameSearch.Text;
            sc.StartTime = edtStartTimeSearch.Text;
            sc.EndTime = edtStartTimeEnd.Text;
            sc.Status = StringUtil.FromBase64Text("MQA=");
            sc.ExtraCondition = StringUtil.FromBase64Text("IABlAHUALgBQAGEAcABlAHIAUwB0AGEAdABlAEkARAA8AD4AOQA5AA==");
            return sc;
        }
        protected void btnMark_Click(object sender, EventArgs e)
        {
            if (!HasRight(StringUtil.FromBase64Text("MQAxADIA")))
            {
                ShowInfo("");
                return;
            }
            configArray = GetConfigArray();
            UserContext user = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "AdminUser"];
            AnswerValidator b = new AnswerValidator(configArray, user);
            AnswerSheet m = new AnswerSheet();
            AnswerStore store = new AnswerStore(configArray, user);
            m.ExamUserId = hdfExamUserID.Value;
            m.SelectedTypes = Request.Form[""];
            if (string.IsNullOrEmpty(m.SelectedTypes))
            {
                m.SelectedTypes = m.ExamUserId;
                m.State = StringUtil.FromBase64Text("MAA=");
                store.SaveScore(m);
                ExamUserBind();
                return;
            }
            string[] keys = m.SelectedTypes.Split(new char[] { ',' });
            StringBuilder sResult = new StringBuilder();
            for (int i = 0; i < keys.Length; i++)
            {
                if (i > 0)
                {
                    sResult.Append(PasswordHasher.GetSeparator(27));
                }
                sResult.Append(Request.Form["questionType_" + keys[i]]);
            }
            m.AnswerData = sResult.ToString();
            string error = b.SaveMarks(m);
            if (error != "")
            {
                ShowInfo(error);
                return;
            }
            RecordAccess(-9011202, "已批改");
            ExamUserBind();
        }
        protected void btnCanelMark_Click(object sender, EventArgs e)
        {
            if (!HasRight(StringUtil.FromBase64Text("MQAxADIA")))
            {
                ShowInfo("");
                return;
            }
            configArray = GetConfigArray();
            UserContext user = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "AdminUser"];
            AnswerValidator bll = new AnswerValidator(configArray, user);
            bll.ResetUserMarking(hdfExamUserID.Value);
            this.RecordAccess(-9011203, "取消批改");
            ExamUserBind();
        }
    }
}
