using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Specialized;

using DataAccess;
using ExamQueries;
using Models2;

namespace PrilaRo.Web.Log
{
    public class UserVisitPage : PageBase
    {
        protected HtmlForm form1;
        protected Literal ltrAdd;
        protected HiddenField hdfUserVisitPageIDHide;
        protected Panel validatorSummary;
        protected Panel plList;
        protected TextBox edtUserCodeSearch;
        protected TextBox edtPageNameSearch;
        protected TextBox edtInTimeSearch;
        protected TextBox edtInTimeEnd;
        protected TextBox edtLastTimeSearch;
        protected TextBox edtLastTimeEnd;
        protected TextBox edtRequestCountSearch;
        protected TextBox edtRequestCountEnd;
        protected Button btnSearch;
        protected GridView gvUserVisitPageList;
        protected DropDownList ddlBatchAction;
        protected Button btnExecute;
        protected CommUI.Pager Pager1;
        protected Literal operatorMsg;

        protected void Page_Load(object sender, EventArgs e)
        {
            string Action = Request.QueryString["cmd"];

            //防止非法提交
            if (IsPostBack == false)
            {
                if (string.IsNullOrEmpty(Action) || Action != TextCodec.DecodeBase64("YQBkAGQA"))
                {
                    Head();
                }
                else
                {
                    if (false == SiteVisitFilterAttribute(""))
                    {
                        ShowMessage(GetOperatingMessage("604"));
                        return;
                    }
                }
            }
        }

        //提交按钮处理
        protected void submit_Click(object sender, EventArgs e)
        {
            ContactRecord2 model = new ContactRecord2();

            bool IsModify = false;
            if (!string.IsNullOrEmpty(model.DataUserVisitPageID))
            {
                IsModify = true;
            }
            if (CanProceed(IsModify) == false)
            {
                return;
            }

            string[] settings = GetDataSettings();
            NameValueCollection appSettings = ConfigurationManager.AppSettings;
            ConfigurationRecord config = (ConfigurationRecord)Session[appSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            SessionHolder bll = new SessionHolder(settings, config);

            string strMsg = null;
            if (IsModify == true)
            {
                if (false == SiteVisitFilterAttribute(""))
                {
                    ShowMessage(GetOperatingMessage("604"));
                    return;
                }
            }
            else
            {
                if (false == SiteVisitFilterAttribute(""))
                {
                    ShowMessage(GetOperatingMessage("604"));
                    return;
                }
            }

            if (string.IsNullOrEmpty(strMsg) || App.Data.WebHelpers.IsInteger(strMsg))
            {
                Head();
            }
            else
            {
                ShowMessage(strMsg);
            }
        }
        
        /// <summary>
        /// 显示用户操作页面列表
        /// </summary>
        private void Head()
        {
            if (false == SiteVisitFilterAttribute(TextCodec.DecodeBase64("NgA2ADAAMQA=")))
            {
                ShowMessage(GetOperatingMessage("604"));
                return;
            }
            SetMenuButton(plList);
            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), BuildScript(TextCodec.DecodeBase64("YQBsAGUAcgB0AA==")));

            string[] settings = GetDataSettings();
            NameValueCollection appSettings = System.Configuration.ConfigurationManager.AppSettings;
            ConfigurationRecord config = (ConfigurationRecord)Session[appSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            SessionHolder bll = new SessionHolder(settings, config);

            ContactRecord2 query = GetUserVisitPageSearch();

            Pager1.RecordCount = int.Parse(bll.GetRecordCount(query));

            DataSet ds = null;
            try
            {
                ds = bll.GetUserVisitPage(query, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            {
                ShowMessage(GetErrorShow() + ex.Message);
                return;
            }

            gvUserVisitPageList.DataSource = ds.Tables[0];
            gvUserVisitPageList.DataBind();
        }
        
        private void LoadUserVisitPage(string Code)
        {
            this.ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), BuildScript(""));
            string[] settings = GetDataSettings();
            NameValueCollection appSettings = System.Configuration.ConfigurationManager.AppSettings;
            ConfigurationRecord config = (ConfigurationRecord)Session[appSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            SessionHolder bll = new SessionHolder();
            if (string.IsNullOrEmpty(Code))
            {
                hdfUserVisitPageIDHide.Value = "";
                return;
            }
            ContactRecord2 model = bll.GetUserVisitPageModel(Code);
        }

        protected void gvUserVisitPageList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (!SiteVisitFilterAttribute(TextCodec.DecodeBase64("NgA2ADAANAA=")))
                {
                    DisableLink((LinkButton)e.Row.FindControl("lbnDelete"));
                }
            }
            ApplyRowHighlight(ref e);
        }

