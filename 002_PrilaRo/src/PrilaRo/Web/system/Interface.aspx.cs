using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ExamQueries;

namespace PrilaRo.Web.system
{
    public class Interface : BasePage
	{
        protected HtmlForm form1;

		protected void Page_Load(object sender, EventArgs e)
		{
            Response.Buffer = true;
            Response.ExpiresAbsolute = System.DateTime.Now.AddSeconds(-1);//日期可以任意填写
            Response.Expires = 0;
            Response.AddHeader("Pragma", "No-Cache");
            Response.CacheControl = "no-store";
            ShowMessage(TextCodec.DecodeBase64("TVE5jUhyLGehbAlnZGufUv2A"));
        }

        private string ds(string t)
        {
            return "";
        }
	}
}
