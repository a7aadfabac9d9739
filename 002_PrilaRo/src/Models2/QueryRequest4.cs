namespace Models2
{
    /// <summary>
    /// The values of one QueryRequest4 as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class QueryRequest4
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

        private string _SubjectID;
        public string SubjectID
        {
            get
            {
                return this._SubjectID;
            }
            set
            {
                this._SubjectID = value;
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

        private string _UserName;
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                this._UserName = value;
            }
        }

        private string _OldKey;
        public string OldKey
        {
            get
            {
                return this._OldKey;
            }
            set
            {
                this._OldKey = value;
            }
        }

        private string _NewKey;
        public string NewKey
        {
            get
            {
                return this._NewKey;
            }
            set
            {
                this._NewKey = value;
            }
        }
    }
}
