using System;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;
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

namespace PrilaRo.Web.system
{
    public class Group : SessionCheckPage
    {
        protected HtmlForm form1;
        protected Literal ltrAdd;
        protected HiddenField hdfGroupIDHide;
        protected Panel validatorSummary;
        protected Panel plEdit;
        protected HiddenField hdfGroupID;
        protected CommUI.UnionSelect usUnitCode;
        protected CommUI.UnionCheck chkStateID;
        protected TextBox edtGroupName;
        protected TextBox edtMemo;
        protected CommUI.UnionCheck chkGroupType;
        protected TextBox edtSortNum;
        protected CommUI.TreeView UnionUserInGroupAdd;
        protected CommUI.TreeView UnionModuleGroupAdd;
        protected Button submit;
        protected Panel plUserInGroup;
        protected CommUI.TreeView UnionUserInGroup;
        protected Button btnUserInGroup;
        protected Panel plModuleGroup;
        protected CommUI.TreeView UnionModuleGroup;
        protected Button btnModuleGroup;
        protected Panel plList;
        protected GridView gvGroupList;
        protected CommUI.Pager Pager1;
        protected Literal operatorMsg;

        protected void Page_Load(object sender, EventArgs e)
        {
            ltrAdd.Text = "";
            string operation = Request.QueryString["operation"];

            if (IsPostBack)
                return;
            RegisterPageModule(-9025, "");

            if (operation != StringUtil.FromBase64Text("YQBkAGQA"))
            {
                BindGrid();
                return;
            }
            if (!CheckGrant(""))
            {
                AlertMessage("");
                return;
            }
            else
            {
                BindField("");
                return;
            }
        }

        /// <summary>
        /// 权限的字段调值
        /// </summary>
        /// <param name="model"></param>
        private void GetModelData(DataRecord model)
        {
            model.GroupName = edtGroupName.Text;
            model.UnitCode = usUnitCode.Value;
            model.StateID = chkStateID.Value;
            model.GroupID = hdfGroupID.Value;
            model.GroupIDHide = hdfGroupIDHide.Value;
            model.Memo = edtMemo.Text;
            model.ModuleIDs = UnionModuleGroupAdd.Value;
            model.GroupType = chkGroupType.Value;
            model.SortNum = edtSortNum.Text;
            model.UserIDs = UnionUserInGroupAdd.Value;
        }

        /// <summary>
        /// 添加权限更新页面输入框
        /// </summary>
        /// <param name="model"></param>
        private void BindModel(DataRecord model)
        {
            hdfGroupID.Value = model.GroupID;
            hdfGroupIDHide.Value = model.GroupID;
            edtGroupName.Text = model.GroupName;
            usUnitCode.Value = model.UnitCode;
            chkStateID.Value = model.StateID;
            edtMemo.Text = model.Memo;
            chkGroupType.Value = model.GroupType;
            edtSortNum.Text = model.SortNum;
            UnionUserInGroupAdd.Value = model.UserIDs;
            UnionModuleGroupAdd.Value = model.ModuleIDs;
        }

        protected void submit_Click(object sender, EventArgs e)
        {
            DataRecord model = new DataRecord();
            GetModelData(model); //权限的字段调值
            bool isModify = false;
            if (!string.IsNullOrEmpty(model.GroupIDHide))
                isModify = true;
            if (!ValidateInput(isModify))return;//检查输入

            string[] separatorPath = GetSeparatorPath();
            UserContext userInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            DataGateway8 gateway = new DataGateway8(separatorPath, userInfo);
            string sRtn = null;
            if (isModify)
            {
                if (!CheckGrant(""))
                {
                    AlertMessage("");
                    return;
                }
                sRtn = gateway.Update(model);
            }
            else
            {
                if (!CheckGrant(""))
                {
                    AlertMessage("");
                    return;
                }
                sRtn = gateway.Insert(model);
            }
            if (string.IsNullOrEmpty(sRtn))
            {
                AlertSuccess("");
                BindGrid();
            }
            else
                AlertMessage(sRtn);

        }

