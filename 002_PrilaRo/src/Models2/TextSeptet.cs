/*
 * Holds one record as string properties: a key, a tag, four text slots and a note, plus named
 * values for a course ID, an info title, content and type, and a new and an old code. Each
 * property reads and writes only its own field; nothing is derived, parsed or checked, and
 * unassigned values stay null.
 */
namespace Models2
{
    public class TextSeptet
    {
        public TextSeptet()
        {
        }

        /// <summary>
        /// Sets key and text1 to text4; tag, note and the named values stay null.
        /// </summary>
        public TextSeptet(string key, string text1, string text2, string text3, string text4)
        {
            this.key = key;
            this.text1 = text1;
            this.text2 = text2;
            this.text3 = text3;
            this.text4 = text4;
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

        public string Text2
        {
            get { return text2; }
            set { text2 = value; }
        }

        public string Text3
        {
            get { return text3; }
            set { text3 = value; }
        }

        public string Text4
        {
            get { return text4; }
            set { text4 = value; }
        }

        /// <summary>
        /// Only the setter fills Note.
        /// </summary>
        public string Note
        {
            get { return note; }
            set { note = value; }
        }

        private string key;

        private string tag;

        private string text1;

        private string text2;

        private string text3;

        private string text4;

        private string note;

        // The values that the pages and the data access read and write by these names.
        private string _CourseID;
        /// <summary>
        /// Held as text, like every other value in this class.
        /// </summary>
        public string CourseID
        {
            get
            {
                return this._CourseID;
            }
            set
            {
                this._CourseID = value;
            }
        }

        private string _InfoContent;
        /// <summary>
        /// InfoContent is separate from the numbered text slots and from InfoTitle; setting one
        /// leaves the others alone.
        /// </summary>
        public string InfoContent
        {
            get
            {
                return this._InfoContent;
            }
            set
            {
                this._InfoContent = value;
            }
        }

        private string _InfoTitle;
        public string InfoTitle
        {
            get
            {
                return this._InfoTitle;
            }
            set
            {
                this._InfoTitle = value;
            }
        }

        private string _InfoType;
        /// <summary>
        /// Stored as given; no set of allowed types is enforced here.
        /// </summary>
        public string InfoType
        {
            get
            {
                return this._InfoType;
            }
            set
            {
                this._InfoType = value;
            }
        }

        private string _NewCode;
        /// <summary>
        /// NewCode and OldCode are independent fields: assigning NewCode does not move the previous
        /// value into OldCode.
        /// </summary>
        public string NewCode
        {
            get
            {
                return this._NewCode;
            }
            set
            {
                this._NewCode = value;
            }
        }

        private string _OldCode;
        public string OldCode
        {
            get
            {
                return this._OldCode;
            }
            set
            {
                this._OldCode = value;
            }
        }
    }
}
