/*
 * Code-behind for an ASP.NET Web Forms page deriving from PageBase. It declares the page's server
 * controls: search text boxes, a grid, a batch-action dropdown, a pager and message literals. On
 * load it decodes a Base64 text and passes it to the inherited RenderBackPage.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using CommUI;
using ExamQueries;

namespace PrilaRo.Web.Study
{
    public class RemoteTeachUser : PageBase
    {
        /// <summary>
        /// These protected fields are filled by ASP.NET from the markup controls whose IDs match
        /// their names, so renaming one means renaming that control's ID too.
        /// </summary>
        protected HtmlForm form1;
        protected Literal ltrAdd;
        protected HiddenField hdfRemoteTeachUserIDHide;
        protected Panel validatorSummary;
        protected Panel plList;
        protected TextBox edtUserIDSearch;
        protected TextBox edtRemoteTeachingIDSearch;
        protected TextBox edtLastLoginIPSearch;
        protected Button btnSearch;
        protected GridView gvRemoteTeachUserList;
        protected DropDownList ddlBatchAction;
        protected Button btnExecute;
        protected Pager Pager1;
        protected Literal operatorMsg;

        protected void Page_Load(object sender, EventArgs e)
        {
            // With no IsPostBack check, this runs on every request, postbacks included, and the
            // Base64 text is decoded anew each time.
            RenderBackPage(TextCodec.DecodeBase64("TVE5jUhyLGehbAlnZGufUv2A"));
        }

        protected void submit_Click(object sender, EventArgs e)
        {
        }

        protected void gvRemoteTeachUserList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
        }

        protected void btnExecute_Click(object sender, EventArgs e)
        {
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
        }

        protected void Del_Command(object sender, CommandEventArgs e)
        {
        }

        protected void Pager1_PageChanged(object src, PageChangedEventArgs e)
        {
        }
    }
}
