using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using App.MarkupPages;

namespace PrilaRo.Web.system
{
    public partial class Interface : ValidationPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            #region 禁止缓存处理
            Response.Buffer = true;
            Response.ExpiresAbsolute = DateTime.Now.AddSeconds(-1);
            Response.Expires = 0;
            Response.CacheControl = "no-cache";
            Response.AddHeader(StringUtil.FromBase64Text("UAByAGEAZwBtAGEA"), "no-cache");
            #endregion

            RenderBackPage(StringUtil.FromBase64Text("TVE5jUhyLGehbAlnZGufUv2A"));
        }
    }
}
