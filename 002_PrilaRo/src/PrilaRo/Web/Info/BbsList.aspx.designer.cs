namespace PrilaRo.Web.Info
{
    public partial class BbsList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.GridView gvBbsForumList;
    }
}
