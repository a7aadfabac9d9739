using System;
using System.Data;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using DataAccess;
using Models2;
using ExamQueries;
using App.Data;

namespace PrilaRo.Web.system
{
    /// <summary>
    /// 权限组管理
    /// </summary>
    public class Group : PageBase
    {
        #region UI控件声明

        /// <summary>
        /// 添加权限组
        /// </summary>
        protected global::System.Web.UI.WebControls.Literal ltrAdd;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Literal operatorMsg;

        protected global::System.Web.UI.WebControls.HiddenField hdfGroupIDHide;

        /// <summary>
        /// 输入验证
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel validatorSummary;

        /// <summary>
        /// 编辑面板
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel plEdit;

        /// <summary>
        /// 隐藏域
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdfGroupID;

        /// <summary>
        /// 行政区划
        /// </summary>
        protected global::CommUI.UnionSelect usUnitCode;

        /// <summary>
        /// 状态
        /// </summary>
        protected global::CommUI.UnionCheck chkStateID;

        /// <summary>
        /// 权限组名
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox edtGroupName;

        /// <summary>
        /// 描述
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox edtMemo;

        /// <summary>
        /// 类型
        /// </summary>
        protected global::CommUI.UnionCheck chkGroupType;

        /// <summary>
        /// 序号
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox edtSortNum;

        /// <summary>
        /// 系统用户
        /// </summary>
        protected global::CommUI.TreeView UnionUserInGroupAdd;

        /// <summary>
        /// 系统模块
        /// </summary>
        protected global::CommUI.TreeView UnionModuleGroupAdd;

        /// <summary>
        /// 提交
        /// </summary>
        protected global::System.Web.UI.WebControls.Button submit;

        /// <summary>
        /// 用户与组面板
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel plUserInGroup;

        /// <summary>
        /// 系统用户组
        /// </summary>
        protected global::CommUI.TreeView UnionUserInGroup;

        /// <summary>
        /// 保存用户与组
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnUserInGroup;

        /// <summary>
        /// 组与模块面板
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel plModuleGroup;

        /// <summary>
        /// 系统模块
        /// </summary>
        protected global::CommUI.TreeView UnionModuleGroup;

        /// <summary>
        /// 保存组与模块
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnModuleGroup;

        /// <summary>
        /// 列表面板
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel plList;

        /// <summary>
        /// 权限组列表
        /// </summary>
        protected global::System.Web.UI.WebControls.GridView gvGroupList;

        /// <summary>
        /// 分页控件
        /// </summary>
        protected global::CommUI.Pager Pager1;
        #endregion

        /// <summary>
        /// 页面装载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            ltrAdd.Text = "添加权限组";

            string addAct = Request.QueryString["addAct"]; //添加操作     
            if (IsPostBack)
            {
                return;
            }

            this.RecordAccess(-9025, ""); //调用基类方法

            if (addAct == TextCodec.DecodeBase64("YQBkAGQA"))
            {
                if (!this.CheckRight(""))
                {
                    ShowAlert("没有添加权限");
                    return;
                }

                LoadEditor("");
                return;
            }

            BindList();
        }

        #region 录入页面处理编辑

        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="t"></param>
        private void ReadForm(TwelvePartRecord t)
        {
            t.GroupID = hdfGroupID.Value;
            t.GroupIDHide = hdfGroupIDHide.Value;
            t.UnitCode = usUnitCode.Value;
            t.StateID = chkStateID.Value;
            t.GroupName = edtGroupName.Text;
            t.Memo = edtMemo.Text;
            t.SortNum = edtSortNum.Text;
            t.U_Id = UnionUserInGroupAdd.Value;
            t.S_Id = UnionModuleGroupAdd.Value;
        }

        /// <summary>
        /// 显示编辑页面数据
        /// </summary>
        /// <param name="t"></param>
        private void FillForm(TwelvePartRecord t)
        {
            hdfGroupID.Value = t.GroupID;
            hdfGroupIDHide.Value = t.GroupID;
            usUnitCode.Value = t.UnitCode;
            chkStateID.Value = t.StateID;
            edtGroupName.Text = t.GroupName;
            edtMemo.Text = t.Memo;
            chkGroupType.Value = t.GroupType;
            edtSortNum.Text = t.SortNum;
            UnionUserInGroupAdd.Value = t.U_Id;
            UnionModuleGroupAdd.Value = t.S_Id;
        }

