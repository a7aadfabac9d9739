using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using App.Data2;
using App.MarkupPages;
using ExamMarking;
using Models;
using DBUtility;

namespace PrilaRo.Web.Info
{
    public class HelpList : SessionCheckPage
    {
        protected HtmlForm form1;
        protected HtmlGenericControl headerDiv;
        protected Literal ltrAdd;
        protected HiddenField hdfHelpListIDHide;
        protected Panel validatorSummary;
        protected Panel plEdit;
        protected HiddenField hdfHelpListID;
        protected TextBox edtHelpToUser;
        protected CommUI.UnionCheck ucHelpUserType;
        protected TextBox edtHelpTitle;
        protected TextBox edtHelpContent;
        protected Button btnSubmit;
        protected Panel plHelpView;
        protected HiddenField hfdHelpUserCode;
        protected Literal ltHelpTitle;
        protected Literal ltHelpToUserName;
        protected Literal ltHelpUserName;
        protected Literal ltHelpTime;
        protected Literal ltHelpContent;
        protected Button btnReply;
        protected Panel plList;
        protected TextBox edtHelpTitleSearch;
        protected TextBox edtHelpTimeSearch;
        protected TextBox edtHelpContentSearch;
        protected CommUI.UnionCheck ucHelpType;
        protected Button btnSearch;
        protected GridView gvHelpListList;
        protected DropDownList ddlBatchAction;
        protected Button btnExecute;
        protected CommUI.Pager Pager1;
        protected Literal operatorMsg;

        protected void Page_Load(object sender, EventArgs e)
        {
            ltrAdd.Text = StringUtil.FromBase64Text("IAB8ACAAPABhACAAaAByAGUAZgA9ACIAPwBhAGMAdABpAG8AbgA9AGEAZABkACIAPgA8AGYAbwBuAHQAIABjAG8AbABvAHIAPQBmAGYAZgBmAGYAZgA+ALBlQmypUjwALwBmAG8AbgB0AD4APAAvAGEAPgA=");
            string action = Request.QueryString[_actionQueryName];
            if (IsPostBack)
            {
                return;
            }
            if (action == StringUtil.FromBase64Text("YQBkAGQA"))
            {
                if (ValRight(StringUtil.FromBase64Text("NAA3ADAAMgA=")))
                {
                    ShowAdd("");
                }
                else
                {
                    ShowError(MessageHelper.Instance.PromptNoAuthorityOpe);
                }
            }
            else if (action == StringUtil.FromBase64Text("dgBpAGUAdwA="))
            {
                ShowHelpView();
            }
            else
            {
                BindHelpList();
            }
        }

        private void GetHelpListInfo(HelpInfo hLInfo)
        {
            hLInfo.HelpListID = hdfHelpListID.Value;
            hLInfo.HelpToUserCode = edtHelpToUser.Text;
            hLInfo.HelpListIDHide = hdfHelpListIDHide.Value;
            hLInfo.HelpTitle = edtHelpTitle.Text;
            hLInfo.HelpContent = edtHelpContent.Text;
            hLInfo.HelpUserType = ucHelpUserType.Value;
        }

        private void SetHelpListInfoControl(HelpInfo helpListInfo)
        {
            hdfHelpListID.Value = helpListInfo.HelpListID;
            hdfHelpListIDHide.Value = helpListInfo.HelpListID;
            edtHelpTitle.Text = helpListInfo.HelpTitle;
            edtHelpContent.Text = helpListInfo.HelpContent;
        }

