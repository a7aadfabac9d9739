using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using App.Data2;
using App.MarkupPages;
using ExamMarking;
using Models;

namespace PrilaRo.Web.Study
{
    public class TeachList : SessionCheckPage
    {
        protected HtmlForm form1;
        protected Literal ltrAdd;
        protected HiddenField hdfTeachListIDHide;
        protected Panel validatorSummary;
        protected Panel plEdit;
        protected HiddenField hdfTeachListID;
        protected CommUI.UnionSelect usTeachTypeID;
        protected TextBox edtTeachCode;
        protected TextBox edtTeachName;
        protected TextBox edtPreparedUnit;
        protected TextBox edtPreparedDate;
        protected TextBox edtAuthor;
        protected TextBox edtOfficer;
        protected TextBox edtEditor;
        protected TextBox edtKeyWord;
        protected TextBox edtPageCount;
        protected TextBox edtWordCount;
        protected TextBox edtContent;
        protected TextBox edtMemo;
        protected TextBox edtSortNum;
        protected TextBox edtPageImage;
        protected Button submit;
        protected Panel plImport;
        protected Panel plList;
        protected CommUI.UnionSelect usTeachTypeIDSearch;
        protected TextBox edtTeachNameSearch;
        protected TextBox edtTeachCodeSearch;
        protected Button btnSearch;
        protected GridView gvTeachListList;
        protected DropDownList ddlBatchAction;
        protected Button btnExecute;
        protected CommUI.Pager Pager1;
        protected Literal operatorMsg;

        protected string fileid = null;
        protected string fileExt = null;

        protected void Page_Load(object sender, EventArgs e)
        {
            string addLink = HasRight(StringUtil.FromBase64Text("MwAwADAAMgA=")) ? StringUtil.FromBase64Text("") : "";
            string importLink = HasRight(StringUtil.FromBase64Text("MwAwADEAMwA=")) ? StringUtil.FromBase64Text("") : "";
            ltrAdd.Text = addLink + importLink;
            fileid = PasswordHasher.Encode(PasswordHasher.Hash(Session.SessionID, StringUtil.FromBase64Text("cwAhAGUAQABzACMAcwAkAA==")));

            fileExt = GetSettings()[61];
            string act = Request.QueryString[""];
            RecordAccess(-9030, StringUtil.FromBase64Text("NXVQW1llUGehewZ0"));
            if (act == StringUtil.FromBase64Text("YQBkAGQA") && !IsPostBack)
            {
                if (HasRight(StringUtil.FromBase64Text("MwAwADAAMgA=")))
                    EditTeachList("");
                else
                    ErrLog(StringUtil.FromBase64Text(""));
                return;
            }
            if (act == StringUtil.FromBase64Text("aQBtAHAAbwByAHQA"))
            {
                btnInit();
                return;
            }
            if (act == StringUtil.FromBase64Text("aQBtAHAAbwByAHQAUwBhAHYAZQA="))
            {
                ImportFile();
                return;
            }
            if (IsPostBack)
            {
                return;
            }
            InitListGridView();
        }
        //导入文件
        private void ImportFile()
        {
            if (!HasRight(StringUtil.FromBase64Text("MwAwADEAMwA=")))
            {
                ErrLog("非法操作！");
                return;
            }
            string[] settings = GetSettings();
            UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("")];
            RecordGateway gateway = new RecordGateway(settings, user);
            string fileName = Request.Form[StringUtil.FromBase64Text("ZABhAHQAYQA=")];

            if (string.IsNullOrEmpty(fileName))
            {
                OutputText(StringUtil.FromBase64Text(""));
                return;
            }
            string result = gateway.ImportRecords(fileName);
            ResetCache(StringUtil.FromBase64Text("VABlAGEAYwBoAFQAeQBwAGUA"));
            OutputText(result);
        }

        private void btnInit()
        {
            if (!HasRight(StringUtil.FromBase64Text("MwAwADEAMwA=")))
            {
                ErrLog(StringUtil.FromBase64Text(""));
            }
            else
            {
                ChangePanelVisible(plImport);
            }
        }