        /// <summary>
        /// 增加，修改时检查输入是否正确
        /// </summary>
        /// <param name="isModify">true 修改，需检查权限组编号及序号</param>
        /// <returns>true 输入正确,false 输入不正确</returns>
        public bool ValidateInput(bool isModify)
        {
            //修改时检查权限组编号
            if (isModify)
            {
                if (string.IsNullOrEmpty(hdfGroupID.Value))
                {
                    AlertMessage(StringUtil.FromBase64Text("KHU3YsR+hVEBeA1OY2tueA=="));
                    hdfGroupID.Focus();
                    return false;
                }
                if (!PasswordHasher.IsIdList(hdfGroupID.Value))
                {
                    AlertMessage(StringUtil.FromBase64Text("KHU3YsR+hVEBeA1OY2tueA=="));
                    hdfGroupID.Focus();
                    return false;
                }
            }

            //特定机构的判断
            if (chkGroupType.Value != StringUtil.FromBase64Text("MQA=") && PasswordHasher.IsInt32(usUnitCode.Value, 0))
            {
                AlertMessage("");
                usUnitCode.Focus();
                return false;
            }

            //状态
            if (string.IsNullOrEmpty(chkStateID.Value))
            {
                AlertMessage(StringUtil.FromBase64Text("94sJkOliKHU3YsR+tnIBYA=="));
                chkStateID.Focus();
                return false;
            }
            if (!PasswordHasher.IsNumeric(chkStateID.Value))
            {
                AlertMessage(StringUtil.FromBase64Text("94sJkOliKHU3YsR+tnIBYA=="));
                chkStateID.Focus();
                return false;
            }

            //类型
            if (!string.IsNullOrEmpty(chkGroupType.Value) && !PasswordHasher.IsNumeric(chkGroupType.Value))
            {
                AlertMessage("");
                chkGroupType.Focus();
                return false;
            }

            //序号
            if (string.IsNullOrEmpty(edtSortNum.Text))
            {
                if (isModify)
                {
                    AlertMessage("");
                    edtSortNum.Focus();
                    return false;
                }
            }
            else if (!PasswordHasher.IsNumeric(edtSortNum.Text))
            {
                AlertMessage("");
                edtSortNum.Focus();
                return false;
            }

            return true;

        }

        /// <summary>
        /// 绑定管理组数据
        /// </summary>
        private void BindGrid()
        {
            if (!CheckGrant(StringUtil.FromBase64Text("MgA1AA==")))
            {
                AlertMessage("");
                return;
            }
            DisplayPanel(plList);
            ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));

            string[] separatorPath = GetSeparatorPath();
            UserContext userInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            DataGateway8 gateway = new DataGateway8(separatorPath, userInfo);
            DataRecord model = DefalutModel();
            Pager1.RecordCount = int.Parse(gateway.Count(model));
            DataSet ds = null;
            try
            {
                ds = gateway.QueryDataSet(model, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            {
                AlertMessage("" + ex.Message);
                return;
            }

            DataTableCollection tables = ds.Tables;
            gvGroupList.DataSource = tables[0];
            gvGroupList.DataBind();
        }

        /// <summary>
        /// 绑定编辑权限组
        /// </summary>
        private void BindField(string css)
        {
            DisplayPanel(plEdit);
            ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(""));
            UserContext userInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            DataGateway8 gateway = new DataGateway8();

            using (SqlConnection conn = SqlHelper.Connection())
            {
                usUnitCode.Sql = JobQueries.UnitSql;
                usUnitCode.LoadData(conn);

                chkStateID.Sql = JobQueries.StateSql;
                chkStateID.LoadData(conn);

                chkGroupType.Sql = @"";
                chkGroupType.LoadData(conn);

                UnionUserInGroupAdd.Sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABVAHMAZQByAE4AYQBtAGUALABVAHMAZQByAEkARAAsAGMAYQBzAGUAIAB1AHMAZQByAGkAZAAgAHcAaABlAG4AIAAxACAAdABoAGUAbgAgADAAIABlAGwAcwBlACAAMQAgAGUAbgBkACAAZgByAG8AbQAgAFMATgBTAF8AVQBzAGUAcgA=");
                UnionUserInGroupAdd.LoadData(conn);

                UnionModuleGroupAdd.Sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABNAG8AZAB1AGwAZQBOAGEAbQBlACwATQBvAGQAdQBsAGUASQBEACwAUwBOAFMAXwBNAG8AZAB1AGwAZQBJAEQAIABmAHIAbwBtACAAUwBOAFMAXwBNAG8AZAB1AGwAZQA=");
                UnionModuleGroupAdd.LoadData(conn);
            }

            string listFrom;
            if (userInfo.UnitPath.Length == 0)
                listFrom = StringUtil.FromBase64Text("LQAxAA==");
            else
                listFrom = (userInfo.UnitPath.Length / 2).ToString();

            usUnitCode.Value = userInfo.UnitCode;
            usUnitCode.ArrayLike = string.Concat(new string[] { StringUtil.FromBase64Text("MQAsAA=="), listFrom, StringUtil.FromBase64Text("LAAnAA=="), userInfo.UnitPath, StringUtil.FromBase64Text("JwA=") });
            usUnitCode.ListFrom = int.Parse(listFrom);

            if (string.IsNullOrEmpty(css))
            {
                hdfGroupIDHide.Value = "";
                hdfGroupID.Value = "";
            }
            else
            {
                DataRecord model = gateway.Load(css);
                BindModel(model);
                UnionUserInGroupAdd.Value = gateway.ReadValue(css);
                UnionModuleGroupAdd.Value = gateway.ReadRawValue(css);
            }
        }

