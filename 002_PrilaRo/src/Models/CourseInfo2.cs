namespace Models
{
    /// <summary>
    /// The values of one CourseInfo2 as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class CourseInfo2
    {
        private string _LearnTaskUserID;
        public string LearnTaskUserID
        {
            get
            {
                return this._LearnTaskUserID;
            }
            set
            {
                this._LearnTaskUserID = value;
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

        private string _MinUpdateTime;
        public string MinUpdateTime
        {
            get
            {
                return this._MinUpdateTime;
            }
            set
            {
                this._MinUpdateTime = value;
            }
        }

        private string _TimeCostEnd;
        public string TimeCostEnd
        {
            get
            {
                return this._TimeCostEnd;
            }
            set
            {
                this._TimeCostEnd = value;
            }
        }

        private string _TimeCost;
        public string TimeCost
        {
            get
            {
                return this._TimeCost;
            }
            set
            {
                this._TimeCost = value;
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

        private string _TaskID;
        public string TaskID
        {
            get
            {
                return this._TaskID;
            }
            set
            {
                this._TaskID = value;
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

        private string _LearnTaskName;
        public string LearnTaskName
        {
            get
            {
                return this._LearnTaskName;
            }
            set
            {
                this._LearnTaskName = value;
            }
        }

        private string _LearnTaskID;
        public string LearnTaskID
        {
            get
            {
                return this._LearnTaskID;
            }
            set
            {
                this._LearnTaskID = value;
            }
        }

        private string _Description;
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this._Description = value;
            }
        }

        private string _Experience;
        public string Experience
        {
            get
            {
                return this._Experience;
            }
            set
            {
                this._Experience = value;
            }
        }

        private string _TimeCostFrom;
        public string TimeCostFrom
        {
            get
            {
                return this._TimeCostFrom;
            }
            set
            {
                this._TimeCostFrom = value;
            }
        }

        private string _TimeCostTo;
        public string TimeCostTo
        {
            get
            {
                return this._TimeCostTo;
            }
            set
            {
                this._TimeCostTo = value;
            }
        }
    }
}
