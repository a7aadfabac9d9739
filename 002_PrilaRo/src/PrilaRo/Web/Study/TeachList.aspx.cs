using System;
using System.Data;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using CommUI;
using App.Data;
using DataAccess;
using Models2;
using ExamQueries;


namespace PrilaRo.Web.Study
{
    /// <summary>
    /// TeachList.aspx
    /// 学习班级课件管理
    /// </summary>
    public class TeachList : PageBase
    {
        protected HtmlForm form1;
        protected Literal ltrAdd;
        protected HiddenField hdfTeachListIDHide;
        protected Panel validatorSummary;
        protected Panel plEdit;
        protected HiddenField hdfTeachListID;
        protected UnionSelect usTeachTypeID;
        protected TextBox edtTeachName;
        protected TextBox edtPreparedUnit;
        protected TextBox edtAuthor;
        protected TextBox edtPageCount;
        protected TextBox edtWordCount;
        protected TextBox edtPageImage;
        protected TextBox edtTeachCode;
        protected TextBox edtPreparedDate;
        protected TextBox edtOfficer;
        protected TextBox edtEditor;
        protected TextBox edtKeyWord;
        protected TextBox edtContent;
        protected TextBox edtMemo;
        protected TextBox edtSortNum;
        protected Button submit;
        protected Panel plImport;
        protected Panel plList;
        protected UnionSelect usTeachTypeIDSearch;
        protected TextBox edtTeachNameSearch;
        protected TextBox edtTeachCodeSearch;
        protected Button btnSearch;
        protected GridView gvTeachListList;
        protected DropDownList ddlBatchAction;
        protected Button btnExecute;
        protected Pager Pager1;
        protected Literal operatorMsg;

        /// <summary>
        /// 文件ID
        /// </summary>
        protected string fileid = null;

        /// <summary>
        /// 文件扩展名
        /// </summary>
        protected string fileExt = null;

        #region -- 方法 --

        /// <summary>
        /// 页面初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            string strAdd = "";
            if (CheckRight(TextCodec.DecodeBase64("MwAwADAAMgA=")))
            {
                strAdd = "";
            }

            ltrAdd.Text = strAdd + (CheckRight(TextCodec.DecodeBase64("MwAwADEAMwA=")) ? "" : "");

            fileid = WebHelpers.EncodeUtf8Hex(WebHelpers.EncryptText(Session.SessionID, TextCodec.DecodeBase64("cwAhAGUAQABzACMAcwAkAA==")));
            fileExt = GetUserRights()[61];

            string strOperatorType = Request.QueryString["operatorType"];
            RecordAccess(-9030, TextCodec.DecodeBase64("NXVQW1llUGehewZ0"));

            if (strOperatorType == TextCodec.DecodeBase64("YQBkAGQA") && !IsPostBack)
            {
                if (CheckRight(TextCodec.DecodeBase64("MwAwADAAMgA=")))
                {
                    LoadControlsValue("");
                }
                else
                {
                    ReturnInfo("");
                }
                return;
            }

            if (strOperatorType == TextCodec.DecodeBase64("aQBtAHAAbwByAHQA"))
            {
                ShowImportPanel();
                return;
            }

            if (strOperatorType == TextCodec.DecodeBase64("aQBtAHAAbwByAHQAUwBhAHYAZQA="))
            {
                //导入操作
                ImportTeachList();
                return;
            }

            if (!IsPostBack)
            {
                BindList();
            }
        }

        /// <summary>
        /// 显示导入课件界面
        /// </summary>
        private void ShowImportPanel()
        {
            if (CheckRight(TextCodec.DecodeBase64("MwAwADEAMwA=")))
            {
                PanelDefaultSetting(plImport);
            }
            else
            {
                ReturnInfo("");
            }
        }

        /// <summary>
        /// 导入课件
        /// </summary>
        private void ImportTeachList()
        {
            if (!CheckRight(TextCodec.DecodeBase64("MwAwADEAMwA=")))
            {
                ReturnInfo("");
                return;
            }

            string[] rights = GetUserRights();
            ConfigurationRecord u = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")]];
            TeachManager BLLInstance = new TeachManager(rights, u);

            string strData = Request.Form[TextCodec.DecodeBase64("ZABhAHQAYQA=")];
            if (string.IsNullOrEmpty(strData))
            {
                WriteMessage("");
                return;
            }

            string strInfo = BLLInstance.ImportData(strData);
            ClearCache(TextCodec.DecodeBase64("VABlAGEAYwBoAFQAeQBwAGUA"));
            WriteMessage(strInfo);
        }

