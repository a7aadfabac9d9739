using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SysModule;
using SysCommWeb;

namespace Models2
{
    /// <summary>
    /// Summary of a current exam entry. All fields are strings and start as null.
    /// </summary>
    public class PageSummary  
    {



        public PageSummary()
        {
        }
        
        private string itemId;

        public string ItemId
        {
            get
            {
                return this.itemId;
            }
            set
            {
                this.itemId = value;
            }
        }

        private string title;

        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }

        private string category;

        public string Category
        {
            get
            {
                return this.category;
            }
            set
            {
                this.category = value;
            }
        }

        private string description;

        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }

        private string note;

        public string Note
        {
            get
            {
                return this.note;
            }
            set
            {
                this.note = value;
            }
        }

        /// <summary>
        /// Title is not a parameter, so it stays null unless it is set through its property
        /// afterwards.
        /// </summary>
        public PageSummary(string itemId, string category, string description, string note)
        {
            this.itemId = itemId;
            this.category = category;
            this.description = description;
            this.note = note;
        }

    }
}
