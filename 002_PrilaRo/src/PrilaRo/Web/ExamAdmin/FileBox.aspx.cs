using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI.WebControls;
using PrilaRo;
using CommUI;
using System.Web.UI;
using App.Data2;
using App.MarkupPages;
using ExamMarking;
using Models;

namespace PrilaRo.Web.ExamAdmin
{
    /// <summary>
    /// 处理名称：文件箱
    /// 处理概要：对文件箱进行，添加，修改，删除的相关处理
    /// </summary>
    public class FileBox : SessionCheckPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Literal ltrAdd;
        protected HiddenField hdfFileBoxIDHide;
        protected Panel validatorSummary;
        protected Panel plEdit;
        protected Label lblFileBoxIDPre;
        protected TextBox edtFileBoxID;
        protected CommUI.UnionSelect usSNE_FileBoxID;
        protected TextBox edtFileBoxName;
        protected TextBox edtFileBoxCode;
        protected TextBox edtSortNum;
        protected CommUI.TreeView UnionFileBoxEditUserAdd;
        protected CommUI.TreeView UnionFileBoxViewUserAdd;
        protected Button btnSubmit;
        protected Panel plFileBoxEditUser;
        protected CommUI.TreeView UnionFileBoxEditUser;
        protected Button btnFileBoxEditUser;
        protected Panel plFileBoxViewUser;
        protected CommUI.TreeView UnionFileBoxViewUser;
        protected Button btnFileBoxViewUser;
        protected Panel plList;
        protected CommUI.UnionSelect usSNE_FileBoxIDSearch;
        protected TextBox edtFileBoxNameSearch;
        protected TextBox edtFileBoxCodeSearch;
        protected Button btnSearch;
        protected GridView gvFileBoxList;
        protected CommUI.Pager Pager1;
        protected Literal operatorMsg;

        /// <summary>
        /// 页面初始化处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            this.ltrAdd.Text = "";
            string mov = Request.QueryString["mov"];

            if (IsPostBack)
            {
                return;
            }

