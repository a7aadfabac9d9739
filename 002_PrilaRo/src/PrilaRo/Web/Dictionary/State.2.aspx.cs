using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using App.Data2;
using App.MarkupPages;
using ExamMarking;
using Models;


namespace PrilaRo.Web.Dictionary
{
    public class State : SessionCheckPage
    {
        protected HtmlForm form1;
        protected Literal ltrAdd;
        protected HiddenField hdfStateIDHide;
        protected Panel validatorSummary;
        protected Panel plList;
        protected TextBox edtStateCodeSearch;
        protected Button btnSearch;
        protected GridView gvStateList;
        protected CommUI.Pager Pager1;
        protected Literal operatorMsg;

        protected void Page_Load(object sender, EventArgs e)
        {
            string  XiN4C = Request.QueryString["XiN4C"];
            if (!IsPostBack)
            {
                if (XiN4C == StringUtil.FromBase64Text("YQBkAGQA"))
                {
                    if (!CheckPermission(""))
                    {
                        RegisterClientBack("没有操作权限！");
                        return;
                    }
                }
                else
                {
                    ShowList();
                }
            }
        }

        protected void submit_Click(object sender, EventArgs e)
        {
            CommandRequest StateAdminModel = new CommandRequest();

            bool IsModify = false;
            if (!string.IsNullOrEmpty(StateAdminModel.strStateIDHide))
            {
                IsModify = true;
            }

            if (!ValidateInput(IsModify))
            {
                return;
            }

            string[] s = GetPageFilter();
            UserContext DSDd = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];

            DatabaseGateway6 StateAdminDdManager = new DatabaseGateway6(s, DSDd);

            if (IsModify)
            {
                if (!CheckPermission(""))
                {
                    RegisterClientBack("没有操作权限！");
                    return;
                }
            }
            else
            {
                if (!CheckPermission(""))
                {
                    RegisterClientBack("没有操作权限！");
                    return;
                }
            }

            RefreshDictionary(StringUtil.FromBase64Text("UwB0AGEAdABlAA=="));
            this.ShowList();
        }

        private void ShowList()
        {
            if (!CheckPermission(StringUtil.FromBase64Text("MgA5ADAAMQA=")))
            {
                RegisterClientBack("没有操作权限！");
                return;
            }

            PlVisible(plList);
            this.ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));

            string[] s = GetPageFilter();
            UserContext DSDd = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];

            DatabaseGateway6 StateAdminDdManager = new DatabaseGateway6(s, DSDd);

            CommandRequest StateAdminModel = GetPageFilterToModel();

            this.Pager1.RecordCount = int.Parse(StateAdminDdManager.Count(StateAdminModel));

            DataSet ds = null;
            try
            {
                ds = StateAdminDdManager.GetDataSet(StateAdminModel, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            {
                RegisterClientBack("查询出现错误！" + ex.Message);
                return;
            }

            gvStateList.DataSource = ds.Tables[0];
            //数据绑定到控件上                                                                          
            this.gvStateList.DataBind();
        }

        private void ShowEdit(string str)
        {
            this.ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(""));

            DatabaseGateway6 StateAdminDdManager = new DatabaseGateway6();

            //判断strUpdateID是否为空。如果为空不用取出数据库值
            if (string.IsNullOrEmpty(str))
            {
                hdfStateIDHide.Value = "";
            }
            else
            {
                StateAdminDdManager.Load(str);
            }
        }

        protected void gvStateList_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
            }

            RowDataBoundHandle(ref e);
        }

        protected void btnExecute_Click(object sender, EventArgs e)
        {
        }

        //查询
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            this.ShowList();
        }

        protected void Modify_Command(Object sender, CommandEventArgs e)
        {
            plList.Visible = false;

            if (!CheckPermission(""))
            {
                RegisterClientBack("没有操作权限！");
            }
        }

        protected void Del_Command(Object sender, CommandEventArgs e)
        {
        }

        //单击上移
        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (!CheckPermission(StringUtil.FromBase64Text("MgA5ADAANQA=")))
            {
                RegisterClientBack("没有操作权限！");
                return;
            }
            string[] s = GetPageFilter();
            UserContext DSDd = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];

            DatabaseGateway6 StateAdminDdManager = new DatabaseGateway6(s, DSDd);
            CommandRequest oStateAdminModel = GetPageFilterToModel();
            string i = e.CommandArgument.ToString();
            StateAdminDdManager.ChangeSortOrder(i, -1, oStateAdminModel);
            RefreshDictionary(StringUtil.FromBase64Text("UwB0AGEAdABlAA=="));
            this.ShowList();
        }

        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (!CheckPermission(StringUtil.FromBase64Text("MgA5ADAANQA=")))
            {
                RegisterClientBack("没有操作权限！");
                return;
            }
            string[] s = GetPageFilter();
            UserContext DSDd = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];

            DatabaseGateway6 StateAdminDdManager = new DatabaseGateway6(s, DSDd);
            StateAdminDdManager.ChangeSortOrder(e.CommandArgument.ToString(), 1, GetPageFilterToModel());
            RefreshDictionary(StringUtil.FromBase64Text("UwB0AGEAdABlAA=="));

            this.ShowList();
        }

        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            this.ShowList();
        }

        private void PlVisible(Panel p)
        {
            this.plList.Visible = false;
            p.Visible = true;
        }

        private CommandRequest GetPageFilterToModel()
        {
            CommandRequest oStateAdminModel = new CommandRequest();
            oStateAdminModel.strStateCodeSearch = edtStateCodeSearch.Text;

            return oStateAdminModel;
        }

        /// <summary>
        /// 检查
        /// </summary>
        /// <param name="autoBack">是否检查编号</param>
        /// <returns>成功返回true，反则返回false</returns>
        public bool ValidateInput(bool autoBack)
        {

            return true;
        }
    }
}