        /// <summary>
        /// 处理录入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void submit_Click(object sender, EventArgs e)
        {
            TwelvePartRecord t = new TwelvePartRecord();
            ReadForm(t); //调用类方法

            //验证
            bool hzhy = false;
            if (!string.IsNullOrEmpty(t.GroupIDHide)) hzhy = true;

            if (!ValidateInput(hzhy))
            {
                return;
            }

            string[] keys = this.GetConnectionKeys();
            ConfigurationRecord model = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            GroupService hzbl = new GroupService(keys, model);
            String Unity = null;

            if (hzhy)
            {
                if (!this.CheckRight(TextCodec.DecodeBase64("MgA1ADAANQA=")))
                {
                    this.ShowAlert("没有编辑权限");
                    return;
                }
                Unity = hzbl.Update(t);
            }
            else
            {
                if (!this.CheckRight(""))
                {
                    this.ShowAlert("没有添加权限");
                    return;
                }
                t.GroupType = TextCodec.DecodeBase64("MgA=");
                Unity = hzbl.Add(t);
            }

            if (!string.IsNullOrEmpty(Unity))
            {
                this.ShowAlert(Unity);
                return;
            }

            this.ShowSuccess("操作权限组成功！");
            BindList();
        }
        #endregion

        #region 列表处理编辑

