namespace Models2
{
    /// <summary>
    /// The values of one LearnTaskInfo as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class LearnTaskInfo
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

        private string _LearnTaskType;
        public string LearnTaskType
        {
            get
            {
                return this._LearnTaskType;
            }
            set
            {
                this._LearnTaskType = value;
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

        private string _TimeLength;
        public string TimeLength
        {
            get
            {
                return this._TimeLength;
            }
            set
            {
                this._TimeLength = value;
            }
        }

        private string _PeriodStart;
        public string PeriodStart
        {
            get
            {
                return this._PeriodStart;
            }
            set
            {
                this._PeriodStart = value;
            }
        }

        private string _PeriodEnd;
        public string PeriodEnd
        {
            get
            {
                return this._PeriodEnd;
            }
            set
            {
                this._PeriodEnd = value;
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

        private string _InTime;
        public string InTime
        {
            get
            {
                return this._InTime;
            }
            set
            {
                this._InTime = value;
            }
        }

        private string _CostNetMoney;
        public string CostNetMoney
        {
            get
            {
                return this._CostNetMoney;
            }
            set
            {
                this._CostNetMoney = value;
            }
        }

        private string _CreditGet;
        public string CreditGet
        {
            get
            {
                return this._CreditGet;
            }
            set
            {
                this._CreditGet = value;
            }
        }

        private string _LearnTaskIDHide;
        public string LearnTaskIDHide
        {
            get
            {
                return this._LearnTaskIDHide;
            }
            set
            {
                this._LearnTaskIDHide = value;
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
    }
}
