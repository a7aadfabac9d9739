using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Configuration;
using App.MarkupPages;

namespace PrilaRo.Web
{
    public class AdminMain : SessionCheckPage
    {
        protected HtmlHead Head1;

        protected void Page_Load(object sender, EventArgs e)
        {
            SuppressLinks = true;

            string sessionPath = ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")];
            string[] myArg = GetCachedList(sessionPath);
            Title = myArg[9];

            object MyExam = Application[StringUtil.FromBase64Text("UwBuAEUAeABhAG0A")];
            if (MyExam != null && MyExam.ToString() == Session.SessionID)
                return;

            Session.Clear();
            Response.Redirect(StringUtil.FromBase64Text(""));
        }
    }
}
