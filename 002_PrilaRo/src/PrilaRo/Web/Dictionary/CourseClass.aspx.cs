using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using CommUI;
using App.Data2;
using App.MarkupPages;
using ExamMarking;
using Models;

namespace PrilaRo.Web.Dictionary
{
    public partial class CourseClass : SessionCheckPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ltrAdd.Text = "<a href=CourseClass.aspx?oper=add>新增...</a>";
            if (!IsPostBack)
            {
                RecordAccess(-903102, "DictionaryMgr/CourseClass.aspx");
                if (Request.QueryString["oper"] == StringUtil.FromBase64Text("YQBkAGQA"))
                {
                    if (!HasRight(StringUtil.FromBase64Text("MwAxADAAMgA=")))
                    {
                        error("权限不足");
                        return;
                    }
                    Clipboard("");
                }
                else
                    FormulateDataGrid();
            }
        }
        #region 操作资料表
        #region 填充编辑表
        private void EditLoadData(CourseClassDto cc)
        {
            edtCourseClassID.Text = cc.CourseClassSId;
            edtCourseClassName.Text = cc.CourseClassName;
            edtSortNum.Text = cc.SortNum;
            UnionCourseClassEditUserAdd.Value = cc.EditOperator;
            hdfCourseClassIDHide.Value = cc.CourseClassID;

            usSND_CourseClassID.Value = cc.CourseClassIDPre;
            UnionCourseClassViewUserAdd.Value = cc.ViewOperator;
        }
        #endregion

        #region 取编辑表的值
        private void FetchData(CourseClassDto cc)
        {
            cc.CourseClassID = edtCourseClassID.Text;
            cc.CourseClassName = edtCourseClassName.Text;
            cc.SortNum = edtSortNum.Text;
            cc.EditOperator = UnionCourseClassEditUserAdd.Value;
            cc.OldCourseClassID = hdfCourseClassIDHide.Value;

            cc.CourseClassIDPre = usSND_CourseClassID.Value;
            cc.ViewOperator = UnionCourseClassViewUserAdd.Value;
        }
        #endregion

        #region 按下确定
        protected void submit_Click(object sender, EventArgs e)
        {
            CourseClassDto cc = new CourseClassDto();
            FetchData(cc);
            bool isEdit = false;
            if (!string.IsNullOrEmpty(cc.OldCourseClassID))
                isEdit = true;
            if (!ValidateForm(isEdit))
                return;

            string[] control = GetOperControlNames();
            UserContext userPageSession = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "_user"];
            CourseClassService bss_D_C_CourseClass = new CourseClassService(control, userPageSession);

            string str=null;
            cc.CourseClassID = (cc.CourseClassIDPre == StringUtil.FromBase64Text("MAA=") ? "" : cc.CourseClassIDPre) + cc.CourseClassID;
            if (string.IsNullOrEmpty(cc.CourseClassIDPre))
                cc.CourseClassIDPre = StringUtil.FromBase64Text("MAA=");

            if (!isEdit)
            {
                if (!HasRight(StringUtil.FromBase64Text("MwAxADAAMgA=")))
                {
                    error("权限不足");
                    return;
                }
                str = bss_D_C_CourseClass.Insert(cc);
            }
            else
            {
                if (!HasRight(StringUtil.FromBase64Text("MwAxADAAMwA=")))
                {
                    error("权限不足");
                    return;
                }
                str = bss_D_C_CourseClass.Update(cc);
            }
            if (!string.IsNullOrEmpty(str) && !PasswordHasher.StrDigital(str))
            {
                error(str);
                return;
            }
            RefreshCache("");
            FormulateDataGrid();
        }
        #endregion

        #region 初始化Datagrid
        void FormulateDataGrid()
        {
            if (!HasRight(StringUtil.FromBase64Text("MwAxADAAMQA=")))
            { error("权限不足"); return; }

            initPanel(plList);
            ClientScript.RegisterClientScriptBlock(GetType(), StringUtil.FromBase64Text("awA="), ScriptBlock(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));

            string[] qyControl = GetOperControlNames();
            UserContext userPageSession = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "_user"];
            CourseClassService qy = new CourseClassService(qyControl, userPageSession);
            using (SqlConnection conn = SqlHelper.GetConn())
            {
                usSND_CourseClassIDSearch.Sql = JobQueries.GetSqlForSearchEdit;
                usSND_CourseClassIDSearch.LoadData(conn);
            }
            CourseClassDto cc = FetchDataSearch();
            Pager1.RecordCount = int.Parse(qy.Count(cc));
            DataSet ds = null;
            try
            {
                ds = qy.GetCourseClassesPage(cc, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception e)
            {
                error("出错，请联系管理员!" + e.Message);
                return;
            }
            gvCourseClassList.DataSource = ds.Tables[0];
            gvCourseClassList.DataBind();
        }
        #endregion
        #region 删除 操作列
        protected void Del_Command(Object sender, CommandEventArgs e)
        {
            if (!HasRight(StringUtil.FromBase64Text("MwAxADAANAA=")))
            {
                error("权限不足");
                return;
            }

            string[] control = GetOperControlNames();
            UserContext userPageSession = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "_user"];
            CourseClassService cc = new CourseClassService(control, userPageSession);
            string str = cc.Delete(e.CommandArgument.ToString());
            if (!string.IsNullOrEmpty(str))
            {
                error(str);
                return;
            }
            RefreshCache("");

            FormulateDataGrid();
        }
        #endregion
        #region 上移 操作列
        protected void ibUp_Command(Object sender, CommandEventArgs e)
        {
            if (!HasRight(StringUtil.FromBase64Text("MwAxADAANQA=")))
            {
                error("权限不足");
                return;
            }
            string[] control = GetOperControlNames();
            UserContext userPageSession = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "_user"];
            CourseClassService qy = new CourseClassService(control, userPageSession);
            CourseClassDto cc = FetchDataSearch();
            string qm = e.CommandArgument.ToString();
            string qm2 = qm.Substring(0, qm.Length - 2);
            if (string.IsNullOrEmpty(qm2))
                qm2 = StringUtil.FromBase64Text("MAA=");
            cc.ParentCourseClassID = qm2;
            qy.ChangeSortOrder(e.CommandArgument.ToString(), -1, cc);
            RefreshCache("");
            FormulateDataGrid();
        }
        #endregion
        #region 下移 操作列
        protected void ibDown_Command(Object sender, CommandEventArgs e)
        {
            if (!HasRight(StringUtil.FromBase64Text("MwAxADAANQA=")))
            {
                error("权限不足");
                return;
            }

            string[] control = GetOperControlNames();
            UserContext userPageSession = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "_user"];
            CourseClassService qy = new CourseClassService(control, userPageSession);
            CourseClassDto cc = FetchDataSearch();
            string qm = e.CommandArgument.ToString();
            string qm2 = qm.Substring(0, qm.Length - 2);
            if (string.IsNullOrEmpty(qm2))
                qm2 = StringUtil.FromBase64Text("MAA=");
            cc.ParentCourseClassID = qm2;
            qy.ChangeSortOrder(e.CommandArgument.ToString(), 1, cc);
            RefreshCache("");
            FormulateDataGrid();
        }
        #endregion
        #region 用户绑定
        protected void gvCourseClassList_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            GridViewRow row = e.Row;
            switch (row.RowType)
            {
                case DataControlRowType.DataRow:
                    if (!HasRight(StringUtil.FromBase64Text("MwAxADAAMwA=")))
                        DisableLink((LinkButton)e.Row.FindControl("Modify"));

                    if (!HasRight(StringUtil.FromBase64Text("MwAxADAANAA=")))
                        DisableLink((LinkButton)e.Row.FindControl("Del"));

                    if (!HasRight("1035"))
                        DisableLink((LinkButton)e.Row.FindControl("ibUp"));

                    if (!HasRight("1035"))
                        DisableLink((LinkButton)e.Row.FindControl("ibDown"));

                    break;
            }
            RowDataBoundStyle(ref e);
        }
        #endregion

        #region 执行Execute1
        protected void btnExecute_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region 按下查询按钮
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            FormulateDataGrid();
        }
        #endregion

        #region 按下修改按钮进入编辑页面
        protected void Modify_Command(Object sender, CommandEventArgs e)
        {
            plEdit.Visible = true;
            plList.Visible = false;

            if (!HasRight(StringUtil.FromBase64Text("MwAxADAAMwA=")))
            {
                error("权限不足");
                return;
            }

            Clipboard(e.CommandArgument.ToString());
        }
        #endregion

        #region 往剪贴板装数据
        private void Clipboard(string id)
        {
            initPanel(plEdit);
            ClientScript.RegisterClientScriptBlock(GetType(), StringUtil.FromBase64Text("awA="), ScriptBlock(""));

            UserContext userPageSession = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "_user"];
            CourseClassService cc = new CourseClassService();
            using (SqlConnection conn = SqlHelper.GetConn())
            {
                usSND_CourseClassID.Sql = JobQueries.GetSqlForSearchEdit;
                usSND_CourseClassID.LoadData(conn);
                UnionCourseClassEditUserAdd.Sql = JobQueries.GetSqlForCourseClassViewUserLoadData;
                UnionCourseClassEditUserAdd.LoadData(conn);
                UnionCourseClassViewUserAdd.Sql = JobQueries.GetSqlForCourseClassViewUserLoadData;
                UnionCourseClassViewUserAdd.LoadData(conn);
            }

            if (!string.IsNullOrEmpty(id))
            {
                CourseClassDto ccm = cc.Load(id);
                EditLoadData(ccm);
                usSND_CourseClassID.ArrayNotLike = StringUtil.FromBase64Text("MQAsAC0AMQAsAA==") + ccm.CourseClassID;
                UnionCourseClassEditUserAdd.Value = cc.GetEditUsers(id);
                UnionCourseClassViewUserAdd.Value = cc.GetViewUsers(id);
            }
            else
            {
                UnionCourseClassEditUserAdd.Value = StringUtil.FromBase64Text("MQA=");
                UnionCourseClassViewUserAdd.Value = StringUtil.FromBase64Text("MQA=");
                hdfCourseClassIDHide.Value = "";
                usSND_CourseClassID.Value = Request.QueryString["pid"];
                edtCourseClassID.Text = "";
            }
        }
        #endregion
        #region 输入验证
        public bool ValidateForm(bool checkId)
        {
            if (checkId)
            {
                if (string.IsNullOrEmpty(edtCourseClassID.Text))
                {
                    error("科类ID格式不对，必须为1-99");
                    edtCourseClassID.Focus();
                    return false;
                }
                if (!PasswordHasher.StrDigital(edtCourseClassID.Text))
                {
                    error("科类ID格式不对，必须为1-99");
                    edtCourseClassID.Focus();
                    return false;
                }
            }

            if (edtCourseClassID.Text.Trim().Length != 2)
            {
                error("科类ID格式不对，必须为1-99");
                edtCourseClassID.Focus();
                return false;
            }

            if ((!PasswordHasher.CheckIntGreaterOrEquel(usSND_CourseClassID.Value,0)) &&(!PasswordHasher.StrDigital(usSND_CourseClassID.Value)))
            {
                error("上级编码格式不对，必须为1-99");
                usSND_CourseClassID.Focus();
                return false;
            }

            if (checkId && string.IsNullOrEmpty(edtSortNum.Text))
            {
                error("排列顺序格式不对，必须为1-99");
                edtSortNum.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(edtSortNum.Text) && !PasswordHasher.StrDigital(edtSortNum.Text))
            {
                error("排列顺序格式不对，必须为1-99");
                edtSortNum.Focus();
                return false;
            }

            if (!PasswordHasher.CheckIntGreaterOrEquel(usSND_CourseClassID.Value, 0))
                return true;

            if (int.Parse(edtCourseClassID.Text) < 10 || int.Parse(edtCourseClassID.Text) > 99)
            {
                error("科类ID格式不对，必须为1-99");
                return false;
            }
            return true;
        }
        #endregion
        #region 点击换页
        protected void Pager1_PageChanged(object src, PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            FormulateDataGrid();
        }
        #endregion
        #endregion
        #region 科类管理员编辑权限
        #region 科类管理员编辑权限编辑，加载原有数据
        protected void CourseClassEditUser_Command(Object sender, CommandEventArgs e)
        {
            initPanel(plCourseClassEditUser);

            UserContext userPageSession = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "_user"];
            CourseClassService service = new CourseClassService();
            using (SqlConnection conn = SqlHelper.GetConn())
            {
                UnionCourseClassEditUser.Sql = JobQueries.GetSqlForCourseClassViewUserLoadData;
                UnionCourseClassEditUser.Value = service.GetEditUsers(e.CommandArgument.ToString());
                UnionCourseClassEditUser.LoadData(conn);
            }
            CourseClassDto cc = service.Load(e.CommandArgument.ToString());
            hdfCourseClassIDHide.Value = cc.CourseClassID;
        }
        #endregion

        #region  科类管理员编辑权限保存按钮
        protected void btnCourseClassEditUser_Click(object sender, EventArgs e)
        {
            if (!HasRight("1041"))
            {
                error("权限不足");
                return;
            }

            string[] control = GetOperControlNames();
            UserContext userPageSession = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "_user"];
            CourseClassService service = new CourseClassService(control, userPageSession);
            string str = service.SaveEditUsers(hdfCourseClassIDHide.Value, UnionCourseClassEditUser.Value);
            if (!string.IsNullOrEmpty(str))
            {
                error(str);
                return;
            }
            FormulateDataGrid();
        }
        #endregion
        #region 科类管理员浏览权限编辑，加载原有数据
        protected void CourseClassViewUser_Command(Object sender, CommandEventArgs e)
        {
            initPanel(plCourseClassViewUser);

            UserContext userPageSession = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "_user"];
            CourseClassService service = new CourseClassService();
            using (SqlConnection conn = SqlHelper.GetConn())
            {
                UnionCourseClassViewUser.Sql = JobQueries.GetSqlForCourseClassViewUserLoadData;
                UnionCourseClassViewUser.Value = service.GetViewUsers(e.CommandArgument.ToString());
                UnionCourseClassViewUser.LoadData(conn);
            }
            CourseClassDto cc = service.Load(e.CommandArgument.ToString());
            hdfCourseClassIDHide.Value = cc.CourseClassID;
        }
        #endregion

        #region  科类管理员浏览权限保存按钮
        protected void btnCourseClassViewUser_Click(object sender, EventArgs e)
        {
            if (!HasRight("1040"))
            {
                error("权限不足");
                return;
            }

            string[] control = GetOperControlNames();
            UserContext userPageSession = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "_user"];
            CourseClassService service = new CourseClassService(control, userPageSession);
            string str = service.SaveViewUsers(hdfCourseClassIDHide.Value, UnionCourseClassViewUser.Value);

            if (!string.IsNullOrEmpty(str))
            {
                error(str);
                return;
            }
            FormulateDataGrid();
        }
        #endregion
        #region 界面初始化
        void initPanel(Panel p)
        {
            plEdit.Visible = false;
            plList.Visible = false;
            plCourseClassEditUser.Visible = false;
            plCourseClassViewUser.Visible = false;
            p.Visible = true;
        }
        #endregion
        #region 为检索设定条件
        private CourseClassDto FetchDataSearch()
        {
            CourseClassDto cc = new CourseClassDto();
            cc.CourseClassIDPre = usSND_CourseClassIDSearch.Value;
            cc.CourseClassName = edtCourseClassNameSearch.Text;
            return cc;
        }
        #endregion
        #endregion
    }
}