        protected void submit_Click(object sender, EventArgs e)
        {
            HelpInfo helpListInfo = new HelpInfo();
            GetHelpListInfo(helpListInfo);
            if (!ValidateHelpForm(false))
            {
                return;
            }
            string[] dbParams = GetDbParams();
            UserContext ms_UserInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + _sUserInfo];
            HelpDeskRepository helpDeskRepository = new HelpDeskRepository(dbParams, ms_UserInfo);
            if (!ValRight(StringUtil.FromBase64Text("NAA3ADAAMgA=")))
            {
                ShowError(MessageHelper.Instance.PromptNoAuthorityOpe);
                return;
            }
            helpListInfo.HelpStatus = StringUtil.FromBase64Text("MAA=");
            helpListInfo.HelpUserCode = ms_UserInfo.UserCode;
            string errMsg = helpDeskRepository.RunWithConnection(helpListInfo);
            if (!string.IsNullOrEmpty(errMsg) && !PasswordHasher.IsNumeric(errMsg))
            {
                ShowError(errMsg);
                return;
            }
            operatorMsg.Text = errMsg + StringUtil.FromBase64Text("Kk4odTdiLgA=");
            if (string.IsNullOrEmpty(helpListInfo.HelpListIDHide))
            {
                BindHelpList();
            }
            else
            {
                ShowMessage(string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// 显示帮助
        /// </summary>
        private void ShowHelpView()
        {
            if (!ValRight(StringUtil.FromBase64Text("NAA3ADAAMQA=")))
            {
                ShowError(MessageHelper.Instance.PromptNoAuthorityOpe);
                return;
            }
            string helpCode = Request.QueryString["id"];
            if (!PasswordHasher.IsNumeric(helpCode))
            {
                ShowError(MessageHelper.Instance.PromptNoDataSelected);
                return;
            }
            ShowPanel(plHelpView);
            headerDiv.Visible = false;
            HelpInfo helpListInfo = new HelpInfo();
            helpListInfo.HelpListID = helpCode;
            HelpDeskRepository helpDeskRepository = new HelpDeskRepository();
            DataSet dataSet = helpDeskRepository.LoadHelpData(helpListInfo);
            if (dataSet.Tables[0].Rows.Count == 0)
            {
                ShowError(MessageHelper.Instance.PromptNoDataSelected);
                return;
            }
            UserContext ms_UserInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + _sUserInfo];
            if (dataSet.Tables[0].Rows[0][StringUtil.FromBase64Text("SABlAGwAcABUAG8AVQBzAGUAcgA=")].ToString() == ms_UserInfo.UserCode)
            {
                helpListInfo.HelpStatus = StringUtil.FromBase64Text("MQA=");
                helpListInfo.HelpListIDHide = helpCode;
                helpDeskRepository.SaveWithTransaction(helpListInfo);
            }
            ltHelpTitle.Text = HttpUtility.HtmlEncode(dataSet.Tables[0].Rows[0]["ltHelpTitle"].ToString());
            ltHelpToUserName.Text = HttpUtility.HtmlEncode(dataSet.Tables[0].Rows[0][StringUtil.FromBase64Text("SABlAGwAcABUAG8AVQBzAGUAcgBOAGEAbQBlAA==")].ToString());
            ltHelpUserName.Text = HttpUtility.HtmlEncode(dataSet.Tables[0].Rows[0][StringUtil.FromBase64Text("SABlAGwAcABVAHMAZQByAE4AYQBtAGUA")].ToString());
            ltHelpTime.Text = HttpUtility.HtmlEncode(dataSet.Tables[0].Rows[0][""].ToString());
            ltHelpContent.Text = HttpUtility.HtmlEncode(dataSet.Tables[0].Rows[0][StringUtil.FromBase64Text("SABlAGwAcABDAG8AbgB0AGUAbgB0AA==")].ToString());
            hfdHelpUserCode.Value = dataSet.Tables[0].Rows[0][StringUtil.FromBase64Text("aABlAGwAcABVAHMAZQByAEMAbwBkAGUA")].ToString();
            if (dataSet.Tables[0].Rows[0][StringUtil.FromBase64Text("SABlAGwAcABUAG8AVQBzAGUAcgA=")].ToString() != ms_UserInfo.UserCode)
            {
                btnReply.Visible = false;
            }
        }

        private void ShowAdd(string helpCode)
        {
            ShowPanel(plEdit);
            ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(""));
            HelpDeskRepository helpDeskRepository = new HelpDeskRepository();

            if (string.IsNullOrEmpty(helpCode))
            {
                hdfHelpListIDHide.Value = "";
                hdfHelpListID.Value = "";
            }
            else
            {
                HelpInfo helpListInfo = helpDeskRepository.FindRequest(helpCode);
                SetHelpListInfoControl(helpListInfo);
            }
        }

        protected void gvHelpListList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            ApplyRowHighlight(ref e);
        }

