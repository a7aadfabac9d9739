namespace PrilaRo.Web.system
{
    public partial class Interface
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
