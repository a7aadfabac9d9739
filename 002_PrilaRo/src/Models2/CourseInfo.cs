namespace Models2
{
    /// <summary>
    /// The values of one CourseInfo as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class CourseInfo
    {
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
                return this.UserID;
            }
            set
            {
                this.UserID = value;
            }
        }

        private string _CourseClassID;
        public string CourseClassID
        {
            get
            {
                return this._CourseClassID;
            }
            set
            {
                this._CourseClassID = value;
            }
        }

        /// <summary>
        /// The same value as CourseClassID: callers spell the name both ways.
        /// </summary>
        public string CourseClassId
        {
            get
            {
                return this.CourseClassID;
            }
            set
            {
                this.CourseClassID = value;
            }
        }

        private string _CourseName;
        public string CourseName
        {
            get
            {
                return this._CourseName;
            }
            set
            {
                this._CourseName = value;
            }
        }

        private string _ProvideUnit;
        public string ProvideUnit
        {
            get
            {
                return this._ProvideUnit;
            }
            set
            {
                this._ProvideUnit = value;
            }
        }

        private string _Author;
        public string Author
        {
            get
            {
                return this._Author;
            }
            set
            {
                this._Author = value;
            }
        }

        private string _KeyWord;
        public string KeyWord
        {
            get
            {
                return this._KeyWord;
            }
            set
            {
                this._KeyWord = value;
            }
        }

        private string _Content;
        public string Content
        {
            get
            {
                return this._Content;
            }
            set
            {
                this._Content = value;
            }
        }

        private string _Memo;
        public string Memo
        {
            get
            {
                return this._Memo;
            }
            set
            {
                this._Memo = value;
            }
        }

        private string _FileName;
        public string FileName
        {
            get
            {
                return this._FileName;
            }
            set
            {
                this._FileName = value;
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

        private string _ViewCount;
        public string ViewCount
        {
            get
            {
                return this._ViewCount;
            }
            set
            {
                this._ViewCount = value;
            }
        }

        private string _PageImage;
        public string PageImage
        {
            get
            {
                return this._PageImage;
            }
            set
            {
                this._PageImage = value;
            }
        }

        private string _CourseListIDHide;
        public string CourseListIDHide
        {
            get
            {
                return this._CourseListIDHide;
            }
            set
            {
                this._CourseListIDHide = value;
            }
        }

        private string _CourseListID;
        public string CourseListID
        {
            get
            {
                return this._CourseListID;
            }
            set
            {
                this._CourseListID = value;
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

        private string _Stamp;
        public string Stamp
        {
            get
            {
                return this._Stamp;
            }
            set
            {
                this._Stamp = value;
            }
        }

        private string _OriginalSortNum;
        public string OriginalSortNum
        {
            get
            {
                return this._OriginalSortNum;
            }
            set
            {
                this._OriginalSortNum = value;
            }
        }
    }
}
