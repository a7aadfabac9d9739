/*
 * Holds one record as a bag of string properties: a code, its parent's code, several text slots,
 * content, and a second group of named values that each sit in their own backing field. Nothing is
 * validated, parsed or trimmed, and no property writes another's field except the CourseClassID
 * alias, which reads and writes CourseClassId. The only derived value is LocalCode, which cuts the
 * parent code's length off the front of Code. Callers either fill the first group through the
 * six-argument constructor or start empty and assign properties one by one, and anything not
 * assigned stays null.
 */
namespace Models2
{
    public class SegmentBundle
    {
        /// <summary>
        /// Leaves every field null, so reading LocalCode throws until Code is assigned.
        /// </summary>
        public SegmentBundle()
        {
        }

        /// <summary>
        /// Fills code, parentCode, the first three text slots and content in that positional order;
        /// tag and Text4 to Text6 stay null, and the named values below are untouched.
        /// </summary>
        public SegmentBundle(string code, string parentCode, string text1, string text2, string text3, string content)
        {
            this.code = code;
            this.parentCode = parentCode;
            this.text1 = text1;
            this.text2 = text2;
            this.text3 = text3;
            this.content = content;
        }

        /// <summary>
        /// Drops as many leading characters as parentCode has, without checking that code really
        /// starts with parentCode: code "0102" with parentCode "01" gives Substring(2, 2) = "02",
        /// and code "abcd" with parentCode "xy" also gives "cd".
        /// </summary>
        public string LocalCode
        {
            get
            {
                // A code of two characters or fewer comes back whole, so "01" is its own local
                // code; for longer codes parentCode must be non-null and no longer than code, or
                // Substring throws (NullReferenceException for null, ArgumentOutOfRangeException
                // when it is longer).
                return code.Length > 2 ? code.Substring(parentCode.Length, code.Length - parentCode.Length) : code;
            }
        }

        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        /// Neither constructor sets Tag; only this setter fills it.
        /// </summary>
        public string Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        /// <summary>
        /// This is the value LocalCode measures; ParentClassID below is a separate field and has no
        /// effect on LocalCode.
        /// </summary>
        public string ParentCode
        {
            get { return parentCode; }
            set { parentCode = value; }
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

        public string Content
        {
            get { return content; }
            set { content = value; }
        }

        public string Text4
        {
            get { return text4; }
            set { text4 = value; }
        }

        public string Text5
        {
            get { return text5; }
            set { text5 = value; }
        }

        public string Text6
        {
            get { return text6; }
            set { text6 = value; }
        }

        private string code;

        private string tag;

        private string parentCode;

        private string text1;

        private string text2;

        private string text3;

        private string content;

        private string text5;

        private string text6;

        private string text4;

        // The values that the pages and the data access read and write by these names.
        private string _CourseClassId;
        public string CourseClassId
        {
            get
            {
                return this._CourseClassId;
            }
            set
            {
                this._CourseClassId = value;
            }
        }

        /// <summary>
        /// The same value as CourseClassId: callers spell the name both ways.
        /// </summary>
        public string CourseClassID
        {
            get
            {
                // Reads through the CourseClassId property rather than its field, so both names
                // always return the same value.
                return this.CourseClassId;
            }
            set
            {
                this.CourseClassId = value;
            }
        }

        private string _CourseClassName;
        public string CourseClassName
        {
            get
            {
                return this._CourseClassName;
            }
            set
            {
                this._CourseClassName = value;
            }
        }

        private string _SortNum;
        /// <summary>
        /// Stored as text, so "10" and "9" are just strings to this class; no numeric ordering is
        /// applied here.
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

        private string _CourseClassIdHide;
        /// <summary>
        /// Kept in its own field: assigning CourseClassId does not change it, nor the reverse.
        /// </summary>
        public string CourseClassIdHide
        {
            get
            {
                return this._CourseClassIdHide;
            }
            set
            {
                this._CourseClassIdHide = value;
            }
        }

        private string _ParentClassID;
        /// <summary>
        /// Independent of ParentCode; setting one leaves the other as it was.
        /// </summary>
        public string ParentClassID
        {
            get
            {
                return this._ParentClassID;
            }
            set
            {
                this._ParentClassID = value;
            }
        }

        private string _UserIDs;
        /// <summary>
        /// UserIDs and ViewUserIDs each hold a single string; any list inside it is not split or
        /// checked here.
        /// </summary>
        public string UserIDs
        {
            get
            {
                return this._UserIDs;
            }
            set
            {
                this._UserIDs = value;
            }
        }

        private string _ViewUserIDs;
        public string ViewUserIDs
        {
            get
            {
                return this._ViewUserIDs;
            }
            set
            {
                this._ViewUserIDs = value;
            }
        }

        private string _SndCourseClassId;
        /// <summary>
        /// Independent of CourseClassId and its alias.
        /// </summary>
        public string SndCourseClassId
        {
            get
            {
                return this._SndCourseClassId;
            }
            set
            {
                this._SndCourseClassId = value;
            }
        }

        private string _EditTime;
        /// <summary>
        /// EditTime and InTime are plain strings; no date format is checked or applied.
        /// </summary>
        public string EditTime
        {
            get
            {
                return this._EditTime;
            }
            set
            {
                this._EditTime = value;
            }
        }

        private string _InTime;
        public string InTime
        {
            get
            {
                return this._InTime;
            }
            set
            {
                this._InTime = value;
            }
        }

        private string _OriginalCourseClassID;
        /// <summary>
        /// Nothing here copies CourseClassId into this field, so it holds only what a caller
        /// assigns.
        /// </summary>
        public string OriginalCourseClassID
        {
            get
            {
                return this._OriginalCourseClassID;
            }
            set
            {
                this._OriginalCourseClassID = value;
            }
        }

        private string _ParentClassIDEquals;
        /// <summary>
        /// Separate from ParentClassID and not computed from it.
        /// </summary>
        public string ParentClassIDEquals
        {
            get
            {
                return this._ParentClassIDEquals;
            }
            set
            {
                this._ParentClassIDEquals = value;
            }
        }
    }
}
