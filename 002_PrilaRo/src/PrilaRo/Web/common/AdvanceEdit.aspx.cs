using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FredCK.FCKeditorV2;

namespace PrilaRo.Web.common
{
    public class AdvanceEdit : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected FCKeditor edtContent;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
