namespace Models
{
    /// <summary>
    /// The values of one LogEntry as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class LogEntry
    {
        private string _UnitCode;
        public string UnitCode
        {
            get
            {
                return this._UnitCode;
            }
            set
            {
                this._UnitCode = value;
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

        private string _UserCode;
        public string UserCode
        {
            get
            {
                return this._UserCode;
            }
            set
            {
                this._UserCode = value;
            }
        }

        private string _UpdateTime;
        public string UpdateTime
        {
            get
            {
                return this._UpdateTime;
            }
            set
            {
                this._UpdateTime = value;
            }
        }

        private string _OperatorUserName;
        public string OperatorUserName
        {
            get
            {
                return this._OperatorUserName;
            }
            set
            {
                this._OperatorUserName = value;
            }
        }

        private string _UpdateType;
        public string UpdateType
        {
            get
            {
                return this._UpdateType;
            }
            set
            {
                this._UpdateType = value;
            }
        }

        private string _CreatedBy;
        public string CreatedBy
        {
            get
            {
                return this._CreatedBy;
            }
            set
            {
                this._CreatedBy = value;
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

        private string _UnitName;
        public string UnitName
        {
            get
            {
                return this._UnitName;
            }
            set
            {
                this._UnitName = value;
            }
        }

        private string _Title;
        public string Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                this._Title = value;
            }
        }

        private string _ActionType;
        public string ActionType
        {
            get
            {
                return this._ActionType;
            }
            set
            {
                this._ActionType = value;
            }
        }

        private string _PaperId;
        public string PaperId
        {
            get
            {
                return this._PaperId;
            }
            set
            {
                this._PaperId = value;
            }
        }

        private string _OperatorID;
        public string OperatorID
        {
            get
            {
                return this._OperatorID;
            }
            set
            {
                this._OperatorID = value;
            }
        }

        /// <summary>
        /// The same value as OperatorID: callers spell the name both ways.
        /// </summary>
        public string OperatorId
        {
            get
            {
                return this.OperatorID;
            }
            set
            {
                this.OperatorID = value;
            }
        }

        private string _UserOrg;
        public string UserOrg
        {
            get
            {
                return this._UserOrg;
            }
            set
            {
                this._UserOrg = value;
            }
        }

        private string _CreditValue;
        public string CreditValue
        {
            get
            {
                return this._CreditValue;
            }
            set
            {
                this._CreditValue = value;
            }
        }

        private string _ChangeType;
        public string ChangeType
        {
            get
            {
                return this._ChangeType;
            }
            set
            {
                this._ChangeType = value;
            }
        }

        private string _RelatedID;
        public string RelatedID
        {
            get
            {
                return this._RelatedID;
            }
            set
            {
                this._RelatedID = value;
            }
        }

        private string _UserType;
        public string UserType
        {
            get
            {
                return this._UserType;
            }
            set
            {
                this._UserType = value;
            }
        }

        private string _CourseId;
        public string CourseId
        {
            get
            {
                return this._CourseId;
            }
            set
            {
                this._CourseId = value;
            }
        }

        private string _ActionCode;
        public string ActionCode
        {
            get
            {
                return this._ActionCode;
            }
            set
            {
                this._ActionCode = value;
            }
        }

        private string _TaskId;
        public string TaskId
        {
            get
            {
                return this._TaskId;
            }
            set
            {
                this._TaskId = value;
            }
        }
    }
}