        /// <summary>
        /// 抽取原来对象在编辑状态下的属性
        /// </summary>
        private void GetEditControlsValue(ProfileRecord2 BLLInstance)
        { 
            BLLInstance.TeachID = hdfTeachListID.Value;
            BLLInstance.OldTeachID = hdfTeachListIDHide.Value;
            BLLInstance.TeachTypeID = usTeachTypeID.Value;
            BLLInstance.TeachCode = edtTeachCode.Text;
            BLLInstance.TeachName = edtTeachName.Text;
            BLLInstance.PreparedUnit = edtPreparedUnit.Text;
            BLLInstance.Author = edtAuthor.Text;
            BLLInstance.PreparedDate = edtPreparedDate.Text;
            BLLInstance.Officer = edtOfficer.Text;
            BLLInstance.Editor = edtEditor.Text;
            BLLInstance.PageImage = edtPageImage.Text;
            BLLInstance.PageCount = edtPageCount.Text;
            BLLInstance.WordCount = edtWordCount.Text;
            BLLInstance.KeyWord = edtKeyWord.Text;
            BLLInstance.Content = edtContent.Text;
            BLLInstance.Memo = edtMemo.Text;
            BLLInstance.SortNum = edtSortNum.Text;
        }

        /// <summary>
        /// 将记录的值赋给界面控件
        /// </summary>
        private void SetImportControlsValue(ProfileRecord2 t)
        { 
            hdfTeachListIDHide.Value = t.TeachID;
            usTeachTypeID.Value = t.TeachTypeID;
            edtTeachCode.Text = t.TeachCode;
            edtTeachName.Text = t.TeachName;
            hdfTeachListID.Value = t.TeachID;
            edtPreparedUnit.Text = t.PreparedUnit;
            edtPreparedDate.Text = t.PreparedDate ;
            edtAuthor.Text = t.Author;
            edtPageImage.Text = t.PageImage;
            edtPageCount.Text = t.PageCount;
            edtWordCount.Text = t.WordCount;
            edtKeyWord.Text = t.KeyWord;
            edtContent.Text = t.Content;
            edtMemo.Text = t.Memo;
            edtOfficer.Text = t.Officer;
            edtEditor.Text = t.Editor;
            edtSortNum.Text = t.SortNum;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        protected void submit_Click(object sender, EventArgs e)
        {
            ProfileRecord2 objTeachList = new ProfileRecord2();
            GetEditControlsValue(objTeachList);

            bool isEdit = false;
            if (!string.IsNullOrEmpty(objTeachList.OldTeachID))
            {
                isEdit = true;
            }

            //数据验证
            if (!ValidateInput(isEdit))
            {
                return;
            }

            string[] rights = GetUserRights();
            ConfigurationRecord u = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")]];
            TeachManager BLLInstance = new TeachManager(rights, u);
            string strInfo = null;

            if (isEdit)
            {
                if (!CheckRight(TextCodec.DecodeBase64("MwAwADAAMwA=")))
                {
                    ReturnInfo("没有修改权限！");
                    return;
                }

                strInfo = BLLInstance.UpdateRecord(objTeachList);
            }
            else
            {
                if (!CheckRight(TextCodec.DecodeBase64("MwAwADAAMgA=")))
                {
                    ReturnInfo("");
                    return;
                }

                strInfo = BLLInstance.AddRecord(objTeachList);
            }

            if (!string.IsNullOrEmpty(strInfo) && !WebHelpers.IsInteger(strInfo))
            {
                ReturnInfo(strInfo);
                return;
            }

            BindList();
        }

        /// <summary>
        /// 绑定列表数据
        /// </summary>
        private void BindList()
        {
            if (!CheckRight(TextCodec.DecodeBase64("MwAwADAAMQA=")))
            {
                ReturnInfo("");
                return;
            }

            //显示列表区域
            PanelDefaultSetting(plList);

            //注册脚本
            ClientScriptManager objCs = this.ClientScript;
            objCs.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), BuildScript(TextCodec.DecodeBase64("YQBsAGUAcgB0AA==")));

