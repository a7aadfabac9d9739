/*
 * An ASP.NET Web Forms page for help messages that shows one of three panels: a compose form, a
 * single-message view, or a searchable, paged list. On the first request, the query-string action
 * picks the panel, and ShowPanel hides the other two. On postbacks, the button, grid and pager
 * handlers decide what renders. Most data calls first pass a permission code to HasPermission,
 * then build a DataAccessor2 from the login user and a ConfigurationRecord read from Session under
 * a key taken from app settings. The list is rebuilt from the search boxes on every render, so
 * paging, sorting and batch actions keep the current filters.
 */
using Models2;
using DataAccess;
using App.Data;
using ExamQueries;
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CommUI;

namespace PrilaRo.Web.Info
{
    public class HelpList : PageBase
    {
        /// <summary>
        /// Protected control fields, bound by ID to the server controls declared in the page
        /// markup.
        /// </summary>
        protected HtmlForm form1;
        protected HtmlGenericControl headerDiv;
        protected Literal ltrAdd;
        protected HiddenField hdfHelpListIDHide;
        protected Panel validatorSummary;
        protected Panel plEdit;
        protected HiddenField hdfHelpListID;
        protected TextBox edtHelpToUser;
        protected UnionCheck ucHelpUserType;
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
        protected UnionCheck ucHelpType;
        protected Button btnSearch;
        protected GridView gvHelpListList;
        protected DropDownList ddlBatchAction;
        protected Button btnExecute;
        protected Pager Pager1;
        protected Literal operatorMsg;

        /// <summary>
        /// Sets ltrAdd on every request, postbacks included, because the assignment comes before
        /// the IsPostBack check.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            ltrAdd.Text = TextCodec.Decode("IAB8ACAAPABhACAAaAByAGUAZgA9ACIAPwBhAGMAdABpAG8AbgA9AGEAZABkACIAPgA8AGYAbwBuAHQAIABjAG8AbABvAHIAPQBmAGYAZgBmAGYAZgA+ALBlQmypUjwALwBmAG8AbgB0AD4APAAvAGEAPgA=");
            String action = Request.QueryString[TextCodec.Decode("")];
            // On a postback, the event handler that fired chooses and fills the panel, so
            // Page_Load does no panel dispatch there.
            if (IsPostBack)
                return;
            if (action == TextCodec.Decode("YQBkAGQA"))
            {
                // Opening the compose form requires its own permission code; without it the
                // response is ended with a message.
                if (HasPermission(TextCodec.Decode("NAA3ADAAMgA=")))
                {
                    // An empty ID opens a blank form, and LtHelpReply clears both hidden ID
                    // fields.
                    LtHelpReply("");
                }
                else
                {
                    WriteResponseAndEnd(TextCodec.Decode(""));
                }
            }
            else if (action == TextCodec.Decode("dgBpAGUAdwA="))
                LtHelpDetail();
            else
                LtHelpList();
        }

        /// <summary>
        /// Copies the compose form into a record for saving; reads both hidden ID fields, the
        /// title, the content, the recipient box and the user-type selector.
        /// </summary>
        private void UpdateInfo(NineSlotRecord info)
        {
            info.HelpListID = hdfHelpListID.Value;
            info.HelpListIDHide = hdfHelpListIDHide.Value;
            info.HelpTitle = edtHelpTitle.Text;
            info.HelpContent = edtHelpContent.Text;
            info.HelpToUser = edtHelpToUser.Text;
            info.HelpUserType = ucHelpUserType.Value;
        }
        /// <summary>
        /// Fills the compose form from a loaded record, the reverse of UpdateInfo, but only for
        /// content, title and the two hidden IDs.
        /// </summary>
        private void SaveInfo(NineSlotRecord info)
        {
            edtHelpContent.Text = info.HelpContent;
            hdfHelpListID.Value = info.HelpListID;
            hdfHelpListIDHide.Value = info.HelpListIDHide;
            edtHelpTitle.Text = info.HelpTitle;
        }
        /// <summary>
        /// Builds the record from the form, then validates it before any permission check or
        /// database work; on failure ValidateInput has already written the response.
        /// </summary>
        protected void submit_Click(object sender, EventArgs e)
        {
            NineSlotRecord help = new NineSlotRecord();
            UpdateInfo(help);
            bool flag = false;
            if (!ValidateInput(flag)) return;
            string[] user = GetLoginUser();
            ConfigurationRecord info = (ConfigurationRecord)Session[System.Configuration.ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.Decode("")];
            DataAccessor2 manager = new DataAccessor2(user, info);
            string strResult = null;
            // A true flag needs the update permission code; otherwise the record is inserted after
            // the create permission check.
            if (flag)
            {
                if (!HasPermission(TextCodec.Decode("NAA3ADAAMwA=")))
                {
                    WriteResponseAndEnd(TextCodec.Decode(""));
                    return;
                }
            }
            else
            {
                if (!HasPermission(TextCodec.Decode("NAA3ADAAMgA=")))
                {
                    WriteResponseAndEnd(TextCodec.Decode(""));
                    return;
                }
                // A new message gets an initial ReadState, and its sender code comes from the
                // session record, not from the form.
                help.ReadState = TextCodec.Decode("MAA=");
                help.HelpUserCode = info.UserCode;
                strResult = manager.Insert(help);
            }

            // The insert result counts as success when it is empty or an integer; any other text
            // is taken as an error message and written out as the response.
            bool isOk = string.IsNullOrEmpty(strResult) || WebHelpers.IsInteger(strResult);
            if (!isOk)
            {
                WriteResponseAndEnd(strResult);
                return;
            }
            operatorMsg.Text = TextCodec.Decode("") + strResult + TextCodec.Decode("Kk4odTdiLgA=");

            // An empty hidden ID marks a newly created message, so the list is shown again;
            // otherwise the page alerts and redirects.
            if (string.IsNullOrEmpty(help.HelpListIDHide))
            {
                LtHelpList();
            }
            else
            {
                AlertAndRedirect(TextCodec.Decode(""), TextCodec.Decode(""));
            }
        }
        /// <summary>
        /// Renders the list panel: checks the list permission, registers a client script, counts
        /// the matching rows, then fetches one page.
        /// </summary>
        private void LtHelpList()
        {
            bool isHelper = HasPermission(TextCodec.Decode("NAA3ADAAMQA="));
            if (!isHelper)
            {
                WriteResponseAndEnd(TextCodec.Decode(""));
                return;
            }

            ShowPanel(plList);
            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.Decode("awA="), BuildScript(TextCodec.Decode("YQBsAGUAcgB0AA==")));

