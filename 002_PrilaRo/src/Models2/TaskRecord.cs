namespace Models2
{
    /// <summary>
    /// The values of one TaskRecord as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class TaskRecord
    {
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

        /// <summary>
        /// The same value as BankTypeID: callers spell the name both ways.
        /// </summary>
        public string BankTypeId
        {
            get
            {
                return this.BankTypeID;
            }
            set
            {
                this.BankTypeID = value;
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

        private string _QuestionIds;
        public string QuestionIds
        {
            get
            {
                return this._QuestionIds;
            }
            set
            {
                this._QuestionIds = value;
            }
        }

        private string _StateId;
        public string StateId
        {
            get
            {
                return this._StateId;
            }
            set
            {
                this._StateId = value;
            }
        }

        /// <summary>
        /// The same value as StateId: callers spell the name both ways.
        /// </summary>
        public string StateID
        {
            get
            {
                return this.StateId;
            }
            set
            {
                this.StateId = value;
            }
        }

        private string _UserId;
        public string UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                this._UserId = value;
            }
        }

        private string _SubjectCodes;
        public string SubjectCodes
        {
            get
            {
                return this._SubjectCodes;
            }
            set
            {
                this._SubjectCodes = value;
            }
        }

        private string _SubjectText;
        public string SubjectText
        {
            get
            {
                return this._SubjectText;
            }
            set
            {
                this._SubjectText = value;
            }
        }

        private string _ExtraFilter;
        public string ExtraFilter
        {
            get
            {
                return this._ExtraFilter;
            }
            set
            {
                this._ExtraFilter = value;
            }
        }

        private string _PaperListId;
        public string PaperListId
        {
            get
            {
                return this._PaperListId;
            }
            set
            {
                this._PaperListId = value;
            }
        }

        /// <summary>
        /// The same value as PaperListId: callers spell the name both ways.
        /// </summary>
        public string PaperListID
        {
            get
            {
                return this.PaperListId;
            }
            set
            {
                this.PaperListId = value;
            }
        }

        private string _Sections;
        public string Sections
        {
            get
            {
                return this._Sections;
            }
            set
            {
                this._Sections = value;
            }
        }

        private string _Parameters;
        public string Parameters
        {
            get
            {
                return this._Parameters;
            }
            set
            {
                this._Parameters = value;
            }
        }

        /// <summary>
        /// The same value as ExamUsers (the paper's examinees): the paper list page writes that name, DataService4
        /// reads this one.
        /// </summary>
        public string Options
        {
            get
            {
                return this.ExamUsers;
            }
            set
            {
                this.ExamUsers = value;
            }
        }

        private string _ResetFlag;
        public string ResetFlag
        {
            get
            {
                return this._ResetFlag;
            }
            set
            {
                this._ResetFlag = value;
            }
        }

        /// <summary>
        /// The same value as PaperListIDHide (the id the paper list had): the paper list page writes that name,
        /// DataService4 reads this one.
        /// </summary>
        public string SourcePaperListId
        {
            get
            {
                return this.PaperListIDHide;
            }
            set
            {
                this.PaperListIDHide = value;
            }
        }

        private string _ModifiedDate;
        public string ModifiedDate
        {
            get
            {
                return this._ModifiedDate;
            }
            set
            {
                this._ModifiedDate = value;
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

        private string _DifficultyID;
        public string DifficultyID
        {
            get
            {
                return this._DifficultyID;
            }
            set
            {
                this._DifficultyID = value;
            }
        }

        /// <summary>
        /// The same value as DifficultyID: callers spell the name both ways.
        /// </summary>
        public string DifficultyId
        {
            get
            {
                return this.DifficultyID;
            }
            set
            {
                this.DifficultyID = value;
            }
        }

        private string _CheckUserID;
        public string CheckUserID
        {
            get
            {
                return this._CheckUserID;
            }
            set
            {
                this._CheckUserID = value;
            }
        }

        /// <summary>
        /// The same value as CheckUserID: callers spell the name both ways.
        /// </summary>
        public string CheckUserId
        {
            get
            {
                return this.CheckUserID;
            }
            set
            {
                this.CheckUserID = value;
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

        private string _DisplayMode;
        public string DisplayMode
        {
            get
            {
                return this._DisplayMode;
            }
            set
            {
                this._DisplayMode = value;
            }
        }

        private string _ForbidIP;
        public string ForbidIP
        {
            get
            {
                return this._ForbidIP;
            }
            set
            {
                this._ForbidIP = value;
            }
        }

        private string _PaperMemoPre;
        public string PaperMemoPre
        {
            get
            {
                return this._PaperMemoPre;
            }
            set
            {
                this._PaperMemoPre = value;
            }
        }

        private string _AllowLeave;
        public string AllowLeave
        {
            get
            {
                return this._AllowLeave;
            }
            set
            {
                this._AllowLeave = value;
            }
        }

        private string _GenerateNow;
        public string GenerateNow
        {
            get
            {
                return this._GenerateNow;
            }
            set
            {
                this._GenerateNow = value;
            }
        }

        private string _EnableIPRules;
        public string EnableIPRules
        {
            get
            {
                return this._EnableIPRules;
            }
            set
            {
                this._EnableIPRules = value;
            }
        }

        private string _ExamUsers;
        public string ExamUsers
        {
            get
            {
                return this._ExamUsers;
            }
            set
            {
                this._ExamUsers = value;
            }
        }

        private string _SortRule;
        public string SortRule
        {
            get
            {
                return this._SortRule;
            }
            set
            {
                this._SortRule = value;
            }
        }

        private string _GetBankMethod;
        public string GetBankMethod
        {
            get
            {
                return this._GetBankMethod;
            }
            set
            {
                this._GetBankMethod = value;
            }
        }

        private string _PaperScore;
        public string PaperScore
        {
            get
            {
                return this._PaperScore;
            }
            set
            {
                this._PaperScore = value;
            }
        }

        private string _Rules;
        public string Rules
        {
            get
            {
                return this._Rules;
            }
            set
            {
                this._Rules = value;
            }
        }

        private string _GetOrder;
        public string GetOrder
        {
            get
            {
                return this._GetOrder;
            }
            set
            {
                this._GetOrder = value;
            }
        }

        private string _JobJoinSubjectSel;
        public string JobJoinSubjectSel
        {
            get
            {
                return this._JobJoinSubjectSel;
            }
            set
            {
                this._JobJoinSubjectSel = value;
            }
        }

        private string _PaperListIDHide;
        public string PaperListIDHide
        {
            get
            {
                return this._PaperListIDHide;
            }
            set
            {
                this._PaperListIDHide = value;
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

        /// <summary>
        /// The same value as LearnTaskID: callers spell the name both ways.
        /// </summary>
        public string LearnTaskId
        {
            get
            {
                return this.LearnTaskID;
            }
            set
            {
                this.LearnTaskID = value;
            }
        }

        private string _LateRegAdd;
        public string LateRegAdd
        {
            get
            {
                return this._LateRegAdd;
            }
            set
            {
                this._LateRegAdd = value;
            }
        }

        private string _MaxExamCount;
        public string MaxExamCount
        {
            get
            {
                return this._MaxExamCount;
            }
            set
            {
                this._MaxExamCount = value;
            }
        }

        private string _SelectShare;
        public string SelectShare
        {
            get
            {
                return this._SelectShare;
            }
            set
            {
                this._SelectShare = value;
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

        private string _ExamInform;
        public string ExamInform
        {
            get
            {
                return this._ExamInform;
            }
            set
            {
                this._ExamInform = value;
            }
        }

        private string _AllowIP;
        public string AllowIP
        {
            get
            {
                return this._AllowIP;
            }
            set
            {
                this._AllowIP = value;
            }
        }

        private string _ServerUrl;
        public string ServerUrl
        {
            get
            {
                return this._ServerUrl;
            }
            set
            {
                this._ServerUrl = value;
            }
        }

        private string _ServerPwd;
        public string ServerPwd
        {
            get
            {
                return this._ServerPwd;
            }
            set
            {
                this._ServerPwd = value;
            }
        }

        private string _KnowledgeIDs;
        public string KnowledgeIDs
        {
            get
            {
                return this._KnowledgeIDs;
            }
            set
            {
                this._KnowledgeIDs = value;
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

        private string _PaperNo;
        public string PaperNo
        {
            get
            {
                return this._PaperNo;
            }
            set
            {
                this._PaperNo = value;
            }
        }

        private string _IsPublished;
        public string IsPublished
        {
            get
            {
                return this._IsPublished;
            }
            set
            {
                this._IsPublished = value;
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

        private string _BeginTime;
        public string BeginTime
        {
            get
            {
                return this._BeginTime;
            }
            set
            {
                this._BeginTime = value;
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

        private string _RestrictIp;
        public string RestrictIp
        {
            get
            {
                return this._RestrictIp;
            }
            set
            {
                this._RestrictIp = value;
            }
        }

        private string _AllowedIpStart;
        public string AllowedIpStart
        {
            get
            {
                return this._AllowedIpStart;
            }
            set
            {
                this._AllowedIpStart = value;
            }
        }

        private string _AllowedIpEnd;
        public string AllowedIpEnd
        {
            get
            {
                return this._AllowedIpEnd;
            }
            set
            {
                this._AllowedIpEnd = value;
            }
        }

        private string _TaskType;
        public string TaskType
        {
            get
            {
                return this._TaskType;
            }
            set
            {
                this._TaskType = value;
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
    }
}
