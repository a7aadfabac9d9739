using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Web.SessionState;


namespace Models2
{
    /// <summary>
    /// Marked serializable, so every field type here must be serializable too. All three are
    /// strings, so that holds.
    /// </summary>
    [Serializable]
    public class Banner
    {
        public Banner() {}

        /// <summary>
        /// Description has no parameter here, so it stays null until its setter is called.
        /// </summary>
        public Banner(string title, string link)
        {
            this.title = title;
            this.link = link;
        }

        private string title;
        private string description;
        private string link;

        public string Title
        {
            set { this.title = value; }
            get { return title; }
        }

        public string Description
        {
            set { this.description = value; }
            get { return description; }
        }

        public string Link
        {
            set { this.link = value; }
            get { return link; }
        }

    }
}
