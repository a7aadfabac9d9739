using System;
using System.Configuration;
using System.Configuration.Provider;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CommUI;
using App.Data2;
using App.MarkupPages;
using ExamMarking;
using Models;

namespace PrilaRo.Web.Dictionary
{
    public class OperatorLevel : SessionCheckPage
    {
        protected HtmlForm form1;
        protected Literal ltrAdd;
        protected HiddenField hdfOperatorLevelIDHide;
        protected Panel validatorSummary;
        protected Panel plEdit;
        protected TextBox edtOperatorLevelID;
        protected TextBox edtOperatorLevelName;
        protected TextBox edtOperatorLevelCode;
        protected TextBox edtSortNum;
        protected Button submit;
        protected Panel plList;
        protected GridView gvOperatorLevelList;
        protected CommUI.Pager Pager1;
        protected Literal operatorMsg;

        protected void Page_Load(object sender, EventArgs e)
        {
            ltrAdd.Text = "";
            string act = Request.QueryString["act"];

            if (!IsPostBack)
            {
                RecordAccess(-9022, "");
                if (act != StringUtil.FromBase64Text("YQBkAGQA"))
                {
                    BindList();
                }
                else if (HasPermission(StringUtil.FromBase64Text("MgAyADAAMgA=")))
                {
                    BindEdt("");
                }
                else
                {
                    ShowMessage("");
                }
            }
        }

        /// <summary>
        /// 绑定字典实体
        /// </summary>
        /// <param name="model"></param>
        private void setModel(OperatorLevelInfo model)
        {
            model.OperatorLevelCode = edtOperatorLevelCode.Text;
            model.OperatorLevelID = edtOperatorLevelID.Text;
            model.OperatorLevelName = edtOperatorLevelName.Text;
            model.ID = hdfOperatorLevelIDHide.Value;

            model.SortNum = edtSortNum.Text;

        }

        /// <summary>
        /// 装字典数据 
        /// </summary>
        /// <param name="model"></param>
        private void setValue(OperatorLevelInfo model)
        {
            edtOperatorLevelID.Text = model.OperatorLevelID;
            edtOperatorLevelName.Text = model.OperatorLevelName;
            hdfOperatorLevelIDHide.Value = model.OperatorLevelID;
            edtOperatorLevelCode.Text = model.OperatorLevelCode;
            edtSortNum.Text = model.SortNum;

        }

        protected void submit_Click(object sender, EventArgs e)
        {
            OperatorLevelInfo model = new OperatorLevelInfo();

            setModel(model);
            bool bIsEdit = false;

            if (!string.IsNullOrEmpty(model.ID))
                bIsEdit = true;
            if (false == ValidateForm(bIsEdit))//判断添加的等级是否合法
            {
                return;
            }

            string[] connInfo = GetConnectionInfo();
            UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            DatabaseService service = new DatabaseService(connInfo, user);
            string sReturnMsg = null;

            if (true == bIsEdit)
            {
                if (false == HasPermission(StringUtil.FromBase64Text("MgAyADAAMwA=")))
                {
                    ShowMessage("");
                    return;
                }
                sReturnMsg = service.Update(model);
            }
            else
            {
                if (false == HasPermission(StringUtil.FromBase64Text("MgAyADAAMgA=")))
                {
                    ShowMessage("");
                    return;
                }
                sReturnMsg = service.Insert(model);
            }

            bool isSuccess = string.IsNullOrEmpty(sReturnMsg) || PasswordHasher.IsNumeric(sReturnMsg);
            if (false == isSuccess)
            {
                ShowMessage(sReturnMsg);
                return;
            }

            RefreshCache(StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbAA="));
            BindList();
        }


        /// <summary>
        /// 绑定等级Grid
        /// </summary>
        private void BindList()
        {
            if (false == HasPermission(StringUtil.FromBase64Text("MgAyAA==")))
            {
                ShowMessage("");
                return;
            }
            ShowPanel(plList);
            ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));

            string[] connInfo = GetConnectionInfo();
            UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            DatabaseService service = new DatabaseService(connInfo, user);
            OperatorLevelInfo param = NewModel();

            Pager1.RecordCount = Int32.Parse(service.Count(param));

            DataSet ds = null;
            try
            {
               ds = service.GetDataSetPage(param, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            {
                ShowMessage("" + ex.Message);
                return;
            }

            gvOperatorLevelList.DataSource = ds.Tables[0];

            gvOperatorLevelList.DataBind();
        }

        /// <summary>
        /// 显示编辑
        /// </summary>
        private void BindEdt(string id)
        {
            ShowPanel(plEdit);
            ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(""));
            string[] connInfo = GetConnectionInfo();
            UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            DatabaseService service = new DatabaseService();
            if (string.IsNullOrEmpty(id))
            {
                hdfOperatorLevelIDHide.Value = "";
                edtOperatorLevelID.Text = service.GetNewId();
            }
            else
            {
                OperatorLevelInfo rspModel = service.Load(id);
                setValue(rspModel);
            }

        }

