namespace PrilaRo.Web.Log
{
    public partial class UserOperator
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Literal ltrAdd;
        protected System.Web.UI.WebControls.HiddenField hdfUserOperatorIDHide;
        protected System.Web.UI.WebControls.Panel validatorSummary;
        protected System.Web.UI.WebControls.Panel plList;
        protected System.Web.UI.WebControls.TextBox edtUserCodeSearch;
        protected CommUI.UnionSelect usModuleIDSearch;
        protected System.Web.UI.WebControls.Button btnSearch;
        protected System.Web.UI.WebControls.GridView gvUserOperatorList;
        protected System.Web.UI.WebControls.DropDownList ddlBatchAction;
        protected System.Web.UI.WebControls.Button btnExecute;
        protected CommUI.Pager Pager1;
        protected System.Web.UI.WebControls.Literal operatorMsg;
    }
}
