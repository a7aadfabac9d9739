/*
 * ASP.NET Web Forms code-behind that inherits SessionCheckPage and declares the server controls
 * for a searchable, paged grid with batch actions. On each load it decodes a Base64 text and
 * passes it to the inherited RenderBackPage.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using CommUI;
using App.MarkupPages;

namespace PrilaRo.Web.Study
{
    public class RemoteTeachUser : SessionCheckPage
    {
        /// <summary>
        /// ASP.NET fills these protected fields by matching their names to control IDs in the page
        /// markup, so renaming one breaks the binding.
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

        #region "Event Handlers"

        protected void Page_Load(object sender, EventArgs e)
        {
            // The text is decoded from Base64 by StringUtil.FromBase64Text on every request,
            // including postbacks, before RenderBackPage receives it.
            RenderBackPage(StringUtil.FromBase64Text("TVE5jUhyLGehbAlnZGufUv2A"));
        }

        protected void submit_Click(object sender, EventArgs e)
        {
            // DO NOT REMOVE OR MODIFY THIS FUNCTION OR CONTROL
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
        #endregion

        protected void Del_Command(object sender, CommandEventArgs e)
        {
        }

        protected void Pager1_PageChanged(object sender, PageChangedEventArgs e)
        {
        }
    }
}
