/*
 * Carries exam-related values as mutable properties that only store and return what callers
 * assign, with no checks and no values worked out from other values. A caller either uses the
 * parameterless constructor and fills every property, or passes fifteen values to the second
 * constructor and assigns the rest afterwards. Anything never assigned stays null. Three pairs of
 * properties (UserID and UserId, PaperID and PaperId, IsRestart and IsReStart) read and write one
 * shared field, so a value written under either name is read back under both. Two members hold
 * ClientSettings objects instead of strings, and nothing ties those two together.
 */
namespace Models2
{
    /// <summary>
    /// Every value except the two ClientSettings members is a string, so counts, flags and times
    /// such as MaxAttempts, IsStopped or StartTime are kept as text. Any parsing or range check
    /// falls to the caller, and the class accepts any value, including null or empty.
    /// </summary>
    public class CatalogEntry
    {
        /// <summary>
        /// 考试列表ID
        /// </summary>
        private string examListId;

        /// <summary>
        /// 所属试题系统ID
        /// </summary>
        private string systemId;

        /// <summary>
        /// 项目ID
        /// </summary>
        private string projectId;

        /// <summary>
        /// 考试类型ID
        /// </summary>
        private string examTypeId;

        /// <summary>
        /// 所属培训机构资质ID
        /// </summary>
        private string institutionId;

        /// <summary>
        /// 考试分类ID
        /// </summary>
        private string categoryId;

        /// <summary>
        /// 考试模式ID
        /// </summary>
        private string modeId;

        /// <summary>
        /// 考试名称
        /// </summary>
        private string examName;

        /// <summary>
        /// 考试简介
        /// </summary>
        private string summary;

        /// <summary>
        /// 附件
        /// </summary>
        private string attachment;

        /// <summary>
        /// 超过考试时间后是否阻止继续考试
        /// </summary>
        private string blockAfterTimeout;

        /// <summary>
        /// 考试时间
        /// </summary>
        private string examTime;

        /// <summary>
        /// 找回密码问题
        /// </summary>
        private string passwordQuestion;

        /// <summary>
        /// 找回密码答案
        /// </summary>
        private string passwordAnswer;

        /// <summary>
        /// 删除密码
        /// </summary>
        private string deletePassword;

        /// <summary>
        /// 超过考试时间后是否提交试卷
        /// </summary>
        private string submitAfterTimeout;

        /// <summary>
        /// 考试前公告
        /// </summary>
        private string preExamNotice;

        /// <summary>
        /// 考试后公告
        /// </summary>
        private string postExamNotice;

        /// <summary>
        /// 每次考试要求答题题数下限
        /// </summary>
        private string minQuestionCount;

        /// <summary>
        /// 每次考试要求答题题数上限
        /// </summary>
        private string maxQuestionCount;

        /// <summary>
        /// 最大尝试次数
        /// </summary>
        private string maxAttempts;

        /// <summary>
        /// 防止多次登录
        /// </summary>
        private string preventMultipleLogin;

        /// <summary>
        /// 是否允许重复考试
        /// </summary>
        private string allowRetake;

        /// <summary>
        /// 计时方式
        /// </summary>
        private string timingMode;

        /// <summary>
        /// The five custom fields have no constructor parameter and are reachable only through
        /// CustomField1 to CustomField5, so each stays null until its setter runs.
        /// </summary>
        private string customField1;

        private string customField2;

        private string customField3;

        private string customField4;

        private string customField5;

        /// <summary>
        /// Assigned null explicitly, which is also the default, so Settings returns null until a
        /// caller sets it and readers have to handle that case.
        /// </summary>
        private ClientSettings settings = null;

        /// <summary>
        /// Leaves every field null, so all values come from the property setters.
        /// </summary>
        public CatalogEntry()
        {
        }

