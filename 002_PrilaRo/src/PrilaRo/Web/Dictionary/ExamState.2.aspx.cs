using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using App.MarkupPages;
using App.Data2;
using ExamMarking;
using Models;

namespace PrilaRo.Web.Dictionary
{

    public class ExamState : SessionCheckPage
    {
        protected HtmlForm form1;
        protected Literal ltrAdd;
        protected HiddenField hdfExamStateIDHide;
        protected Panel validatorSummary;
        protected Panel plList;
        protected GridView gvExamStateList;
        protected CommUI.Pager Pager1;
        protected Literal operatorMsg;

        protected void Page_Load(object sender, EventArgs e)
        {

            string Action = Request.QueryString["action"];

            if (!IsPostBack)
            {
                if (Action != StringUtil.FromBase64Text("YQBkAGQA"))
                {
                    LoadList();
                }
                else if (!HasPermission(StringUtil.FromBase64Text("NQA4ADAAMgA=")))
                {
                    ShowExceptionPage("");
                    return;
                }

            }

        }

        protected void submit_Click(object sender, EventArgs e)
        {
            CommandRequest2 ExamState = new CommandRequest2();

            bool bModify = !string.IsNullOrEmpty(ExamState.ExamStateID);

            if (!IsAuthorized(bModify))
            {
                return;
            }

            string[] Condition = GetModifyCondition();
            UserContext oInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            DataGateway13 oRule = new DataGateway13(Condition, oInfo);

            string ValidateResult = null;

            if (bModify)
            {
                if (!HasPermission(StringUtil.FromBase64Text("NQA4ADAAMwA=")))
                {
                    ShowExceptionPage("");
                    return;
                }
            }
            else if (!HasPermission(StringUtil.FromBase64Text("NQA4ADAAMgA=")))
            {
                ShowExceptionPage("");
                return;
            }

            if (!string.IsNullOrEmpty(ValidateResult) && !PasswordHasher.IsBlank(ValidateResult))
            {
                ShowExceptionPage(ValidateResult);
                return;
            }

            RefreshCache(StringUtil.FromBase64Text("RQB4AGEAbQBTAHQAYQB0AGUA"));
            LoadList();
        }

        //UI list
        private void LoadList()
        {
            if (!HasPermission(StringUtil.FromBase64Text("NQA4AA==")))
            {
                ShowExceptionPage("");
                return;
            }

            ShowView(plList);
            ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), CreateAlertScript(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));

            string[] Condition = GetModifyCondition();
            UserContext oInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            DataGateway13 oModule = new DataGateway13(Condition, oInfo);

            CommandRequest2 oRequest = CreateCondition();
            Pager1.RecordCount = int.Parse(oModule.ExecuteCommandText(oRequest));

            DataSet dsResult = null;
            try
            {
                dsResult = oModule.FetchPagedDataSet(oRequest, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            {
                ShowExceptionPage("" + ex.Message);
                return;
            }

            gvExamStateList.DataSource = dsResult.Tables[0];

            gvExamStateList.DataBind();
        }
        private void ResetUI(string type)
        {
            ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), CreateAlertScript(""));
            UserContext oUser = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];

            DataGateway13 oGateway = new DataGateway13();
            CommandRequest2 oModifyInfo = null;

            if (!string.IsNullOrEmpty(type))
            {
                oModifyInfo = oGateway.ParseRequest(type);
                return;
            }

            hdfExamStateIDHide.Value ="";

        }
        //Method
        protected void gvExamStateList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
            }
            
            ApplyRowHighlight(ref e);
        }

        //Event
        protected void btnExecute_Click(object sender, EventArgs e)
        {

        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex  = 1;
            LoadList();
        }
        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plList.Visible = false;

            if (!HasPermission(StringUtil.FromBase64Text("NQA4ADAAMwA=")))
            {
                ShowExceptionPage("");
            }

        }
        protected void Del_Command(object sender, CommandEventArgs e)
        {

        }

        //ibUpTracker
        protected void ibUp_Command(object sender, CommandEventArgs e)
        {

            bool  bValue = HasPermission(StringUtil.FromBase64Text("NQA4ADAANQA="));

            if (bValue == false)
            {
                ShowExceptionPage("");
                return;
            }

            string [] Condition =  GetModifyCondition();

            UserContext oModifyInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];

            DataGateway13 CtrackerType = new DataGateway13(Condition, oModifyInfo);
            CtrackerType.ExecuteProcedureWithRequest(e.CommandArgument.ToString(), -1, CreateCondition());

            //addmodule
            RefreshCache(StringUtil.FromBase64Text("RQB4AGEAbQBTAHQAYQB0AGUA"));
            LoadList();

        }
        //ibDownTracker
        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            bool bValue = HasPermission(StringUtil.FromBase64Text("NQA4ADAANQA="));
            if (!bValue)
            {
                 ShowExceptionPage("");
                 return ;
            }

            string[] Condition = GetModifyCondition();
            UserContext oModifyInfo = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];

            DataGateway13 cTrackerType = new DataGateway13(Condition, oModifyInfo);
            cTrackerType.ExecuteProcedureWithRequest(e.CommandArgument.ToString(), 1, CreateCondition());

            //addmodule
            RefreshCache(StringUtil.FromBase64Text("RQB4AGEAbQBTAHQAYQB0AGUA"));
            LoadList();

        }

        //others
        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex  = e.NewPageIndex;
            LoadList();
        }

        //Assm
        private void ShowView(Panel SelectdPanel)
        {
            plList.Visible = false;
            SelectdPanel.Visible = true;
        }

        private CommandRequest2 CreateCondition()
        {
            CommandRequest2 modifyInfo = new CommandRequest2();

          
            return modifyInfo;
        }
        public bool IsAuthorized(bool result)
        {
            return true;
        }
    }



}
