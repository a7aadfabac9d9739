using System;
using System.Data;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Specialized;
using System.Web;
using System.Data.SqlClient;
using CommUI;
using App.MarkupPages;
using ExamMarking;
using Models;
using String = System.String;

/// <summary>
///类名：LogUserLoginLog
///功能描述：在线服务日志页面
/// </summary> 
namespace PrilaRo.Web.Log
{
    public class UserLoginLog : SessionCheckPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Literal ltrAdd;
        protected System.Web.UI.WebControls.HiddenField hdfUserLoginIDHide;
        protected System.Web.UI.WebControls.Panel validatorSummary;
        protected System.Web.UI.WebControls.Panel plList;
        protected System.Web.UI.WebControls.TextBox edtUserIDSearch;
        protected System.Web.UI.WebControls.TextBox edtLoginTimeSearch;
        protected System.Web.UI.WebControls.TextBox edtLoginTimeEnd;
        protected System.Web.UI.WebControls.TextBox edtLoginIPSearch;
        protected System.Web.UI.WebControls.Button btnSearch;
        protected System.Web.UI.WebControls.GridView gvUserLoginLogList;
        protected System.Web.UI.WebControls.DropDownList ddlBatchAction;
        protected System.Web.UI.WebControls.Button btnExecute;
        protected CommUI.Pager Pager1;
        protected System.Web.UI.WebControls.Literal operatorMsg;

        protected void Page_Load(object sender, EventArgs e)
        {
            NameValueCollection coll = Request.QueryString;
            string strAction = coll["action"];
            if (IsPostBack)
            {
                return;
            }
            if (strAction != StringUtil.FromBase64Text("YQBkAGQA"))
            {
                initSelectList();
            }
            else if (!CheckModuleRight(StringUtil.FromBase64Text("MgAzADAAMgA=")))
            {
                ShowMessage(NoAccessRight);
            }
        }