        protected void btnExecute_Click(object sender, EventArgs e)
        {
            string UserVisitPageID = Request.Form[TextCodec.DecodeBase64("YwBoAGsAVQBzAGUAcgBWAGkAcwBpAHQAUABhAGcAZQBJAEQA")];
            if (string.IsNullOrEmpty(UserVisitPageID))
            {
                return;
            }
            string BatchAction = ddlBatchAction.SelectedValue;
            if (string.IsNullOrEmpty(BatchAction))
            {
                return;
            }

            string PurviewCode;
            if (BatchAction == TextCodec.DecodeBase64("MQA="))
            {
                PurviewCode = "";
            }
            else if (BatchAction == TextCodec.DecodeBase64("LQAxAA=="))
            {
                PurviewCode = TextCodec.DecodeBase64("NgA2ADAAOAA=");
            }
            else if (BatchAction == TextCodec.DecodeBase64("MgA="))
            {
                PurviewCode = TextCodec.DecodeBase64("NgA2ADEAMAA=");
            }
            else if (BatchAction == TextCodec.DecodeBase64("LQAyAA=="))
            {
                PurviewCode = TextCodec.DecodeBase64("NgA2ADAAOQA=");
            }
            else if (BatchAction == TextCodec.DecodeBase64("OQA5AA=="))
            {
                PurviewCode = TextCodec.DecodeBase64("NgA2ADAANAA=");
            }
            else
            {
                PurviewCode = TextCodec.DecodeBase64("MAA=");
            }

            if (false == SiteVisitFilterAttribute(PurviewCode))
            {
                ShowMessage(GetOperatingMessage("604"));
                return;
            }

            string[] settings = GetDataSettings();
            NameValueCollection appSettings = System.Configuration.ConfigurationManager.AppSettings;
            ConfigurationRecord config = (ConfigurationRecord)Session[appSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            SessionHolder bll = new SessionHolder(settings, config);

            string strMsg = bll.UpdateUserVisitPageExecute(UserVisitPageID, BatchAction);

            if (!string.IsNullOrEmpty(strMsg))
            {
                Literal literalMsgA = operatorMsg;
                literalMsgA.Text = GetOperatingMessage(strMsg);
            }
            Head();
        }
        
        
        /// <summary>
        /// 查询
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            Head();
        }
        
        ///<summary>
        /// 修改
        /// </summary>
        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plList.Visible = false;
            string MethodNameCommand = "";
            if (true == SiteVisitFilterAttribute(MethodNameCommand)) 
            {
                return;
            }
            ShowMessage(GetOperatingMessage("604"));
        }
        
        
        ///<summary>
        ///删除
        ///</summary>
        protected void Del_Command(object sender, CommandEventArgs e)
        {
            if (false == SiteVisitFilterAttribute(TextCodec.DecodeBase64("NgA2ADAANAA=")))
            {
                ShowMessage(GetOperatingMessage("604"));
                return;
            }
            string[] settings = GetDataSettings();
            NameValueCollection appSettings = System.Configuration.ConfigurationManager.AppSettings;
            ConfigurationRecord config = (ConfigurationRecord)Session[appSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            SessionHolder bll = new SessionHolder(settings, config);

            string strMsg = bll.DeleteUserVisitPage(e.CommandArgument.ToString());
            if (string.IsNullOrEmpty(strMsg) == true)
            {
                Head();
            }
            else
            {
                ShowMessage(strMsg);
            }
        }
        
        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (SiteVisitFilterAttribute(TextCodec.DecodeBase64("NgA2ADAANQA=")) == false)
            {
                ShowMessage(GetOperatingMessage("604"));
                return;
            }

            string[] settings = GetDataSettings();
            NameValueCollection appSettings = System.Configuration.ConfigurationManager.AppSettings;
            ConfigurationRecord config = (ConfigurationRecord)Session[appSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            SessionHolder bll = new SessionHolder(settings, config);
            ContactRecord2 query = GetUserVisitPageSearch();

            bll.UpdateUserVisitPageSeq(e.CommandArgument.ToString(), -1, query);
            Head();
        }

        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (SiteVisitFilterAttribute(TextCodec.DecodeBase64("NgA2ADAANQA=")) == false)
            {
                ShowMessage(GetOperatingMessage("604"));
                return;
            }
            string[] settings = GetDataSettings();
            NameValueCollection appSettings = System.Configuration.ConfigurationManager.AppSettings;
            ConfigurationRecord config = (ConfigurationRecord)Session[appSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            SessionHolder bll = new SessionHolder(settings, config);
            ContactRecord2 query = GetUserVisitPageSearch();
            bll.UpdateUserVisitPageSeq(e.CommandArgument.ToString(), 1, query);
            Head();
        }
        
        protected void Pager1_PageChanged(Object sender, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            Head();
        }
        
        /// <summary>
        /// 显示层设置
        /// </summary>
        /// <param name="plMenu">要显示的层</param>
        private void SetMenuButton(Panel plMenu)
        {
            this.plList.Visible = false;
            plMenu.Visible = true;
        }
        
        /// <summary>
        /// 取得查询条件
        /// </summary>
        private ContactRecord2 GetUserVisitPageSearch()
        {
            ContactRecord2 query = new ContactRecord2();
            query.DataUserCode = edtUserCodeSearch.Text;
            query.DataPageName = edtPageNameSearch.Text;
            query.DataInTim = edtInTimeSearch.Text;
            query.DataInTimEnd = edtInTimeEnd.Text;
            query.DataLastTim = edtLastTimeSearch.Text;
            query.DataLastTimEnd = edtLastTimeEnd.Text;
            query.DataRequestCount = edtRequestCountSearch.Text;
            query.DataRequestCountEnd = edtRequestCountEnd.Text;

            return query;
        }
        
        /// <summary>
        /// 数据验证
        /// </summary>
        public bool CanProceed(bool blAdd)
        {
            return true;
        }
        
        
    }
}