        protected void gvOperatorLevelList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                if (false == HasPermission(StringUtil.FromBase64Text("MgAyADAAMwA=")))
                {
                    LinkButton lbutModify = (LinkButton)(e.Row.FindControl("Modify"));
                    DisableButton(lbutModify);
                }
                if (false == HasPermission(StringUtil.FromBase64Text("MgAyADAANAA=")))
                {
                    LinkButton lbutDel = (LinkButton)(e.Row.FindControl("Del"));
                    DisableButton(lbutDel);
                }
            }
            FormatGridRow(ref e);
        }

        protected void btnExecute_Click(object sender, EventArgs e)
        {

        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            BindList();
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plEdit.Visible = true;
            plList.Visible = false;
            if (false == HasPermission(StringUtil.FromBase64Text("MgAyADAAMwA=")))
            {
                ShowMessage("");
                return;
            }

            BindEdt(e.CommandArgument.ToString());
        }

     /// <summary>
        /// 单个删除
     /// </summary>
     /// <param name="sender"></param>
     /// <param name="e"></param>
        protected void Del_Command(object sender, CommandEventArgs e)
        {
            bool isHasAuth = HasPermission(StringUtil.FromBase64Text("MgAyADAANAA="));
            if (false == isHasAuth)
            {
                ShowMessage("");
                return;
            }
            string[] connInfo = GetConnectionInfo();
            UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            DatabaseService service = new DatabaseService(connInfo, user);
            string sReturnMsg = service.Delete(e.CommandArgument.ToString());

            if(!string.IsNullOrEmpty(sReturnMsg))//操作失败
            {
                ShowMessage(sReturnMsg);
                return;
            }

            RefreshCache(StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbAA="));

            BindList();
        }

        /// <summary>
        /// Sequeue 上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            bool isHasAuth = HasPermission(StringUtil.FromBase64Text("MgAyADAANQA="));
            if (false == isHasAuth)
            {
                ShowMessage("");
                return;
            }
            string[] connInfo = GetConnectionInfo();
            UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            DatabaseService service = new DatabaseService(connInfo, user);
            OperatorLevelInfo model = NewModel();
            service.ChangeSortOrder(e.CommandArgument.ToString(), -1, model);

            RefreshCache(StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbAA="));
            BindList();
        }

        /// <summary>
        /// 下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ibDown_Command(object sender, CommandEventArgs e)
        {

            bool isHasAuth = HasPermission(StringUtil.FromBase64Text("MgAyADAANQA="));
            if (false == isHasAuth)
            {
                ShowMessage("");
                return;
            }
            string[] connInfo = GetConnectionInfo();
            UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            DatabaseService service = new DatabaseService(connInfo, user);
            OperatorLevelInfo model = NewModel();
            service.ChangeSortOrder(e.CommandArgument.ToString(), 1, model);

            RefreshCache(StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbAA="));
            BindList();

        }

        protected void Pager1_PageChanged(object src, PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            BindList();
        }
        private void ShowPanel(Panel t)
        {
            plEdit.Visible = false;
            plList.Visible = false;
            t.Visible = true;
            return;
        }

        private OperatorLevelInfo NewModel()
        {
            OperatorLevelInfo model = new OperatorLevelInfo();

            return model;
        }

        /// <summary>
        /// 合法性检查
        /// </summary>
        public bool ValidateForm(bool isEdit)
        {
            if (true == isEdit)
            {
                if (string.IsNullOrEmpty(edtOperatorLevelID.Text))
                {
                    ShowMessage("请输入ID");

                    edtOperatorLevelID.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(edtOperatorLevelID.Text) == false && PasswordHasher.IsNumeric(edtOperatorLevelID.Text) == false)
                {
                    ShowMessage("请输入数字");

                    edtOperatorLevelID.Focus();
                    return false;
                }
            }

            if (string.IsNullOrEmpty(edtSortNum.Text) && isEdit)
            {
                ShowMessage("");

                edtSortNum.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(edtSortNum.Text) == false && PasswordHasher.IsNumeric(edtSortNum.Text) == false)
            {
                ShowMessage("请输入数字");

                edtSortNum.Focus();
                return false;
            }

            return true;
        }
    }
}