        /// <summary>
        /// 空间列表查询初始化
        ///</summary>
        private void initSelectList()
        {
            if (CheckModuleRight(StringUtil.FromBase64Text("MgAzADAAMQA=")))
            {
                showItem(plList);
                ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), GetClientScript(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));
                string[] rights = GetRightList();
                UserContext AdminInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "PrilaRoUserSession"];
                DataGateway4 jm = new DataGateway4(rights, AdminInfo);
                LoginCriteria conds = GetWhereCondition();
                int count = int.Parse(jm.Count(conds));
                Pager1.RecordCount = count;
                DataSet ds = null;
                try
                {
                    ds = jm.QueryDataSet(conds, Pager1.CurrentPageIndex, Pager1.PageSize);
                }
                catch (Exception ex)
                {
                    ShowMessage("出错了：" + ex.Message);
                    return;
                }
                gvUserLoginLogList.DataSource = ds.Tables[0];

                gvUserLoginLogList.DataBind();
            }
            else
            {
                ShowMessage(NoAccessRight);
            }
        }
        /// <summary>
        /// 详细列表
        /// </summary>
        private void LoadInfo(string vUserLoginID)
        {
            ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), GetClientScript(""));
            UserContext AdminInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "PrilaRoUserSession"];
            DataGateway4 lm = new DataGateway4();
            if (!string.IsNullOrEmpty(vUserLoginID))
            {
                LoginCriteria info = lm.Load(vUserLoginID);
            }
            else
            {
                hdfUserLoginIDHide.Value = "";
            }
        }

        /// <summary>
        /// 分页明细
        /// </summary>
       
        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            initSelectList();
        }

        /// <summary>
        /// submit
        /// </summary> 
        protected void submit_Click(object sender, System.EventArgs e)
        {
            UserContext AdminInfo;
            LoginCriteria o = new LoginCriteria();
            bool isUpdate = !string.IsNullOrEmpty(o.UserLoginID);
            if (!ValidateFlag(isUpdate))
                return;
            string[] rights = GetRightList();
            AdminInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "PrilaRoUserSession"];
            DataGateway4 lm = new DataGateway4(rights, AdminInfo);
            string strRight = isUpdate ? StringUtil.FromBase64Text("MgAzADAAMwA=") : StringUtil.FromBase64Text("MgAzADAAMgA=");
            if (!CheckModuleRight(strRight))
            {
                ShowMessage(NoAccessRight);
                return;
            }
            initSelectList();
        }

        /// <summary>
        /// 搜索值初始化
        /// </summary>
       
        protected void gvUserLoginLogList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (!CheckModuleRight(StringUtil.FromBase64Text("MgAzADAANAA=")))
                {
                    DisableLinkButton((LinkButton)e.Row.FindControl("lkUnLock"));
                }
            }
            FormatGridRow(ref e);
        }

        /// <summary>
        /// 对查询视图进行批量操作
        /// </summary>

        protected void btnExecute_Click(object sender, EventArgs e)
        {
            string strForm = Request.Form[StringUtil.FromBase64Text("YwBoAGsAVQBzAGUAcgBMAG8AZwBpAG4ASQBEAA==")];
            string strAction;
            if (string.IsNullOrEmpty(strForm))
            {
                return;
            }
            string strValue = ddlBatchAction.SelectedValue;
            if (string.IsNullOrEmpty(strValue))
            {
                return;
            }
            if (strValue == StringUtil.FromBase64Text("MQA="))
                strAction = StringUtil.FromBase64Text("MgAzADAANwA=");
            else if (strValue == StringUtil.FromBase64Text("LQAxAA=="))
                strAction = StringUtil.FromBase64Text("MgAzADAAOAA=");
            else if (strValue == StringUtil.FromBase64Text("MgA="))
                strAction = StringUtil.FromBase64Text("MgAzADEAMAA=");
            else if (strValue == StringUtil.FromBase64Text("LQAyAA=="))
                strAction = StringUtil.FromBase64Text("MgAzADAAOQA=");
            else if (strValue == StringUtil.FromBase64Text("OQA5AA=="))
                strAction = StringUtil.FromBase64Text("MgAzADAANAA=");
            else
                strAction = StringUtil.FromBase64Text("MAA=");
            if (!CheckModuleRight(strAction))
            {
                ShowMessage(NoAccessRight);
                return;
            }
            string[] rights = GetRightList();
            UserContext AdminInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "PrilaRoUserSession"];
            DataGateway4 lm = new DataGateway4(rights, AdminInfo);
            string strResult = lm.DeleteOrSetState(strForm, strValue);

            if (!string.IsNullOrEmpty(strResult))
            {
                operatorMsg.Text = FormatMessage(strResult);
            }
            initSelectList();
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            initSelectList();
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plList.Visible = false;
            if(!CheckModuleRight(StringUtil.FromBase64Text("MgAzADAAMwA="))) ShowMessage(NoAccessRight);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        protected void Del_Command(object sender, CommandEventArgs e)
        {
            if (CheckModuleRight(StringUtil.FromBase64Text("MgAzADAANAA=")))
            {
                string[] rights = GetRightList();
                UserContext AdminInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "PrilaRoUserSession"];
                DataGateway4 lm = new DataGateway4(rights, AdminInfo);
                string strMessage=lm.Delete(e.CommandArgument.ToString());
                if (!string.IsNullOrEmpty(strMessage))
                {
                    ShowMessage(strMessage);
                }
                else
                {
                    initSelectList();
                }
            }
            else
            {
                ShowMessage(NoAccessRight);
            }

        }

        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (CheckModuleRight(StringUtil.FromBase64Text("MgAzADAANQA=")))
            {
                string[] rights = GetRightList();
                UserContext AdminInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "PrilaRoUserSession"];
                DataGateway4 lm = new DataGateway4(rights, AdminInfo);
                LoginCriteria conds = GetWhereCondition();
                initSelectList();
            }
            else
            {
                ShowMessage(NoAccessRight);
            }
        }
        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (CheckModuleRight(StringUtil.FromBase64Text("MgAzADAANQA=")))
            {
                string[] rights = GetRightList();
                UserContext AdminInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "PrilaRoUserSession"];
                DataGateway4 lm = new DataGateway4(rights, AdminInfo);
                LoginCriteria conds = GetWhereCondition();
                initSelectList();
            }
            else
            {
                ShowMessage(NoAccessRight);
            }
        }


        /// <summary>
        /// 显示对象根据具体的属性
        /// </summary>
        private void showItem(Panel t)
        {
            plList.Visible = false;
            t.Visible = true;
        }


        /// <summary>
        /// 设置分页搜索条件
        /// </summary>

        private LoginCriteria GetWhereCondition()
        {
            LoginCriteria conds = new LoginCriteria();
            conds.UserCode = edtUserIDSearch.Text;
            conds.LoginTimeBegin = edtLoginTimeSearch.Text;
            conds.LoginTimeEnd = edtLoginTimeEnd.Text;
            conds.LoginIP = edtLoginIPSearch.Text;
            return conds;
        }

        public bool ValidateFlag(bool flag)
        {
            return true;
        }
    }
}
