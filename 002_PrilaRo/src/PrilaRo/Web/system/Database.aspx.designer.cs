namespace PrilaRo.Web.system {
    public partial class Database {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Panel plBack;
        protected global::System.Web.UI.WebControls.TextBox edtPath;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.Panel plRestore;
        protected global::System.Web.UI.WebControls.TextBox edtRestore;
        protected global::System.Web.UI.WebControls.Button btnRestore;
    }
}
