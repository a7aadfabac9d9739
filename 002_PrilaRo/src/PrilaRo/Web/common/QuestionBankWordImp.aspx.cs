using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FredCK.FCKeditorV2;
using App.MarkupPages;

namespace PrilaRo.Web.common
{
    public class QuestionBankWordImp : ValidationPage
    {
        protected HtmlForm form1;
        protected FCKeditor edtContent;

        protected void ImportWordQuestions(object sender, EventArgs e)
        {
            RenderBackPage(StringUtil.FromBase64Text("6lMJZzZlOY1IcixnTWIvZQFjZGufUv2A"));
        }
    }
}
