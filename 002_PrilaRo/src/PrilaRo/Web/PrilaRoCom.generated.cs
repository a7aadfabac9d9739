using System.Web;
using System.Data.SqlTypes;
using System.Security.Cryptography;
using CommUI;

namespace PrilaRo.Web
{
    public partial class UserReg : App.MarkupPages.ValidationPage
    {
        #region 自动生成的代码
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Panel plEdit;
        protected CommUI.UnionSelect usUnitCode;
        protected System.Web.UI.WebControls.TextBox edtUserCode;
        protected System.Web.UI.WebControls.TextBox edtUserName;
        protected System.Web.UI.WebControls.TextBox edtUserPass;
        protected CommUI.UnionSelect usPositionID;
        protected System.Web.UI.WebControls.TextBox edtBirthDay;
        protected System.Web.UI.WebControls.TextBox edtTel;
        protected System.Web.UI.WebControls.Button submit;
        #endregion
    }
}
