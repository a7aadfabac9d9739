namespace Models2
{
    /// <summary>
    /// The values of one QueryRequest14 as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class QueryRequest14
    {
        private string _ExamID;
        public string ExamID
        {
            get
            {
                return this._ExamID;
            }
            set
            {
                this._ExamID = value;
            }
        }

        private string _RemoteTeachingID;
        public string RemoteTeachingID
        {
            get
            {
                return this._RemoteTeachingID;
            }
            set
            {
                this._RemoteTeachingID = value;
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

        private string _InfoContent;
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

        private string _RemoteTeachInfoHide;
        public string RemoteTeachInfoHide
        {
            get
            {
                return this._RemoteTeachInfoHide;
            }
            set
            {
                this._RemoteTeachInfoHide = value;
            }
        }

        private string _OriginalKey;
        public string OriginalKey
        {
            get
            {
                return this._OriginalKey;
            }
            set
            {
                this._OriginalKey = value;
            }
        }

        private string _CurrentKey;
        public string CurrentKey
        {
            get
            {
                return this._CurrentKey;
            }
            set
            {
                this._CurrentKey = value;
            }
        }
    }
}
