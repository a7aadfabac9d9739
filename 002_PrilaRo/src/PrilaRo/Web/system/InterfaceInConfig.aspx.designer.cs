namespace PrilaRo.Web.system
{
    public partial class InterfaceInConfig
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Literal ltrAdd;
        protected global::System.Web.UI.WebControls.HiddenField hdfInterfaceIDHide;
        protected global::System.Web.UI.WebControls.Panel validatorSummary;
        protected global::System.Web.UI.WebControls.Panel plEdit;
        protected global::System.Web.UI.WebControls.HiddenField hdfInterfaceID;
        protected global::System.Web.UI.WebControls.TextBox edtInterfaceCode;
        protected global::System.Web.UI.WebControls.TextBox edtInterfaceName;
        protected global::System.Web.UI.WebControls.TextBox edtJudgeExp;
        protected global::System.Web.UI.WebControls.TextBox edtCheckBackUrl;
        protected global::System.Web.UI.WebControls.TextBox edtBackResult;
        protected global::System.Web.UI.WebControls.DropDownList cmbEncode;
        protected global::System.Web.UI.WebControls.TextBox edtUserCodeValue;
        protected global::System.Web.UI.WebControls.TextBox edtUserNameValue;
        protected global::CommUI.UnionCheck chkNoUserAdd;
        protected global::CommUI.UnionCheck chkStateID;
        protected global::System.Web.UI.WebControls.TextBox edtToUrl;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Panel plList;
        protected global::System.Web.UI.WebControls.TextBox edtInterfaceCodeSearch;
        protected global::System.Web.UI.WebControls.TextBox edtInterfaceNameSearch;
        protected global::CommUI.UnionCheck chkNoUserAddSearch;
        protected global::CommUI.UnionCheck chkStateIDSearch;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.GridView gvInterfaceInConfigList;
        protected global::CommUI.Pager Pager1;
        protected global::System.Web.UI.WebControls.Literal operatorMsg;
    }
}
