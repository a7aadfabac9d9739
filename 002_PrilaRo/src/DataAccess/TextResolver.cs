using System.Text.RegularExpressions;
using System.Web;

namespace DataAccess
{
    /// <summary>
    /// Gives InterfaceService the values of an interface's settings from the request that called the
    /// interface: a setting that holds {name} parts gets each replaced by the request's value of name
    /// (so a URL can carry them); any other setting is the name of the request value itself.
    /// </summary>
    public class TextResolver
    {
        public string Resolve(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            HttpRequest request = HttpContext.Current.Request;
            if (text.IndexOf('{') < 0)
                return request[text];
            return Regex.Replace(text, @"\{([^{}]+)\}", delegate(Match m) { return request[m.Groups[1].Value]; });
        }
    }
}
