namespace PrilaRo.Web.Info
{
    public partial class BbsForum
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Literal ltrAdd;
        protected global::System.Web.UI.WebControls.HiddenField hdfBbsForumIDHide;
        protected global::System.Web.UI.WebControls.Panel validatorSummary;
        protected global::System.Web.UI.WebControls.Panel plEdit;
        protected global::System.Web.UI.WebControls.HiddenField hdfBbsForumID;
        protected global::System.Web.UI.WebControls.TextBox edtForumTitle;
        protected global::System.Web.UI.WebControls.TextBox edtBbsDesc;
        protected global::CommUI.TreeView utMasterUsers;
        protected global::System.Web.UI.WebControls.TextBox edtForumInfo;
        protected global::CommUI.UnionCheck chkAnonymousPost;
        protected global::CommUI.UnionCheck chkAllowAdd;
        protected global::CommUI.UnionCheck chkAllowReply;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Panel plList;
        protected global::System.Web.UI.WebControls.GridView gvBbsForumList;
        protected global::CommUI.Pager Pager1;
        protected global::System.Web.UI.WebControls.Literal operatorMsg;
    }
}
