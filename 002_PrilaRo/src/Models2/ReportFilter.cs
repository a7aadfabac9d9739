namespace Models2
{
    /// <summary>
    /// The values of one ReportFilter. The Models business classes and the Models2 data access hand this
    /// record to each other in both directions, so Models.ReportFilter is not derived from it: the two
    /// hold the same values and convert to each other by copying them. Every property only reads
    /// or writes its field, so null and empty are stored as given.
    /// </summary>
    public class ReportFilter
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

        /// <summary>
        /// Copies the values into a new Models2.ReportFilter: the Models business classes
        /// and the Models2 data access hand this record to each other under both names.
        /// </summary>
        public static implicit operator ReportFilter(Models.ReportFilter model)
        {
            if (model == null)
            {
                return null;
            }
            ReportFilter result = new ReportFilter();
            result.PaperListID = model.PaperListID;
            result.ExamStateID = model.ExamStateID;
            result.UserCode = model.UserCode;
            result.UserName = model.UserName;
            result.UnitCode = model.UnitCode;
            result.PaperName = model.PaperName;
            result.StartTime = model.StartTime;
            result.StartTimeEnd = model.StartTimeEnd;
            result.IsSubmit = model.IsSubmit;
            result.Score = model.Score;
            result.ScoreEnd = model.ScoreEnd;
            result.IsStart = model.IsStart;
            result.FileBoxID = model.FileBoxID;
            result.Where = model.Where;
            result.UserID = model.UserID;
            result.ExamUserPaperID = model.ExamUserPaperID;
            result.LastSubmitTime = model.LastSubmitTime;
            result.ExamTimeLength = model.ExamTimeLength;
            result.LastLoginIP = model.LastLoginIP;
            result.IsRestart = model.IsRestart;
            result.ExamCount = model.ExamCount;
            result.RandomString = model.RandomString;
            result.ExamUserIDHide = model.ExamUserIDHide;
            result.ExamUserID = model.ExamUserID;
            result.TimeLength = model.TimeLength;
            result.ScoreLevelName = model.ScoreLevelName;
            result.AccountId = model.AccountId;
            result.Result = model.Result;
            result.IsFinished = model.IsFinished;
            result.TaskId = model.TaskId;
            result.IsStarted = model.IsStarted;
            result.IsSubmitted = model.IsSubmitted;
            result.SubmitCount = model.SubmitCount;
            result.MaxSubmitCount = model.MaxSubmitCount;
            result.StateFlag = model.StateFlag;
            result.TimeLimit = model.TimeLimit;
            result.TaskTitle = model.TaskTitle;
            result.EndTime = model.EndTime;
            result.Status = model.Status;
            result.ExtraCondition = model.ExtraCondition;
            result.Flag = model.Flag;
            return result;
        }

        /// <summary>
        /// Copies the values into a new Models.ReportFilter: the Models business classes
        /// and the Models2 data access hand this record to each other under both names.
        /// </summary>
        public static implicit operator Models.ReportFilter(ReportFilter model)
        {
            if (model == null)
            {
                return null;
            }
            Models.ReportFilter result = new Models.ReportFilter();
            result.PaperListID = model.PaperListID;
            result.ExamStateID = model.ExamStateID;
            result.UserCode = model.UserCode;
            result.UserName = model.UserName;
            result.UnitCode = model.UnitCode;
            result.PaperName = model.PaperName;
            result.StartTime = model.StartTime;
            result.StartTimeEnd = model.StartTimeEnd;
            result.IsSubmit = model.IsSubmit;
            result.Score = model.Score;
            result.ScoreEnd = model.ScoreEnd;
            result.IsStart = model.IsStart;
            result.FileBoxID = model.FileBoxID;
            result.Where = model.Where;
            result.UserID = model.UserID;
            result.ExamUserPaperID = model.ExamUserPaperID;
            result.LastSubmitTime = model.LastSubmitTime;
            result.ExamTimeLength = model.ExamTimeLength;
            result.LastLoginIP = model.LastLoginIP;
            result.IsRestart = model.IsRestart;
            result.ExamCount = model.ExamCount;
            result.RandomString = model.RandomString;
            result.ExamUserIDHide = model.ExamUserIDHide;
            result.ExamUserID = model.ExamUserID;
            result.TimeLength = model.TimeLength;
            result.ScoreLevelName = model.ScoreLevelName;
            result.AccountId = model.AccountId;
            result.Result = model.Result;
            result.IsFinished = model.IsFinished;
            result.TaskId = model.TaskId;
            result.IsStarted = model.IsStarted;
            result.IsSubmitted = model.IsSubmitted;
            result.SubmitCount = model.SubmitCount;
            result.MaxSubmitCount = model.MaxSubmitCount;
            result.StateFlag = model.StateFlag;
            result.TimeLimit = model.TimeLimit;
            result.TaskTitle = model.TaskTitle;
            result.EndTime = model.EndTime;
            result.Status = model.Status;
            result.ExtraCondition = model.ExtraCondition;
            result.Flag = model.Flag;
            return result;
        }
    }
}
