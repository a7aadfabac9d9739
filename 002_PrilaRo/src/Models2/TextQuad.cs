/*
 * Holds one record as string properties: a key, a tag, an owner key and one text slot, plus
 * SchoolID, UserID and OldUserID. Each property has its own field, with no aliases or checks;
 * unlike TextPair, there is no UserId spelling here.
 */
namespace Models2
{
    public class TextQuad
    {
        public TextQuad()
        {
        }

        /// <summary>
        /// Takes ownerKey before text1; tag and the three named IDs stay null.
        /// </summary>
        public TextQuad(string key, string ownerKey, string text1)
        {
            this.key = key;
            this.ownerKey = ownerKey;
            this.text1 = text1;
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

        public string OwnerKey
        {
            get { return ownerKey; }
            set { ownerKey = value; }
        }

        public string Text1
        {
            get { return text1; }
            set { text1 = value; }
        }

        private string key;

        private string tag;

        private string ownerKey;

        private string text1;

        // The values that the pages and the data access read and write by these names.
        private string _SchoolID;
        public string SchoolID
        {
            get
            {
                return this._SchoolID;
            }
            set
            {
                this._SchoolID = value;
            }
        }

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

        private string _OldUserID;
        /// <summary>
        /// Separate from UserID; assigning UserID does not move the old value here.
        /// </summary>
        public string OldUserID
        {
            get
            {
                return this._OldUserID;
            }
            set
            {
                this._OldUserID = value;
            }
        }
    }
}
