/*
 * Drives a course-list administration page with two mutually exclusive panels: a searchable, paged
 * grid of courses and an edit form for one course. Page_Load and every postback handler end by
 * calling BindList or ShowEdit, and each of these first switches panels through ShowPanel. Every
 * write path follows the same order: check the matching permission code, build a CourseRepository
 * from GetOperationPath and a configuration record held in Session, run the operation, clear the
 * cached course list, then rebind the grid. Search criteria live only in the search controls and
 * are re-read by GetSearchModel on every bind, so paging and sorting keep the current filter.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CommUI;
using System.Data.SqlClient;
using DataAccess;
using Models2;
using ExamQueries;
using App.Data;
namespace PrilaRo.Web.Study
{
    /// <summary>
    /// Page controls are wired from markup; the two hidden fields carry the course ID between the
    /// edit form and submit_Click.
    /// </summary>
    public class CourseList : PageBase
    {
        #region 页面控件
        protected HtmlForm form1;
        protected Literal ltrAdd;
        /// <summary>
        /// The value here decides insert versus update in submit_Click: ShowModel fills it on edit,
        /// ShowEdit clears it for a new record.
        /// </summary>
        protected HiddenField hdfCourseListIDHide;
        protected Panel validatorSummary;
        protected Panel plEdit;
        protected TextBox edtCourseName;
        protected HiddenField hdfCourseListID;
        protected UnionSelect usCourseClassID;
        protected TextBox edtProvideUnit;
        protected TextBox edtAuthor;
        protected TextBox edtKeyWord;
        protected TextBox edtContent;
        protected TextBox edtFileName;
        protected TextBox edtPageImage;
        protected TextBox edtMemo;
        protected TextBox edtSortNum;
        protected Button submit;
        protected Panel plList;
        protected UnionSelect usCourseClassIDSearch;
        protected TextBox edtCourseNameSearch;
        protected TextBox edtProvideUnitSearch;
        protected TextBox edtAuthorSearch;
        protected TextBox edtKeyWordSearch;
        protected Button btnSearch;
        protected GridView gvCourseListList;
        protected DropDownList ddlBatchAction;
        protected Button btnExecute;
        protected Pager Pager1;
        protected Literal operatorMsg;
        #endregion
        #region 页面变量定义
        /// <summary>
        /// Recomputed on every request in Page_Load, including postbacks, from the current session
        /// ID.
        /// </summary>
        protected string fileid = null;
        /// <summary>
        /// Set only when the edit panel is shown, from the operation path.
        /// </summary>
        protected string fileExt = null;

        #endregion
        #region "页面初始化"
        //页面加载
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs before the postback check, so fileid is available to every request, not just
            // the first load.
            fileid = WebHelpers.EncodeUtf8Hex(WebHelpers.EncryptText(Session.SessionID, TextCodec.Decode("cwAhAGUAQABzACMAcwAkAA==")));
            ltrAdd.Text = TextCodec.Decode("1EwltU0nkWg=");
            string action = Request.QueryString[TextCodec.Decode("")];
            // Postbacks return here and let the control event handlers rebind whatever panel they
            // need.
            if (IsPostBack)
            {
                return;
            }
            RecordAccess(-9033, TextCodec.Decode(""));
            // The first load opens an empty edit form only when the query-string action matches
            // and the add permission passes; any other request shows the list.
            if (action == TextCodec.Decode("YQBkAGQA"))
            {
                if (CheckPermission(TextCodec.Decode("MwAzADAAMgA=")))
                {
                    ShowEdit("");
                }
                else
                {
                    JscriptPrint(TextCodec.Decode("rJasER/ECEs="));
                }
            }
            else
            {
                BindList();
            }
        }
        //给Model加入实体类
        private void FillModel(OrderDetail t)
        {
            // Copies both hidden IDs so submit_Click can tell an update (hidden ID present) from
            // an insert.
            t.CourseListID = hdfCourseListID.Value;
            t.CourseListIDHide = hdfCourseListIDHide.Value;
            t.CourseClassID = usCourseClassID.Value;
            t.CourseName = edtCourseName.Text;
            t.ProvideUnit = edtProvideUnit.Text;
            t.Author = edtAuthor.Text;
            t.KeyWord = edtKeyWord.Text;
            t.Content = edtContent.Text;
            t.Memo = edtMemo.Text;
            t.FileName = edtFileName.Text;
            t.SortNum = edtSortNum.Text;
            t.PageImage = edtPageImage.Text;
        }

        private void ShowModel(OrderDetail t)
        {
            this.hdfCourseListID.Value = t.CourseListID;
            // Both hidden fields receive CourseListID, which marks a later submit as an update.
            this.hdfCourseListIDHide.Value = t.CourseListID;
            usCourseClassID.Value = t.CourseClassID;
            edtCourseName.Text = t.CourseName;
            edtProvideUnit.Text = t.ProvideUnit;
            edtAuthor.Text = t.Author;
            edtKeyWord.Text = t.KeyWord;
            edtContent.Text = t.Content;
            edtMemo.Text = t.Memo;
            edtFileName.Text = t.FileName;
            edtSortNum.Text = t.SortNum;
            edtPageImage.Text = t.PageImage;
        }

        //保存
        protected void submit_Click(object sender, EventArgs e)
        {
            OrderDetail t = new OrderDetail();
            //给模型赋值
            FillModel(t);
            // An empty hidden ID means the form was opened for adding, since ShowEdit blanks it in
            // that case.
            bool isUpdate = !string.IsNullOrEmpty(t.CourseListIDHide);
            //空字符串检查
            if (!ValidateInput(isUpdate))
            {
                return;
            }
            string[] operationPath = GetOperationPath();
            // The session key is built from an application setting plus a decoded suffix; the
            // record is cast without a null check and passed to the repository.
            ConfigurationRecord operLog = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.Decode("")];
            CourseRepository sunnet = new CourseRepository(operationPath, operLog);
            ////判断是修改还是添加
            string result = null;
            // Update and insert are gated by different permission codes; a denied user gets a
            // message and nothing is saved.
            if (isUpdate)
            {
                if (!CheckPermission(TextCodec.Decode("MwAzADAAMwA=")))
                {
                    JscriptPrint(TextCodec.Decode(""));
                    return;
                }
                result = sunnet.Update(t);
            }
            else
            {
                if (!CheckPermission(TextCodec.Decode("MwAzADAAMgA=")))
                {
                    JscriptPrint(TextCodec.Decode(""));
                    return;
                }
                result = sunnet.Insert(t);
            }
            // Insert and Update return a string that is treated as success when it is empty or an
            // integer, for example "17"; any other text, such as an error message, is shown to the
            // user and the list is not refreshed.
            if (!string.IsNullOrEmpty(result) && !WebHelpers.IsInteger(result))
            {
                JscriptPrint(result);
                return;
            }
            // The cache is cleared before rebinding so the grid reads fresh data.
            ClearCache(TextCodec.Decode("QwBvAHUAcgBzAGUATABpAHMAdAA="));
            BindList();
        }
        #endregion
        /// <summary>
        /// Builds the list view: permission check, panel switch, class drop-down for searching,
        /// total count for the pager, then one page of rows.
        /// </summary>
        private void BindList()
        {
            if (!CheckPermission(TextCodec.Decode("MwAzAA==")))
            {
                JscriptPrint(TextCodec.Decode(""));
                return;
            }
            ShowPanel(plList);
            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.Decode("awA="), BuildScript(TextCodec.Decode("YQBsAGUAcgB0AA==")));
            var t = new CourseRepository(GetOperationPath(), (ConfigurationRecord)Session[System.Configuration.ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.Decode("")]);
            //绑定班级下拉框
            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                usCourseClassIDSearch.Sql = QueryCatalog.CourseClassQuery;
                usCourseClassIDSearch.LoadData(connection);
            }
            OrderDetail search = GetSearchModel();
            // Count returns a string; int.Parse throws if it is not a whole number.
            Pager1.RecordCount = int.Parse(t.Count(search));
            DataSet ds = null;
            try
            {
                // Only the page query is guarded; a failure shows the message with the exception
                // text and leaves the grid unbound.
                ds = t.QueryDataSet(search, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            {
                JscriptPrint(TextCodec.Decode("pecWKS8BEfVNNgOo0VvSICHEXRasKlxZ7LB0mps7LqpzdA==") + ex.Message);
                return;
            }
            // Binds only the first table of the returned DataSet.
            this.gvCourseListList.DataSource = ds.Tables[0];
            this.gvCourseListList.DataBind();

        }

        //修改、查看
        private void ShowEdit(string t)
        {
            // Shows the form for either a new record (empty t) or an existing record whose ID is
            // t.
            ShowPanel(this.plEdit);
            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.Decode("awA="), BuildScript(""));
            string[] operationPath = GetOperationPath();
            // Requires the operation path to have at least 62 entries, or indexing throws.
            fileExt = operationPath[61];
            var it = new CourseRepository();
            //绑定下拉框
            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                usCourseClassID.Sql = QueryCatalog.CourseClassQuery;
                usCourseClassID.LoadData(connection);
            }
            // With an ID the record is loaded and shown; without one both hidden IDs are blanked
            // so the next submit inserts.
            if (!string.IsNullOrEmpty(t))
            {
                OrderDetail t1 = it.Load(t);//给对象赋值
                ShowModel(t1);
            }
            else
            {
                hdfCourseListIDHide.Value = "";
                hdfCourseListID.Value = "";
            }

        }

        //数据行按权限隐藏按钮
        protected void gvCourseListList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            //判断是不是数据行
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // For each data row, the modify and delete links are disabled separately when
                // their own permission is missing.
                if (!CheckPermission(TextCodec.Decode("MwAzADAAMwA=")))
                {
                    var btnModify = ((LinkButton)e.Row.FindControl(""));
                    DisableLink(btnModify);
                }
                if (!CheckPermission(TextCodec.Decode("MwAzADAANAA=")))
                {
                    var btnDel = ((LinkButton)e.Row.FindControl(""));
                    DisableLink(btnDel);
                }
            }
            // Called for every row type, including header and footer rows.
            FormatGridRow(ref e);
        }
        #region " 1、修改 2、删除  3、上移到   4、下移到 "


        //批量操作
        protected void btnExecute_Click(object sender, EventArgs e)
        {

            // The selected IDs come from a posted form field, a single string passed as is to
            // BatchOperate.
            string str = Request.Form[TextCodec.Decode("YwBoAGsAQwBvAHUAcgBzAGUATABpAHMAdABJAEQA")];
            //没有选中
            if (string.IsNullOrEmpty(str)) return;

            //没有操作
            string ac = ddlBatchAction.SelectedValue;
            if (string.IsNullOrEmpty(ac)) return;

            // Each of the five recognised action values maps to its own permission code; any other
            // value falls back to a default code, so unknown actions still pass a permission check
            // before reaching BatchOperate.
            string permissionCode;
            if (ac == TextCodec.Decode("MQA="))
            {
                permissionCode = TextCodec.Decode("MwAzADAANwA=");
            }
            else if (ac == TextCodec.Decode("LQAxAA=="))
            {
                permissionCode = TextCodec.Decode("MwAzADAAOAA=");
            }
            else if (ac == TextCodec.Decode("MgA="))
            {
                permissionCode = TextCodec.Decode("MwAzADEAMAA=");
            }
            else if (ac == TextCodec.Decode("LQAyAA=="))
            {
                permissionCode = TextCodec.Decode("MwAzADAAOQA=");
            }
            else if (ac == TextCodec.Decode("OQA5AA=="))
            {
                permissionCode = TextCodec.Decode("MwAzADAANAA=");
            }
            else
            {
                permissionCode = TextCodec.Decode("MAA=");
            }
            if (!CheckPermission(permissionCode))
            {
                JscriptPrint(TextCodec.Decode(""));
                return;
            }

            CourseRepository mtype = new CourseRepository(GetOperationPath(), (
                                               ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.Decode("")]);
            // BatchOperate receives the raw ID string and action value; a non-empty reply is shown
            // as a formatted message.
            string msgStr = mtype.BatchOperate(str, ac);
            // The cache is cleared whether or not BatchOperate reported a message.
            ClearCache(TextCodec.Decode("QwBvAHUAcgBzAGUATABpAHMAdAA="));
            if (!string.IsNullOrEmpty(msgStr))
            {
                operatorMsg.Text = FormatMessage(msgStr);
            }
            BindList();
        }

        //搜索按钮
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Resetting to page 1 keeps a new filter from landing past its last page, for example
            // staying on page 5 when the filter now yields only 2 pages.
            Pager1.CurrentPageIndex = 1;
            BindList();
        }
        //修改
        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            // The panels switch before the permission check, so a denied user still sees the edit
            // panel after the message.
            plEdit.Visible = true;
            plList.Visible = false;
            if (!CheckPermission(TextCodec.Decode("MwAzADAAMwA=")))
            {
                JscriptPrint(TextCodec.Decode("dDQDcEVmQFA="));
                return;
            }
            // The row's command argument carries the course ID that ShowEdit loads.
            string CourseListId = e.CommandArgument.ToString();

            ShowEdit(CourseListId);
        }
        //删除
        protected void Del_Command(object sender, CommandEventArgs e)
        {
            if (CheckPermission(TextCodec.Decode("MwAzADAANAA=")))
            {
                var t = new CourseRepository(GetOperationPath(), (ConfigurationRecord)Session[System.Configuration.ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.Decode("")]);
                // A non-empty reply from Delete is an error: it is shown, and the cache and list
                // are left as they were.
                string errMsg = t.Delete(e.CommandArgument.ToString());
                if (!string.IsNullOrEmpty(errMsg))
                {
                    JscriptPrint(errMsg);
                    return;
                }
            }
            else
            {
                JscriptPrint(TextCodec.Decode("n8CXX6kvgcfVsoW+CqZINg=="));
                return;
            }
            ClearCache(TextCodec.Decode("QwBvAHUAcgBzAGUATABpAHMAdAA="));
            BindList();
        }
        //上移
        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            // Moving up and moving down are checked against the same permission code.
            if (CheckPermission(TextCodec.Decode("MwAzADAANQA=")))
            {
                var t = new CourseRepository(GetOperationPath(), (ConfigurationRecord)Session[System.Configuration.ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.Decode("")]);
                // Passes direction -1 and the current search filter, so the move uses the filter
                // shown in the grid.
                t.ChangeSortOrder(e.CommandArgument.ToString(), -1, GetSearchModel());
            }
            else
            {
                JscriptPrint(TextCodec.Decode("p5VT7P97/NxV+FhbsAMcXQ=="));
                return;
            }
            ClearCache(TextCodec.Decode("QwBvAHUAcgBzAGUATABpAHMAdAA="));
            BindList();
        }
        //下移
        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (CheckPermission(TextCodec.Decode("MwAzADAANQA=")))
            {
                var t = ((ConfigurationRecord)Session[System.Configuration.ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.Decode("")]);
                var it = new CourseRepository(GetOperationPath(), t);
                // Same as ibUp_Command with direction 1.
                it.ChangeSortOrder(e.CommandArgument.ToString(), 1, GetSearchModel());
            }
            else
            {
                JscriptPrint(TextCodec.Decode("SGZ6ND33m9W3TTEVMXXhlw=="));
                return;
            }
            ClearCache(TextCodec.Decode("QwBvAHUAcgBzAGUATABpAHMAdAA="));
            BindList();
        }
        #endregion
        /// <summary>
        /// 切换分页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            // Only the page index changes; BindList reads the search filter again from the
            // controls.
            Pager1.CurrentPageIndex = e.NewPageIndex;
            BindList();
        }
        #region 页面功能代码
        /// <summary>
        /// 部分视图互斥显示的状态
        /// </summary>
        /// <param name="t"></param>
        private void ShowPanel(Panel t)
        {
            // Both panels are hidden first so that exactly one, the given panel, ends up visible.
            plEdit.Visible = false;
            plList.Visible = false;
            t.Visible = true;
        }
        //用于搜索的课件对象

        private OrderDetail GetSearchModel()
        {
            // Only the five search fields are set; every other property of the model keeps its
            // default.
            OrderDetail t = new OrderDetail();
            t.CourseClassID = usCourseClassIDSearch.Value;
            t.Author = edtAuthorSearch.Text;
            t.KeyWord = edtKeyWordSearch.Text;
            t.CourseName = edtCourseNameSearch.Text;
            t.ProvideUnit = edtProvideUnitSearch.Text;
            return t;
        }
        //修改时隐藏ID须为空或合法数字；须选择合法的分类；课件名称不能为空；修改时排序号不能为空；排序号存在时须为合法数字
        public bool ValidateInput(bool isUpdate)
        {
            // Checks run in order and stop at the first failure, which shows a message, focuses
            // the control and returns false.
            if (isUpdate)
            {
                string hodenID = hdfCourseListID.Value;
                // An empty hidden ID passes; a non-empty one must be an integer.
                if (!string.IsNullOrEmpty(hodenID) && !WebHelpers.IsInteger(hodenID))
                {
                    JscriptPrint(TextCodec.Decode(""));
                    hdfCourseListID.Focus();
                    return false;
                }
            }
            // The class value is first rejected when numeric and at most 0, such as "0" or "-3",
            // then rejected when not an integer.
            if (WebHelpers.IsNumericAtMost(usCourseClassID.Value, 0))
            {
                JscriptPrint(TextCodec.Decode(""));
                ((Control)usCourseClassID).Focus();
                return false;
            }
            if (!WebHelpers.IsInteger(usCourseClassID.Value))
            {
                JscriptPrint(TextCodec.Decode(""));
                ((Control)usCourseClassID).Focus();
                return false;
            }
            if (string.IsNullOrEmpty(edtCourseName.Text))
            {
                JscriptPrint(TextCodec.Decode(""));
                edtCourseName.Focus();
                return false;
            }
            // A sort number is required only on update: on insert an empty value passes, while
            // "abc" fails both insert and update.
            if (string.IsNullOrEmpty(edtSortNum.Text) && isUpdate)
            {
                JscriptPrint(TextCodec.Decode(""));
                edtSortNum.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(edtSortNum.Text) && !WebHelpers.IsInteger(edtSortNum.Text))
            {
                JscriptPrint(TextCodec.Decode(""));
                edtSortNum.Focus();
                return false;
            }
            return true;
        }
        #endregion
    }
}
