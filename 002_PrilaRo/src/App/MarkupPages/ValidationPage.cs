using System.Configuration;
using System.Web;
using System.Web.UI;

namespace App.MarkupPages
{
    /// <summary>
    /// The base of the program's pages: the cached settings list, the status text and the
    /// back page that shows a message in place of the page.
    /// </summary>
    public class ValidationPage : Page
    {
        public string StatusText { get; set; }

        public bool SuppressLinks { get; set; }

        public string[] GetCachedList()
        {
            return GetCachedList(ConfigurationManager.AppSettings["cwBlAHMAcwBpAG8AbgBQAGEAdABoAA=="]);
        }

        public string[] GetCachedList(string key)
        {
            return Application[key + "List"] as string[] ?? new string[11];
        }

        public void RenderBackPage(string message)
        {
            Response.Clear();
            Response.Write("<html><body><p>" + HttpUtility.HtmlEncode(message) + "</p><a href=\"javascript:history.back()\">back</a></body></html>");
            Response.End();
        }
    }
}