        /// <summary>
        /// Sets fifteen of the fields. systemId, institutionId, categoryId, modeId, examName,
        /// attachment, blockAfterTimeout, deletePassword, maxQuestionCount, the custom fields,
        /// randomString, settings and every underscore-prefixed field are not parameters and stay
        /// null. minQuestionCount is a parameter but maxQuestionCount is not, so the upper bound
        /// needs a separate MaxQuestionCount assignment.
        /// </summary>
        public CatalogEntry(string examListId, string projectId, string examTypeId, string summary, string examTime, string passwordQuestion, string passwordAnswer, string submitAfterTimeout, string preExamNotice, string postExamNotice, string minQuestionCount, string maxAttempts, string preventMultipleLogin, string allowRetake, string timingMode)
        {
            // All fifteen parameters are strings, so two swapped arguments still compile; each
            // assignment stores the argument as passed, with no trimming or null check.
            this.examListId = examListId;
            this.projectId = projectId;
            this.examTypeId = examTypeId;
            this.summary = summary;
            this.examTime = examTime;
            this.passwordQuestion = passwordQuestion;
            this.passwordAnswer = passwordAnswer;
            this.submitAfterTimeout = submitAfterTimeout;
            this.preExamNotice = preExamNotice;
            this.postExamNotice = postExamNotice;
            this.minQuestionCount = minQuestionCount;
            this.maxAttempts = maxAttempts;
            this.preventMultipleLogin = preventMultipleLogin;
            this.allowRetake = allowRetake;
            this.timingMode = timingMode;
        }

        /// <summary>
        /// Stores and returns the assigned ClientSettings as is. Its field is separate from the one
        /// behind Exam, so assigning one leaves the other unchanged.
        /// </summary>
        public ClientSettings Settings
        {
            get { return this.settings; }
            set { this.settings = value; }
        }

        /// <summary>
        /// Like SystemId, InstitutionId, ModeId, ExamName and Attachment, this value has no
        /// constructor parameter and is null until its setter runs.
        /// </summary>
        public string CategoryId
        {
            get { return this.categoryId; }
            set { this.categoryId = value; }
        }

        public string CustomField4
        {
            get { return this.customField4; }
            set { this.customField4 = value; }
        }

        public string CustomField3
        {
            get { return this.customField3; }
            set { this.customField3 = value; }
        }

        public string CustomField5
        {
            get { return this.customField5; }
            set { this.customField5 = value; }
        }

        /// <summary>
        /// Backed by randomString, which is declared further down after CustomField1; C# does not
        /// care about field position. Nothing here produces a value: the property holds whatever a
        /// caller sets and is null otherwise.
        /// </summary>
        public string RandomString
        {
            get { return this.randomString; }
            set { this.randomString = value; }
        }

        /// <summary>
        /// Filled either by the first argument of the second constructor or by this setter; no
        /// format is checked.
        /// </summary>
        public string ExamListId
        {
            get { return this.examListId; }
            set { this.examListId = value; }
        }

        /// <summary>
        /// Held as a string rather than a bool, so the spelling of yes or no is agreed between the
        /// code that sets it and the code that reads it; the same holds for SubmitAfterTimeout.
        /// </summary>
        public string BlockAfterTimeout
        {
            get { return this.blockAfterTimeout; }
            set { this.blockAfterTimeout = value; }
        }

        public string Attachment
        {
            get { return this.attachment; }
            set { this.attachment = value; }
        }

        public string CustomField2
        {
            get { return this.customField2; }
            set { this.customField2 = value; }
        }

        public string ExamName
        {
            get { return this.examName; }
            set { this.examName = value; }
        }

        public string ModeId
        {
            get { return this.modeId; }
            set { this.modeId = value; }
        }

        public string InstitutionId
        {
            get { return this.institutionId; }
            set { this.institutionId = value; }
        }

        public string SystemId
        {
            get { return this.systemId; }
            set { this.systemId = value; }
        }

        public string ProjectId
        {
            get { return this.projectId; }
            set { this.projectId = value; }
        }

        public string ExamTypeId
        {
            get { return this.examTypeId; }
            set { this.examTypeId = value; }
        }

        public string Summary
        {
            get { return this.summary; }
            set { this.summary = value; }
        }

