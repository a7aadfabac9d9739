namespace Models2
{
    /// <summary>
    /// The values of one ReportFilter, held once for its two names: the Models business classes and the
    /// Models2 data access hand the record to each other in both directions, so Models.ReportFilter and
    /// Models2.ReportFilter both derive from this class and convert to each other by copying the values.
    /// Every property only reads or writes its field, so null and empty are stored as given.
    /// </summary>
    public class ReportFilterValues
    {
        private string _PaperListID;
        public string PaperListID
        {
            get
            {
                return this._PaperListID;
            }
            set
            {
                this._PaperListID = value;
            }
        }

        private string _ExamStateID;
        public string ExamStateID
        {
            get
            {
                return this._ExamStateID;
            }
            set
            {
                this._ExamStateID = value;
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

        private string _PaperName;
        public string PaperName
        {
            get
            {
                return this._PaperName;
            }
            set
            {
                this._PaperName = value;
            }
        }

        private string _StartTime;
        public string StartTime
        {
            get
            {
                return this._StartTime;
            }
            set
            {
                this._StartTime = value;
            }
        }

        private string _StartTimeEnd;
        public string StartTimeEnd
        {
            get
            {
                return this._StartTimeEnd;
            }
            set
            {
                this._StartTimeEnd = value;
            }
        }

        private string _IsSubmit;
        public string IsSubmit
        {
            get
            {
                return this._IsSubmit;
            }
            set
            {
                this._IsSubmit = value;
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

        private string _ScoreEnd;
        public string ScoreEnd
        {
            get
            {
                return this._ScoreEnd;
            }
            set
            {
                this._ScoreEnd = value;
            }
        }

        private string _IsStart;
        public string IsStart
        {
            get
            {
                return this._IsStart;
            }
            set
            {
                this._IsStart = value;
            }
        }

        private string _FileBoxID;
        public string FileBoxID
        {
            get
            {
                return this._FileBoxID;
            }
            set
            {
                this._FileBoxID = value;
            }
        }

        private string _Where;
        public string Where
        {
            get
            {
                return this._Where;
            }
            set
            {
                this._Where = value;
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

        private string _ExamUserPaperID;
        public string ExamUserPaperID
        {
            get
            {
                return this._ExamUserPaperID;
            }
            set
            {
                this._ExamUserPaperID = value;
            }
        }

        private string _LastSubmitTime;
        public string LastSubmitTime
        {
            get
            {
                return this._LastSubmitTime;
            }
            set
            {
                this._LastSubmitTime = value;
            }
        }

        private string _ExamTimeLength;
        public string ExamTimeLength
        {
            get
            {
                return this._ExamTimeLength;
            }
            set
            {
                this._ExamTimeLength = value;
            }
        }

        private string _LastLoginIP;
        public string LastLoginIP
        {
            get
            {
                return this._LastLoginIP;
            }
            set
            {
                this._LastLoginIP = value;
            }
        }

        private string _IsRestart;
        public string IsRestart
        {
            get
            {
                return this._IsRestart;
            }
            set
            {
                this._IsRestart = value;
            }
        }

        private string _ExamCount;
        public string ExamCount
        {
            get
            {
                return this._ExamCount;
            }
            set
            {
                this._ExamCount = value;
            }
        }

        private string _RandomString;
        public string RandomString
        {
            get
            {
                return this._RandomString;
            }
            set
            {
                this._RandomString = value;
            }
        }

        private string _ExamUserIDHide;
        public string ExamUserIDHide
        {
            get
            {
                return this._ExamUserIDHide;
            }
            set
            {
                this._ExamUserIDHide = value;
            }
        }

        private string _ExamUserID;
        public string ExamUserID
        {
            get
            {
                return this._ExamUserID;
            }
            set
            {
                this._ExamUserID = value;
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

        private string _ScoreLevelName;
        public string ScoreLevelName
        {
            get
            {
                return this._ScoreLevelName;
            }
            set
            {
                this._ScoreLevelName = value;
            }
        }

        private string _AccountId;
        public string AccountId
        {
            get
            {
                return this._AccountId;
            }
            set
            {
                this._AccountId = value;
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

        private string _IsFinished;
        public string IsFinished
        {
            get
            {
                return this._IsFinished;
            }
            set
            {
                this._IsFinished = value;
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

        private string _IsStarted;
        public string IsStarted
        {
            get
            {
                return this._IsStarted;
            }
            set
            {
                this._IsStarted = value;
            }
        }

        private string _IsSubmitted;
        public string IsSubmitted
        {
            get
            {
                return this._IsSubmitted;
            }
            set
            {
                this._IsSubmitted = value;
            }
        }

        private string _SubmitCount;
        public string SubmitCount
        {
            get
            {
                return this._SubmitCount;
            }
            set
            {
                this._SubmitCount = value;
            }
        }

        private string _MaxSubmitCount;
        public string MaxSubmitCount
        {
            get
            {
                return this._MaxSubmitCount;
            }
            set
            {
                this._MaxSubmitCount = value;
            }
        }

        private string _StateFlag;
        public string StateFlag
        {
            get
            {
                return this._StateFlag;
            }
            set
            {
                this._StateFlag = value;
            }
        }

        private string _TimeLimit;
        public string TimeLimit
        {
            get
            {
                return this._TimeLimit;
            }
            set
            {
                this._TimeLimit = value;
            }
        }

        private string _TaskTitle;
        public string TaskTitle
        {
            get
            {
                return this._TaskTitle;
            }
            set
            {
                this._TaskTitle = value;
            }
        }

        private string _EndTime;
        public string EndTime
        {
            get
            {
                return this._EndTime;
            }
            set
            {
                this._EndTime = value;
            }
        }

        private string _Status;
        public string Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                this._Status = value;
            }
        }

        private string _ExtraCondition;
        public string ExtraCondition
        {
            get
            {
                return this._ExtraCondition;
            }
            set
            {
                this._ExtraCondition = value;
            }
        }

        private string _Flag;
        public string Flag
        {
            get
            {
                return this._Flag;
            }
            set
            {
                this._Flag = value;
            }
        }

        /// <summary>Takes every value of source.</summary>
        internal void CopyFrom(ReportFilterValues source)
        {
            this.PaperListID = source.PaperListID;
            this.ExamStateID = source.ExamStateID;
            this.UserCode = source.UserCode;
            this.UserName = source.UserName;
            this.UnitCode = source.UnitCode;
            this.PaperName = source.PaperName;
            this.StartTime = source.StartTime;
            this.StartTimeEnd = source.StartTimeEnd;
            this.IsSubmit = source.IsSubmit;
            this.Score = source.Score;
            this.ScoreEnd = source.ScoreEnd;
            this.IsStart = source.IsStart;
            this.FileBoxID = source.FileBoxID;
            this.Where = source.Where;
            this.UserID = source.UserID;
            this.ExamUserPaperID = source.ExamUserPaperID;
            this.LastSubmitTime = source.LastSubmitTime;
            this.ExamTimeLength = source.ExamTimeLength;
            this.LastLoginIP = source.LastLoginIP;
            this.IsRestart = source.IsRestart;
            this.ExamCount = source.ExamCount;
            this.RandomString = source.RandomString;
            this.ExamUserIDHide = source.ExamUserIDHide;
            this.ExamUserID = source.ExamUserID;
            this.TimeLength = source.TimeLength;
            this.ScoreLevelName = source.ScoreLevelName;
            this.AccountId = source.AccountId;
            this.Result = source.Result;
            this.IsFinished = source.IsFinished;
            this.TaskId = source.TaskId;
            this.IsStarted = source.IsStarted;
            this.IsSubmitted = source.IsSubmitted;
            this.SubmitCount = source.SubmitCount;
            this.MaxSubmitCount = source.MaxSubmitCount;
            this.StateFlag = source.StateFlag;
            this.TimeLimit = source.TimeLimit;
            this.TaskTitle = source.TaskTitle;
            this.EndTime = source.EndTime;
            this.Status = source.Status;
            this.ExtraCondition = source.ExtraCondition;
            this.Flag = source.Flag;
        }
    }
}
