namespace PrilaRo.Web.Dictionary
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Web.UI.WebControls;
    using CommUI;
    using App.MarkupPages;
    using App.Data2;
    using ExamMarking;
    using Models;

    public class UserLevel : SessionCheckPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Literal ltrAdd;
        protected HiddenField hdfUserLevelIDHide;
        protected Panel validatorSummary;
        protected Panel plEdit;
        protected TextBox edtUserLevelID;
        protected TextBox edtUserLevelName;
        protected TextBox edtUserLevelCode;
        protected TextBox edtSortNum;
        protected Button submit;
        protected Panel plList;
        protected GridView gvUserLevelList;
        protected CommUI.Pager Pager1;
        protected Literal operatorMsg;

        #region Page_PageLoad

        protected void Page_Load(object sender, EventArgs e)
        {
            ltrAdd.Text = "";

            string muType = Request.QueryString["opType"];

            if (IsPostBack) return;

            RecordAccess(-902102, "");

            if (muType == StringUtil.FromBase64Text("YQBkAGQA"))
            {
                if (!IsAuthority(StringUtil.FromBase64Text("MgAxADAAMgA=")))
                {
                    webScriptMsg("您没有相应的权限");
                    return;
                }

                LoadEditForm("");
            }
            else
            {
                BindList();
            }
        }

        #endregion

        #region GetBoundEntity
        private void GetBoundEntity(QueryRequest8 entity)
        {
            entity.UserLevelID = edtUserLevelID.Text;
            entity.UserLevelCode = edtUserLevelCode.Text;
            entity.UserLevelName = edtUserLevelName.Text;
            entity.ModifyPerson = hdfUserLevelIDHide.Value;
            entity.SortNum = edtSortNum.Text;
        }

        #endregion

        #region SetBoundEntity
        private void SetBoundEntity(QueryRequest8 entity)
        {
            edtUserLevelID.Text = entity.UserLevelID;
            hdfUserLevelIDHide.Value = entity.UserLevelID;
            edtUserLevelCode.Text = entity.UserLevelCode;
            edtUserLevelName.Text = entity.UserLevelName;
            edtSortNum.Text = entity.SortNum;
        }

        #endregion

        #region submit_Click

        protected void submit_Click(object sender, EventArgs e)
        {
            QueryRequest8 mu = new QueryRequest8();
            GetBoundEntity(mu);

            bool muValid = false;

            if (!string.IsNullOrEmpty(mu.ModifyPerson))
            {
                muValid = true;
            }

            if (!ValidateForm(muValid)) return;

            SqlDataGateway muBLL = new SqlDataGateway(GetProviderArgs(), (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""]);

            string muMsg = null;

            if (muValid)
            {
                if (!IsAuthority(StringUtil.FromBase64Text("MgAxADAAMwA=")))
                {
                    webScriptMsg("您没有相应的权限");
                    return;
                }

                muMsg = muBLL.ExecuteInTransaction(mu);
            }
            else
            {
                if (!IsAuthority(StringUtil.FromBase64Text("MgAxADAAMgA=")))
                {
                    webScriptMsg("您没有相应的权限");
                    return;
                }

                muMsg = muBLL.ExecuteQuery(mu);
            }

            if (!string.IsNullOrEmpty(muMsg) && !PasswordHasher.IsNumber(muMsg))
            {
                webScriptMsg(muMsg);
                return;
            }

            webScriptInfo("");

            BindList();
        }
        #endregion

        #region Page_Init
        private void BindList()
        {
            bool isUserLevelAdmin = IsAuthority(StringUtil.FromBase64Text("MgAxAA=="));

            if (!isUserLevelAdmin)
            {
                webScriptMsg("您不是管理员");
                return;
            }

            visiblePanel(plList);

            ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));

            UserContext mu = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];

            // 读取数据
            SqlDataGateway muuserLevelBLLClass = new SqlDataGateway(GetProviderArgs(), mu);

            QueryRequest8 muobj = getUserLevelObject();

            Pager1.RecordCount = int.Parse(muuserLevelBLLClass.ExecuteNonQuery(muobj));

            DataSet muDataSet = null;

            try
            {
                muDataSet = muuserLevelBLLClass.GetDataSet(muobj, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception e)
            {
                webScriptMsg("列表失败：" + e.Message);
                return;
            }

            this.gvUserLevelList.DataSource = muDataSet.Tables[0];

            this.gvUserLevelList.DataBind();
        }
        #endregion

        private void LoadEditForm(string levelId)
        {
            visiblePanel(plEdit);

            ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(""));

            UserContext muUserInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];

            SqlDataGateway muBLL = new SqlDataGateway();

            if (!string.IsNullOrEmpty(levelId))
            {
                QueryRequest8 muObject = muBLL.CreateRequest(levelId);

                SetBoundEntity(muObject);
                return;
            }

            hdfUserLevelIDHide.Value = "";
            edtUserLevelID.Text = muBLL.GetLastError();
        }

        #region gvUserLevelList_RowDataBound
        protected void gvUserLevelList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (!IsAuthority(StringUtil.FromBase64Text("MgAxADAAMwA=")))
                {
                    LinkButton muLinkButton = (LinkButton)e.Row.FindControl("Modify");

                    DisableLink(muLinkButton);
                }

                if (!IsAuthority(StringUtil.FromBase64Text("MgAxADAANAA=")))
                {
                    LinkButton muDelButton = (LinkButton)e.Row.FindControl("Del");

                    DisableLink(muDelButton);
                }
            }

            ApplyRowHighlight(ref e);
        }

        #endregion

        #region OnItemCommand_Event
        protected void btnExecute_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region btnSearch_Click

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            BindList();
        }

        #endregion

        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plEdit.Visible = true;
            plList.Visible = false;

            if (!IsAuthority(StringUtil.FromBase64Text("MgAxADAAMwA=")))
            {
                webScriptMsg("您没有相应的权限");
                return;
            }

            LoadEditForm(e.CommandArgument.ToString());//此处传的是字符串ID
        }

        protected void Del_Command(object sender, CommandEventArgs e)
        {
            bool ispermit = IsAuthority(StringUtil.FromBase64Text("MgAxADAANAA="));

            if (!ispermit)
            {
                webScriptMsg("您没有相应的权限");
                return;
            }

            UserContext mu = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];

            SqlDataGateway mu1 = new SqlDataGateway(GetProviderArgs(), mu);

            string muMessage = mu1.Translate(e.CommandArgument.ToString());

            if (!string.IsNullOrEmpty(muMessage))
            {
                webScriptMsg(muMessage);
                return;
            }

            webScriptInfo("");

            BindList();

        }

        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            bool ispermit = IsAuthority(StringUtil.FromBase64Text("MgAxADAANQA="));
            if (!ispermit)
            {
                this.webScriptMsg("您没有相应的权限");
                return;
            }

            UserContext muSystemUserInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];

            SqlDataGateway muUserLevelBLLClass = new SqlDataGateway(GetProviderArgs(), muSystemUserInfo);

            string muuserLevelID = e.CommandArgument.ToString();

            int muMode = -1; //-1是上移 1是下移

            QueryRequest8 mu = getUserLevelObject();

            muUserLevelBLLClass.ChangeSortOrder(muuserLevelID, muMode, mu);

            webScriptInfo("");

            BindList();

        }

        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            bool ispermit = IsAuthority(StringUtil.FromBase64Text("MgAxADAANQA="));
            if (!ispermit)
            {
                this.webScriptMsg("您没有相应的权限");
                return;
            }

            UserContext muSystemUserInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];

            SqlDataGateway muUserLevelBLLClass = new SqlDataGateway(GetProviderArgs(), muSystemUserInfo);

            string muuserLevelID = e.CommandArgument.ToString();

            int muMode = 1; //-1是上移 1是下移

            QueryRequest8 mu = getUserLevelObject();

            muUserLevelBLLClass.ChangeSortOrder(muuserLevelID, muMode, mu);

            webScriptInfo("");

            BindList();
        }

        protected void Pager1_PageChanged(object sender, PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;

            BindList();
        }

        /// <summary>
        /// 只显示指定的面板
        /// </summary>
        /// <param name="panel"></param>
        private void visiblePanel(Panel panel)
        {
            plEdit.Visible = false;
            plList.Visible = false;
            panel.Visible = true;
        }

        private QueryRequest8 getUserLevelObject()
        {
            QueryRequest8 ret = new QueryRequest8();

            return ret;
        }
        #region 非空验证和数字验证
        public bool ValidateForm(bool isEdit)
        {
            if (!isEdit)
            {
                //  增加时
                if (string.IsNullOrEmpty(edtUserLevelID.Text))
                {
                    webScriptMsg("ID不能为空");
                    edtUserLevelID.Focus();
                    return false;
                }

                if (PasswordHasher.IsNumber(this.edtUserLevelID.Text))
                {
                }
                else
                {
                    webScriptMsg("ID只支持1-18位的数字");
                    edtUserLevelID.Focus();
                    return false;
                }
            }

            //  增加和修改所都需要验证
            if (string.IsNullOrEmpty(edtSortNum.Text))
            {
            }
            else
            {
                if (PasswordHasher.IsNumber(edtSortNum.Text))
                {
                }
                else
                {
                    webScriptMsg("排序值只支持1-18位的数字");
                    edtSortNum.Focus();
                    return false;
                }
            }

            return true;
        }

        #endregion

    }
}
