/*
 * Code-behind for a Web Forms page that lists user-operator records, with search, paging, batch
 * state changes and delete. BindGrid drives every refresh. It builds a UserOperatorBLL from
 * GetPermissionRight and the session user, reloads the module selector and turns the search
 * controls into a filter model. It then sets the pager's record count, fetches one page and binds
 * it to gvUserOperatorList. The event handlers either move the pager or call the BLL and then
 * rebind, and most steps are gated by checkpopedom permission codes.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using PrilaRo.BLL;
using PrilaRo.Model;
using CommUI;
using System.Data.SqlClient;
using ExamQueries;
using App.Data;
using Models2;
namespace PrilaRo.Web.Log
{
    public partial class UserOperator : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // On postbacks the load step stops here, so rebinding is left to the event handlers
            // that need it.
            if (this.IsPostBack)
            {
                return;
            }
            // When the "add" query value matches, the page only runs a permission check and
            // returns without binding the grid.
            if (Request.QueryString["add"] == TextCodec.DecodeBase64("YQBkAGQA"))
            {
                if (!checkpopedom(TextCodec.DecodeBase64("NwAwADAAMgA=")))
                {
                    promptMsg("");
                }
                return;
            }
            BindGrid();
        }
        protected void OnOperatorRowDataBound(object sender, GridViewRowEventArgs e)
        {
            // The edit permission is checked once per data row, and rows without it have their
            // edit link disabled; header and footer rows skip this check.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (!checkpopedom(TextCodec.DecodeBase64("NwAwADAANAA=")))
                {
                    DisableLink((LinkButton)e.Row.FindControl("btnEdit"));
                }
            }
            // Highlighting is applied to every row type, not only data rows.
            ApplyRowHighlight(ref e);
        }
        protected void OnBatchExecute(object sender, EventArgs e)
        {
            // Selected IDs come from a posted form field rather than a server control; a missing
            // or empty value ends the handler with nothing changed.
            string ids = Request.Form[TextCodec.DecodeBase64("YwBoAGsAVQBzAGUAcgBPAHAAZQByAGEAdABvAHIASQBEAA==")];
            if (string.IsNullOrEmpty(ids))
            {
                return;
            }
            string btnName = ddlBatchAction.SelectedValue;
            if (string.IsNullOrEmpty(btnName))
            {
                return;
            }
            // Each batch action value maps to its own permission code, and any unrecognised value
            // falls back to the final default code, so the check below always has a code to test.
            string popedom;
            if (btnName == TextCodec.DecodeBase64("MQA="))
            {
                popedom = TextCodec.DecodeBase64("NwAwADAANwA=");
            }
            else if (btnName == TextCodec.DecodeBase64("LQAxAA=="))
            {
                popedom = TextCodec.DecodeBase64("NwAwADAAOAA=");
            }
            else if (btnName == TextCodec.DecodeBase64("MgA="))
            {
                popedom = TextCodec.DecodeBase64("NwAwADEAMAA=");
            }
            else if (btnName == TextCodec.DecodeBase64("LQAyAA=="))
            {
                popedom = TextCodec.DecodeBase64("NwAwADAAOQA=");
            }
            else if (btnName == TextCodec.DecodeBase64("OQA5AA=="))
            {
                popedom = TextCodec.DecodeBase64("NwAwADAANAA=");
            }
            else
            {
                popedom = TextCodec.DecodeBase64("MAA=");
            }
            if (!checkpopedom(popedom))
            {
                promptMsg("");
                return;
            }
            string[] ss = GetPermissionRight();
            // The session key is an app setting followed by "User"; the stored object is cast to
            // ConfigurationRecord and passed to the BLL along with the permission rights.
            ConfigurationRecord user = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "User"];
            UserOperatorBLL bll = new UserOperatorBLL(ss, user);
            // updateState receives the raw ID string and the action value; a non-empty result is
            // shown in red, and the grid is rebound either way.
            string msg = bll.updateState(ids, btnName);
            if (!string.IsNullOrEmpty(msg))
            {
                operatorMsg.Text = GetRedMsgHTML(msg);
            }
            BindGrid();
        }
        protected void OnSaveClick(object sender, EventArgs e)
        {
            UserOperatorModel model = new UserOperatorModel();
            bool isEdit = !string.IsNullOrEmpty(model.UserOperatorIDHide);
            if (!checkVariable(isEdit))
            {
                return;
            }
            string[] ss = GetPermissionRight();
            ConfigurationRecord user = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "User"];
            UserOperatorBLL bll = new UserOperatorBLL(ss, user);
            string msg = null;
            // Editing and adding are checked against different permission codes before anything
            // else happens.
            if (isEdit)
            {
                if (!checkpopedom(TextCodec.DecodeBase64("NwAwADAAMwA=")))
                {
                    promptMsg("{007004}");
                    return;
                }
            }
            else
            {
                if (!checkpopedom(TextCodec.DecodeBase64("NwAwADAAMgA=")))
                {
                    promptMsg("{007008}");
                    return;
                }
            }
            // An empty or integer message counts as success and rebinds; any other text is shown
            // as a prompt.
            if (string.IsNullOrEmpty(msg) || WebHelpers.IsInteger(msg))
            {
                BindGrid();
                return;
            }
            promptMsg(msg);
        }
        protected void OnSearchClick(object sender, EventArgs e)
        {
            // Searching resets to page 1 so a narrower filter cannot leave the pager past its last
            // page.
            Pager1.CurrentPageIndex = 1;
            BindGrid();
        }
        protected void OnCancelCommand(object sender, CommandEventArgs e)
        {
            plList.Visible = false;
            if (!checkpopedom(TextCodec.DecodeBase64("NwAwADAAMwA=")))
            {
                promptMsg("{007003}");
            }
        }
        protected void OnDeleteCommand(object sender, CommandEventArgs e)
        {
            if (!checkpopedom(TextCodec.DecodeBase64("NwAwADAANAA=")))
            {
                promptMsg("{007004}");
                return;
            }
            string[] ss = GetPermissionRight();
            ConfigurationRecord user = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "User"];
            UserOperatorBLL bll = new UserOperatorBLL(ss, user);
            // CommandArgument carries the record ID as a string, and an empty result from
            // DeleteByID means the delete succeeded.
            string msg = bll.DeleteByID(e.CommandArgument.ToString());
            if (string.IsNullOrEmpty(msg))
            {
                BindGrid();
                return;
            }
            promptMsg(msg);
        }
        protected void OnPageChanged(object src, PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            BindGrid();
        }
        private void BindGrid()
        {
            // The list permission gates every refresh, including paging, searching and the rebinds
            // after batch actions or deletes.
            if (!checkpopedom(TextCodec.DecodeBase64("NwAwADAAMQA=")))
            {
                promptMsg("{007003}");
                return;
            }
            ShowPanel(plList);
            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), BuildScript(TextCodec.DecodeBase64("YQBsAGUAcgB0AA==")));
            string[] ss = GetPermissionRight();
            ConfigurationRecord user = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "User"];
            UserOperatorBLL bll = new UserOperatorBLL(ss, user);
            // The connection is used only to load the module selector and is disposed before the
            // BLL queries run.
            using (SqlConnection SQLcon = SqlHelper.CreateConnection())
            {
                usModuleIDSearch.Sql = QueryCatalog.ModuleListQuery;
                usModuleIDSearch.LoadData(SQLcon);
            }
            UserOperatorModel model = GetModelByQueryList();
            // The count comes back as a string and must parse as an integer. This happens before
            // the try block, so only the page query's exceptions are caught and prompted.
            Pager1.RecordCount = int.Parse(bll.GetCountByWhere(model));
            DataSet ds = null;
            try
            {

                // Page indexes start at 1, matching the reset in OnSearchClick.
                ds = bll.GetListByWhere(model, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            {
                promptMsg("" + ex.Message);
                return;
            }
            gvUserOperatorList.DataSource = ds.Tables[0];
            gvUserOperatorList.DataBind();
        }
        /// <summary>
        /// All panels are hidden first and then the requested one is shown; passing plList leaves
        /// it visible.
        /// </summary>
        private void ShowPanel(Panel panel)
        {
            plList.Visible = false;
            panel.Visible = true;
        }
        public bool checkVariable(bool isEdit)
        {
            return true;
        }
        /// <summary>
        /// The filter model is filled only from the user-code box and the module selector, so other
        /// fields keep their defaults.
        /// </summary>
        private UserOperatorModel GetModelByQueryList()
        {
            UserOperatorModel model = new UserOperatorModel();
            model.UserCode = edtUserCodeSearch.Text;
            model.ModuleID = usModuleIDSearch.Value;
            return model;
        }
    }
}
