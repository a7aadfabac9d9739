namespace Models2
{
    /// <summary>
    /// The values of one QueryRequest6 as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class QueryRequest6
    {
        private string _Users;
        public string Users
        {
            get
            {
                return this._Users;
            }
            set
            {
                this._Users = value;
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

        private string _IDHide;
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

        private string _UserId;
        public string UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                this._UserId = value;
            }
        }

        private string _OriginalCode;
        public string OriginalCode
        {
            get
            {
                return this._OriginalCode;
            }
            set
            {
                this._OriginalCode = value;
            }
        }

        private string _CurrentCode;
        public string CurrentCode
        {
            get
            {
                return this._CurrentCode;
            }
            set
            {
                this._CurrentCode = value;
            }
        }
    }
}