        /// <summary>
        /// 将界面数据转为实体对象
        /// </summary>
        /// <param name="mt">实体对象</param>
        private void UpdateEntity(QueryRequest12 mt)
        {
            mt.TeachListID = hdfTeachListID.Value;
            mt.TeachCode = edtTeachCode.Text;
            mt.TeachName = edtTeachName.Text;
            mt.PreparedUnit = edtPreparedUnit.Text;
            mt.PreparedDate = edtPreparedDate.Text;
            mt.Author = edtAuthor.Text;
            mt.Officer = edtOfficer.Text;
            mt.EditorUnit = edtEditor.Text;
            mt.KeyWord = edtKeyWord.Text;
            mt.PageCount = edtPageCount.Text;
            mt.WordCount = edtWordCount.Text;
            mt.Content = edtContent.Text;
            mt.Memo = edtMemo.Text;
            mt.SortNum = edtSortNum.Text;
            mt.PageImage = edtPageImage.Text;
            mt.TeachListKey = hdfTeachListIDHide.Value;
            mt.TeachTypeID = usTeachTypeID.Value;
        }

        /// <summary>
        /// 将实体对象的信息赋值到界面
        /// </summary>
        /// <param name="mt">实体对象</param>
        private void LoadEntity(QueryRequest12 mt)
        {
            edtTeachCode.Text = mt.TeachCode;
            edtTeachName.Text = mt.TeachName;
            edtPreparedUnit.Text = mt.PreparedUnit;
            edtPreparedDate.Text = mt.PreparedDate;
            edtAuthor.Text = mt.Author;
            edtOfficer.Text = mt.Officer;
            edtEditor.Text = mt.EditorUnit;
            edtKeyWord.Text = mt.KeyWord;
            edtPageCount.Text = mt.PageCount;
            edtWordCount.Text = mt.WordCount;
            edtContent.Text = mt.Content;
            edtMemo.Text = mt.Memo;
            edtSortNum.Text = mt.SortNum;
            edtPageImage.Text = mt.PageImage;
            hdfTeachListID.Value = mt.TeachListID;
            hdfTeachListIDHide.Value = mt.TeachListID;
            usTeachTypeID.Value = mt.TeachTypeID;
        }

        /// <summary>
        /// 提交按键响应事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void submit_Click(object sender, EventArgs e)
        {
            QueryRequest12 entity = new QueryRequest12();

            UpdateEntity(entity);
            bool isUpdate = false;
            if (!string.IsNullOrEmpty(entity.TeachListKey))
            {
                isUpdate = true;
            }
            if (!ValidateForm(isUpdate))
            {
                return;
            }

            string[] settings = GetSettings();
            UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("")];
            RecordGateway gateway = new RecordGateway(settings, user);

            string strError = null;
            if (isUpdate)
            {
                if (!HasRight(StringUtil.FromBase64Text("MwAwADAAMwA=")))
                {
                    ErrLog(StringUtil.FromBase64Text(""));
                    return;
                }
                strError = gateway.Update(entity);
            }
            else
            {
                if (!HasRight(StringUtil.FromBase64Text("MwAwADAAMgA=")))
                {
                    ErrLog(StringUtil.FromBase64Text(""));
                    return;
                }
                strError = gateway.Insert(entity);
            }