        /// <summary>
        /// Kept apart from ExamTimeLength and TimeLength; setting one updates neither of the
        /// others.
        /// </summary>
        public string ExamTime
        {
            get { return this.examTime; }
            set { this.examTime = value; }
        }

        public string PasswordQuestion
        {
            get { return this.passwordQuestion; }
            set { this.passwordQuestion = value; }
        }

        /// <summary>
        /// Returned exactly as stored; this class does no hashing or comparing of the answer.
        /// </summary>
        public string PasswordAnswer
        {
            get { return this.passwordAnswer; }
            set { this.passwordAnswer = value; }
        }

        /// <summary>
        /// Not a constructor parameter, so it is null unless assigned here.
        /// </summary>
        public string DeletePassword
        {
            get { return this.deletePassword; }
            set { this.deletePassword = value; }
        }

        public string SubmitAfterTimeout
        {
            get { return this.submitAfterTimeout; }
            set { this.submitAfterTimeout = value; }
        }

        public string PreExamNotice
        {
            get { return this.preExamNotice; }
            set { this.preExamNotice = value; }
        }

        public string PostExamNotice
        {
            get { return this.postExamNotice; }
            set { this.postExamNotice = value; }
        }

        /// <summary>
        /// Nothing checks that MinQuestionCount is not above MaxQuestionCount, or that either is
        /// numeric. A caller comparing them must parse both first, because as strings "10" sorts
        /// before "9".
        /// </summary>
        public string MinQuestionCount
        {
            get { return this.minQuestionCount; }
            set { this.minQuestionCount = value; }
        }

        public string MaxQuestionCount
        {
            get { return this.maxQuestionCount; }
            set { this.maxQuestionCount = value; }
        }

        /// <summary>
        /// Independent of MaxExamCount, ExamCount and ReStartCount; no member here compares a count
        /// against a limit.
        /// </summary>
        public string MaxAttempts
        {
            get { return this.maxAttempts; }
            set { this.maxAttempts = value; }
        }

        public string PreventMultipleLogin
        {
            get { return this.preventMultipleLogin; }
            set { this.preventMultipleLogin = value; }
        }

        public string AllowRetake
        {
            get { return this.allowRetake; }
            set { this.allowRetake = value; }
        }

        public string TimingMode
        {
            get { return this.timingMode; }
            set { this.timingMode = value; }
        }

        public string CustomField1
        {
            get { return this.customField1; }
            set { this.customField1 = value; }
        }

        /// <summary>
        /// Backing field of RandomString, declared after the property that uses it, which C#
        /// allows.
        /// </summary>
        private string randomString;

        // The values that the pages and the data access read and write by these names.
        private string _UserScore;
        /// <summary>
        /// Kept apart from Score and ScoreLevelName; none of the three is derived from another.
        /// </summary>
        public string UserScore
        {
            get
            {
                return this._UserScore;
            }
            set
            {
                this._UserScore = value;
            }
        }

        /// <summary>
        /// Single storage shared by UserID and UserId.
        /// </summary>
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
            // Reads through UserID, so both names always return the same value.
            get
            {
                return this.UserID;
            }
            // Writes through UserID, so assigning null under this name also clears UserID.
            set
            {
                this.UserID = value;
            }
        }

