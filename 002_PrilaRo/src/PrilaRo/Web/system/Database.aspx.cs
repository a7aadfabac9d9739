using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace PrilaRo.Web.system
{
    public partial class Database : App.MarkupPages.SessionCheckPage
    {
        /// <summary>
        /// Runs on every request, including postbacks, so a button press reaches RenderBackPage
        /// here first and then again in its click handler.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            RenderBackPage(StringUtil.FromBase64Text("TVE5jUhyLGehbAlnZGufUv2A"));
        }

        protected void btnRestore_Click(object sender, EventArgs e)
        {
            // All three handlers pass the same encoded argument; change them together.
            RenderBackPage(StringUtil.FromBase64Text("TVE5jUhyLGehbAlnZGufUv2A"));
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            RenderBackPage(StringUtil.FromBase64Text("TVE5jUhyLGehbAlnZGufUv2A"));
        }
    }
}