        protected void btnExecute_Click(object sender, EventArgs e)
        {
            string allKey = Request.Form["allSelect"];
            if (string.IsNullOrEmpty(allKey))
            {
                return;
            }
            string batchAction = ddlBatchAction.SelectedValue;
            if (string.IsNullOrEmpty(batchAction))
            {
                return;
            }
            string rightCode;
            if (batchAction == StringUtil.FromBase64Text("MQA="))
            {
                rightCode = StringUtil.FromBase64Text("NAA3ADAANwA=");
            }
            else if (batchAction == StringUtil.FromBase64Text("LQAxAA=="))
            {
                rightCode = StringUtil.FromBase64Text("NAA3ADAAOAA=");
            }
            else if (batchAction == StringUtil.FromBase64Text("MgA="))
            {
                rightCode = StringUtil.FromBase64Text("NAA3ADEAMAA=");
            }
            else if (batchAction == StringUtil.FromBase64Text("LQAyAA=="))
            {
                rightCode = StringUtil.FromBase64Text("NAA3ADAAOQA=");
            }
            else
            {
                rightCode = StringUtil.FromBase64Text("MAA=");
            }
            if (!ValRight(rightCode))
            {
                ShowError(MessageHelper.Instance.PromptNoAuthorityOpe);
                return;
            }
            string[] dbParams = GetDbParams();
            UserContext ms_UserInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + _sUserInfo];
            HelpDeskRepository helpDeskRepository = new HelpDeskRepository(dbParams, ms_UserInfo);
            string errMsg = helpDeskRepository.DeleteOrSetState(allKey, batchAction);
            if (!string.IsNullOrEmpty(errMsg))
            {
                operatorMsg.Text = FormatOperateMsg(errMsg);
            }
            BindHelpList();
        }

        /// <summary>
        /// 搜索
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            BindHelpList();
        }

        private void BindHelpList()
        {
            if (!ValRight(StringUtil.FromBase64Text("NAA3ADAAMQA=")))
            {
                ShowError(MessageHelper.Instance.PromptNoAuthorityOpe);
                return;
            }
            ShowPanel(plList);
            ClientScript.RegisterClientScriptBlock(GetType(), StringUtil.FromBase64Text("awA="), BuildScript(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));
            string[] dbParams = GetDbParams();
            UserContext ms_UserInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + _sUserInfo];
            HelpDeskRepository helpDeskRepository = new HelpDeskRepository(dbParams, ms_UserInfo);
            HelpInfo helpListInfo = GetHelpListInfoConditionEntity();
            Pager1.RecordCount = int.Parse(helpDeskRepository.RunCommand(helpListInfo));
            DataSet ds = null;
            try
            {
                ds = helpDeskRepository.LoadHelpData(helpListInfo, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
                return;
            }
            gvHelpListList.DataSource = ds.Tables[0];
            gvHelpListList.DataBind();
        }

        private HelpInfo GetHelpListInfoConditionEntity()
        {
            HelpInfo helpListInfo = new HelpInfo();
            helpListInfo.HelpTitle = edtHelpTitleSearch.Text;
            helpListInfo.HelpContent = edtHelpContentSearch.Text;
            helpListInfo.HelpUserType = ucHelpType.Value;
            helpListInfo.HelpTime = edtHelpTimeSearch.Text;
            return helpListInfo;
        }

        /// <summary>
        /// 修改
        /// </summary>
        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plList.Visible = false;
            if (!ValRight(StringUtil.FromBase64Text("NAA3ADAAMwA=")))
            {
                ShowError(MessageHelper.Instance.PromptNoAuth);
            }
        }

        protected void Del_Command(object sender, CommandEventArgs e)
        {

        }

        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (ValRight(StringUtil.FromBase64Text("NAA3ADAANQA=")))
            {
                string[] dbParams = GetDbParams();
                UserContext model = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + _sUserInfo];
                new HelpDeskRepository(dbParams, model).ChangeSortOrder(e.CommandArgument.ToString(), -1, GetHelpListInfoConditionEntity());
            }
            else
            {
                ShowError(MessageHelper.Instance.PromptNoUpAuth);
                return;
            }
            BindHelpList();
        }

        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (ValRight(StringUtil.FromBase64Text("NAA3ADAANQA=")))
            {
                string[] dbParams = GetDbParams();
                UserContext model = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + _sUserInfo];
                new HelpDeskRepository(dbParams, model).ChangeSortOrder(e.CommandArgument.ToString(), 1, GetHelpListInfoConditionEntity());
            }
            else
            {
                ShowError(MessageHelper.Instance.PromptNoTopAuth);
                return;
            }
            BindHelpList();
        }

        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            BindHelpList();
        }

        /// <summary>
        /// 显示指定面板
        /// </summary>
        private void ShowPanel(Panel showPl)
        {
            plEdit.Visible = false;
            plList.Visible = false;
            plHelpView.Visible = false;
            showPl.Visible = true;
        }

        /// <summary>
        /// 验证表单内容
        /// </summary>
        public bool ValidateHelpForm(bool isAdd = true)
        {
            if (string.IsNullOrEmpty(edtHelpToUser.Text) && string.IsNullOrEmpty(ucHelpUserType.Value))
            {
                ShowError(StringUtil.FromBase64Text("QmypUgWAFn/3UxZiBYBCbKlSBYB7fItXxV9rWHZRAE4="));
                edtHelpTitle.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(edtHelpTitle.Text))
            {
                ShowError(MessageHelper.Instance.PromptPleaseInput + MessageHelper.Instance.PromptHelpTitle);
                edtHelpTitle.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(edtHelpContent.Text))
            {
                ShowError(StringUtil.FromBase64Text("QmypUoVRuVvFX3uYk49lUQ=="));
                edtHelpContent.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 回复帮助用户
        /// </summary>
        protected void btnReply_Click(object sender, EventArgs e)
        {
            string postdata = "";

            ShowAdd(postdata);
            headerDiv.Visible = false;
            edtHelpToUser.Text = hfdHelpUserCode.Value;
            hdfHelpListIDHide.Value = "";
        }
    }
}
