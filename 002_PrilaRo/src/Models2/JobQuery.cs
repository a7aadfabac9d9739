namespace Models2
{
    /// <summary>
    /// The values of one JobQuery as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class JobQuery
    {
        private string _JobID;
        public string JobID
        {
            get
            {
                return this._JobID;
            }
            set
            {
                this._JobID = value;
            }
        }

        /// <summary>
        /// The same value as JobID: callers spell the name both ways.
        /// </summary>
        public string JobId
        {
            get
            {
                return this.JobID;
            }
            set
            {
                this.JobID = value;
            }
        }

        private string _JobName;
        public string JobName
        {
            get
            {
                return this._JobName;
            }
            set
            {
                this._JobName = value;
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

        private string _JobIDHide;
        public string JobIDHide
        {
            get
            {
                return this._JobIDHide;
            }
            set
            {
                this._JobIDHide = value;
            }
        }

        private string _TargetId;
        public string TargetId
        {
            get
            {
                return this._TargetId;
            }
            set
            {
                this._TargetId = value;
            }
        }

        private string _ItemIds;
        public string ItemIds
        {
            get
            {
                return this._ItemIds;
            }
            set
            {
                this._ItemIds = value;
            }
        }

        private string _SourceId;
        public string SourceId
        {
            get
            {
                return this._SourceId;
            }
            set
            {
                this._SourceId = value;
            }
        }

        private string _KeyValue;
        public string KeyValue
        {
            get
            {
                return this._KeyValue;
            }
            set
            {
                this._KeyValue = value;
            }
        }
    }
}
