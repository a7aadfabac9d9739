/*
 * An ASP.NET Web Forms page for position records: it lists them in a paged grid and lets the user
 * add, edit, delete, reorder and reassign them through SqlDataGateway. Page_Load runs only on the
 * first request and either opens an empty edit form or binds the grid; later postbacks are handled
 * by the button, command and pager handlers. Most handlers check a permission code with
 * HasPermission before touching data, report problems through ShowErrorInfo, and after a change
 * call RefreshCache and then BindGrid so the grid shows the new state. Form fields move to and
 * from a FourPartRecordAlt through SetModel and GetModel, and the hidden field carries the key of
 * the record being edited across postbacks.
 */
using System;
using System.Data;
using System.Configuration;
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

namespace PrilaRo.Web.Dictionary
{
    /// <summary>
    /// Relies on members inherited from PageBase for permission checks, error display, access
    /// logging, login info, cache refresh and client script building.
    /// </summary>
    public class Position : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Literal ltrAdd;
        /// <summary>
        /// Holds the key of the record being edited or reassigned; when it is empty, submit treats
        /// the form as a new record and inserts instead of updating.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdfPositionIDHide;
        protected System.Web.UI.WebControls.Panel validatorSummary;
        protected System.Web.UI.WebControls.Panel plEdit;
        protected System.Web.UI.WebControls.TextBox edtPositionID;
        protected System.Web.UI.WebControls.TextBox edtPositionName;
        protected System.Web.UI.WebControls.TextBox edtSortNum;
        protected System.Web.UI.WebControls.Button submit;
        protected System.Web.UI.WebControls.Panel plUser;
        protected CommUI.TreeView UnionUser;
        protected System.Web.UI.WebControls.Button btnUser;
        protected System.Web.UI.WebControls.Panel plList;
        protected System.Web.UI.WebControls.GridView gvPositionList;
        protected CommUI.Pager Pager1;
        protected System.Web.UI.WebControls.Literal operatorMsg;

        protected void Page_Load(object sender, EventArgs e)
        {
            ltrAdd.Text = TextCodec.DecodeBase64("");
            string action = Request.QueryString[TextCodec.DecodeBase64("YQBjAHQAaQB1AG4A")];
            // Postbacks stop here so ClearData or BindGrid cannot overwrite the posted form values
            // before the click and command handlers read them.
            if (IsPostBack)
            {
                return;
            }
            RecordAccess(-9051, TextCodec.DecodeBase64(""));//page_load    
            // Any other action value, including a missing query string, falls through to the list
            // view.
            if (action == TextCodec.DecodeBase64("YQBkAGQA"))
            {
                if (!HasPermission(TextCodec.DecodeBase64("NQAxADAAMgA=")))
                {
                    ShowErrorInfo("");
                    return;
                }
                ClearData();
            }
            else
            {
                BindGrid();
            }
        }

        /// <summary>
        /// Copies the form into the model; PositionIDHide comes from the hidden field, which is
        /// what submit_Click uses to tell an edit from an insert.
        /// </summary>
        private void SetModel(FourPartRecordAlt t)
        { 
            t.PositionID=edtPositionID.Text;
            t.PositionName = edtPositionName.Text;
            t.SortNum = edtSortNum.Text;
            t.PositionIDHide = hdfPositionIDHide.Value;
        }

        /// <summary>
        /// Fills the hidden field from PositionID, so the next submit of this form is treated as an
        /// edit of the loaded record.
        /// </summary>
        private void GetModel(FourPartRecordAlt t)
        {
            edtPositionID.Text = t.PositionID;
            edtPositionName.Text = t.PositionName;
            hdfPositionIDHide.Value = t.PositionID;
            edtSortNum.Text = t.SortNum ;
        }

        /// <summary>
        /// Builds a gateway from the current login info and the configuration record stored in
        /// session under a key read from app settings.
        /// </summary>
        private SqlDataGateway CreateGateway()
        {
            string[] loginInfo = GetLoginInfo();
            ConfigurationRecord config = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            return new SqlDataGateway(loginInfo, config);
        }

