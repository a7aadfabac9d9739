using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Xml.XPath;
using System.Data.SqlClient;
using Models;
using ExamMarking;
using App.MarkupPages;
using App.Data2;

namespace PrilaRo.Web.system
{
    public partial class InterfaceInConfig : SessionCheckPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            RenderBackPage(StringUtil.FromBase64Text("TVE5jUhyLGehbAlnZGufUv2A"));
        }

        /// <summary>
        /// 读取输入框的内容, 存储到实体
        /// </summary>
        /// <param name="vo"></param>
        private void ReadForm(PageRecord vo)
        {
            vo.ID = hdfInterfaceID.Value;
            vo.HideID = hdfInterfaceIDHide.Value;
            vo.InterfaceCode = edtInterfaceCode.Text;
            vo.InterfaceName = edtInterfaceName.Text;
            vo.JudgeExp = edtJudgeExp.Text;
            vo.CheckBackUrl = edtCheckBackUrl.Text;
            vo.BackResult = edtBackResult.Text;
            vo.Encode = cmbEncode.Text;
            vo.UserCodeValue = edtUserCodeValue.Text;
            vo.UserNameValue = edtUserNameValue.Text;
            vo.NoUserAdd = chkNoUserAdd.Value;
            vo.StateID = chkStateID.Value;
            vo.ToUrl = edtToUrl.Text;
        }

        /// <summary>
        /// 把实体的内容显示到界面上
        /// </summary>
        /// <param name="vo"></param>
        private void FillForm(PageRecord vo)
        {
            hdfInterfaceID.Value = vo.ID;
            hdfInterfaceIDHide.Value = vo.ID;
            edtInterfaceCode.Text = vo.InterfaceCode;
            edtInterfaceName.Text = vo.InterfaceName;
            edtJudgeExp.Text = vo.JudgeExp;
            edtCheckBackUrl.Text = vo.CheckBackUrl;
            edtBackResult.Text = vo.BackResult;
            cmbEncode.Text = vo.Encode;
            edtUserCodeValue.Text = vo.UserCodeValue;
            edtUserNameValue.Text = vo.UserNameValue;
            chkNoUserAdd.Value = vo.NoUserAdd;
            chkStateID.Value = vo.StateID;
            edtToUrl.Text = vo.ToUrl;
        }

        protected void submit_Click(object sender, EventArgs e)
        {
            PageRecord vo = new PageRecord();
            ReadForm(vo);
            bool isUpdate = !string.IsNullOrEmpty(vo.HideID);
            if (!ValidateForm(isUpdate))
                return;

            PageService bll = new PageService(GetCachedList(),
                (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "yCGU"]);
            string msg = null;
            if (isUpdate)
            {
                if (!HasPermission(StringUtil.FromBase64Text("")))
                {
                    RenderBackPage(StringUtil.FromBase64Text(""));
                    return;
                }
                msg = bll.SaveEntityInTransaction(vo);
            }
            else
            {
                if (!HasPermission(StringUtil.FromBase64Text("")))
                {
                    RenderBackPage(StringUtil.FromBase64Text(""));
                    return;
                }
                msg = bll.SaveEntity(vo);
            }

            if (string.IsNullOrEmpty(msg) || PasswordHasher.IsNumeric(msg))
                BindList();
            else
                RenderBackPage(msg);
        }

        /// <summary>
        /// 绑定列表数据
        /// </summary>
        private void BindList()
        {
            if (!HasPermission(StringUtil.FromBase64Text("NgA3ADAAMQA=")))
            {
                RenderBackPage(StringUtil.FromBase64Text(""));
                return;
            }

            ShowPanel(plList);
            ClientScript.RegisterClientScriptBlock(GetType(), StringUtil.FromBase64Text("awA="), BuildValidatorScript(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));

            string[] pss = GetCachedList();
            UserContext moduleItem = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("")];
            PageService bll = new PageService(pss, moduleItem);

            // 	绑定是否允许用户循环添加，状态是否启用列表
            using (SqlConnection pc = SqlHelper.GetConnection())
            {
                chkNoUserAddSearch.Sql = StringUtil.FromBase64Text("L2YsADEALAAmVCwAMAA=");
                chkNoUserAddSearch.LoadData(pc);

                chkStateIDSearch.Sql = JobQueries.StateListSql;
                chkStateIDSearch.LoadData(pc);
            }

            PageRecord vo = GetSearchCondition();
            Pager1.RecordCount = int.Parse(bll.DeleteEntity(vo));
            DataSet ds = null;
            try
            {
                ds = bll.QueryPage(vo, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception e)
            {
                RenderBackPage("数据访问出错！" + e.Message);
                return;
            }

            gvInterfaceInConfigList.DataSource = ds.Tables[0];
            gvInterfaceInConfigList.DataBind();
        }

        /// <summary>
        /// 将选中的内容带入输入框编辑
        /// </summary>
        private void LoadEditForm(string iD)
        {
            ShowPanel(plEdit);
            ClientScript.RegisterClientScriptBlock(GetType(), StringUtil.FromBase64Text("awA="), BuildValidatorScript(""));

            string[] pss = GetCachedList();
            UserContext moduleItem = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("")];
            PageService bll = new PageService();

            //输入框绑定是否允许用户循环添加，状态是否启用列表
            using (SqlConnection pc = SqlHelper.GetConnection())
            {
                chkNoUserAdd.Sql = StringUtil.FromBase64Text("L2YsADEALAAmVCwAMAA=");
                chkNoUserAdd.LoadData(pc);

                chkStateID.Sql = JobQueries.StateListSql;
                chkStateID.LoadData(pc);
            }

            if (string.IsNullOrEmpty(iD))
            {
                hdfInterfaceIDHide.Value = "";
                hdfInterfaceID.Value = "";
            }
            else
            {
                PageRecord vo = bll.LoadEntity(iD);
                FillForm(vo);
            }
        }

        /// <summary>
        /// 无权限时禁用行内的操作按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gvInterfaceInConfigList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (!HasPermission("1960"))
                    DisableLink((LinkButton)e.Row.FindControl("0"));
                if (!HasPermission(StringUtil.FromBase64Text("NgA3ADAANAA=")))
                    DisableLink((LinkButton)e.Row.FindControl("0"));
            }
            ApplyRowHighlight(ref e);
        }

        protected void btnExecute_Click(object sender, EventArgs e)
        {
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            BindList();
        }

        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plEdit.Visible = true;
            plList.Visible = false;
            if (!HasPermission(StringUtil.FromBase64Text("")))
            {
                RenderBackPage("无数据可修改！");
                return;
            }
            LoadEditForm(e.CommandArgument.ToString());
        }
        protected void Del_Command(object sender, CommandEventArgs e)
        {
            if (HasPermission(StringUtil.FromBase64Text("NgA3ADAANAA=")))
            {
                PageService bll = new PageService(GetCachedList(),
                    (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "yCGU"]);
                string msg = bll.GetSequenceValue(e.CommandArgument.ToString());
                if (string.IsNullOrEmpty(msg))
                {
                    BindList();
                }
                else
                    RenderBackPage(msg);
            }
            else
            {
                RenderBackPage("无权限！");
                return;
            }
        }
        protected void Pager1_PageChanged(object src, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            BindList();
        }

        private void ShowPanel(Panel show)
        {
            plEdit.Visible = false;
            plList.Visible = false;
            show.Visible = true;
        }

        /// <summary>
        /// 取查询条件
        /// </summary>
        /// <returns></returns>
        private PageRecord GetSearchCondition()
        {
            PageRecord vo = new PageRecord();
            vo.InterfaceCode = edtInterfaceCodeSearch.Text;
            vo.InterfaceName = edtInterfaceNameSearch.Text;
            vo.NoUserAdd = chkNoUserAddSearch.Value;
            vo.StateID = chkStateIDSearch.Value;
            return vo;
        }

        /// <summary>
        /// 验证表单输入是否合法。
        /// </summary>
        /// <param name="isUpdate">修改已有记录时为true，此时还要验证记录编号</param>
        /// <returns></returns>
        public bool ValidateForm(bool isUpdate)
        {
            if (isUpdate)
            {
                if (!string.IsNullOrEmpty(hdfInterfaceID.Value))
                {
                    if (!PasswordHasher.IsNumeric(hdfInterfaceID.Value))
                    {
                        RenderBackPage("“请输入调用接口参数名称”栏不合法！");
                        hdfInterfaceID.Focus();
                        return false;
                    }
                }
            }

            if (string.IsNullOrEmpty(edtInterfaceCode.Text))
            {
                RenderBackPage("");
                edtInterfaceCode.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(edtInterfaceName.Text))
            {
                RenderBackPage("“请输入接口名称”栏不合法！");
                edtInterfaceName.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(edtUserCodeValue.Text))
            {
                RenderBackPage("“请输入调用接口参数”栏是必选字段！");
                edtUserCodeValue.Focus();
                return false;
            }

            if (!string.IsNullOrEmpty(chkNoUserAdd.Value))
            {
                if (!PasswordHasher.IsNumeric(chkNoUserAdd.Value))
                {
                    RenderBackPage("“无用户是否添加”栏不合法！");
                    ((Control)this.chkNoUserAdd).Focus();
                    return false;
                }
            }
            else
            {
                RenderBackPage("“无用户是否添加”栏是必选字段！");
                ((Control)this.chkNoUserAdd).Focus();
                return false;
            }

            if (!string.IsNullOrEmpty(chkStateID.Value))
            {
                if (!PasswordHasher.IsNumeric(chkStateID.Value))
                {
                    RenderBackPage("“状态”栏不合法！");
                    ((Control)this.chkStateID).Focus();
                    return false;
                }
            }
            else
            {
                RenderBackPage("“状态”栏是必选字段！");
                ((Control)this.chkStateID).Focus();
                return false;
            }
            return true;
        }
    }
}