        /// <summary>
        /// Kept apart from LastSubmitTime; setting one leaves the other unchanged.
        /// </summary>
        private string _SubmitTime;
        public string SubmitTime
        {
            get
            {
                return this._SubmitTime;
            }
            set
            {
                this._SubmitTime = value;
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

        /// <summary>
        /// A field of its own beside StartTime; nothing here parses either one as a date or
        /// requires one to come before the other.
        /// </summary>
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

        /// <summary>
        /// Kept apart from Score and UserScore; nothing relates it to them or requires it to be
        /// numeric.
        /// </summary>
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

        /// <summary>
        /// Stored and returned unchanged; this class neither builds nor inspects the text.
        /// </summary>
        private string _StrWhere;
        public string StrWhere
        {
            get
            {
                return this._StrWhere;
            }
            set
            {
                this._StrWhere = value;
            }
        }

        /// <summary>
        /// Single storage shared by PaperID and PaperId, and separate from PaperListID and
        /// ExamUserPaperID.
        /// </summary>
        private string _PaperID;
        public string PaperID
        {
            get
            {
                return this._PaperID;
            }
            set
            {
                this._PaperID = value;
            }
        }

        /// <summary>
        /// The same value as PaperID: callers spell the name both ways.
        /// </summary>
        public string PaperId
        {
            // Reads through PaperID, so both spellings always return the same value.
            get
            {
                return this.PaperID;
            }
            // Writes through PaperID, so a value set here is what PaperID returns.
            set
            {
                this.PaperID = value;
            }
        }

        private string _Message;
        public string Message
        {
            get
            {
                return this._Message;
            }
            set
            {
                this._Message = value;
            }
        }

        /// <summary>
        /// A string flag like IsStart, IsSubmit and IsRestart; each is set and read independently,
        /// so nothing stops IsStart and IsStopped from both holding a true-like value.
        /// </summary>
        private string _IsStopped;
        public string IsStopped
        {
            get
            {
                return this._IsStopped;
            }
            set
            {
                this._IsStopped = value;
            }
        }

        private string _ExamID;
        public string ExamID
        {
            get
            {
                return this._ExamID;
            }
            set
            {
                this._ExamID = value;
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

        /// <summary>
        /// Backs both IsRestart and IsReStart. The two names differ only in the case of one letter,
        /// and C# treats them as distinct properties.
        /// </summary>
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

        /// <summary>
        /// The same value as IsRestart: callers spell the name both ways.
        /// </summary>
        public string IsReStart
        {
            // Reads through IsRestart, so both spellings always return the same value.
            get
            {
                return this.IsRestart;
            }
            // Writes through IsRestart, so setting either name changes the one shared field.
            set
            {
                this.IsRestart = value;
            }
        }

        /// <summary>
        /// A count kept as text, separate from ExamCount; nothing here increments it.
        /// </summary>
        private string _ReStartCount;
        public string ReStartCount
        {
            get
            {
                return this._ReStartCount;
            }
            set
            {
                this._ReStartCount = value;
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

        /// <summary>
        /// Only stored; no member compares ExamCount against this limit.
        /// </summary>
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

        /// <summary>
        /// A second ClientSettings reference, independent of settings; an object may carry one,
        /// both or neither.
        /// </summary>
        private ClientSettings _Exam;
        public ClientSettings Exam
        {
            get
            {
                return this._Exam;
            }
            set
            {
                this._Exam = value;
            }
        }

        private string _ExamNote;
        public string ExamNote
        {
            get
            {
                return this._ExamNote;
            }
            set
            {
                this._ExamNote = value;
            }
        }

        private string _CompanyCode;
        public string CompanyCode
        {
            get
            {
                return this._CompanyCode;
            }
            set
            {
                this._CompanyCode = value;
            }
        }

        private string _StatusFlag;
        public string StatusFlag
        {
            get
            {
                return this._StatusFlag;
            }
            set
            {
                this._StatusFlag = value;
            }
        }

        /// <summary>
        /// SubmitState, MarkState and StatusFlag are three independent strings, and changing one
        /// does not change the others or IsSubmit.
        /// </summary>
        private string _SubmitState;
        public string SubmitState
        {
            get
            {
                return this._SubmitState;
            }
            set
            {
                this._SubmitState = value;
            }
        }

        private string _MarkState;
        public string MarkState
        {
            get
            {
                return this._MarkState;
            }
            set
            {
                this._MarkState = value;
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

        /// <summary>
        /// A field of its own, not derived from ExamUserID; the two have to be set separately.
        /// </summary>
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

        /// <summary>
        /// Separate from ExamTimeLength and ExamTime, with no unit or format enforced.
        /// </summary>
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

        /// <summary>
        /// Not computed from Score; it holds whatever a caller assigns and is null otherwise.
        /// </summary>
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
    }
}
