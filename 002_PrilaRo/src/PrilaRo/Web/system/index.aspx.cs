/*
 * Drives one web page that lists, searches, pages, reorders, batch-updates, deletes, creates and
 * edits module records through ModuleService. The page toggles between a list panel and an edit
 * panel with ShowPanel. show_List is the common refresh path after every list-changing action. It
 * checks a permission, fills the search selectors, sets the pager's record count and binds one
 * page of rows to the grid. Edits travel as a FifteenPartRecord: GetUIData copies form controls
 * into it and SetUIData copies it back. The hidden module ID field decides whether a submit
 * updates or inserts, so InitPage must run before a submit to set or clear it.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using CommUI;
using App.Data;
using DataAccess;
using ExamQueries;
using Models2;
namespace PrilaRo.Web.system
{
    public class Module : PageBase
    {
        protected HtmlForm form1;
        protected Literal ltrAdd;
        /// <summary>
        /// Holds the ID of the record being edited across postbacks. SetUIData fills it, InitPage
        /// clears it for a new record, and submit_Click treats a non-empty value as an update.
        /// </summary>
        protected HiddenField hdfModuleIDHide;
        protected Panel validatorSummary;
        protected Panel plEdit;
        protected TextBox edtModuleID;
        protected UnionCheck chkStateID;
        protected UnionSelect usSNS_ModuleID;
        protected TextBox edtModuleCode;
        protected TextBox edtModuleName;
        protected UnionCheck chkMenuModel;
        protected TextBox edtMemo;
        protected TextBox edtModuleJS;
        protected TextBox edtModuleURL;
        protected TextBox edtImage1;
        protected TextBox edtImage2;
        protected TextBox edtSortNum;
        protected Button btnSubmit;
        protected Panel plList;
        protected UnionSelect usSNS_ModuleIDSearch;
        protected TextBox edtModuleCodeSearch;
        protected TextBox edtModuleNameSearch;
        protected UnionCheck chkMenuModelSearch;
        protected Button btnSearch;
        protected GridView gvModuleList;
        protected DropDownList ddlBatchAction;
        protected Button btnExecute;
        /// <summary>
        /// Tracks the current page index, page size and record count. show_List sets the record
        /// count and reads the index and size to fetch one page.
        /// </summary>
        protected Pager Pager1;
        protected Literal operatorMsg;

        #region Page_Load
        /// <summary>
        /// Runs a client script on every request, including postbacks, because there is no
        /// IsPostBack check.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            JavaScriptRun(TextCodec.Decode("TVE5jUhyLGehbAlnZGufUv2A"));
        }
        #endregion

        #region GetUIData(): Get UI data
        /// <summary>
        /// Copies every edit-form control into the record. Two pairs are easy to misread: the memo
        /// box feeds MenuModelKey and the JS box feeds LinkUrlModel. ModuleIdHide comes only from
        /// the hidden field, and SetUIData writes these controls back in the reverse direction.
        /// </summary>
        private void GetUIData(FifteenPartRecord theData)
        {
            theData.ModuleId          = this.edtModuleID.Text;
            theData.ModuleCode        = this.edtModuleCode.Text;
            theData.ModuleName        = this.edtModuleName.Text;
            theData.MenuModel         = this.chkMenuModel.Value;
            theData.MenuModelKey      = this.edtMemo.Text;
            theData.LinkUrlModel      = this.edtModuleJS.Text;
            theData.Url               = this.edtModuleURL.Text;
            theData.ImageUrl1          = this.edtImage1.Text;
            theData.ImageUrl2          = this.edtImage2.Text;
            theData.StateId           = this.chkStateID.Value;
            theData.ParentId       = this.usSNS_ModuleID.Value;
            theData.SortNum        = this.edtSortNum.Text;
            theData.ModuleIdHide   = this.hdfModuleIDHide.Value;
        }
        #endregion

        #region SetUIData(): Set UI data
        private void SetUIData(FifteenPartRecord theData)
        {
            this.edtModuleID.Text     = theData.ModuleId;
            this.edtModuleCode.Text   = theData.ModuleCode;
            this.edtModuleName.Text   = theData.ModuleName;
            this.chkMenuModel.Value   = theData.MenuModel;
            this.edtMemo.Text         = theData.MenuModelKey;
            this.edtModuleJS.Text     = theData.LinkUrlModel;
            this.edtModuleURL.Text    = theData.Url;
            this.edtImage1.Text       = theData.ImageUrl1;
            this.edtImage2.Text       = theData.ImageUrl2;
            this.chkStateID.Value     = theData.StateId;
            this.usSNS_ModuleID.Value = theData.ParentId;
            this.edtSortNum.Text      = theData.SortNum;
            // Seeding the hidden field from ModuleId is what makes the next submit of this form
            // take the update branch.
            this.hdfModuleIDHide.Value     = theData.ModuleId;
        }
        #endregion

        #region submit_Click(): Save the data
        /// <summary>
        /// Picks update or insert from the hidden ID, validates, checks the permission for that
        /// branch, then calls the service. An empty or integer result counts as success and shows
        /// the list. Any other result is treated as script text and run in the browser.
        /// </summary>
        protected void submit_Click(object sender, EventArgs e)
        {
            FifteenPartRecord theData = new FifteenPartRecord();
            this.GetUIData(theData);
            bool isEdit = false;
            if (!string.IsNullOrEmpty(theData.ModuleIdHide))
            {
                isEdit = true;
            }
            // Validation reads the controls directly, so it sees the raw parent value before the
            // empty-parent default below is applied.
            if (!ValidateForm(isEdit))
            {
                return;
            }

            string btnVal;
            string[] userContext = GetUserContext();
            // The session key is an app setting plus "_userInfo". A stored object of another type
            // makes this cast throw.
            ConfigurationRecord userInfo = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "_userInfo"];
            ModuleService sqlDP = new ModuleService(userContext, userInfo);
            // An empty parent selection is replaced with a fixed default only after validation has
            // passed.
            if (string.IsNullOrEmpty(theData.ParentId))
            {
                theData.ParentId = TextCodec.Decode("MAA=");
            }

            if (isEdit)
            {
                if (!HasPermission(TextCodec.Decode("")))
                {
                    JavaScriptRun(TextCodec.Decode(""));
                    return;
                }
                btnVal = sqlDP.Update(theData);
            }
            else
            {
                if (!HasPermission(TextCodec.Decode("")))
                {
                    JavaScriptRun(TextCodec.Decode(""));
                    return;
                }
                btnVal = sqlDP.Insert(theData);
            }

            if (string.IsNullOrEmpty(btnVal) || WebHelpers.IsInteger(btnVal))
            {
                ShowMessage(TextCodec.Decode(""));
                this.show_List();
            }
            else
            {
                JavaScriptRun(btnVal);
            }
        }
        #endregion

        #region ValidateForm(): Check the input
        /// <summary>
        /// Shows a message, focuses the offending control and returns false at the first failing
        /// rule. Rules run in order: module ID (edits only), status, parent, menu model, sort
        /// number, then the module ID range. Menu model and sort number may be empty on insert;
        /// sort number is required only when editing.
        /// </summary>
        public bool ValidateForm(bool isEdit)
        {
            //Check Module No
            if (isEdit)
            {
                if (string.IsNullOrEmpty(this.edtModuleID.Text))
                {
                    JavaScriptRun(TextCodec.Decode(""));
                    this.edtModuleID.Focus();
                    return false;
                }
                if (!WebHelpers.IsInteger(this.edtModuleID.Text))
                {
                    JavaScriptRun(TextCodec.Decode(""));
                    this.edtModuleID.Focus();
                    return false;
                }
            }

            //Check status
            if (string.IsNullOrEmpty(this.chkStateID.Value))
            {
                JavaScriptRun(TextCodec.Decode(""));
                this.chkStateID.Focus();
                return false;
            }
            if (!WebHelpers.IsInteger(this.chkStateID.Value))
            {
                JavaScriptRun(TextCodec.Decode(""));
                this.chkStateID.Focus();
                return false;
            }

            //Check parentNo
            if (!WebHelpers.IsNumericAtMost(this.usSNS_ModuleID.Value, 0) && !WebHelpers.IsInteger(this.usSNS_ModuleID.Value))
            {
                JavaScriptRun(TextCodec.Decode(""));
                this.usSNS_ModuleID.Focus();
                return false;
            }

            //Check linkType
            if (!string.IsNullOrEmpty(this.chkMenuModel.Value) && !WebHelpers.IsInteger(this.chkMenuModel.Value))
            {
                JavaScriptRun(TextCodec.Decode(""));
                this.chkMenuModel.Focus();
                return false;
            }

            //Check sort number
            if (string.IsNullOrEmpty(this.edtSortNum.Text) && isEdit)
            {
                JavaScriptRun(TextCodec.Decode(""));
                this.edtSortNum.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(this.edtSortNum.Text) && !WebHelpers.IsInteger(this.edtSortNum.Text))
            {
                JavaScriptRun(TextCodec.Decode(""));
                this.edtSortNum.Focus();
                return false;
            }

            // When the parent value passes the IsNumericAtMost check against 0, the module ID must
            // be an integer from 10 to 99 inclusive. For example, 10 and 99 pass while 9 and 100
            // fail. Because || short-circuits, int.Parse runs only after IsInteger has succeeded.
            // This rule also applies on insert, where the first module ID check was skipped.
            if (WebHelpers.IsNumericAtMost(this.usSNS_ModuleID.Value, 0))
            {
                if (!WebHelpers.IsInteger(this.edtModuleID.Text) || (int.Parse(this.edtModuleID.Text) < 10) || (int.Parse(this.edtModuleID.Text) > 99))
                {
                    JavaScriptRun(TextCodec.Decode(""));
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region show_List(): Bind listVIEW
        /// <summary>
        /// Returns early without touching the panels if the list permission is missing. Otherwise
        /// it shows the list panel, reloads both search selectors on one connection, counts matches
        /// and binds the requested page.
        /// </summary>
        private void show_List()
        {
            if (!HasPermission(TextCodec.Decode("MgA2ADAAMQA=")))
            {
                JavaScriptRun(TextCodec.Decode(""));
                return;
            }
            this.ShowPanel(this.plList);
            // InitPage registers a block with the same type and key, and ASP.NET ignores a second
            // block with an existing type and key in one request.
            this.ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.Decode("awA="), BuildScript(TextCodec.Decode("YQBsAGUAcgB0AA==")));

            string[] userContext = GetUserContext();
            ConfigurationRecord userInfo = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "_userInfo"];
            ModuleService mdp = new ModuleService(userContext, userInfo);

            // The connection is disposed as soon as both selectors have loaded. The service calls
            // below are made without it.
            using (SqlConnection objConn = SqlHelper.CreateConnection())
            {
                this.usSNS_ModuleIDSearch.Sql      = QueryCatalog.ModuleListQuery;
                this.chkMenuModelSearch.Sql        = TextCodec.Decode("4GUsADAALAA+Zjp5O07cg1VTDlQsADEALAA+Zjp5Ok47TtyDVVMsADIALAANTj5mOnksADMA");
                this.usSNS_ModuleIDSearch.LoadData(objConn);
                this.chkMenuModelSearch.LoadData(objConn);
            }

            FifteenPartRecord sqlParams = this.GetSearchCriteria();
            // Count must return integer text or int.Parse throws. It runs outside the try block,
            // so a failure there is not caught.
            this.Pager1.RecordCount = int.Parse(mdp.Count(sqlParams));
            DataSet ds = null;
            try
            {
                // The same criteria object drives both the count and the page query, so the pager
                // total matches the rows fetched.
                ds = mdp.QueryModules(sqlParams, this.Pager1.CurrentPageIndex, this.Pager1.PageSize);
            }
            catch (Exception ex)
            {
                // Only QueryModules failures are caught. The exception message is appended to the
                // shown text, and the method returns before binding.
                JavaScriptRun(TextCodec.Decode("") + ex.Message);
                return;
            }
            // Binds only the first table of the returned DataSet.
            this.gvModuleList.DataSource                        = ds.Tables[0];
            this.gvModuleList.DataBind();
        }
        #endregion

        #region GridView Event
        /// <summary>
        /// For data rows, disables the modify and delete link buttons when the matching permission
        /// is missing. InitializeRow runs for every row type, including header and footer.
        /// </summary>
        protected void gvModuleList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            DataControlRowType type = e.Row.RowType;
            if (type == DataControlRowType.DataRow)
            {
                if (!HasPermission(TextCodec.Decode("")))
                {
                    this.DisableLink((LinkButton)e.Row.FindControl("mofify"));
                }
                if (!HasPermission(TextCodec.Decode("MgA2ADAANAA=")))
                {
                    this.DisableLink((LinkButton)e.Row.FindControl("del"));
                }
            }
            this.InitializeRow(ref e);
        }

        /// <summary>
        /// Does nothing when no IDs were posted or no action is selected. The selected action value
        /// maps to the permission code it requires, and unlisted values fall back to a default
        /// code.
        /// </summary>
        protected void btnExecute_Click(object sender, EventArgs e)
        {
            string strCbkModuleID = this.Request.Form[TextCodec.Decode("YwBoAGsATQBvAGQAdQBsAGUASQBEAA==")];
            if (string.IsNullOrEmpty(strCbkModuleID))
            {
                return;
            }
            string strAction = ddlBatchAction.SelectedValue;
            if (string.IsNullOrEmpty(strAction))
            {
                return;
            }

            string strRight;
            if (strAction == TextCodec.Decode("MQA="))
            {
                strRight = TextCodec.Decode("");
            }
            else if (strAction == TextCodec.Decode("LQAxAA=="))
            {
                strRight = TextCodec.Decode("MgA2ADAAOAA=");
            }
            else if (strAction == TextCodec.Decode("MgA="))
            {
                strRight = TextCodec.Decode("MgA2ADEAMAA=");
            }
            else if (strAction == TextCodec.Decode("LQAyAA=="))
            {
                strRight = TextCodec.Decode("MgA2ADAAOQA=");
            }
            else if (strAction == TextCodec.Decode("OQA5AA=="))
            {
                strRight = TextCodec.Decode("MgA2ADAANAA=");
            }
            else
            {
                strRight = TextCodec.Decode("MAA=");
            }

            if (!HasPermission(strRight))
            {
                JavaScriptRun(TextCodec.Decode(""));
                return;
            }

            string[] userContext = GetUserContext();
            ConfigurationRecord userInfo = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "_userInfo"];
            ModuleService sqlDP = new ModuleService(userContext, userInfo);
            // The posted ID string is passed unparsed to BatchUpdate together with the raw action
            // value.
            string strRetVal = sqlDP.BatchUpdate(strCbkModuleID, strAction);
            // The message is shown whatever BatchUpdate returns. A non-empty return is
            // additionally formatted into operatorMsg before the list refreshes.
            ShowMessage(TextCodec.Decode(""));
            if (!string.IsNullOrEmpty(strRetVal))
            {
                this.operatorMsg.Text = FormatMessage(strRetVal);
            }
            this.show_List();
        }
        #endregion

        #region btnSearch_Click(): Search the data
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Resets to page 1 so new criteria never start on a page index past the end of a
            // smaller result set.
            this.Pager1.CurrentPageIndex = 1;
            this.show_List();
        }
        #endregion

        #region LinkButton Event (Modify(), Del(), ibUp(), ibDown())
        /// <summary>
        /// The command argument is the module ID to load. The panel visibility is set before the
        /// permission check runs.
        /// </summary>
        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            this.plEdit.Visible = true;
            this.plList.Visible = false;
            if (!HasPermission(TextCodec.Decode("")))
            {
                JavaScriptRun(TextCodec.Decode(""));
                return;
            }
            this.InitPage(e.CommandArgument.ToString());
        }

        protected void Del_Command(object sender, CommandEventArgs e)
        {
            string strRetVal;
            if (!HasPermission(TextCodec.Decode("MgA2ADAANAA=")))
            {
                JavaScriptRun(TextCodec.Decode(""));
                return;
            }

            string[] userContext = GetUserContext();
            ConfigurationRecord userInfo = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "_userInfo"];
            ModuleService sqlDP = new ModuleService(userContext, userInfo);
            // A non-empty return from Delete is run as a script and the list is not refreshed. An
            // empty return counts as success.
            strRetVal = sqlDP.Delete(e.CommandArgument.ToString());
            if (!string.IsNullOrEmpty(strRetVal))
            {
                JavaScriptRun(strRetVal);
                return;
            }
            ShowMessage(TextCodec.Decode(""));
            this.show_List();
        }

        /// <summary>
        /// Moves the row one step up (-1). The current search criteria are passed so the service
        /// works from the same filtered list the user sees.
        /// </summary>
        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (!HasPermission(TextCodec.Decode("MgA2ADAANQA=")))
            {
                JavaScriptRun(TextCodec.Decode(""));
                return;
            }
            string[] userContext = GetUserContext();
            ConfigurationRecord userInfo = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "_userInfo"];

            ModuleService sqlDP = new ModuleService(userContext, userInfo);
            sqlDP.ChangeSortOrder(e.CommandArgument.ToString(), -1, this.GetSearchCriteria());
            ShowMessage(TextCodec.Decode(""));
            this.show_List();
        }

        /// <summary>
        /// Mirror of ibUp_Command with direction 1, and it requires the same permission code.
        /// </summary>
        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (!HasPermission(TextCodec.Decode("MgA2ADAANQA=")))
            {
                JavaScriptRun(TextCodec.Decode(""));
                return;
            }
            string[] userContext = GetUserContext();
            ConfigurationRecord userInfo = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "_userInfo"];

            ModuleService sqlDP = new ModuleService(userContext, userInfo);
            sqlDP.ChangeSortOrder(e.CommandArgument.ToString(), 1, this.GetSearchCriteria());
            ShowMessage(TextCodec.Decode(""));
            this.show_List();
        }
        #endregion

        #region Pager1_PageChanged(): 刷新
        /// <summary>
        /// Stores the new page index before show_List reads it to fetch rows.
        /// </summary>
        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            this.Pager1.CurrentPageIndex = e.NewPageIndex;
            this.show_List();
        }
        #endregion

        #region InitPage(string content): Initial the page
        /// <summary>
        /// Shows the edit panel and reloads the status, parent and menu model selectors on one
        /// connection. A non-empty content value is a module ID: its record fills the form, and the
        /// parent selector's ArrayNotLike is built around that ID. An empty value clears the hidden
        /// ID and module ID so the next submit inserts.
        /// </summary>
        private void InitPage(string content)
        {
            this.ShowPanel(this.plEdit);
            this.ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.Decode("awA="), BuildScript(""));

            // Unlike the other handlers, this service instance is created without the user context
            // and session record.
            ModuleService sqlDP = new ModuleService();
            using (SqlConnection objConn = SqlHelper.CreateConnection())
            {
                this.chkStateID.Sql            = QueryCatalog.StateQuery;
                this.chkStateID.LoadData(objConn);
                this.usSNS_ModuleID.Sql        = QueryCatalog.ModuleListQuery;
                this.usSNS_ModuleID.LoadData(objConn);
                this.chkMenuModel.Sql          = TextCodec.Decode("4GUsADAALAA+Zjp5O07cg1VTDlQsADEALAA+Zjp5Ok47TtyDVVMsADIALAANTj5mOnksADMA");
                this.chkMenuModel.LoadData(objConn);
            }

            if (!string.IsNullOrEmpty(content))
            {
                FifteenPartRecord theData = sqlDP.FindModule(content);
                this.SetUIData(theData);
                this.usSNS_ModuleID.ArrayNotLike = TextCodec.Decode("MQAsAC0AMQAsACcA") + theData.ModuleId + TextCodec.Decode("JwA=");
                return;
            }
            this.hdfModuleIDHide.Value = "";
            this.usSNS_ModuleID.Value = Request.QueryString[""];
            this.edtModuleID.Text = "";
        }
        #endregion

        #region ShowPanel(Panel panel): Show one panel
        /// <summary>
        /// Hides both panels first, so exactly one of plEdit and plList is visible afterwards.
        /// </summary>
        private void ShowPanel(Panel panel)
        {
            this.plEdit.Visible = false;
            this.plList.Visible = false;
            panel.Visible = true;
        }
        #endregion

        #region GetSearchCriteria(): Get the search conditions
        /// <summary>
        /// Builds the filter used by Count, QueryModules and ChangeSortOrder from the search
        /// controls only, leaving all other record fields unset.
        /// </summary>
        private FifteenPartRecord GetSearchCriteria()
        {
            FifteenPartRecord theData = new FifteenPartRecord();
            theData.ParentId = this.usSNS_ModuleIDSearch.Value;
            // One specific selector value is replaced by an empty parent ID before it reaches the
            // service.
            if (theData.ParentId == TextCodec.Decode("MQA="))
            {
                theData.ParentId = "";
            }
            theData.ModuleCode = this.edtModuleCodeSearch.Text;
            theData.ModuleName = this.edtModuleNameSearch.Text;
            theData.MenuModel = this.chkMenuModelSearch.Value;
            return theData;
        }
        #endregion
    }
}
