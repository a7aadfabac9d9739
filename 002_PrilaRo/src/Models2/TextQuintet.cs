/*
 * Holds one record as string properties: a key, a tag, two text slots and content from the
 * constructor, plus six separately stored named values. Every property has its own field, none
 * derives from another, and no value is parsed or checked, so unassigned values stay null.
 */
namespace Models2
{
    public class TextQuintet
    {
        public TextQuintet()
        {
        }

        /// <summary>
        /// Sets key, text1, text2 and content; tag and all named values start null.
        /// </summary>
        public TextQuintet(string key, string text1, string text2, string content)
        {
            this.key = key;
            this.text1 = text1;
            this.text2 = text2;
            this.content = content;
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

        public string Content
        {
            get { return content; }
            set { content = value; }
        }

        private string key;

        private string tag;

        private string text1;

        private string text2;

        private string content;

        // The values that the pages and the data access read and write by these names.
        private string _OperatorLevelID;
        /// <summary>
        /// OperatorLevelID, Key and OperatorLevelCode are three distinct fields; none is filled
        /// from another.
        /// </summary>
        public string OperatorLevelID
        {
            get
            {
                return this._OperatorLevelID;
            }
            set
            {
                this._OperatorLevelID = value;
            }
        }

        private string _OperatorLevelName;
        public string OperatorLevelName
        {
            get
            {
                return this._OperatorLevelName;
            }
            set
            {
                this._OperatorLevelName = value;
            }
        }

        private string _OperatorLevelCode;
        public string OperatorLevelCode
        {
            get
            {
                return this._OperatorLevelCode;
            }
            set
            {
                this._OperatorLevelCode = value;
            }
        }

        private string _SortNum;
        /// <summary>
        /// A string, so "10" sorts before "9" when compared as text unless a caller converts it.
        /// </summary>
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

        private string _ActionStatus;
        /// <summary>
        /// Free text with no fixed set of values.
        /// </summary>
        public string ActionStatus
        {
            get
            {
                return this._ActionStatus;
            }
            set
            {
                this._ActionStatus = value;
            }
        }

        private string _OriginalOperatorLevelCode;
        /// <summary>
        /// Nothing copies OperatorLevelCode into this field; it keeps whatever a caller assigned,
        /// even after OperatorLevelCode changes.
        /// </summary>
        public string OriginalOperatorLevelCode
        {
            get
            {
                return this._OriginalOperatorLevelCode;
            }
            set
            {
                this._OriginalOperatorLevelCode = value;
            }
        }
    }
}