        protected void submit_Click(object sender, EventArgs e)
        {
            FourPartRecordAlt t = new FourPartRecordAlt();
            SetModel(t);
            bool isEdit = false;
            // A non-empty hidden key means the form was filled by GetModel for an existing record.
            if (!string.IsNullOrEmpty(t.PositionIDHide))
            {
                isEdit = true;
            }
            // Input is validated before the insert or update permission is checked, so a user
            // without permission still sees validation messages first.
            if (!ValidateInput(isEdit))
            {
                return;
            }        
            SqlDataGateway gateway = CreateGateway();
            string TransferResult = null;
            if (!isEdit)
            {//直接新加        
                if (!HasPermission(TextCodec.DecodeBase64("NQAxADAAMgA=")))
                {
                    ShowErrorInfo("");
                    return;
                }
                TransferResult = gateway.Insert(t);
            }
            else
            {//更改
                if (!HasPermission(TextCodec.DecodeBase64("NQAxADAAMwA=")))
                {
                    ShowErrorInfo("");
                    return;
                }           
                TransferResult = gateway.Update(t);
            }
            // An empty or integer result counts as success; any other text is shown as an error
            // message. For example, "3" rebinds the grid, while a text message stops here and
            // leaves the edit form as it is.
            if (!string.IsNullOrEmpty(TransferResult) && !WebHelpers.IsInteger(TransferResult))
            {
                ShowErrorInfo(TransferResult);
                return;
            }
            RefreshCache(TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAA=="));
            BindGrid();
        }

        private void BindGrid()
        {
            // Without the list permission nothing is bound and only the error is shown, so every
            // caller that ends in BindGrid also depends on this permission.
            bool searchOn = HasPermission(TextCodec.DecodeBase64("NQAxAA=="));
            if (!searchOn)
            {
                ShowErrorInfo("");
                return;
            }
            ShowMainPanel(plList);
            ClientScript.RegisterClientScriptBlock(GetType(), TextCodec.DecodeBase64("awA="), BuildClientScript(TextCodec.DecodeBase64("YQBsAGUAcgB0AA==")));
            SqlDataGateway gateway = CreateGateway();
            FourPartRecordAlt t = CreateModel();
            // The total count is set on the pager before the page is fetched. It is parsed outside
            // the try block, so only errors from GetPage are turned into a message here.
            Pager1.RecordCount = int.Parse(gateway.Count(t));
            DataSet ds = null;
            try
            {
                // The page index and size come from the pager, which search resets to 1 and
                // PageChanged sets from the event.
                ds = gateway.GetPage(t, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (System.Exception error)
            {
                ShowErrorInfo("" + error.Message);
                return;
            }
            gvPositionList.DataSource = ds.Tables[0];
            gvPositionList.DataBind();
        }

        /// <summary>
        /// With a key, it loads that record into the form for editing; with the default empty
        /// string, it clears the hidden key and proposes a new ID from GetNewId, so the next submit
        /// inserts.
        /// </summary>
        private void ClearData(string t = "")
        {
            ShowMainPanel(plEdit);
            ClientScript.RegisterClientScriptBlock(GetType(), TextCodec.DecodeBase64("awA="), BuildClientScript(""));
            SqlDataGateway gateway = new SqlDataGateway();
            if (!string.IsNullOrEmpty(t))
            {
                FourPartRecordAlt model = gateway.Load(t);
                GetModel(model);
                return;
            }
            hdfPositionIDHide.Value = "";
            edtPositionID.Text = gateway.GetNewId();
        }

        protected void gvPositionList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Only data rows get their buttons disabled, one check for the edit permission and one
            // for delete; gvRowDataBound then runs for every row type.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                //不允许操作
                if (!HasPermission(TextCodec.DecodeBase64("NQAxADAAMwA=")))
                {
                    DisableButton((LinkButton)e.Row.FindControl(""));
                }
                if (!HasPermission(TextCodec.DecodeBase64("NQAxADAANAA=")))
                {
                    DisableButton((LinkButton)e.Row.FindControl(""));
                }
            }
            gvRowDataBound(ref e);
        }

        protected void btnExecute_Click(object sender, EventArgs e)
        {

        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Searching always restarts at the first page so the current index cannot point past
            // the new result count.
            Pager1.CurrentPageIndex = 1;
            BindGrid();
        }

        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            // The edit panel is shown before the permission check; ClearData then loads the row
            // whose key arrives as the command argument.
            plEdit.Visible = true;
            plList.Visible =false;
            if (!HasPermission(TextCodec.DecodeBase64("NQAxADAAMwA=")))
            {
                ShowErrorInfo("");
                return;
            }         
            ClearData(e.CommandArgument.ToString());
        }