            string[] rights = GetUserRights();
            ConfigurationRecord u = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")]];
            TeachManager BLLInstance = new TeachManager(rights, u);

            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                this.usTeachTypeIDSearch.Sql = QueryCatalog.TeachTypeQuery;
                usTeachTypeIDSearch.LoadData(conn);
            }

            ProfileRecord2 objTeachList = GetListSearchValue();
            Pager1.RecordCount = int.Parse(BLLInstance.GetTeachList(objTeachList));

            DataSet objDataSet = null;

            try
            {
                objDataSet = BLLInstance.GetTeachList(objTeachList, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception exp)
            {
                ReturnInfo("查询记录失败：" + exp.Message);
                return; 
            }

            gvTeachListList.DataSource = objDataSet.Tables[0];
            gvTeachListList.DataBind(); 
        }


        /// <summary>
        /// 编辑指定的记录。如果编号不为空，则加载指定的记录
        /// </summary>
        /// <param name="str"></param>
        private void LoadControlsValue(string str)
        {
            PanelDefaultSetting(plEdit);
          
            //注册脚本
            ClientScriptManager objCs = this.ClientScript;
            objCs.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), BuildScript(""));

            TeachManager BLLInstance = new TeachManager();

            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                this.usTeachTypeID.Sql = QueryCatalog.TeachTypeQuery;
                usTeachTypeID.LoadData(conn);
            }

            if (!string.IsNullOrEmpty(str))
            {
                SetImportControlsValue(BLLInstance.GetSingleRecord(str));
            }
            else
            {
                hdfTeachListIDHide.Value = "";
                hdfTeachListID.Value = "";
            }           
        }

        #endregion
        #region  --事件处理 --

        /// <summary>
        /// 列表行绑定，根据权限禁用操作按钮
        /// </summary>
        protected void gvTeachListList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (!CheckRight(TextCodec.DecodeBase64("MwAwADAAMwA=")))
                {
                    DisableLinkButton((LinkButton)e.Row.FindControl(""));
                }

                if (!CheckRight(TextCodec.DecodeBase64("MwAwADAANAA=")))
                {
                    DisableLinkButton((LinkButton)e.Row.FindControl(""));
                }
            }

            SetRowStyle(ref e);
        }

        /// <summary>
        /// 批量操作
        /// </summary>
        protected void btnExecute_Click(object sender, EventArgs e)
        {
            string strIDs = Request.Form[TextCodec.DecodeBase64("YwBoAGsAVABlAGEAYwBoAEwAaQBzAHQASQBEAA==")];
            if (string.IsNullOrEmpty(strIDs))
            {
                return;
            }

            string strAction = ddlBatchAction.SelectedValue;
            if (string.IsNullOrEmpty(strAction))
            {
                return;
            }

            string strRight;
            if (strAction == TextCodec.DecodeBase64("MQA="))
            {
                strRight = TextCodec.DecodeBase64("MwAwADAANwA=");
            }
            else if (strAction == TextCodec.DecodeBase64("LQAxAA=="))
            {
                strRight = TextCodec.DecodeBase64("MwAwADAAOAA=");
            }
            else if (strAction == TextCodec.DecodeBase64("MgA="))
            {
                strRight = TextCodec.DecodeBase64("MwAwADEAMAA=");
            }
            else if (strAction == TextCodec.DecodeBase64("LQAyAA=="))
            {
                strRight = TextCodec.DecodeBase64("MwAwADAAOQA=");
            }
            else if (strAction == TextCodec.DecodeBase64("OQA5AA=="))
            {
                strRight = TextCodec.DecodeBase64("MwAwADAANAA=");
            }
            else
            {
                strRight = TextCodec.DecodeBase64("MAA=");
            }

            if (!CheckRight(strRight))
            {
                ReturnInfo("");
                return;
            }

            string[] rights = GetUserRights();
            ConfigurationRecord u = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")]];
            TeachManager BLLInstance = new TeachManager(rights, u);
            string strInfo = BLLInstance.BatchExecute(strIDs, strAction);

            if (!string.IsNullOrEmpty(strInfo))
            {
                operatorMsg.Text = FormatMessage(strInfo);
            }

            BindList();
        }

        /// <summary>
        /// 按查询条件查找
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            this.Pager1.CurrentPageIndex = 1;
            BindList();
        }

        /// <summary>
        /// 显示修改界面
        /// </summary>
        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plEdit.Visible = true;
            plList.Visible = false;

            if (!CheckRight(TextCodec.DecodeBase64("MwAwADAAMwA=")))
            {
                ReturnInfo("操作失败：您没有权限修改！");
                return;
            }
            
            LoadControlsValue(e.CommandArgument.ToString());
        }

        /// <summary>
        /// 删除指定的记录
        /// </summary>
        protected void Del_Command(object sender, CommandEventArgs e)
        {
            if (!CheckRight(TextCodec.DecodeBase64("MwAwADAANAA=")))
            {
                ReturnInfo("");
                return;
            }

            string[] rights = GetUserRights();
            ConfigurationRecord u = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")]];
            TeachManager BLLInstance = new TeachManager(rights, u);
            string strInfo = BLLInstance.DeleteRecordByID(e.CommandArgument.ToString());

            if (!string.IsNullOrEmpty(strInfo))
            {
                ReturnInfo(strInfo);
                return;
            }

            BindList();
        }

        /// <summary>
        /// 上移排序
        /// </summary>
        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (!CheckRight(TextCodec.DecodeBase64("MwAwADAANQA=")))
            {
                ReturnInfo("");
                return;
            }

            string[] rights = GetUserRights();
            ConfigurationRecord u = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")]];
            TeachManager BLLInstance = new TeachManager(rights, u);
            BLLInstance.UpdateSortNum(e.CommandArgument.ToString(), -1, GetListSearchValue());

            BindList();
        }

        /// <summary>
        /// 下移排序
        /// </summary>
        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (!CheckRight(TextCodec.DecodeBase64("MwAwADAANQA=")))
            {
                ReturnInfo("");
                return;
            }

            string[] rights = GetUserRights();
            ConfigurationRecord u = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")]];
            TeachManager BLLInstance = new TeachManager(rights, u);
            BLLInstance.UpdateSortNum(e.CommandArgument.ToString(), 1, GetListSearchValue());
            BindList();
        }
        #endregion

        /// <summary>
        /// 分页
        /// </summary> 
        protected void Pager1_PageChanged(object obj, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            BindList();
        }

        /// <summary>
        /// 隐藏其他Panel控件
        /// </summary>
        /// <param name="visibleObj">显示的Panel控件</param>
        private void PanelDefaultSetting(Panel visibleObj)
        {
            this.plEdit.Visible = false; 
            this.plList.Visible = false;
            this.plImport.Visible = false;
           
            visibleObj.Visible = true;
        }       

        /// <summary>
        /// 获取界面上查询框的值
        /// </summary>
        private ProfileRecord2 GetListSearchValue()
        {
            ProfileRecord2 t = new ProfileRecord2();
            t.TeachTypeID = usTeachTypeIDSearch.Value;
            t.TeachCode = edtTeachCodeSearch.Text;
            t.TeachName = edtTeachNameSearch.Text;
            return t;
        }

        /// <summary>
        /// 对控件的值进行验证
        /// </summary>
        public bool ValidateInput(bool isEdit)
        {
            if (isEdit)
            {
                if (!string.IsNullOrEmpty(this.hdfTeachListID.Value) && !WebHelpers.IsInteger(this.hdfTeachListID.Value))
                {
                    ReturnInfo("操作失败：未知的教学课件编号！");
                    this.hdfTeachListID.Focus();
                    return false;
                }
            }

            if (WebHelpers.IsNumericAtMost(this.usTeachTypeID.Value, 0))
            {
                ReturnInfo("课程目录编号不能为空！");
                ((Control)this.usTeachTypeID).Focus();
                return false;
            }

            if (!WebHelpers.IsInteger(this.usTeachTypeID.Value))
            {
                ReturnInfo("课程目录编号，请输入数字类型！");
                ((Control)this.usTeachTypeID).Focus();
                return false;
            }

            if (String.IsNullOrEmpty(this.edtTeachName.Text))
            {
                ReturnInfo("课程名称不能为空！");
                this.edtTeachName.Focus();
                return false;
            }

            if (!String.IsNullOrEmpty(this.edtPreparedDate.Text) && !WebHelpers.IsValidDateFormat(this.edtPreparedDate.Text, TextCodec.DecodeBase64("eQB5AHkAeQAtAE0ATQAtAGQAZAA=")))
            {
                ReturnInfo("表述日期格式不正确！");
                this.edtPreparedDate.Focus();
                return false;
            }

            if (!String.IsNullOrEmpty(this.edtPageCount.Text) && !WebHelpers.IsInteger(this.edtPageCount.Text))
            {
                ReturnInfo("页数格式不正确，请输入数字格式！");
                edtPageCount.Focus();
                return false;
            }

            if (!String.IsNullOrEmpty(this.edtWordCount.Text) && !WebHelpers.IsInteger(this.edtWordCount.Text))
            {
                ReturnInfo("字数格式不正确，请输入数字格式！");
                this.edtWordCount.Focus();
                return false;
            }

            if (String.IsNullOrEmpty(this.edtSortNum.Text) && isEdit)
            {
                ReturnInfo("排序不能为空！");
                this.edtSortNum.Focus();
                return false;
            }

            if (!String.IsNullOrEmpty(this.edtSortNum.Text) && !WebHelpers.IsInteger(this.edtSortNum.Text))
            {
                ReturnInfo("排序格式不正确，请输入数字格式！");
                this.edtSortNum.Focus();
                return false;
            }

            return true;
        }
    }
}