            //记录系统的操作日志
            RecordAccess(-9042, "查看");
            //不是添加模式则显示列表界面
            if (mov != global::StringUtil.FromBase64Text("YQBkAGQA"))
            {
                LoadFileBox();
            }
            else if (HasPermission(global::StringUtil.FromBase64Text("NAAyADAAMgA=")))
            {
                ShowInfo("");
            }
            else
            {
                InvalidPost("");
            }
        }

        /// <summary>
        /// 获得页面输入
        /// </summary>
        private void GetForm(FileBoxEntry fileBoxInfo)
        {
            fileBoxInfo.SNE_FileBoxName = edtFileBoxName.Text;
            fileBoxInfo.SNE_FileBoxCode = edtFileBoxCode.Text;
            fileBoxInfo.SNE_FileBoxParentID = usSNE_FileBoxID.Value;
            fileBoxInfo.SNE_SortNum = edtSortNum.Text;
            fileBoxInfo.SNE_OldFileBoxID = hdfFileBoxIDHide.Value;
            fileBoxInfo.SNE_FileBoxEditUser = UnionFileBoxEditUserAdd.Value;
            fileBoxInfo.SNE_FileBoxViewUser = UnionFileBoxViewUserAdd.Value;
            fileBoxInfo.SNE_FileBoxID = edtFileBoxID.Text;
        }

        /// <summary>
        /// 从数据库取得数据并输出到页面
        /// </summary>
        /// <returns></returns>
        private void SetForm(FileBoxEntry fileBoxInfo)
        {
            edtFileBoxID.Text = fileBoxInfo.SNE_FileBoxIDSuffix;
            edtFileBoxName.Text = fileBoxInfo.SNE_FileBoxName;
            edtFileBoxCode.Text = fileBoxInfo.SNE_FileBoxCode;
            usSNE_FileBoxID.Value = fileBoxInfo.SNE_FileBoxParentID;
            edtSortNum.Text = fileBoxInfo.SNE_SortNum;
            hdfFileBoxIDHide.Value = fileBoxInfo.SNE_FileBoxID;
            UnionFileBoxEditUserAdd.Value = fileBoxInfo.SNE_FileBoxEditUser;
            UnionFileBoxViewUserAdd.Value = fileBoxInfo.SNE_FileBoxViewUser;
        }

        /// <summary>
        /// “提交”按钮的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void submit_Click(object sender, EventArgs e)
        {
            FileBoxEntry fileBoxInfo = new FileBoxEntry();
            GetForm(fileBoxInfo);
            bool isEdit = !String.IsNullOrEmpty(fileBoxInfo.SNE_OldFileBoxID);

            if (!ValidateFileBoxForm(isEdit))
            {
                return;
            }

            string[] rights = GetUserRights();
            NameValueCollection appSettings = System.Configuration.ConfigurationManager.AppSettings;
            UserContext examUser = (UserContext)Session[appSettings[global::StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "userInfo"];
            FileBoxRepository fileBoxRepository = new FileBoxRepository(rights, examUser);
            string message;

            //拼装文件箱编号（上级编号 + 本级编号）
            string parentID = (fileBoxInfo.SNE_FileBoxParentID == global::StringUtil.FromBase64Text("MAA=")) ? "" : fileBoxInfo.SNE_FileBoxParentID;
            fileBoxInfo.SNE_FileBoxID = parentID + fileBoxInfo.SNE_FileBoxID;
            if (String.IsNullOrEmpty(fileBoxInfo.SNE_FileBoxParentID))
            {
                fileBoxInfo.SNE_FileBoxParentID = global::StringUtil.FromBase64Text("MAA=");
            }

            //修改数据
            if (isEdit)
            {
                if (!HasPermission(global::StringUtil.FromBase64Text("NAAyADAAMwA=")))
                {
                    InvalidPost("");
                    return;
                }
                message = fileBoxRepository.UpdateFileBoxRecord(fileBoxInfo);
            }
            //提交数据
            else
            {
                if (!HasPermission(global::StringUtil.FromBase64Text("NAAyADAAMgA=")))
                {
                    InvalidPost("");
                    return;
                }
                message = fileBoxRepository.Insert(fileBoxInfo);
            }

            if (!(String.IsNullOrEmpty(message) || PasswordHasher.IsNumber(message)))
            {
                InvalidPost(message);
                return;
            }

            ShowSuccessMessage("");
            LoadFileBox();
        }

        /// <summary>
        /// 加载文件箱信息
        /// </summary>
        private void LoadFileBox()
        {
            if (!HasPermission(global::StringUtil.FromBase64Text("NAAyADAAMQA=")))
            {
                InvalidPost("");
                return;
            }

            ShowPanel(plList);
            Page.ClientScript.RegisterClientScriptBlock(this.GetType(), global::StringUtil.FromBase64Text("awA="), BuildClientScript(global::StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));

            string[] rights = GetUserRights();
            UserContext examUser = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[global::StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "userInfo"];
            FileBoxRepository fileBoxRepository = new FileBoxRepository(rights, examUser);

            using (SqlConnection conn = SqlHelper.GetSQLConnection())
            {
                //加载选择联合选择控件
                usSNE_FileBoxIDSearch.Sql = JobQueries.SELECT_FILEBOXPARENTLIST_SQL;
                usSNE_FileBoxIDSearch.LoadData(conn);
            }

            FileBoxEntry condition = GetFileBoxInfoByForm();
            //取得查询的文件箱总数
            Pager1.RecordCount = int.Parse(fileBoxRepository.Count(condition));

            //取得查询的文件箱数据
            DataSet dsFileBoxList = null;
            try
            {
                dsFileBoxList = fileBoxRepository.LoadFileBoxPage(condition, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            {
                InvalidPost(ex.Message);
                return;
            }
            gvFileBoxList.DataSource = dsFileBoxList.Tables[0];
            gvFileBoxList.DataBind();
        }

        /// <summary>
        /// 列表中按权限隐藏修改、删除、编辑用户和查阅用户的链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gvFileBoxList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (!HasPermission(global::StringUtil.FromBase64Text("NAAyADAAMwA=")))
                {
                    HideLink((LinkButton)e.Row.FindControl("lnkModify_1"));
                }
                if (!HasPermission(global::StringUtil.FromBase64Text("NAAyADAANAA=")))
                {
                    HideLink((LinkButton)e.Row.FindControl("lnkDelUser"));
                }
                if (!HasPermission(global::StringUtil.FromBase64Text("NAAyADcAMQA=")))
                {
                    HideLink((LinkButton)e.Row.FindControl(global::StringUtil.FromBase64Text("YgB0AG4ARgBpAGwAZQBCAG8AeABFAGQAaQB0AFUAcwBlAHIA")));
                }
                if (!HasPermission(""))
                {
                    HideLink((LinkButton)e.Row.FindControl(global::StringUtil.FromBase64Text("YgB0AG4ARgBpAGwAZQBCAG8AeABWAGkAZQB3AFUAcwBlAHIA")));
                }
            }
            ResetDataRowStyle(ref e);
        }

        protected void btnExecute_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            LoadFileBox();

        }

        /// <summary>
        /// 对文件箱的修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Modify_Command(Object sender, CommandEventArgs e)
        {
            plEdit.Visible = true;
            plList.Visible = false;
            if (!HasPermission(global::StringUtil.FromBase64Text("NAAyADAAMwA=")))
            {
                InvalidPost("");
                return;
            }
            ShowInfo(e.CommandArgument.ToString());
        }

        /// <summary>
        /// 对文件箱的删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Del_Command(Object sender, CommandEventArgs e)
        {
            if (!HasPermission(global::StringUtil.FromBase64Text("NAAyADAANAA=")))
            {
                InvalidPost("");
                return;
            }

            string[] rights = GetUserRights();
            UserContext examUser = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[global::StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "userInfo"];
            FileBoxRepository fileBoxRepository = new FileBoxRepository(rights, examUser);

            //删除文件箱
            string message = fileBoxRepository.Delete(e.CommandArgument.ToString());
            if (!String.IsNullOrEmpty(message))
            {
                InvalidPost(message);
                return;
            }
            ShowSuccessMessage("");
            LoadFileBox();
        }

        /// <summary>
        /// 显示顺序上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ibUp_Command(Object sender, CommandEventArgs e)
        {
            if (!HasPermission(global::StringUtil.FromBase64Text("NAAyADAANQA=")))
            {
                InvalidPost("");
                return;
            }

            string[] rights = GetUserRights();
            UserContext examUser = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[global::StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "userInfo"];
            FileBoxRepository fileBoxRepository = new FileBoxRepository(rights, examUser);
            FileBoxEntry fileBoxInfo = GetFileBoxInfoByForm();

            //上级文件箱编号
            string parentID = e.CommandArgument.ToString();
            parentID = parentID.Substring(0, parentID.Length - 2);
            if (String.IsNullOrEmpty(parentID))
            {
                parentID = global::StringUtil.FromBase64Text("MAA=");
            }
            fileBoxInfo.SNE_SortParentID = parentID;

            fileBoxRepository.ChangeSortOrder(e.CommandArgument.ToString(), -1, fileBoxInfo);
            ShowSuccessMessage("");

            LoadFileBox();
        }

        /// <summary>
        /// 显示顺序下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ibDown_Command(Object sender, CommandEventArgs e)
        {
            if (!HasPermission(global::StringUtil.FromBase64Text("NAAyADAANQA=")))
            {
                InvalidPost("");
                return;
            }

            string[] rights = GetUserRights();
            UserContext examUser = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[global::StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "userInfo"];
            FileBoxRepository fileBoxRepository = new FileBoxRepository(rights, examUser);
            FileBoxEntry fileBoxInfo = GetFileBoxInfoByForm();

            //上级文件箱编号
            string parentID = e.CommandArgument.ToString();
            parentID = parentID.Substring(0, parentID.Length - 2);
            if (String.IsNullOrEmpty(parentID))
            {
                parentID = global::StringUtil.FromBase64Text("MAA=");
            }
            fileBoxInfo.SNE_SortParentID = parentID;

            fileBoxRepository.ChangeSortOrder(e.CommandArgument.ToString(), 1, fileBoxInfo);
            ShowSuccessMessage("");

            LoadFileBox();
        }
        
        /// <summary>
        /// 换页
        /// </summary>
        /// <param name="src"></param>
        /// <param name="e"></param>
        protected void Pager1_PageChanged(object src, PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            LoadFileBox();
        }

        /// <summary>
        /// 显示文件柜的编辑用户界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void FileBoxEditUser_Command(Object sender, CommandEventArgs e)
        {
            ShowPanel(plFileBoxEditUser);
            FileBoxRepository fileBoxRepository = new FileBoxRepository();
            using (SqlConnection conn = SqlHelper.GetSQLConnection())
            {
                UnionFileBoxEditUser.Sql = JobQueries.ADD_USER_SQL;
                //加载选择联合选择控件
                UnionFileBoxEditUser.Value = fileBoxRepository.GetEditUsers(e.CommandArgument.ToString());
                UnionFileBoxEditUser.LoadData(conn);
            }
            FileBoxEntry fileBoxInfo = fileBoxRepository.GetFileBox(e.CommandArgument.ToString());
            hdfFileBoxIDHide.Value = fileBoxInfo.SNE_FileBoxID;
        }

        /// <summary>
        /// 编辑界面的文件柜的编辑用户修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnFileBoxEditUser_Click(object sender, EventArgs e)
        {
            if (!HasPermission(global::StringUtil.FromBase64Text("NAAyADcAMQA=")))
            {
                InvalidPost("");
                return;
            }

            string[] rights = GetUserRights();
            UserContext examUser = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[global::StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "userInfo"];
            FileBoxRepository fileBoxRepository = new FileBoxRepository(rights, examUser);

            //更新文件箱的编辑人员
            string message = fileBoxRepository.SaveEditUsers(hdfFileBoxIDHide.Value, UnionFileBoxEditUser.Value);
            if (!String.IsNullOrEmpty(message))
            {
                InvalidPost(message);
                return;
            }
            
            LoadFileBox();
        }
        
        /// <summary>
        /// 显示文件柜的查阅用户界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void FileBoxViewUser_Command(Object sender, CommandEventArgs e)
        {
            ShowPanel(plFileBoxViewUser);
            FileBoxRepository fileBoxRepository = new FileBoxRepository();
            using (SqlConnection conn = SqlHelper.GetSQLConnection())
            {
                UnionFileBoxViewUser.Sql = JobQueries.ADD_USER_SQL;
                UnionFileBoxViewUser.Value = fileBoxRepository.GetViewUsers(e.CommandArgument.ToString());
                UnionFileBoxViewUser.LoadData(conn);
            }

            FileBoxEntry fileBoxInfo = fileBoxRepository.GetFileBox(e.CommandArgument.ToString());
            hdfFileBoxIDHide.Value = fileBoxInfo.SNE_FileBoxID;
        }

        /// <summary>
        /// 编辑界面的文件柜的查阅用户修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnFileBoxViewUser_Click(object sender, EventArgs e)
        {
            if (!HasPermission(""))
            {
                InvalidPost("");
                return;
            }

            string[] rights = GetUserRights();
            UserContext examUser = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[global::StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "userInfo"];
            FileBoxRepository fileBoxRepository = new FileBoxRepository(rights, examUser);

            //更新文件箱的查阅人员
            string message = fileBoxRepository.SaveViewUsers(hdfFileBoxIDHide.Value, UnionFileBoxViewUser.Value);
            if (!String.IsNullOrEmpty(message))
            {
                InvalidPost(message);
                return;
            }
            
            LoadFileBox();
        }

        #region 私有方法（内部）

        /// <summary>
        /// 只显示指定的面板
        /// </summary>
        /// <param name="panel">要显示的面板</param>
        private void ShowPanel(Panel panel)
        {
            plEdit.Visible = false;
            plList.Visible = false;
            plFileBoxEditUser.Visible = false;
            plFileBoxViewUser.Visible = false;
            panel.Visible = true;
        }

        /// <summary>
        /// 显示编辑界面的信息
        /// </summary>
        /// <param name="fileBoxID"></param>
        private void ShowInfo(string fileBoxID)
        {
            ShowPanel(plEdit);
            Page.ClientScript.RegisterClientScriptBlock(this.GetType(), global::StringUtil.FromBase64Text("awA="), BuildClientScript(""));
            FileBoxRepository fileBoxRepository = new FileBoxRepository();

            using (SqlConnection conn = SqlHelper.GetSQLConnection())
            {
                //加载选择联合选择控件
                usSNE_FileBoxID.Sql = JobQueries.SELECT_FILEBOXPARENTLIST_SQL;
                usSNE_FileBoxID.LoadData(conn);

                //加载编辑人员列表
                UnionFileBoxEditUserAdd.Sql = JobQueries.ADD_USER_SQL;
                UnionFileBoxEditUserAdd.LoadData(conn);

                //加载查阅人员列表
                UnionFileBoxViewUserAdd.Sql = JobQueries.ADD_USER_SQL;
                UnionFileBoxViewUserAdd.LoadData(conn);
            }

            if (String.IsNullOrEmpty(fileBoxID))
            {
                UnionFileBoxEditUserAdd.Value = global::StringUtil.FromBase64Text("MQA=");
                UnionFileBoxViewUserAdd.Value = global::StringUtil.FromBase64Text("MQA=");
                hdfFileBoxIDHide.Value = "";
                usSNE_FileBoxID.Value = Request.QueryString["SNE_FileBoxParentID"];
                edtFileBoxID.Text = "";
            }
            else
            {
                FileBoxEntry fileBoxInfo = fileBoxRepository.GetFileBox(fileBoxID);
                SetForm(fileBoxInfo);
                usSNE_FileBoxID.ArrayNotLike = global::StringUtil.FromBase64Text("MQAsAC0AMQAsACcA") + fileBoxInfo.SNE_FileBoxID + global::StringUtil.FromBase64Text("JwA=");
                UnionFileBoxEditUserAdd.Value = fileBoxRepository.GetEditUsers(fileBoxID);
                UnionFileBoxViewUserAdd.Value = fileBoxRepository.GetViewUsers(fileBoxID);
            }
        }

        /// <summary>
        /// 获得文件箱查询条件
        /// </summary>
        /// <returns></returns>
        private FileBoxEntry GetFileBoxInfoByForm()
        {
            FileBoxEntry fileBoxInfo = new FileBoxEntry();
            fileBoxInfo.SNE_FileBoxName = edtFileBoxNameSearch.Text;
            fileBoxInfo.SNE_FileBoxCode = edtFileBoxCodeSearch.Text;
            fileBoxInfo.SNE_FileBoxParentID = usSNE_FileBoxIDSearch.Value;
            return fileBoxInfo;
        }

        #endregion

        /// <summary>
        /// 检查输入项是否符合要求
        /// </summary>
        /// <param name="isEdit">是否为修改数据</param>
        /// <returns></returns>
        public bool ValidateFileBoxForm(bool isEdit)
        {
            if (isEdit)
            {
                //检查编号是否填写
                if (String.IsNullOrEmpty(edtFileBoxID.Text))
                {
                    InvalidPost("");
                    edtFileBoxID.Focus();
                    return false;
                }

                //检查编号填写格式
                if (!(String.IsNullOrEmpty(edtFileBoxID.Text) || PasswordHasher.IsNumber(edtFileBoxID.Text)))
                {
                    InvalidPost("");
                    edtFileBoxID.Focus();
                    return false;
                }
            }

            //检查编号长度
            if (edtFileBoxID.Text.Trim().Length != 2 || !PasswordHasher.IsNumber(edtFileBoxID.Text))
            {
                InvalidPost("");
                edtFileBoxID.Focus();
                return false;
            }

            //检查上级文件箱
            if (!(PasswordHasher.EqualsNumber(usSNE_FileBoxID.Value, 0) || PasswordHasher.IsNumber(usSNE_FileBoxID.Value)))
            {
                InvalidPost("");
                usSNE_FileBoxID.Focus();
                return false;
            }

            //检查排序码栏位记录是否填写
            if (String.IsNullOrEmpty(edtSortNum.Text) && isEdit)
            {
                InvalidPost("");
                edtSortNum.Focus();
                return false;
            }

            //检查排序码栏位记录填写格式
            if (!(String.IsNullOrEmpty(edtSortNum.Text) || PasswordHasher.IsNumber(edtSortNum.Text)))
            {
                InvalidPost("");
                edtSortNum.Focus();
                return false;
            }

            //第一级文件箱的编号必须在10到99之间
            if (PasswordHasher.EqualsNumber(usSNE_FileBoxID.Value, 0))
            {
                int fileBoxNumber;
                if (!(int.TryParse(edtFileBoxID.Text, out fileBoxNumber) && fileBoxNumber >= 10 && fileBoxNumber <= 99))
                {
                    InvalidPost("");
                    return false;
                }
            }
            return true;
        }
    }
}
