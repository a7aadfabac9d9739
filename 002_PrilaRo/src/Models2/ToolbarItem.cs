/*
 * Holds the values for one item (key, text, hint, image, caption, target, action) as a
 * serializable object with no behavior beyond plain property access. The six-argument constructor
 * fills every field except hint, which is set only through Hint. Each setter overwrites its field
 * with no checking, so null or empty values pass straight through to whatever reads them.
 */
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
    [Serializable]
    public class ToolbarItem
    {
        public ToolbarItem() {}


        /// <summary>
        /// The arguments are all strings and purely positional, so swapping two of them, such as
        /// caption and target, compiles and stores each value under the wrong name. Hint is left
        /// null.
        /// </summary>
        public ToolbarItem(string key, string text, string image, string caption, string target, string action)
        {
            this.key = key;
            this.text = text;
            this.image = image;
            this.caption = caption;
            this.target = target;
            this.action = action;
        }


        private string key;
        private string text;
        /// <summary>
        /// The only field without a constructor parameter, so it is null unless Hint is set.
        /// </summary>
        private string hint;
        private string image;
        private string caption;
        private string target;
        private string action;



        public string Key
        {
            set { this.key = value; }
            get { return key; }
        }



        public string Text
        {
            set { this.text = value; }
            get { return text; }
        }



        public string Hint
        {
            set { this.hint = value; }
            get { return hint; }
        }



        public string Image
        {
            set { this.image = value; }
            get { return image; }
        }



        public string Caption
        {
            set { this.caption = value; }
            get { return caption; }
        }



        public string Target
        {
            set { this.target = value; }
            get { return target; }
        }



        public string Action
        {
            set { this.action = value; }
            get { return action; }
        }
    }
}
