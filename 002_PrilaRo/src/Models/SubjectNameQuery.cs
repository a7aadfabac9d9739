namespace Models
{
    /// <summary>
    /// The values of one SubjectNameQuery as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class SubjectNameQuery
    {
        private string _SubjectId;
        public string SubjectId
        {
            get
            {
                return this._SubjectId;
            }
            set
            {
                this._SubjectId = value;
            }
        }

        /// <summary>
        /// The same value as SubjectId: callers spell the name both ways.
        /// </summary>
        public string SubjectID
        {
            get
            {
                return this.SubjectId;
            }
            set
            {
                this.SubjectId = value;
            }
        }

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

        private string _SubjectName;
        public string SubjectName
        {
            get
            {
                return this._SubjectName;
            }
            set
            {
                this._SubjectName = value;
            }
        }

        private string _CheckFields;
        public string CheckFields
        {
            get
            {
                return this._CheckFields;
            }
            set
            {
                this._CheckFields = value;
            }
        }

        private string _InsertFields;
        public string InsertFields
        {
            get
            {
                return this._InsertFields;
            }
            set
            {
                this._InsertFields = value;
            }
        }

        private string _UpdateFields;
        public string UpdateFields
        {
            get
            {
                return this._UpdateFields;
            }
            set
            {
                this._UpdateFields = value;
            }
        }

        private string _EditTime;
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

        private string _OldSubjectName;
        public string OldSubjectName
        {
            get
            {
                return this._OldSubjectName;
            }
            set
            {
                this._OldSubjectName = value;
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
