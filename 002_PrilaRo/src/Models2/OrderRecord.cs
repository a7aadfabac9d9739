namespace Models2
{
    /// <summary>
    /// The values of one OrderRecord as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class OrderRecord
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

        private string _SubjectIDs;
        public string SubjectIDs
        {
            get
            {
                return this._SubjectIDs;
            }
            set
            {
                this._SubjectIDs = value;
            }
        }

        private string _OriginalJobID;
        public string OriginalJobID
        {
            get
            {
                return this._OriginalJobID;
            }
            set
            {
                this._OriginalJobID = value;
            }
        }
    }
}
