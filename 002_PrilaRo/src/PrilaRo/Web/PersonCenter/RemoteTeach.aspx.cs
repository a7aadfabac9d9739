using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using CommUI;
using App.MarkupPages;

namespace PrilaRo.Web.PersonCenter
{
    public class RemoteTeach : ValidationPage
    {
        protected HtmlForm form1;
        protected Panel plList;
        protected GridView gvRemoteTeachUserList;
        protected Pager Pager1;
        protected Panel plTeach;
        protected Literal ltFlashvars;

        protected void Page_Load(object sender, EventArgs e)
        {
            RenderBackPage(StringUtil.FromBase64Text("TVE5jUhyLGehbAlnZGufUv2A"));
        }
        protected void gvRemoteTeachUserList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
        }

        protected void Pager1_PageChanged(object sender, PageChangedEventArgs e)
        {
        }
    }
}