            if (string.IsNullOrEmpty(strError) || PasswordHasher.IsInteger(strError))
            {
                InitListGridView();
            }
            else
            {
                ErrLog(strError);
            }
        }

        private void InitListGridView()
        {
            if (!HasRight(StringUtil.FromBase64Text("MwAwADAAMQA=")))
            {
                ErrLog("模块『教学内容管理』未注册，请联系管理员.");
                return;
            }
            ChangePanelVisible(plList);
            ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));

            string[] settings = GetSettings();
            UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("")];
            RecordGateway gateway = new RecordGateway(settings, user);
            using (SqlConnection conn = SqlHelper.GetConnection())
            {
                usTeachTypeIDSearch.Sql = JobQueries.TeachTypeSql;
                usTeachTypeIDSearch.LoadData(conn);
            }

            QueryRequest12 conditions = GetSearchConditions();
            Pager1.RecordCount = int.Parse(gateway.Count(conditions));
            DataSet dataset = null;
            try
            {
                dataset = gateway.Query(conditions, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception err)
            {
                ErrLog("查询失败！" + err.Message);
                return;
            }
            gvTeachListList.DataSource = dataset.Tables[0];
            gvTeachListList.DataBind();
        }

        private void EditTeachList(string tType)
        {
            ChangePanelVisible(plEdit);
            ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(""));

            RecordGateway gateway = new RecordGateway();
            using (SqlConnection conn = SqlHelper.GetConnection())
            {
                usTeachTypeID.Sql = JobQueries.TeachTypeSql;
                usTeachTypeID.LoadData(conn);
            }

            if (string.IsNullOrEmpty(tType))
            {
                hdfTeachListIDHide.Value = "";
                hdfTeachListID.Value = "";
                return;
            }

            QueryRequest12 entity = gateway.Load(tType);
            LoadEntity(entity);
        }

        protected void gvTeachListList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (!HasRight(StringUtil.FromBase64Text("MwAwADAAMwA=")))
                    DisableLink((LinkButton)e.Row.FindControl("ibtnModify"));
                if (!HasRight(StringUtil.FromBase64Text("MwAwADAANAA=")))
                    DisableLink((LinkButton)e.Row.FindControl(StringUtil.FromBase64Text("")));
            }
            DataRowBound(ref e);
        }

        protected void btnExecute_Click(object sender, EventArgs e)
        {
            string selectedIds = Request.Form[StringUtil.FromBase64Text("YwBoAGsAVABlAGEAYwBoAEwAaQBzAHQASQBEAA==")];
            if (string.IsNullOrEmpty(selectedIds))
            {
                return;
            }

            string selectedAction = ddlBatchAction.SelectedValue;
            if (string.IsNullOrEmpty(selectedAction))
            {
                return;
            }

            string rightCode;
            if (selectedAction == StringUtil.FromBase64Text("MQA="))
                rightCode = StringUtil.FromBase64Text("MwAwADAANwA=");
            else if (selectedAction == StringUtil.FromBase64Text("LQAxAA=="))
                rightCode = StringUtil.FromBase64Text("MwAwADAAOAA=");
            else if (selectedAction == StringUtil.FromBase64Text("MgA="))
                rightCode = StringUtil.FromBase64Text("MwAwADEAMAA=");
            else if (selectedAction == StringUtil.FromBase64Text("LQAyAA=="))
                rightCode = StringUtil.FromBase64Text("MwAwADAAOQA=");
            else if (selectedAction == StringUtil.FromBase64Text("OQA5AA=="))
                rightCode = StringUtil.FromBase64Text("MwAwADAANAA=");
            else
                rightCode = StringUtil.FromBase64Text("MAA=");

            if (!HasRight(rightCode))
            {
                ErrLog(StringUtil.FromBase64Text(""));
                return;
            }

            string[] settings = GetSettings();
            UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("")];
            RecordGateway gateway = new RecordGateway(settings, user);
            string echoMsg = gateway.DeleteOrSetState(selectedIds, selectedAction);
            if (!string.IsNullOrEmpty(echoMsg))
            {
                operatorMsg.Text = FormatResultMessage(echoMsg);
            }

            InitListGridView();
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            InitListGridView();
        }
        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plEdit.Visible = true;
            plList.Visible = false;
            if (!HasRight(StringUtil.FromBase64Text("MwAwADAAMwA=")))
            {
                ErrLog("");
                return;
            }
            EditTeachList(e.CommandArgument.ToString());
        }

        protected void Del_Command(object sender, CommandEventArgs e)
        {
            if (!HasRight(StringUtil.FromBase64Text("MwAwADAANAA=")))
            {
                ErrLog(StringUtil.FromBase64Text(""));
                return;
            }
            string[] settings = GetSettings();
            UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("")];
            RecordGateway gateway = new RecordGateway(settings, user);

            string comID = e.CommandArgument.ToString();
            string extStr = gateway.Delete(comID);
            if (!string.IsNullOrEmpty(extStr))
            {
                ErrLog(extStr);
                return;
            }

            InitListGridView();
        }

        /// <summary>
        /// 上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (!HasRight(StringUtil.FromBase64Text("MwAwADAANQA=")))
            {
                ErrLog(StringUtil.FromBase64Text(""));
                return;
            }

            string[] settings = GetSettings();
            UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("")];
            RecordGateway gateway = new RecordGateway(settings, user);
            QueryRequest12 entity = GetSearchConditions();

            gateway.ChangeSortOrder(e.CommandArgument.ToString(), -1, entity);
            InitListGridView();
        }

        /// <summary>
        /// 下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (!HasRight(StringUtil.FromBase64Text("MwAwADAANQA=")))
            {
                ErrLog(StringUtil.FromBase64Text(""));
                return;
            }

            string[] settings = GetSettings();
            UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("")];
            RecordGateway gateway = new RecordGateway(settings, user);
            QueryRequest12 entity = GetSearchConditions();

            gateway.ChangeSortOrder(e.CommandArgument.ToString(), 1, entity);
            InitListGridView();
        }

        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            InitListGridView();
        }

        private void ChangePanelVisible(System.Web.UI.WebControls.Panel pVisible)
        {
            plEdit.Visible = false;
            plList.Visible = false;
            plImport.Visible = false;

            pVisible.Visible = true;
        }

        //获取查询条件
        private QueryRequest12 GetSearchConditions()
        {
            QueryRequest12 entity = new QueryRequest12();
            entity.TeachTypeID = usTeachTypeIDSearch.Value;
            entity.TeachCode = edtTeachCodeSearch.Text;
            entity.TeachName = edtTeachNameSearch.Text;
            return entity;
        }

        public bool ValidateForm(bool isUpdate)
        {
            if (isUpdate)
            {
                if (!string.IsNullOrEmpty(hdfTeachListID.Value) && !PasswordHasher.IsInteger(hdfTeachListID.Value))
                {
                    ErrLog("\\n 内部关键字不正确【内部关键不为空且是整数】！");
                    hdfTeachListID.Focus();
                    return false;
                }
            }

            if (PasswordHasher.IsBlankOrValue(usTeachTypeID.Value, 0))
            {
                ErrLog(StringUtil.FromBase64Text(""));
                usTeachTypeID.Focus();
                return false;
            }
            if (!PasswordHasher.IsInteger(usTeachTypeID.Value))
            {
                ErrLog("\\n 大纲类型不正确,请选择大纲类型!");
                usTeachTypeID.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(edtTeachCode.Text))
            {
                ErrLog("\\n 教学内容编号【不为空】！");
                edtTeachCode.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(edtTeachName.Text))
            {
                ErrLog("\\n 教学内容名称【不为空】！");
                edtTeachName.Focus();
                return false;
            }

            if (!string.IsNullOrEmpty(edtPreparedDate.Text) && !PasswordHasher.IsDate(edtPreparedDate.Text, StringUtil.FromBase64Text("eQQ5VDgPzRGhHU7MXQFoDXORYLD=")))
            {
                ErrLog("\\n 编制时间【时间格式不正确】！");
                edtPreparedDate.Focus();
                return false;
            }

            if (!string.IsNullOrEmpty(edtPageCount.Text) && !PasswordHasher.IsInteger(edtPageCount.Text))
            {
                ErrLog("\\n 页数【只能为数字】！");
                edtPageCount.Focus();
                return false;
            }

            if (!string.IsNullOrEmpty(edtWordCount.Text) && !PasswordHasher.IsInteger(edtWordCount.Text))
            {
                ErrLog("\\n 教学内容字数【不为空且只能为正整数】！");
                edtWordCount.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(edtSortNum.Text) && isUpdate)
            {
                ErrLog(StringUtil.FromBase64Text(""));
                edtSortNum.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(edtSortNum.Text) && !PasswordHasher.IsInteger(edtSortNum.Text))
            {
                ErrLog("\\n 序号【只能为整数】！");
                edtSortNum.Focus();
                return false;
            }
            return true;
        }
    }
}
