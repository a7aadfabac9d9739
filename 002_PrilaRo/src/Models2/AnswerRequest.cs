namespace Models2
{
    /// <summary>
    /// The values of one AnswerRequest as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class AnswerRequest
    {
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

        private string _ExamUserId;
        public string ExamUserId
        {
            get
            {
                return this._ExamUserId;
            }
            set
            {
                this._ExamUserId = value;
            }
        }

        private string _Result;
        public string Result
        {
            get
            {
                return this._Result;
            }
            set
            {
                this._Result = value;
            }
        }

        private string _AnswerText;
        public string AnswerText
        {
            get
            {
                return this._AnswerText;
            }
            set
            {
                this._AnswerText = value;
            }
        }

        private string _Standard;
        public string Standard
        {
            get
            {
                return this._Standard;
            }
            set
            {
                this._Standard = value;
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
    }
}
