namespace PrilaRo.Web.Dictionary {
    
    
    public partial class CourseClass {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Literal ltrAdd;
        protected global::System.Web.UI.WebControls.HiddenField hdfCourseClassIDHide;
        protected global::System.Web.UI.WebControls.Panel validatorSummary;
        protected global::System.Web.UI.WebControls.Panel plEdit;
        protected global::System.Web.UI.WebControls.Label lblCourseClassIDPre;
        protected global::System.Web.UI.WebControls.TextBox edtCourseClassID;
        protected global::CommUI.UnionSelect usSND_CourseClassID;
        protected global::System.Web.UI.WebControls.TextBox edtCourseClassName;
        protected global::System.Web.UI.WebControls.TextBox edtSortNum;
        protected global::CommUI.TreeView UnionCourseClassEditUserAdd;
        protected global::CommUI.TreeView UnionCourseClassViewUserAdd;
        protected global::System.Web.UI.WebControls.Button submit;
        protected global::System.Web.UI.WebControls.Panel plCourseClassEditUser;
        protected global::CommUI.TreeView UnionCourseClassEditUser;
        protected global::System.Web.UI.WebControls.Button btnCourseClassEditUser;
        protected global::System.Web.UI.WebControls.Panel plCourseClassViewUser;
        protected global::CommUI.TreeView UnionCourseClassViewUser;
        protected global::System.Web.UI.WebControls.Button btnCourseClassViewUser;
        protected global::System.Web.UI.WebControls.Panel plList;
        protected global::CommUI.UnionSelect usSND_CourseClassIDSearch;
        protected global::System.Web.UI.WebControls.TextBox edtCourseClassNameSearch;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.GridView gvCourseClassList;
        protected global::CommUI.Pager Pager1;
        protected global::System.Web.UI.WebControls.Literal operatorMsg;
    }
}