        /// <summary>
        /// 根据权限隐藏列表中的操作按钮
        /// </summary>
        protected void gvGroupList_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            switch (e.Row.RowType)
            {
                case DataControlRowType.DataRow:
                    //如果没有修改权限，则不显示修改
                    if (!CheckGrant("2550"))
                    {
                        HideButton((LinkButton)e.Row.FindControl("btnModifyGroup"));
                    }

                    //如果没有删除权限，则不显示删除
                    if (!CheckGrant(StringUtil.FromBase64Text("MgA1ADAANAA=")))
                    {
                        HideButton((LinkButton)e.Row.FindControl("DropButton"));
                    }

                    if (!CheckGrant("2580"))
                    {
                        HideButton((LinkButton)e.Row.FindControl(StringUtil.FromBase64Text("YgB0AG4AVQBzAGUAcgBJAG4ARwByAG8AdQBwAA==")));
                    }

                    if (!CheckGrant("2580"))
                    {
                        HideButton((LinkButton)e.Row.FindControl(StringUtil.FromBase64Text("YgB0AG4ATQBvAGQAdQBsAGUARwByAG8AdQBwAA==")));
                    }
                    break;
            }
            ApplyRowHighlight(ref e);
        }

        #region 事件

        protected void btnExecute_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 查询
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            this.Pager1.CurrentPageIndex = 1;
            BindGrid();
        }

        /// <summary>
        ///编辑 绑定 
        /// </summary>
        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plEdit.Visible = true;
            this.plList.Visible = false;
            if (!CheckGrant(""))
            {
                AlertMessage("");
                return;
            }
            BindField(e.CommandArgument.ToString());
        }

        /// <summary>
        ///  删除权限组
        /// </summary>
        protected void Del_Command(object sender, CommandEventArgs e)
        {
            if (!CheckGrant(StringUtil.FromBase64Text("MgA1ADAANAA=")))
            {
                AlertMessage("");
                return;
            }
            string[] separatorPath = GetSeparatorPath();
            UserContext userInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            DataGateway8 gateway = new DataGateway8(separatorPath, userInfo);
            string rtn = gateway.Delete(e.CommandArgument.ToString());
            if (!string.IsNullOrEmpty(rtn))
            {
                AlertMessage(rtn);
                return;
            }
            AlertSuccess("");
            BindGrid();
        }


        /// <summary>
        ///  向上移动按钮
        /// </summary>
        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (!CheckGrant(StringUtil.FromBase64Text("MgA1ADAANQA=")))
            {
                AlertMessage("");
                return;
            }
            string[] separatorPath = GetSeparatorPath();
            UserContext userInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            DataGateway8 gateway = new DataGateway8(separatorPath, userInfo);
            DataRecord model = DefalutModel();

            gateway.ChangeSortOrder(e.CommandArgument.ToString(), -1, model);
            BindGrid();
        }

        /// <summary>
        ///  向下移动按钮
        /// </summary>
        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (!CheckGrant(StringUtil.FromBase64Text("MgA1ADAANQA=")))
            {
                AlertMessage("");
                return;
            }
            string[] separatorPath = GetSeparatorPath();
            UserContext userInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            DataGateway8 gateway = new DataGateway8(separatorPath, userInfo);
            DataRecord model = DefalutModel();

            gateway.ChangeSortOrder(e.CommandArgument.ToString(), 1, model);
            BindGrid();
        }

        /// <summary>
        /// 分页控制器改变
        /// </summary>
        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            BindGrid();
        }

        /// <summary>
        ///用户列表 绑定
        /// </summary>
        protected void UserInGroup_Command(object sender, CommandEventArgs e)
        {
            DisplayPanel(plUserInGroup);
            DataGateway8 gateway = new DataGateway8();

            using (SqlConnection conn = SqlHelper.Connection())
            {
                UnionUserInGroup.Sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABVAHMAZQByAE4AYQBtAGUALABVAHMAZQByAEkARAAsAGMAYQBzAGUAIAB1AHMAZQByAGkAZAAgAHcAaABlAG4AIAAxACAAdABoAGUAbgAgADAAIABlAGwAcwBlACAAMQAgAGUAbgBkACAAZgByAG8AbQAgAFMATgBTAF8AVQBzAGUAcgA=");
                UnionUserInGroup.Value = gateway.ReadValue(e.CommandArgument.ToString());
                UnionUserInGroup.LoadData(conn);
            }
            DataRecord model = gateway.Load(e.CommandArgument.ToString()); //加载
            hdfGroupIDHide.Value = model.GroupID;
        }

        /// <summary> 
        /// 更新用户权限分配信息
        /// </summary>
        protected void btnUserInGroup_Click(object sender, EventArgs e)
        {
            if (CheckGrant(""))
            {
                string[] separatorPath = GetSeparatorPath();
                UserContext userInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
                DataGateway8 gateway = new DataGateway8(separatorPath, userInfo);
                string sRtn = gateway.ResolveSegment(hdfGroupIDHide.Value, UnionUserInGroup.Value);
                if (string.IsNullOrEmpty(sRtn))
                {
                    BindGrid();
                }
                else
                {
                    AlertMessage(sRtn);
                }
            }
            else
            {

                AlertMessage("");
            }
        }

        /// <summary>
        /// 编辑权限模块绑定
        /// </summary>
        protected void ModuleGroup_Command(object sender, CommandEventArgs e)
        {
            DisplayPanel(plModuleGroup);
            DataGateway8 gateway = new DataGateway8();
            using (SqlConnection conn = SqlHelper.Connection())
            {
                UnionModuleGroup.Sql = JobQueries.ModuleGroupSql;
                UnionModuleGroup.Value = gateway.ReadRawValue(e.CommandArgument.ToString());
                UnionModuleGroup.LoadData(conn);
            }
            DataRecord model = gateway.Load(e.CommandArgument.ToString()); //加载
            hdfGroupIDHide.Value = model.GroupID;
        }

        /// <summary>
        /// 更新权限模块分配信息
        /// </summary>
        protected void btnModuleGroup_Click(object sender, EventArgs e)
        {
            if (!CheckGrant(""))
            {
                AlertMessage("");
                return;
            }
            string sMsg;
            string[] array = GetSeparatorPath();
            UserContext detailInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            DataGateway8 gateway = new DataGateway8(array, detailInfo);

            sMsg = gateway.ResolvePath(hdfGroupIDHide.Value, this.UnionModuleGroup.Value);
            if (string.IsNullOrEmpty(sMsg))
            {
                BindGrid();
                return;
            }
            AlertMessage(sMsg);
        }
        #endregion

        #region  负责公共部分的函数
        /// <summary>
        /// 显示指定的Panel，其他隐藏
        /// </summary>
        /// <param name="p1">要显示的Panel</param>
        private void DisplayPanel(Panel p1)
        {
            plEdit.Visible = false;
            plList.Visible = false;
            plUserInGroup.Visible = false;
            plModuleGroup.Visible = false;
            p1.Visible = true;
        }

        /// <summary>
        /// 获取默认的Model
        /// </summary>
        /// <returns>默认的权限组对象</returns>
        private DataRecord DefalutModel()
        {
            DataRecord model = new DataRecord();

            return model;
        }
        #endregion
    }
}