            string[] user = GetLoginUser();
            ConfigurationRecord config = (ConfigurationRecord)Session[System.Configuration.ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.Decode("")];
            DataAccessor2 manager = new DataAccessor2(user, config);
            NineSlotRecord info = UserInfo();
            // The record count must be set before the page fetch so the pager knows the page
            // total; Int32.Parse throws if Count returns non-numeric text, and this call sits
            // outside the try block.
            this.Pager1.RecordCount = Int32.Parse(manager.Count(info));
            DataSet ds = null;
            try
            {
                // Only a failure while fetching the page is caught; it ends the response with the
                // exception message appended.
                ds = manager.GetDataSet(info, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            {
                WriteResponseAndEnd(TextCodec.Decode("") + ex.Message);
                return;
            }

            // Only the first table of the returned DataSet is bound to the grid.
            gvHelpListList.DataSource = ds.Tables[0];
            this.gvHelpListList.DataBind();
        }
        /// <summary>
        /// Shows one message chosen by a query-string ID, which must pass WebHelpers.IsInteger; any
        /// other value ends the response.
        /// </summary>
        private void LtHelpDetail()
        {
            if (!HasPermission(TextCodec.Decode("NAA3ADAAMQA=")))
            {
                WriteResponseAndEnd(TextCodec.Decode(""));
                return;
            }
            String sID = Request.QueryString[TextCodec.Decode("")];
            if (WebHelpers.IsInteger(sID))
            {
                DataSet ds;


                ShowPanel(plHelpView);

                headerDiv.Visible = false;

                NineSlotRecord info = new NineSlotRecord();
                // info2 refers to the same object as info, so setting HelpListID through it sets
                // the filter that GetDataSet receives.
                NineSlotRecord info2 = info;
                info2.HelpListID = sID;
                DataAccessor2 manager = new DataAccessor2();
                ds = manager.GetDataSet(info);
                // No matching row ends the response before any field is read.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    WriteResponseAndEnd(TextCodec.Decode(""));
                    return;
                }

                ConfigurationRecord user = (ConfigurationRecord)Session[System.Configuration.ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.Decode("")];
                // When the row's recipient column equals the current user's code, the message is
                // marked read by updating ReadState with HelpListIDHide set to the ID. The same
                // info object, which still carries HelpListID, is reused.
                if (ds.Tables[0].Rows[0][TextCodec.Decode("SABlAGwAcABUAG8AVQBzAGUAcgA=")].ToString() == user.UserCode)
                {
                    info.ReadState = TextCodec.Decode("MQA=");
                    info.HelpListIDHide = sID;
                    manager.Update(info);
                }
                // Each displayed value is HTML-encoded before going into a Literal, so stored text
                // cannot inject markup.
                ltHelpTitle.Text = HttpUtility.HtmlEncode(ds.Tables[0].Rows[0][TextCodec.Decode("")].ToString());
                ltHelpTime.Text = HttpUtility.HtmlEncode(ds.Tables[0].Rows[0][TextCodec.Decode("SABlAGwAcABDAHIAZQBhAHQAZQBUAGkAbQBlAA==")].ToString());
                this.ltHelpToUserName.Text = HttpUtility.HtmlEncode(ds.Tables[0].Rows[0][TextCodec.Decode("SABlAGwAcABUAG8AVQBzAGUAcgBOAGEAbQBlAA==")].ToString());
                this.ltHelpUserName.Text = HttpUtility.HtmlEncode(ds.Tables[0].Rows[0][TextCodec.Decode("SABlAGwAcABVAHMAZQByAE4AYQBtAGUA")].ToString());
                this.ltHelpContent.Text = HttpUtility.HtmlEncode(ds.Tables[0].Rows[0][TextCodec.Decode("SABlAGwAcABDAG8AbgB0AGUAbgB0AA==")].ToString());
                // Keeps the sender code for btnReply_Click, which copies it into the recipient
                // box.
                this.hfdHelpUserCode.Value = ds.Tables[0].Rows[0][TextCodec.Decode("aABlAGwAcABVAHMAZQByAEMAbwBkAGUA")].ToString();
                // Only the recipient of the message sees the reply button.
                if (ds.Tables[0].Rows[0][TextCodec.Decode("SABlAGwAcABUAG8AVQBzAGUAcgA=")].ToString() != user.UserCode)
                {
                    btnReply.Visible = false;
                }
            }
            else
            {
                WriteResponseAndEnd(TextCodec.Decode(""));
            }

        }