        protected void Del_Command(object sender, CommandEventArgs e)
        {
            if (!HasPermission(TextCodec.DecodeBase64("NQAxADAANAA=")))
            {
                ShowErrorInfo("");
                return;
            }
            SqlDataGateway gateway = CreateGateway();
            string Result = gateway.Delete(e.CommandArgument.ToString());
            // Unlike submit, any non-empty result counts as failure here, integers included.
            if (!string.IsNullOrEmpty(Result))
            {
                ShowErrorInfo(Result);
                return;
            }
            RefreshCache(TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAA=="));
            BindGrid();
        }

        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (!HasPermission(TextCodec.DecodeBase64("NQAxADAANQA=")))
            {
                ShowErrorInfo("");
                return;
            }
            SqlDataGateway t = CreateGateway();
            FourPartRecordAlt model = CreateModel();
            // Direction -1 moves the row up; ibDown_Command passes 1 to move it down. Both use an
            // empty model and then refresh the cache and the grid.
            t.ChangeSortOrder(e.CommandArgument.ToString(), -1, model);
            RefreshCache(TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAA=="));
            BindGrid();
        }
        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (!HasPermission(TextCodec.DecodeBase64("NQAxADAANQA=")))
            {
                ShowErrorInfo("");
                return;
            }
            SqlDataGateway t = CreateGateway();
            FourPartRecordAlt model = CreateModel();
            t.ChangeSortOrder(e.CommandArgument.ToString(), 1, model);
            RefreshCache(TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAA=="));
            BindGrid();
        }

        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            BindGrid();
        }

        /// <summary>
        /// Hides all three panels and shows only the one passed in, so exactly one view is visible
        /// after each call.
        /// </summary>
        private void ShowMainPanel(Panel t)
        {
            plEdit.Visible = false;
            plList.Visible = false;
            plUser.Visible = false;
            t.Visible = true;
        }

        private FourPartRecordAlt CreateModel()
        {
            FourPartRecordAlt t = new FourPartRecordAlt();
            return t;
        }

        /// <summary>
        /// For a new record, the sort number may be empty but must be an integer if given, and the
        /// ID is not checked because GetNewId filled it. For an edit, the ID is required and must
        /// be an integer, and the sort number follows the same optional-integer rule. For example,
        /// a sort number of "abc" shows an error, focuses that box and returns false.
        /// </summary>
        public bool ValidateInput(bool isEdit)
        {
            if (!isEdit)
            {
                if (!string.IsNullOrEmpty(edtSortNum.Text))
                {
                    if (string.IsNullOrEmpty(edtSortNum.Text) || !WebHelpers.IsInteger(edtSortNum.Text))
                    {
                        ShowErrorInfo("");
                        edtSortNum.Focus();
                        return false;
                    }
                }         
            }
            else
            {
                if (string.IsNullOrEmpty(edtPositionID.Text))
                {
                    ShowErrorInfo("");
                    edtPositionID.Focus();
                    return false;
                }
                else
                {
                    if (!WebHelpers.IsInteger(edtPositionID.Text))
                    {
                        ShowErrorInfo("");
                        edtPositionID.Focus();
                        return false;
                    }
                }
                if (!string.IsNullOrEmpty(edtSortNum.Text))
                {
                    if(!WebHelpers.IsInteger(edtSortNum.Text))
                    {
                        ShowErrorInfo("");
                        edtSortNum.Focus();
                        return false;
                    }
                }             
            }
            return true;
        }

        protected void User_Command(object sender, CommandEventArgs e)
        {
            // Shows the user panel, loads the tree with the unit query, preselects the user names
            // linked to this position, and stores the position key in the hidden field for
            // btnUser_Click.
            ShowMainPanel(plUser);
            SqlDataGateway t = new SqlDataGateway();
            // The connection is used only while the tree loads its data and is disposed when the
            // using block ends.
            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                UnionUser.Sql = QueryCatalog.UnitCodeQuery;
                UnionUser.Value = t.GetUserNames(e.CommandArgument.ToString());
                UnionUser.LoadData(conn);
            }
            FourPartRecordAlt model = t.Load(e.CommandArgument.ToString());
            hdfPositionIDHide.Value = model.PositionID;
        }

        protected void btnUser_Click(object sender, EventArgs e)
        {
            // Requires its own permission code before the reassignment runs.
            bool InitType = HasPermission(TextCodec.DecodeBase64("NQAxADcAMAA="));
            if (!InitType)
            {
                ShowErrorInfo("");
                return;
            }         
            string[] loginInfo = GetLoginInfo();
            ConfigurationRecord config = (ConfigurationRecord)Session[loginInfo[5] + ""];
            SqlDataGateway t = new SqlDataGateway(loginInfo, config);
            // Passes the position key saved by User_Command together with the value currently
            // selected in the tree; any non-empty result is shown as an error and the grid is not
            // rebound.
            string Result = t.ReassignAndDeletePosition(hdfPositionIDHide.Value, UnionUser.Value);
            if (!string.IsNullOrEmpty(Result))
            {
                ShowErrorInfo(Result);
                return;
            }
            BindGrid();
        }
    }
}
