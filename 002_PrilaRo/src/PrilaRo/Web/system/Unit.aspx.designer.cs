namespace PrilaRo.Web.system
{
    public partial class Unit
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Literal ltrAdd;
        protected global::System.Web.UI.WebControls.HiddenField hdfUnitCodeHide;
        protected global::System.Web.UI.WebControls.Panel validatorSummary;
        protected global::System.Web.UI.WebControls.Panel plEdit;
        protected global::System.Web.UI.WebControls.HiddenField hdfUnitID;
        protected global::System.Web.UI.WebControls.Label lblUnitCodePre;
        protected global::System.Web.UI.WebControls.TextBox edtUnitCode;
        protected global::CommUI.UnionCheck chkStateID;
        protected global::CommUI.UnionSelect usSNS_UnitCode;
        protected global::System.Web.UI.WebControls.TextBox edtUnitName;
        protected global::System.Web.UI.WebControls.TextBox edtLinkMan;
        protected global::System.Web.UI.WebControls.TextBox edtAddr;
        protected global::System.Web.UI.WebControls.TextBox edtTel;
        protected global::System.Web.UI.WebControls.TextBox edtSortNum;
        protected global::System.Web.UI.WebControls.Button submit;
        protected global::System.Web.UI.WebControls.Panel plList;
        protected global::CommUI.UnionSelect usSNS_UnitCodeSearch;
        protected global::System.Web.UI.WebControls.TextBox edtUnitCodeSearch;
        protected global::CommUI.UnionCheck chkStateIDSearch;
        protected global::System.Web.UI.WebControls.TextBox edtUnitNameSearch;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Button btnExport;
        protected global::System.Web.UI.WebControls.GridView gvUnitList;
        protected global::System.Web.UI.WebControls.DropDownList ddlBatchAction;
        protected global::System.Web.UI.WebControls.Button btnExecute;
        protected global::CommUI.Pager Pager1;
        protected global::System.Web.UI.WebControls.Literal operatorMsg;
    }
}
