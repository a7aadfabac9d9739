using System;
using System.Web.UI;
using System.Configuration;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data;
using CommUI;
using App.MarkupPages;
using App.Data2;
using ExamMarking;
using Models;

namespace PrilaRo.Web.Study
{
    public class CourseList : SessionCheckPage
    {
        protected HtmlForm form1;
        protected Literal ltrAdd;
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
        protected TextBox edtMemo;
        protected TextBox edtFileName;
        protected TextBox edtSortNum;
        protected TextBox edtPageImage;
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

        protected string fileid = null;
        protected string fileExt = null;


    

        #region 事件函数
        protected void Page_Load(object sender, EventArgs e)
        {
            fileid = PasswordHasher.Encode(PasswordHasher.Encrypt(Session.SessionID, StringUtil.FromBase64Text("cwAhAGUAQABzACMAcwAkAA==")));
            ltrAdd.Text = "<img src=\"../../Images/smileyicons/add2.gif\"/>";
            string action = Request.QueryString["action"];
            if (IsPostBack)
            {
                return;
            }
            RegisterPage(-9033, "");
            if (action == StringUtil.FromBase64Text("YQBkAGQA"))
            {
                if (!CheckPower(StringUtil.FromBase64Text("MwAzADAAMgA=")))
                {
                    OutJsAlert("");
                    return;
                }
                InitPage("");
            }
            else BindData();
        }
        //获取输入数据
        private void GetInputData(CourseInfo t)
        {
            t.CourseListID = hdfCourseListID.Value;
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
            t.CourseListIDHide = hdfCourseListIDHide.Value;
        }
        //显示DataBase类中的数据到页面表单
        private void SetPageFormValue(CourseInfo model)
        {
            hdfCourseListID.Value = model.CourseListID;
            usCourseClassID.Value = model.CourseClassID;
            edtCourseName.Text = model.CourseName;
            edtProvideUnit.Text = model.ProvideUnit;
            edtAuthor.Text = model.Author;
            edtKeyWord.Text = model.KeyWord;
            edtContent.Text = model.Content;
            edtMemo.Text = model.Memo;
            edtFileName.Text = model.FileName;
            edtSortNum.Text = model.SortNum;
            edtPageImage.Text = model.PageImage;
            hdfCourseListIDHide.Value = model.CourseListID;
        }

        protected void submit_Click(object sender, EventArgs e)
        {
            CourseInfo t = new CourseInfo();

            GetInputData(t);
            string checkStr = null;
            bool isEdit = !string.IsNullOrEmpty(t.CourseListIDHide);

            if (!ValidateCourseInput(isEdit))
            {
                return;
            }
            string[] st =  getBasePath();
            CourseRepository manage = new CourseRepository(st, (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + Session.SessionID]);
            if (isEdit)
            {
                if (!CheckPower(StringUtil.FromBase64Text("MwAzADAAMwA=")))
                {
                    OutJsAlert("");
                    return;
                }
                checkStr = manage.Update(t);
            }
            else
            {
                if (!CheckPower(StringUtil.FromBase64Text("MwAzADAAMgA=")))
                {
                    OutJsAlert("");
                    return;
                }
                checkStr = manage.Insert(t);
            }

            if (!(string.IsNullOrEmpty(checkStr) || PasswordHasher.CheckStringForInt(checkStr)))
            {
                OutJsAlert(checkStr);
                return;
            }

            RefreshCache(StringUtil.FromBase64Text("QwBvAHUAcgBzAGUATABpAHMAdAA="));

            BindData();
        }

        private void InitPage(string courseListId)
        {
            ModifyClassEnabled(plEdit);

            ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(""));

