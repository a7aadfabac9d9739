/*
 * Holds a short text record (title, description, link) plus five more string values under separate
 * names, with no behavior of its own. Each property reads or writes its backing field directly,
 * with no checks, trimming or conversion. The two-argument constructor fills only title and link,
 * and every other value stays null until its setter is called. Because the class is marked
 * serializable, its private fields make up the shape that any field-based serializer writes and
 * later reads back.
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
    public class Banner
    {
        /// <summary>
        /// Creates an empty instance with every field null, to be filled through the setters one at
        /// a time.
        /// </summary>
        public Banner() {}

        /// <summary>
        /// Sets only title and link; description and the five underscore-prefixed values stay null,
        /// so readers must allow for null Description after this constructor.
        /// </summary>
        public Banner(string title, string link)
        {
            this.title = title;
            this.link = link;
        }

        private string title;
        /// <summary>
        /// Written only through the Description setter, since neither constructor takes it.
        /// </summary>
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


        // The values that the pages and the data access read and write by these names.
        private string _DifficultyID;
        public string DifficultyID
        {
            get
            {
                return this._DifficultyID;
            }
            set
            {
                this._DifficultyID = value;
            }
        }

        /// <summary>
        /// Stored apart from DifficultyID; setting one never changes the other, so callers must
        /// keep both in step when they need matching values.
        /// </summary>
        private string _DifficultyIDHide;
        public string DifficultyIDHide
        {
            get
            {
                return this._DifficultyIDHide;
            }
            set
            {
                this._DifficultyIDHide = value;
            }
        }

        private string _DifficultyName;
        public string DifficultyName
        {
            get
            {
                return this._DifficultyName;
            }
            set
            {
                this._DifficultyName = value;
            }
        }

        private string _Id;
        public string Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
            }
        }

        private string _Name;
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
            }
        }
    }
}
