// Stand-in for the outside rich text editor control (FredCK.FCKeditorV2.FCKeditor), which no package
// registry here serves. Written from its callers only: the pages declare it and read and set Value.
// It renders a plain multi-line text field whose posted content comes back into Value.
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FredCK.FCKeditorV2
{
    public class FCKeditor : WebControl, IPostBackDataHandler
    {
        public string Value
        {
            get
            {
                object o = ViewState["Value"];
                return o == null ? "" : (string)o;
            }
            set
            {
                ViewState["Value"] = value;
            }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Textarea; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // A browser drops the first line break of a textarea's content: write one so that the content keeps its own.
            writer.WriteLine();
            writer.Write(HttpUtility.HtmlEncode(Value));
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted != null)
                Value = posted;
            return false;
        }

        public void RaisePostDataChangedEvent()
        {
        }
    }
}
