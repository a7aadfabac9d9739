/*
 * Admin Web Forms page that lists exam-state dictionary entries in a paged grid and handles saving
 * and moving entries up or down. Each handler first checks a user right, then builds a SqlGateway3
 * from the database settings and the ConfigurationRecord held in Session, then acts. After a save
 * or a move, it refreshes the dictionary cache and rebinds the grid through BindToExamStateList.
 * Postbacks skip the initial bind, so only the event handlers reload the grid.
 */
using CommUI;
using DataAccess;
using Models2;
using System;
using System.Configuration;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace PrilaRo.Web.Dictionary
{
    public class ExamState : ExamQueries.AdminPage
    {
        /// <summary>
        /// Controls declared in the page markup; ASP.NET binds them by matching ID.
        /// </summary>
        protected HtmlForm form1;
        protected Literal ltrAdd;
        protected HiddenField hdfExamStateIDHide;
        protected Panel validatorSummary;
        protected Panel plList;
        protected GridView gvExamStateList;
        protected Pager Pager1;
        protected Literal operatorMsg;

        # region Private Functions

        /// <summary>
        /// Function:绑定字典
        /// </summary>
        private void BindToExamStateList()
        {

            // Without the list right it only prompts, so the grid keeps whatever it showed before.
            if (!HasUserRight(TextCodec.Decode("NQA4AA==")))
            {
                PromptMessage(GetMessage.NoOperPromissMsg);
                return;

            }
            ShowPanel(plList);

            //ChangeColor
            this.ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.Decode("awA="), BuildScript(TextCodec.Decode("YQBsAGUAcgB0AA==")));

            string[] settings = GetDatabaseSettings();
            // The session key is an app setting value with a decoded suffix appended; the cast
            // fails if the session holds another type.
            ConfigurationRecord configuration = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.Decode("")];
            SqlGateway3 gateway = new SqlGateway3(settings, configuration);
            TokenRecord query = BuildQueryRecord();
            // The total must be set before paging so Pager1 can work out its page count; int.Parse
            // throws if Count returns non-numeric text, and this call sits outside the try.
            Pager1.RecordCount = int.Parse(gateway.Count(query));
            DataSet ds = null;
            try
            {
                // CurrentPageIndex starts from 1, as btnSearch_Click sets it to 1 to show the
                // first page.
                ds = gateway.GetPage(query, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            {
                // On failure the method returns before DataBind, so the grid is not rebound in
                // this request.
                PromptMessage(TextCodec.Decode("") + ex.Message);
                return;
            }
            gvExamStateList.DataSource = ds.Tables[0];
            gvExamStateList.DataBind();
        }
        /// <summary>
        ///  Function: Clear Hidden ExamProvinceID
        /// </summary>
        /// <param name="examProvinceId"></param>
        private void ClearHiddenExamProvinceID(string examProvinceId)
        {
            // This uses the same key as BindToExamStateList, so whichever of the two registers
            // first in a request is the script that runs.
            this.ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.Decode("awA="), BuildScript(""));
            ConfigurationRecord configuration = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.Decode("")];
            SqlGateway3 gateway = new SqlGateway3();
            // A non-empty id loads the record and returns, leaving the hidden field as it is; only
            // an empty or null id clears it.
            if (!string.IsNullOrEmpty(examProvinceId))
            {
                TokenRecord record = gateway.Load(examProvinceId);
                return;
            }
            hdfExamStateIDHide.Value = "";
        }
        private void ShowPanel(Panel panel)
        {
            // Hiding plList first means that calling this with plList still leaves it visible.
            plList.Visible = false;
            panel.Visible = true;
        }
        private TokenRecord BuildQueryRecord()
        {
            // The record is returned with nothing set, and it is passed in that state to Count,
            // GetPage and ChangeSortOrder.
            TokenRecord record = new TokenRecord();
            return record;
        }
        public bool ControlState(bool dd)
        {
            // Returns true for any argument, so the check in submit_Click never stops the save.
            bool bol = true;
            return bol;
        }
        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            string q = Request.QueryString["opera"];
            // On a postback the grid is restored from view state, and event handlers do their own
            // rebinding.
            if (IsPostBack)
            {
                return;
            }
            // Any opera value other than the decoded one, including a missing value, shows the
            // list.
            if (q != TextCodec.Decode("YQBkAGQA"))
            {
                BindToExamStateList();
                return;
            }
            if (!HasUserRight(TextCodec.Decode("NQA4ADAAMgA=")))
            {
                PromptMessage(GetMessage.NoOperPromissMsg);
                return;

            }

        }
        /// <summary>
        ///   保存按钮
        /// </summary>
        protected void submit_Click(object sender, EventArgs e)
        {
            TokenRecord record = new TokenRecord();
            bool error = false;
            // A non-empty Key selects the edit right checked below, while an empty Key selects the
            // same right that Page_Load checks for the add case.
            if (!string.IsNullOrEmpty(record.Key))
            {
                error = true;
            }
            if (!ControlState(error))
            {
                return;
            }
            string[] settings = GetDatabaseSettings();
            ConfigurationRecord configuration = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.Decode("")];
            SqlGateway3 gateway = new SqlGateway3(settings, configuration);
            if (error)
            {
                if (!HasUserRight(TextCodec.Decode("NQA4ADAAMwA=")))
                {
                    PromptMessage(GetMessage.NoOperPromissMsg);
                    return;
                }
            }
            else
            {
                if (!HasUserRight(TextCodec.Decode("NQA4ADAAMgA=")))
                {
                    PromptMessage(GetMessage.NoOperPromissMsg);
                    return;
                }
            }
            // The cache is refreshed before rebinding so that pages reading the cached dictionary
            // see the saved change.
            RefreshDictionaryCache(TextCodec.Decode("RQB4AGEAbQBTAHQAYQB0AGUA"));
            BindToExamStateList();
        }
        #endregion

        #region ExamProvince Grid View
        protected void gvExamStateList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // The row is passed by reference to the shared helper, which sets its colour.
            ChangeRowColor(ref e);
        }
        protected void btnExecute_Click(object sender, EventArgs e)
        {

        }


        #endregion
        #region MasterPage

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Going back to page 1 avoids keeping a page index beyond the range of the new result.
            Pager1.CurrentPageIndex = 1;
            BindToExamStateList();
        }
        #endregion

        #region Evens Operating
        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plList.Visible = false;
            // There is no return after the prompt, but nothing follows it, so the list simply
            // stays hidden.
            if (!HasUserRight(TextCodec.Decode("NQA4ADAAMwA=")))
            {
                PromptMessage(GetMessage.NoOperPromissMsg);
            }

        }
        protected void Del_Command(object sender, CommandEventArgs e)
        {

        }
        /// <summary>
        /// Up Move Sequence Action
        /// </summary>
        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            bool hasRight = HasUserRight(TextCodec.Decode("NQA4ADAANQA="));
            if (!hasRight)
            {
                PromptMessage(GetMessage.NoOperPromissMsg);
                return;
            }
            string[] settings = GetDatabaseSettings();
            ConfigurationRecord configuration = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.Decode("")];
            SqlGateway3 gateway = new SqlGateway3(settings, configuration);
            TokenRecord query = BuildQueryRecord();
            // CommandArgument carries the row's key; -1 moves the row one place earlier, and
            // ibDown_Command passes 1 to move it one place later.
            gateway.ChangeSortOrder(e.CommandArgument.ToString(), -1, query);
            RefreshDictionaryCache(TextCodec.Decode("RQB4AGEAbQBTAHQAYQB0AGUA"));
            BindToExamStateList();

        }
        /// <summary>
        /// Down Move Sequence Action
        /// </summary>
        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (!HasUserRight(TextCodec.Decode("NQA4ADAANQA=")))
            {
                PromptMessage(GetMessage.NoOperPromissMsg);
                return;
            }
            string[] settings = GetDatabaseSettings();
            ConfigurationRecord configuration = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.Decode("")];
            SqlGateway3 gateway = new SqlGateway3(settings, configuration);
            TokenRecord query = BuildQueryRecord();
            gateway.ChangeSortOrder(e.CommandArgument.ToString(), 1, query);
            RefreshDictionaryCache(TextCodec.Decode("RQB4AGEAbQBTAHQAYQB0AGUA"));
            BindToExamStateList();
        }

        #endregion
        #region EventHandles
        protected void Pager1_PageChanged(object sender, PageChangedEventArgs e)
        {
            // The new index is stored before rebinding, because BindToExamStateList reads
            // CurrentPageIndex for the page it fetches.
            Pager1.CurrentPageIndex = e.NewPageIndex;
            BindToExamStateList();
        }

        #endregion

    }
}
