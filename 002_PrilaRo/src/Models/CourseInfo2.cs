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

        /// <summary>
        /// The same value as TeachListID (the teach list a task is for): the teach view page writes that name,
        /// TaskDataAccess reads this one.
        /// </summary>
        public string TaskID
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

        /// <summary>
        /// The same value as TimeCost (the least time spent searched for): the task users page writes this name,
        /// TaskDataAccess reads that one.
        /// </summary>
        public string TimeCostFrom
        {
            get
            {
                return this.TimeCost;
            }
            set
            {
                this.TimeCost = value;
            }
        }

        /// <summary>
        /// The same value as TimeCostEnd (the most time spent searched for): the task users page writes this name,
        /// TaskDataAccess reads that one.
        /// </summary>
        public string TimeCostTo
        {
            get
            {
                return this.TimeCostEnd;
            }
            set
            {
                this.TimeCostEnd = value;
            }
        }
    }
}