            string[] st = getBasePath();
            fileExt = st[61];
            UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + Session.SessionID];
            CourseRepository manager = new CourseRepository();
            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                usCourseClassID.Sql = JobQueries.SqlForData;
                usCourseClassID.LoadData(conn);
            }
            if (!string.IsNullOrEmpty(courseListId))
            {
                CourseInfo courseListInfo = manager.Load(courseListId);

                SetPageFormValue(courseListInfo);
            }
            else
            {
                hdfCourseListIDHide.Value = "";
                hdfCourseListID.Value = "";
            }
        }

        protected void gvCourseListList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (CheckPower(StringUtil.FromBase64Text("MwAzADAAMwA=")))
                {
                    if (!CheckPower(StringUtil.FromBase64Text("MwAzADAANAA=")))
                    {
                        DisableLink((LinkButton)e.Row.FindControl("ibDel"));
                    }
                }
                else
                {
                    DisableLink((LinkButton)e.Row.FindControl("ibDel"));
                }

            }

            ApplyRowHighlight(ref e);
        }

        protected void btnExecute_Click(object sender, EventArgs e)
        {
            string h = Request.Form[StringUtil.FromBase64Text("YwBoAGsAQwBvAHUAcgBzAGUATABpAHMAdABJAEQA")];
            if (string.IsNullOrEmpty(h))
            {
                return;
            }

            string action = ddlBatchAction.SelectedValue;
            if (string.IsNullOrEmpty(action))
            {
                return;
            }
            string power;
            if (action == StringUtil.FromBase64Text("MQA=")) { power = StringUtil.FromBase64Text("MwAzADAANwA="); }
            else if (action == StringUtil.FromBase64Text("LQAxAA==")) { power = StringUtil.FromBase64Text("MwAzADAAOAA="); }
            else if (action == StringUtil.FromBase64Text("MgA=")) { power = StringUtil.FromBase64Text("MwAzADEAMAA="); }
            else if (action == StringUtil.FromBase64Text("LQAyAA==")) { power = StringUtil.FromBase64Text("MwAzADAAOQA="); }
            else if (action == StringUtil.FromBase64Text("OQA5AA==")) { power = StringUtil.FromBase64Text("MwAzADAANAA="); }
            else { power = StringUtil.FromBase64Text("MAA="); }

            if (!CheckPower(power))
            {
                OutJsAlert("");
                return;
            }
            string[] st = getBasePath();
            CourseRepository manage = new CourseRepository(st, (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + Session.SessionID]);
            string errMsg = manage.DeleteOrSetState(h, action);

            RefreshCache(StringUtil.FromBase64Text("QwBvAHUAcgBzAGUATABpAHMAdAA="));

            if (!string.IsNullOrEmpty(errMsg))
            {
                operatorMsg.Text = FormatMessage(errMsg);
            }

            BindData();
        }


        //Search button
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;

            BindData();
        }
        //修改
        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plEdit.Visible = true;
            plList.Visible = false;
            if (!CheckPower(StringUtil.FromBase64Text("MwAzADAAMwA=")))
            {
                OutJsAlert("");
                return;
            }
            string id = e.CommandArgument.ToString();
            InitPage(id);
        }
        //删除1条记录
        protected void Del_Command(object sender, CommandEventArgs e)
        {
            if (!CheckPower(StringUtil.FromBase64Text("MwAzADAANAA=")))
            {
                OutJsAlert("");
                return;
            }
            CourseRepository mansger = new CourseRepository(getBasePath(), (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + Session.SessionID]);
            string strResult = mansger.Delete(e.CommandArgument.ToString());

            if (!string.IsNullOrEmpty(strResult))
            {
                OutJsAlert(strResult);
                return;
            }

            RefreshCache(StringUtil.FromBase64Text("QwBvAHUAcgBzAGUATABpAHMAdAA="));

            BindData();
        }
        //  向上
        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (CheckPower(StringUtil.FromBase64Text("MwAzADAANQA=")) == false)
            {

                OutJsAlert("");
            }
            else
            {
                CourseRepository mansger = new CourseRepository(getBasePath(), (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + Session.SessionID]);

                CourseInfo cx = GetFormInfo();

                mansger.ChangeSortOrder(e.CommandArgument.ToString(), -1, cx);

                RefreshCache(StringUtil.FromBase64Text("QwBvAHUAcgBzAGUATABpAHMAdAA="));

                BindData();
            }
        }
        //向下
        protected void ibDown_Command(object sender, CommandEventArgs e)
        {

            if (!CheckPower(StringUtil.FromBase64Text("MwAzADAANQA=")))
            {

                OutJsAlert("");
            }
            else
            {
                CourseRepository mansger = new CourseRepository(getBasePath(), (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + Session.SessionID]);
                CourseInfo cx = GetFormInfo();

                mansger.ChangeSortOrder(e.CommandArgument.ToString(), 1, cx);

                RefreshCache(StringUtil.FromBase64Text("QwBvAHUAcgBzAGUATABpAHMAdAA="));

                
                BindData();
            }
        }

        protected void Pager1_PageChanged(object sender, PageChangedEventArgs e)
        {

            Pager1.CurrentPageIndex = e.NewPageIndex;

            BindData();
        }
        #endregion



        #region 私有函数
        private void BindData()
        {
            if (!CheckPower(StringUtil.FromBase64Text("MwAzAA==")))
            {
                OutJsAlert("");
                return;
            }
            ModifyClassEnabled(plList);
            ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));

            CourseRepository manager = new CourseRepository(getBasePath(), (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + Session.SessionID]);
            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                usCourseClassIDSearch.Sql = JobQueries.SqlForData;
                usCourseClassIDSearch.LoadData(conn);
            }
            CourseInfo info = GetFormInfo();
            Pager1.RecordCount = int.Parse(manager.Count(info));
            DataSet ds = null;
            try
            {
                ds = manager.LoadDataSet(info, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            {
                OutJsAlert(ex.Message);
                return;
            }
            gvCourseListList.DataSource = ds.Tables[0];
            gvCourseListList.DataBind();
        }

        private void ModifyClassEnabled(Panel panel)
        {
            plEdit.Visible = false;
            plList.Visible = false;
            panel.Visible = true;
        }

        //得到查询数据库条件
        private CourseInfo GetFormInfo()
        {
            CourseInfo t = new CourseInfo();
            t.CourseClassID = usCourseClassIDSearch.Value;
            t.CourseName = edtCourseNameSearch.Text;
            t.ProvideUnit = edtProvideUnitSearch.Text;
            t.Author = edtAuthorSearch.Text;
            t.KeyWord = edtKeyWordSearch.Text;
            return t;
        }
        /// <summary>
        /// 输入较验
        /// </summary>
        /// <param name="isEdit">为true表示修改已有记录</param>
        /// <returns>如果输入正确则返回true</returns>
        public bool ValidateCourseInput(bool isEdit)
        {
            if (isEdit && !(string.IsNullOrEmpty(this.hdfCourseListID.Value) || PasswordHasher.CheckStringForInt(this.hdfCourseListID.Value)))
            {
                OutJsAlert("");
                this.hdfCourseListID.Focus();
                return false;
            }
            if (PasswordHasher.IsEmptyOrEqual(usCourseClassID.Value, 0))
            {
                OutJsAlert("");
                ((Control)this.usCourseClassID).Focus();
                return false;
            }
            if (!(PasswordHasher.IsEmptyOrEqual(this.usCourseClassID.Value, 0) || PasswordHasher.CheckStringForInt(this.usCourseClassID.Value)))
            {
                OutJsAlert("");
                ((Control)this.usCourseClassID).Focus();
                return false;
            }
            if (string.IsNullOrEmpty(edtCourseName.Text))
            {
                OutJsAlert("");
                this.edtCourseName.Focus();
                return false;
            }
            if (isEdit && string.IsNullOrEmpty(edtSortNum.Text))
            {
                OutJsAlert("");
                this.edtSortNum.Focus();
                return false;
            }

            if (!(string.IsNullOrEmpty(this.edtSortNum.Text) || PasswordHasher.CheckStringForInt(this.edtSortNum.Text)))
            {
                OutJsAlert("");
                this.edtSortNum.Focus();
                return false;
            }
         
            return true;
        }

        #endregion
    }
}