        /// <summary>
        /// Shows the compose panel; a non-empty ID loads that record into the form and returns,
        /// while an empty ID clears both hidden IDs so that submit treats the form as new.
        /// </summary>
        private void LtHelpReply(String sID)
        {
            ShowPanel(plEdit);
            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.Decode("awA="), BuildScript(TextCodec.Decode("")));

            DataAccessor2 hepManager = new DataAccessor2();
            if (!String.IsNullOrEmpty(sID))
            {
                NineSlotRecord reInfo = hepManager.Load(sID);
                SaveInfo(reInfo);
                return;
            }

            hdfHelpListIDHide.Value = "";
            hdfHelpListID.Value = "";
        }

        /// <summary>
        /// Row styling is delegated to ApplyRowHighlight, which receives the event args by
        /// reference.
        /// </summary>
        protected void gvHelpListList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            ApplyRowHighlight(ref e);
        }

        /// <summary>
        /// Applies a batch action to the IDs posted with the form; nothing happens when either the
        /// IDs or the chosen action is empty.
        /// </summary>
        protected void btnExecute_Click(object sender, EventArgs e)
        {
            String sHelpListID = Request.Form[TextCodec.Decode("")];
            if (String.IsNullOrEmpty(sHelpListID))
                return;

            String _action = this.ddlBatchAction.SelectedValue;
            if (string.IsNullOrEmpty(_action))
                return;

            String permission;
            // Each of the four known action values maps to its own permission code; any other
            // value falls back to a default code that HasPermission still checks.
            if (_action == TextCodec.Decode("MQA="))
                permission = TextCodec.Decode("NAA3ADAANwA=");
            else if (_action == TextCodec.Decode("LQAxAA=="))
                permission = TextCodec.Decode("NAA3ADAAOAA=");
            else if (_action == TextCodec.Decode("MgA="))
                permission = TextCodec.Decode("NAA3ADEAMAA=");
            else if (_action == TextCodec.Decode("LQAyAA=="))
                permission = TextCodec.Decode("NAA3ADAAOQA=");
            else
                permission = TextCodec.Decode("MAA=");

            if (!HasPermission(permission))
            {
                WriteResponseAndEnd(TextCodec.Decode(""));
                return;
            }

            string[] user = GetLoginUser();
            ConfigurationRecord info = (ConfigurationRecord)Session[System.Configuration.ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.Decode("")];

            DataAccessor2 manager = new DataAccessor2(user, info);
            // A non-empty result is turned into a display message, and the list is rendered again
            // in either case.
            string eResult = manager.BatchUpdate(sHelpListID, _action);
            if (!string.IsNullOrEmpty(eResult))
            {
                operatorMsg.Text = GetResultStr(eResult);
            }

            LtHelpList();
        }
        /// <summary>
        /// Returns to the first page so that a narrower filter cannot leave the pager past the last
        /// page.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            LtHelpList();
        }

        /// <summary>
        /// Hides the list before the permission check, so a denied user gets only the ended
        /// response.
        /// </summary>
        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            this.plList.Visible = false;
            bool isUser = HasPermission(TextCodec.Decode("NAA3ADAAMwA="));
            if (!isUser)
            {
                WriteResponseAndEnd(TextCodec.Decode(""));
                return;
            }
        }
        protected void Del_Command(object sender, CommandEventArgs e)
        {

        }

        /// <summary>
        /// Moves the row whose key is in CommandArgument one step up (-1), passing the current
        /// search filter; ibDown does the same with +1.
        /// </summary>
        protected void ibUp_Command(object sender, CommandEventArgs e)
        {

            bool isUser = HasPermission(TextCodec.Decode("NAA3ADAANQA="));
            if (!isUser)
            {
                WriteResponseAndEnd(TextCodec.Decode(""));
                return;
            }
            string[] user = GetLoginUser();
            ConfigurationRecord info = (ConfigurationRecord)Session[System.Configuration.ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.Decode("")];
            DataAccessor2 manager = new DataAccessor2(user, info);

            manager.ChangeSortOrder(e.CommandArgument.ToString(), -1, UserInfo());
            LtHelpList();
        }
        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            bool isUser = HasPermission(TextCodec.Decode("NAA3ADAANQA="));
            if (!isUser)
            {
                WriteResponseAndEnd(TextCodec.Decode(""));
                return;
            }
            string[] user = GetLoginUser();
            ConfigurationRecord info = (ConfigurationRecord)Session[System.Configuration.ConfigurationManager.AppSettings[TextCodec.Decode("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.Decode("")];
            DataAccessor2 manager = new DataAccessor2(user, info);
            manager.ChangeSortOrder(e.CommandArgument.ToString(), 1, UserInfo());
            LtHelpList();
        }
        /// <summary>
        /// Stores the new page index before rebuilding the list, because LtHelpList reads
        /// Pager1.CurrentPageIndex.
        /// </summary>
        protected void Pager1_PageChanged(object sender, PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            LtHelpList();
        }

        /// <summary>
        /// Hides all three panels and then shows the one given, so exactly one is visible.
        /// </summary>
        private void ShowPanel(Panel pnl)
        {
            this.plEdit.Visible = false;
            this.plHelpView.Visible = false;
            this.plList.Visible = false;
            pnl.Visible = true;
        }

        /// <summary>
        /// Builds the search filter from the search boxes and selector; empty boxes pass through as
        /// empty strings.
        /// </summary>
        private NineSlotRecord UserInfo()
        {
            NineSlotRecord info = new NineSlotRecord();
            info.HelpTitle = edtHelpTitleSearch.Text;
            info.HelpTime = edtHelpTimeSearch.Text;
            info.HelpContent = edtHelpContentSearch.Text;
            info.HelpUserType = ucHelpType.Value;
            return info;
        }

     
    /// <summary>
    /// Requires either a named recipient or a selected user type; in either case title and content
    /// must both be filled. Returns true only when all checks pass, and each failure writes a
    /// response and focuses a field.
    /// </summary>
    public bool ValidateInput(bool flag)
    {

      if (!string.IsNullOrEmpty(edtHelpToUser.Text))
      {
        if (string.IsNullOrEmpty(edtHelpTitle.Text))
        {
          WriteResponseAndEnd(TextCodec.Decode(""));
          edtHelpTitle.Focus();
          return false;
        }
        if (string.IsNullOrEmpty(edtHelpContent.Text))
        {
          WriteResponseAndEnd(TextCodec.Decode("QmypUoVRuVvFX3uYk49lUQ=="));
          edtHelpContent.Focus();
          return false;
        }
      }
      else if (!string.IsNullOrEmpty(ucHelpUserType.Value))
      {
        if (string.IsNullOrEmpty(edtHelpTitle.Text))
        {
          WriteResponseAndEnd(TextCodec.Decode(""));
          edtHelpTitle.Focus();
          return false;
        }
        if (string.IsNullOrEmpty(edtHelpContent.Text))
        {
          WriteResponseAndEnd(TextCodec.Decode("QmypUoVRuVvFX3uYk49lUQ=="));
          edtHelpContent.Focus();
          return false;
        }
      }
      else
      {
        WriteResponseAndEnd(TextCodec.Decode("QmypUgWAFn/3UxZiBYBCbKlSBYB7fItXxV9rWHZRAE4="));
        edtHelpTitle.Focus();
        return false;
      }

      return true;

    }
    /// <summary>
    /// Starts a reply to the viewed message by addressing it to the original sender.
    /// </summary>
    protected void btnReply_Click(object sender, EventArgs e)
        {
            String sID = "";
            edtHelpToUser.Text = hfdHelpUserCode.Value;
            // The recipient box is set before this call, and an empty ID leaves the text boxes
            // untouched, so the sender code stays in place.
            LtHelpReply(sID);
            headerDiv.Visible = false;
            // Must come after LtHelpReply, which clears hdfHelpListIDHide when given an empty ID.
            hdfHelpListIDHide.Value = TextCodec.Decode("");
        }
    }
}
