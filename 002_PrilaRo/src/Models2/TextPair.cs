/*
 * Holds one record as string properties: a key, a tag, one text slot and an owner key, plus named
 * identifiers. Two pairs share storage, UserId with UserID and Id with ID, while Key, ID,
 * OriginalId and IDHide each keep a separate field. Nothing is validated, and anything not
 * assigned stays null.
 */
namespace Models2
{
    public class TextPair
    {
        public TextPair()
        {
        }

        /// <summary>
        /// Parameter order is key, text1, ownerKey, which differs from TextQuad, whose constructor
        /// takes ownerKey before text1.
        /// </summary>
        public TextPair(string key, string text1, string ownerKey)
        {
            this.key = key;
            this.text1 = text1;
            this.ownerKey = ownerKey;
        }

        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        public string Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        public string Text1
        {
            get { return text1; }
            set { text1 = value; }
        }

        public string OwnerKey
        {
            get { return ownerKey; }
            set { ownerKey = value; }
        }

        private string key;

        private string tag;

        private string text1;

        private string ownerKey;

        // The values that the pages and the data access read and write by these names.
        private string _UserID;
        public string UserID
        {
            get
            {
                return this._UserID;
            }
            set
            {
                this._UserID = value;
            }
        }

        /// <summary>
        /// The same value as UserID: callers spell the name both ways.
        /// </summary>
        public string UserId
        {
            get
            {
                // Delegates to UserID, so both spellings always return the one stored value.
                return this.UserID;
            }
            set
            {
                this.UserID = value;
            }
        }

        private string _ID;
        public string ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }

        /// <summary>
        /// The same value as ID: callers spell the name both ways.
        /// </summary>
        public string Id
        {
            get
            {
                // Reads ID, so Id and ID always match; Key is a different field and is not linked
                // to either.
                return this.ID;
            }
            set
            {
                this.ID = value;
            }
        }

        private string _OriginalId;
        /// <summary>
        /// Nothing copies ID into this field; it holds only what a caller assigns.
        /// </summary>
        public string OriginalId
        {
            get
            {
                return this._OriginalId;
            }
            set
            {
                this._OriginalId = value;
            }
        }

        private string _QuestionTypeID;
        /// <summary>
        /// Kept as text; no lookup or range check is made here.
        /// </summary>
        public string QuestionTypeID
        {
            get
            {
                return this._QuestionTypeID;
            }
            set
            {
                this._QuestionTypeID = value;
            }
        }

        private string _IDHide;
        /// <summary>
        /// Independent of ID: changing ID does not update IDHide.
        /// </summary>
        public string IDHide
        {
            get
            {
                return this._IDHide;
            }
            set
            {
                this._IDHide = value;
            }
        }
    }
}
