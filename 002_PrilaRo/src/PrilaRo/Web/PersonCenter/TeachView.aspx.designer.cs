namespace PrilaRo.Web.PersonCenter
{
    public partial class TeachView
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl fdList;
        protected global::CommUI.TreeView UnionClass;
        protected global::System.Web.UI.WebControls.TextBox edtTeachCodeSearch;
        protected global::System.Web.UI.WebControls.TextBox edtTeachNameSearch;
        protected global::System.Web.UI.WebControls.TextBox edtPreparedUnitSearch;
        protected global::System.Web.UI.WebControls.TextBox edtAuthorSearch;
        protected global::System.Web.UI.WebControls.TextBox edtKeyWordSearch;
        protected global::System.Web.UI.WebControls.Panel plStudy;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl fdView;
        protected global::System.Web.UI.WebControls.Literal ltListTitle;
        protected global::System.Web.UI.WebControls.HiddenField hdfTeachListID;
        protected global::CommUI.TreeView tvContent;
        protected global::System.Web.UI.WebControls.Literal ltContentTitle;
        protected global::System.Web.UI.WebControls.Literal ltContent;
    }
}
