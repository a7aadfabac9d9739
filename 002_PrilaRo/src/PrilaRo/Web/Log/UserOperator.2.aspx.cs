using System;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using PrilaRo.BLL;
using PrilaRo.Model;
using System.Configuration;
using CommUI;
using App.Data2;
using App.MarkupPages;
using Models;

namespace PrilaRo.Web.Log
{
    public class UserOperator : SessionCheckPage
    {
        protected HtmlForm form1;
        protected Literal ltrAdd;
        protected HiddenField hdfUserOperatorIDHide;
        protected Panel validatorSummary;
        protected Panel plList;
        protected TextBox edtUserCodeSearch;
        protected CommUI.UnionSelect usModuleIDSearch;
        protected Button btnSearch;
        protected GridView gvUserOperatorList;
        protected DropDownList ddlBatchAction;
        protected Button btnExecute;
        protected Pager Pager1;
        protected Literal operatorMsg;

        protected void PageLoad(object sender, EventArgs e)
        {
            NameValueCollection query = Request.QueryString;
            string action = query[StringUtil.FromBase64Text("")];
            if (IsPostBack)
            {
                return;
            }
            if (action != StringUtil.FromBase64Text("YQBkAGQA"))
            {
                BindList();
            }
            else if (!HasRight(StringUtil.FromBase64Text("NwAwADAAMgA=")))
            {
                ShowMessage(StringUtil.FromBase64Text(""));
            }
        }

        protected void SaveOperator(object sender, EventArgs e)
        {
            UserOperatorModel model = new UserOperatorModel();
            bool isEdit = false;
            if (!String.IsNullOrEmpty(model.UserOperatorIDHide))
            {
                isEdit = true;
            }
            if (!checkVariable(isEdit))
            {
                return;
            }
            string[] connectionInfo = GetCachedList();
            UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("")];
            UserOperatorBLL bll = new UserOperatorBLL(connectionInfo, user);
            string message = null;
            string permission = isEdit ? StringUtil.FromBase64Text("NwAwADAAMwA=") : StringUtil.FromBase64Text("NwAwADAAMgA=");
            if (!HasRight(permission))
            {
                ShowMessage(StringUtil.FromBase64Text(""));
                return;
            }
            bool succeeded = String.IsNullOrEmpty(message) || PasswordHasher.IsInteger(message);
            if (!succeeded)
            {
                ShowMessage(message);
                return;
            }
            BindList();
        }

        private void BindList()
        {
            if (!HasRight(StringUtil.FromBase64Text("NwAwADAAMQA=")))
            {
                ShowMessage(StringUtil.FromBase64Text(""));
                return;
            }
            ShowPanel(plList);
            ClientScriptManager clientScript = ClientScript;
            clientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));
            string[] connectionInfo = GetCachedList();
            string sessionKey = ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("");
            UserContext user = (UserContext)Session[sessionKey];
            UserOperatorBLL bll = new UserOperatorBLL(connectionInfo, user);
            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                usModuleIDSearch.Sql = JobQueries.ModuleListSql;
                usModuleIDSearch.LoadData(conn);
            }
            UserOperatorModel where = BuildSearchModel();
            Pager1.RecordCount = int.Parse(bll.GetCountByWhere(where));
            DataSet ds = null;
            try
            {
                ds = bll.GetListByWhere(where, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            {
                ShowMessage(StringUtil.FromBase64Text("") + ex.Message);
                return;
            }
            gvUserOperatorList.DataSource = ds.Tables[0];
            gvUserOperatorList.DataBind();
        }

        protected void GridRowBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (!HasRight(StringUtil.FromBase64Text("NwAwADAANAA=")))
                {
                    DisableLink((LinkButton)e.Row.FindControl(StringUtil.FromBase64Text("")));
                }
            }
            ApplyRowHighlight(ref e);
        }

        protected void ExecuteBatch(object sender, EventArgs e)
        {
            NameValueCollection form = Request.Form;
            string ids = form[StringUtil.FromBase64Text("YwBoAGsAVQBzAGUAcgBPAHAAZQByAGEAdABvAHIASQBEAA==")];
            if (String.IsNullOrEmpty(ids))
            {
                return;
            }
            string action = ddlBatchAction.SelectedValue;
            if (String.IsNullOrEmpty(action))
            {
                return;
            }
            string permission;
            if (action == StringUtil.FromBase64Text("MQA="))
            {
                permission = StringUtil.FromBase64Text("NwAwADAANwA=");
            }
            else if (action == StringUtil.FromBase64Text("LQAxAA=="))
            {
                permission = StringUtil.FromBase64Text("NwAwADAAOAA=");
            }
            else if (action == StringUtil.FromBase64Text("MgA="))
            {
                permission = StringUtil.FromBase64Text("NwAwADEAMAA=");
            }
            else if (action == StringUtil.FromBase64Text("LQAyAA=="))
            {
                permission = StringUtil.FromBase64Text("NwAwADAAOQA=");
            }
            else if (action == StringUtil.FromBase64Text("OQA5AA=="))
            {
                permission = StringUtil.FromBase64Text("NwAwADAANAA=");
            }
            else
            {
                permission = StringUtil.FromBase64Text("MAA=");
            }
            if (!HasRight(permission))
            {
                ShowMessage(StringUtil.FromBase64Text(""));
                return;
            }
            string[] connectionInfo = GetCachedList();
            string sessionKey = string.Concat(ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")], StringUtil.FromBase64Text(""));
            UserContext user = (UserContext)Session[sessionKey];
            UserOperatorBLL bll = new UserOperatorBLL(connectionInfo, user);
            string result = bll.updateState(ids, action);
            if (!String.IsNullOrEmpty(result))
            {
                operatorMsg.Text = FormatMessage(result);
            }
            BindList();
        }

        protected void SearchClick(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            BindList();
        }

        protected void HideList(object sender, CommandEventArgs e)
        {
            plList.Visible = false;
            if (!HasRight(StringUtil.FromBase64Text("NwAwADAAMwA=")))
            {
                ShowMessage(StringUtil.FromBase64Text(""));
            }
        }

        protected void DeleteOperator(object sender, CommandEventArgs e)
        {
            if (!HasRight(StringUtil.FromBase64Text("NwAwADAANAA=")))
            {
                ShowMessage(StringUtil.FromBase64Text(""));
                return;
            }
            string[] connectionInfo = GetCachedList();
            UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("")];
            UserOperatorBLL bll = new UserOperatorBLL(connectionInfo, user);
            string result = bll.DeleteByID(e.CommandArgument.ToString());
            if (!String.IsNullOrEmpty(result))
            {
                ShowMessage(result);
                return;
            }
            BindList();
        }

        protected void PageIndexChanged(object sender, PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            BindList();
        }

        private void ShowPanel(Panel p)
        {
            plList.Visible = false;
            p.Visible = true;
        }

        private UserOperatorModel BuildSearchModel()
        {
            UserOperatorModel model = new UserOperatorModel();
            model.UserCode = edtUserCodeSearch.Text;
            model.ModuleID = usModuleIDSearch.Value;
            return model;
        }

        public bool checkVariable(bool value)
        {
            return true;
        }
    }
}