        /// <summary>
        /// 查询窗体列表
        /// </summary>
        private void BindList()
        {
            if (!this.CheckRight(TextCodec.DecodeBase64("MgA1AA==")))
            {
                ShowAlert("没有查看权限！");
                return;
            }

            ShowPanel(plList);

            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), BuildAlertScript(TextCodec.DecodeBase64("YQBsAGUAcgB0AA==")));

            #region 查询数据及绑定

            string[] keys = this.GetConnectionKeys();
            ConfigurationRecord model = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            GroupService hzbl = new GroupService(keys, model);
            TwelvePartRecord uiwher = CreateCondition();
            Pager1.RecordCount = int.Parse(hzbl.GetListPageCount(uiwher));
            DataSet ds = null;
            try
            {
                ds = hzbl.List(uiwher, this.Pager1.CurrentPageIndex, this.Pager1.PageSize);
            }
            catch (Exception ex)
            {
                this.ShowAlert("查询列表时发生异常，异常信息为：" + ex.Message);
                return;
            }
            this.gvGroupList.DataSource = ds.Tables[0];
            #endregion

            gvGroupList.DataBind();
        }


        #endregion

        #region 添加、修改

        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="getid"></param>
        private void LoadEditor(string getid)
        {
            ShowPanel(plEdit);

            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), BuildAlertScript(""));
            ConfigurationRecord Dje = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            GroupService hzbl = new GroupService();

            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                usUnitCode.Sql = QueryCatalog.UnitNameOrderQuery;
                usUnitCode.LoadData(connection);

                chkStateID.Sql = QueryCatalog.StateQuery;
                chkStateID.LoadData(connection);

                chkGroupType.Sql = "";
                chkGroupType.LoadData(connection);

                UnionUserInGroupAdd.Sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABVAHMAZQByAE4AYQBtAGUALABVAHMAZQByAEkARAAsAGMAYQBzAGUAIAB1AHMAZQByAGkAZAAgAHcAaABlAG4AIAAxACAAdABoAGUAbgAgADAAIABlAGwAcwBlACAAMQAgAGUAbgBkACAAZgByAG8AbQAgAFMATgBTAF8AVQBzAGUAcgA=");
                UnionUserInGroupAdd.LoadData(connection);

                UnionModuleGroupAdd.Sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABNAG8AZAB1AGwAZQBOAGEAbQBlACwATQBvAGQAdQBsAGUASQBEACwAUwBOAFMAXwBNAG8AZAB1AGwAZQBJAEQAIABmAHIAbwBtACAAUwBOAFMAXwBNAG8AZAB1AGwAZQA=");
                UnionModuleGroupAdd.LoadData(connection);
            }

            string listFrom;
            if (Dje.UnitPath.Length == 0)
            {
                listFrom = TextCodec.DecodeBase64("LQAxAA==");
            }
            else
            {
                listFrom = (Dje.UnitPath.Length / 2).ToString();
            }
            usUnitCode.Value = Dje.UnitCode;
            usUnitCode.ArrayLike = TextCodec.DecodeBase64("MQAsAA==") + listFrom + TextCodec.DecodeBase64("LAAnAA==") + Dje.UnitPath + TextCodec.DecodeBase64("JwA=");
            usUnitCode.ListFrom = int.Parse(listFrom);

            if (string.IsNullOrEmpty(getid))//添加
            {
                hdfGroupIDHide.Value = "";
                hdfGroupID.Value = "";
            }
            else//修改数据
            {
                TwelvePartRecord t = hzbl.GetGroup(getid);
                FillForm(t); //调用类方法
                UnionUserInGroupAdd.Value = hzbl.GetUIdsByGroupID(getid);
                UnionModuleGroupAdd.Value = hzbl.GetSIdsByGroupID(getid);
            }
        }

        #endregion

        #region 列表处理

        /// <summary>
        /// 格式化列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gvGroupList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (!this.CheckRight(""))
                {
                    HideButton((LinkButton)e.Row.FindControl("btnDel"));
                }

                if (!this.CheckRight(TextCodec.DecodeBase64("MgA1ADAANAA=")))
                {
                    HideButton((LinkButton)e.Row.FindControl("btnDel"));
                }

                if (!this.CheckRight(""))
                {
                    HideButton((LinkButton)e.Row.FindControl(TextCodec.DecodeBase64("YgB0AG4AVQBzAGUAcgBJAG4ARwByAG8AdQBwAA==")));
                }

                if (!this.CheckRight(""))
                {
                    HideButton((LinkButton)e.Row.FindControl(TextCodec.DecodeBase64("YgB0AG4ATQBvAGQAdQBsAGUARwByAG8AdQBwAA==")));
                }
            }

            FormatRow(ref e);
        }

        #endregion


        #region 按钮事件及处理

        protected void btnExecute_Click(object sender, EventArgs e)
        {

        }


        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1; //首页
            BindList(); //调用类方法
        }

        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plEdit.Visible = true;
            plList.Visible = false;
            if (!this.CheckRight(""))
            {
                ShowAlert("请首先添加信息");
                return;
            }

            LoadEditor(e.CommandArgument.ToString());

        }

        protected void Del_Command(object sender, CommandEventArgs e)
        {
            if (this.CheckRight(TextCodec.DecodeBase64("MgA1ADAANAA=")))
            {
                string[] keys = this.GetConnectionKeys();
                ConfigurationRecord model = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
                GroupService hzbl = new GroupService(keys, model);
                String Unity = hzbl.Delete(e.CommandArgument.ToString());
                if (!string.IsNullOrEmpty(Unity))
                {
                    this.ShowAlert(Unity);
                    return;
                }
                
                this.ShowSuccess("操作权限组成功！");
            }
            else
            {
                this.ShowAlert("没有删除权限");
                return;
            }

            BindList();
        }

        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            bool hxl = this.CheckRight(TextCodec.DecodeBase64("MgA1ADAANQA="));
            if (hxl)
            {
                string[] keys = this.GetConnectionKeys();
                ConfigurationRecord model = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
                GroupService bll = new GroupService(keys, model);
                TwelvePartRecord model1 = CreateCondition();
                bll.Up(e.CommandArgument.ToString(), -1, model1);
                BindList();
                return;
            }
            this.ShowAlert("没有编辑权限");
        }
        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (this.CheckRight(TextCodec.DecodeBase64("MgA1ADAANQA=")))
            {
                string[] keys = this.GetConnectionKeys();
                ConfigurationRecord model = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
                GroupService bll = new GroupService(keys, model);
                TwelvePartRecord model1 = CreateCondition();
                bll.Up(e.CommandArgument.ToString(), 1, model1);
                BindList();
                return;
            }
            this.ShowAlert("没有编辑权限");
        }
        #endregion

        #region 分页事件处理

        /// <summary>
        /// 分页处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            BindList();
        }

        #endregion

        #region 用户与权限组管理

        /// <summary>
        /// 用户与组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void UserInGroup_Command(object sender, CommandEventArgs e)
        {
            ShowPanel(plUserInGroup);

            GroupService hzbl = new GroupService();
            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                UnionUserInGroup.Sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABVAHMAZQByAE4AYQBtAGUALABVAHMAZQByAEkARAAsAGMAYQBzAGUAIAB1AHMAZQByAGkAZAAgAHcAaABlAG4AIAAxACAAdABoAGUAbgAgADAAIABlAGwAcwBlACAAMQAgAGUAbgBkACAAZgByAG8AbQAgAFMATgBTAF8AVQBzAGUAcgA=");
                UnionUserInGroup.Value = hzbl.GetUIdsByGroupID(e.CommandArgument.ToString());
                UnionUserInGroup.LoadData(connection);
            }

            TwelvePartRecord t = hzbl.GetGroup(e.CommandArgument.ToString());
            hdfGroupIDHide.Value = t.GroupID;
        }

        protected void btnUserInGroup_Click(object sender, EventArgs e)
        {
            if (this.CheckRight(""))
            {
                string[] keys = this.GetConnectionKeys();
                ConfigurationRecord model = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
                GroupService hzbl = new GroupService(keys, model);
                string InfoId = "";
                InfoId = hzbl.UserIDIntoGroup(hdfGroupIDHide.Value, UnionUserInGroup.Value);
                if (!string.IsNullOrEmpty(InfoId))
                {
                    ShowAlert(InfoId);
                    return;
                }

                BindList();
            }
            else
            {
                ShowAlert("请选择记录");
                return;
            }
        }
        #endregion

        #region 组与模块管理

        /// <summary>
        /// 组与模块
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ModuleGroup_Command(object sender, CommandEventArgs e)
        {
            ShowPanel(plModuleGroup);
            GroupService hzbl = new GroupService();
            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                UnionModuleGroup.Sql = QueryCatalog.ModuleOrderQuery;
                UnionModuleGroup.Value = hzbl.GetSIdsByGroupID(e.CommandArgument.ToString());
                UnionModuleGroup.LoadData(connection);
            }
            TwelvePartRecord t = hzbl.GetGroup(e.CommandArgument.ToString());
            hdfGroupIDHide.Value = t.GroupID;
        }

        protected void btnModuleGroup_Click(object sender, EventArgs e)
        {
            if (this.CheckRight(""))
            {
                string[] keys = this.GetConnectionKeys();
                ConfigurationRecord model = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
                GroupService hzbl = new GroupService(keys, model);
                string InfoId = hzbl.SIdsIntoGroup(hdfGroupIDHide.Value, UnionModuleGroup.Value);
                if (string.IsNullOrEmpty(InfoId))
                {
                    BindList();
                    return;
                }
                ShowAlert(InfoId);
            }
            else
            {
                ShowAlert("请选择记录");
            }
        }
        #endregion

        /// <summary>
        /// 展示面板
        /// </summary>
        private void ShowPanel(Panel plSelect)
        {
            plEdit.Visible = false;
            plList.Visible = false;
            plUserInGroup.Visible = false;
            plModuleGroup.Visible = false;

            plSelect.Visible = true;
        }

        /// <summary>
        /// 查询条件
        /// </summary>
        /// <returns></returns>
        private TwelvePartRecord CreateCondition()
        {
            TwelvePartRecord model = new TwelvePartRecord();
            return model;
        }

        public bool ValidateInput(bool isEdit)
        {
            if (isEdit)
            {
                if (string.IsNullOrEmpty(hdfGroupID.Value) || !WebHelpers.IsDecimal(hdfGroupID.Value))
                {
                    this.ShowAlert(TextCodec.DecodeBase64("KHU3YsR+hVEBeA1OY2tueA=="));
                    hdfGroupID.Focus();
                    return false;
                }
            }

            if (string.IsNullOrEmpty(chkStateID.Value) || !WebHelpers.IsInteger(chkStateID.Value))
            {
                this.ShowAlert(TextCodec.DecodeBase64("94sJkOliKHU3YsR+tnIBYA=="));
                chkStateID.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(edtSortNum.Text) && isEdit)
            {
                this.ShowAlert("序号不能为空");
                edtSortNum.Focus();
                return false;
            }

            if (!string.IsNullOrEmpty(edtSortNum.Text) && !WebHelpers.IsInteger(edtSortNum.Text))
            {
                this.ShowAlert("序号必须为数字");
                edtSortNum.Focus();
                return false;
            }

            return true;
        }
    }
}
