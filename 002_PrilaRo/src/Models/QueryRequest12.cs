namespace Models
{
    /// <summary>
    /// The values of one QueryRequest12 as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class QueryRequest12
    {
        private string _TeachTypeID;
        public string TeachTypeID
        {
            get
            {
                return this._TeachTypeID;
            }
            set
            {
                this._TeachTypeID = value;
            }
        }

        private string _TeachCode;
        public string TeachCode
        {
            get
            {
                return this._TeachCode;
            }
            set
            {
                this._TeachCode = value;
            }
        }

        private string _TeachName;
        public string TeachName
        {
            get
            {
                return this._TeachName;
            }
            set
            {
                this._TeachName = value;
            }
        }

        private string _PreparedUnit;
        public string PreparedUnit
        {
            get
            {
                return this._PreparedUnit;
            }
            set
            {
                this._PreparedUnit = value;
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

        private string _RecordID;
        public string RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                this._RecordID = value;
            }
        }

        private string _TeachListID;
        public string TeachListID
        {
            get
            {
                return this._TeachListID;
            }
            set
            {
                this._TeachListID = value;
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

        /// <summary>
        /// The same value as SortNum (the sort number): the teach list page writes that name, RecordGateway reads
        /// this one and gives it the next number when it is empty.
        /// </summary>
        public string ItemId
        {
            get
            {
                return this.SortNum;
            }
            set
            {
                this.SortNum = value;
            }
        }

        private string _OwnerCode;
        public string OwnerCode
        {
            get
            {
                return this._OwnerCode;
            }
            set
            {
                this._OwnerCode = value;
            }
        }

        /// <summary>
        /// The same value as TeachListID (the teach list's id): the teach list page writes that name,
        /// RecordGateway reads this one.
        /// </summary>
        public string SourceTable
        {
            get
            {
                return this.TeachListID;
            }
            set
            {
                this.TeachListID = value;
            }
        }

        /// <summary>
        /// The same value as TeachListKey (the id the teach list had): the teach list page writes that name,
        /// RecordGateway reads this one.
        /// </summary>
        public string TargetTable
        {
            get
            {
                return this.TeachListKey;
            }
            set
            {
                this.TeachListKey = value;
            }
        }

        private string _PreparedDate;
        public string PreparedDate
        {
            get
            {
                return this._PreparedDate;
            }
            set
            {
                this._PreparedDate = value;
            }
        }

        private string _Officer;
        public string Officer
        {
            get
            {
                return this._Officer;
            }
            set
            {
                this._Officer = value;
            }
        }

        private string _EditorUnit;
        public string EditorUnit
        {
            get
            {
                return this._EditorUnit;
            }
            set
            {
                this._EditorUnit = value;
            }
        }

        private string _PageCount;
        public string PageCount
        {
            get
            {
                return this._PageCount;
            }
            set
            {
                this._PageCount = value;
            }
        }

        private string _WordCount;
        public string WordCount
        {
            get
            {
                return this._WordCount;
            }
            set
            {
                this._WordCount = value;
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

        private string _TeachListKey;
        public string TeachListKey
        {
            get
            {
                return this._TeachListKey;
            }
            set
            {
                this._TeachListKey = value;
            }
        }
    }
}
