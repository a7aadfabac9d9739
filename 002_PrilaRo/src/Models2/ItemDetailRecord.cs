namespace Models2
{
    /// <summary>
    /// The values of one ItemDetailRecord as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class ItemDetailRecord
    {
        private string _TypedExamUserID;
        public string TypedExamUserID
        {
            get
            {
                return this._TypedExamUserID;
            }
            set
            {
                this._TypedExamUserID = value;
            }
        }

        private string _TotalCount;
        public string TotalCount
        {
            get
            {
                return this._TotalCount;
            }
            set
            {
                this._TotalCount = value;
            }
        }

        private string _RightCount;
        public string RightCount
        {
            get
            {
                return this._RightCount;
            }
            set
            {
                this._RightCount = value;
            }
        }

        private string _Score;
        public string Score
        {
            get
            {
                return this._Score;
            }
            set
            {
                this._Score = value;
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

        private string _StandardGroupID;
        public string StandardGroupID
        {
            get
            {
                return this._StandardGroupID;
            }
            set
            {
                this._StandardGroupID = value;
            }
        }

        private string _TypedStandard;
        public string TypedStandard
        {
            get
            {
                return this._TypedStandard;
            }
            set
            {
                this._TypedStandard = value;
            }
        }

        private string _TypedPaperID;
        public string TypedPaperID
        {
            get
            {
                return this._TypedPaperID;
            }
            set
            {
                this._TypedPaperID = value;
            }
        }

        private string _TestedCount;
        public string TestedCount
        {
            get
            {
                return this._TestedCount;
            }
            set
            {
                this._TestedCount = value;
            }
        }

        private string _BankTypeID;
        public string BankTypeID
        {
            get
            {
                return this._BankTypeID;
            }
            set
            {
                this._BankTypeID = value;
            }
        }

        private string _TypedStandardID;
        public string TypedStandardID
        {
            get
            {
                return this._TypedStandardID;
            }
            set
            {
                this._TypedStandardID = value;
            }
        }

        private string _ExamStartTime;
        public string ExamStartTime
        {
            get
            {
                return this._ExamStartTime;
            }
            set
            {
                this._ExamStartTime = value;
            }
        }

        private string _ExamType;
        public string ExamType
        {
            get
            {
                return this._ExamType;
            }
            set
            {
                this._ExamType = value;
            }
        }

        private string _WordCount;
        public string WordCount
        {
            get
            {
                return this._WordCount;
            }
            set
            {
                this._WordCount = value;
            }
        }

        private string _CorrectCount;
        public string CorrectCount
        {
            get
            {
                return this._CorrectCount;
            }
            set
            {
                this._CorrectCount = value;
            }
        }

        private string _TypedExamUserIDHide;
        public string TypedExamUserIDHide
        {
            get
            {
                return this._TypedExamUserIDHide;
            }
            set
            {
                this._TypedExamUserIDHide = value;
            }
        }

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
    }
}
