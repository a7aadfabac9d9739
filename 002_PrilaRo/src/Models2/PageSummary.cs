/*
 * Holds an item's id, title, category, description and note, plus parent, sort and state values.
 * All are strings that each accessor stores and returns unchanged. The four-argument constructor
 * sets ItemId, Category, Description and Note only; Title and every property below the constructor
 * stay null until assigned. Equals is not overridden, so instances compare by reference.
 */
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
    public class PageSummary  
    {



        /// <summary>
        /// Leaves all twelve fields null.
        /// </summary>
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
        /// Title is not a parameter, so new PageSummary("1", "c", "d", "n") has a null Title. Set
        /// it separately before anything reads it.
        /// </summary>
        public PageSummary(string itemId, string category, string description, string note)
        {
            this.itemId = itemId;
            this.category = category;
            this.description = description;
            this.note = note;
        }


        // The values that the pages and the data access read and write by these names.
        private string _ParentID;
        /// <summary>
        /// Nothing here stops ParentID from equalling ItemId or from forming a cycle through other
        /// items. Any tree built from these values has to check that itself.
        /// </summary>
        public string ParentID
        {
            get
            {
                return this._ParentID;
            }
            set
            {
                this._ParentID = value;
            }
        }

        private string _SortNum;
        public string SortNum
        {
            get
            {
                return this._SortNum;
            }
            set
            {
                this._SortNum = value;
            }
        }

        private string _OriginalParentID;
        /// <summary>
        /// Kept beside ParentID so an old parent and a new parent can be carried together.
        /// Assigning one leaves the other unchanged.
        /// </summary>
        public string OriginalParentID
        {
            get
            {
                return this._OriginalParentID;
            }
            set
            {
                this._OriginalParentID = value;
            }
        }

        private string _StateCode;
        /// <summary>
        /// StateCode, StateID and StateName are three unrelated fields. Setting one does not touch
        /// the others, so they can disagree.
        /// </summary>
        public string StateCode
        {
            get
            {
                return this._StateCode;
            }
            set
            {
                this._StateCode = value;
            }
        }

        private string _StateID;
        public string StateID
        {
            get
            {
                return this._StateID;
            }
            set
            {
                this._StateID = value;
            }
        }

        private string _StateName;
        public string StateName
        {
            get
            {
                return this._StateName;
            }
            set
            {
                this._StateName = value;
            }
        }

        private string _StateIDHide;
        /// <summary>
        /// A separate field from StateID that is never filled from it.
        /// </summary>
        public string StateIDHide
        {
            get
            {
                return this._StateIDHide;
            }
            set
            {
                this._StateIDHide = value;
            }
        }
    }
}
