/*
 * Holds one exam paper record as plain strings, with no logic beyond storing and returning values.
 * It can be built empty and filled through property setters, or built through the fifteen-argument
 * constructor, which fills every field except examType, status and remark. Each property reads and
 * writes only its own backing field, so no property affects another and nothing is validated,
 * trimmed or converted. The later group of properties holds template, scoring and question
 * settings that no constructor sets, so they stay null until assigned.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Models2
{
    /// <summary>
    /// 试卷类
    /// </summary>
    public class TextRecord
    {
        #region 私有变量

        /// <summary>
        /// Every field is a string, including times, dates and IDs, so any comparison or arithmetic
        /// on them needs conversion by the caller; with the parameterless constructor all of them
        /// start as null.
        /// </summary>
        private string id;
        private string examTitle;
        private string examTypeId;
        private string specialityId;
        private string startTime;
        private string endTime;
        private string examRemark;
        private string gradeId;
        private string examImage;
        private string createUserId;
        private string createDate;
        /// <summary>
        /// examType, status and remark have no constructor parameter, so an instance built with the
        /// fifteen-argument constructor still holds null in them until the matching setter runs.
        /// </summary>
        private string examType;
        private string status;
        private string remark;
        private string classId;
        private string outlineId;
        private string licenseType;
        private string otherInfo;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public TextRecord()
        {
        }
        /// <summary>
        /// 初始化构造函数
        /// </summary>
        /// <param name="id">试卷ID</param>
        /// <param name="examTitle">试卷名称</param>
        /// <param name="examTypeId">试卷类型ID</param>
        /// <param name="specialityId">试卷专业ID</param>
        /// <param name="classId">试卷班级</param>
        /// <param name="outlineId">培训大纲ID</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="examRemark">考试要求</param>
        /// <param name="gradeId">试卷年级</param>
        /// <param name="examImage">试卷图片类型</param>
        /// <param name="createUserId">创建人</param>
        /// <param name="createDate">创建时间</param>
        /// <param name="licenseType">证书类别</param>
        /// <param name="otherInfo">考试信息</param>
        public TextRecord(string id, string examTitle, string examTypeId, string specialityId,
            string classId, string outlineId, string startTime, string endTime,
            string examRemark, string gradeId, string examImage, string createUserId, string createDate,
            string licenseType, string otherInfo)
        {
            // Each argument goes to the field of the same name, so the order of these assignments
            // does not matter; callers must still pass arguments in the parameter order, where
            // classId and outlineId come fifth and sixth. Null arguments are stored as null.
            this.id = id;
            this.examTitle = examTitle;
            this.examTypeId = examTypeId;
            this.specialityId = specialityId;
            this.outlineId = outlineId;
            this.startTime = startTime;
            this.endTime = endTime;
            this.examRemark = examRemark;
            this.gradeId = gradeId;
            this.examImage = examImage;
            this.createUserId = createUserId;
            this.createDate = createDate;
            this.classId = classId;
            this.licenseType = licenseType;
            this.otherInfo = otherInfo;
        }

        #region 属性

        /// <summary>
        /// 试卷ID
        /// </summary>
        public string Id
        {
            // The setter accepts null or empty strings unchanged and the getter returns exactly
            // what was last stored.
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// 试卷名称
        /// </summary>
        public string ExamTitle
        {
            get { return examTitle; }
            set { examTitle = value; }
        }

        /// <summary>
        /// 试卷类型ID
        /// </summary>
        public string ExamTypeId
        {
            get { return examTypeId; }
            set { examTypeId = value; }
        }

        /// <summary>
        /// 试卷专业ID
        /// </summary>
        public string SpecialityId
        {
            get { return specialityId; }
            set { specialityId = value; }
        }

        /// <summary>
        /// 培训大纲ID
        /// </summary>
        public string OutLineId
        {
            // The property is spelled OutLineId while the field and constructor parameter are
            // outlineId; code that reads or writes this value by name must use this spelling.
            get { return outlineId; }
            set { outlineId = value; }
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        public string StartTime
        {
            // StartTime and EndTime are kept as text, with no check that either parses as a time
            // or that the end follows the start.
            get { return startTime; }
            set { startTime = value; }
        }

        /// <summary>
        /// 结束时间
        /// </summary>
        public string EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        /// <summary>
        /// 考试要求
        /// </summary>
        public string ExamRemark
        {
            get { return examRemark; }
            set { examRemark = value; }
        }

        /// <summary>
        /// 试卷年级
        /// </summary>
        public string GradeId
        {
            get { return gradeId; }
            set { gradeId = value; }
        }

        /// <summary>
        /// 试卷图片类型
        /// </summary>
        public string ExamImage
        {
            get { return examImage; }
            set { examImage = value; }
        }

        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateUserId
        {
            get { return createUserId; }
            set { createUserId = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateDate
        {
            // Kept as given; no current time is filled in when this is left unset, so it reads as
            // null.
            get { return createDate; }
            set { createDate = value; }
        }

        /// <summary>
        /// 试卷类型
        /// </summary>
        public string ExamType
        {
            // ExamType has its own field, separate from examTypeId, so setting one leaves the
            // other unchanged.
            get { return examType; }
            set { examType = value; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            // This setter is the only way to give Status a value, so it reads as null on any new
            // instance until assigned.
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        /// <summary>
        /// 试卷班级
        /// </summary>
        public string ClassId
        {
            get { return classId; }
            set { classId = value; }
        }

        /// <summary>
        /// 证书类别
        /// </summary>
        public string LicenseType
        {
            get { return licenseType; }
            set { licenseType = value; }
        }

        /// <summary>
        /// 考试信息
        /// </summary>
        public string OtherInfo
        {
            get { return otherInfo; }
            set { otherInfo = value; }
        }
        #endregion

        // The values that the pages and the data access read and write by these names.
        private string _PaperTemplateID;
        /// <summary>
        /// Like every property in this group, this one has no constructor parameter and starts as
        /// null on every new instance.
        /// </summary>
        public string PaperTemplateID
        {
            get
            {
                return this._PaperTemplateID;
            }
            set
            {
                this._PaperTemplateID = value;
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

        private string _PaperTemplateName;
        public string PaperTemplateName
        {
            get
            {
                return this._PaperTemplateName;
            }
            set
            {
                this._PaperTemplateName = value;
            }
        }

        /// <summary>
        /// The score is a string, so a value such as "100" must be parsed by the reader before any
        /// total or comparison; nothing here rejects non-numeric text.
        /// </summary>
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

        /// <summary>
        /// The exam length is also text; this class fixes no unit and does no parsing.
        /// </summary>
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

        /// <summary>
        /// QuestionTypes, QuestionNum, TypeScores and TypeMemos are each one string; splitting them
        /// into several entries, and keeping their counts in step, is left to the code that writes
        /// and reads them.
        /// </summary>
        private string _QuestionTypes;
        public string QuestionTypes
        {
            get
            {
                return this._QuestionTypes;
            }
            set
            {
                this._QuestionTypes = value;
            }
        }

        private string _QuestionNum;
        public string QuestionNum
        {
            get
            {
                return this._QuestionNum;
            }
            set
            {
                this._QuestionNum = value;
            }
        }

        private string _TypeScores;
        public string TypeScores
        {
            get
            {
                return this._TypeScores;
            }
            set
            {
                this._TypeScores = value;
            }
        }

        private string _TypeMemos;
        public string TypeMemos
        {
            get
            {
                return this._TypeMemos;
            }
            set
            {
                this._TypeMemos = value;
            }
        }

        /// <summary>
        /// Although it holds an on or off setting, this is a string rather than a bool, so readers
        /// must compare the text itself; null, empty and any other value are all stored as given.
        /// </summary>
        private string _EnableCustomScores;
        public string EnableCustomScores
        {
            get
            {
                return this._EnableCustomScores;
            }
            set
            {
                this._EnableCustomScores = value;
            }
        }

        private string _CustomProperties;
        public string CustomProperties
        {
            get
            {
                return this._CustomProperties;
            }
            set
            {
                this._CustomProperties = value;
            }
        }

        /// <summary>
        /// Like the other scores this is text; no default such as zero is applied, so an unset
        /// value reads as null.
        /// </summary>
        private string _WrongScores;
        public string WrongScores
        {
            get
            {
                return this._WrongScores;
            }
            set
            {
                this._WrongScores = value;
            }
        }

        private string _EmptyScores;
        public string EmptyScores
        {
            get
            {
                return this._EmptyScores;
            }
            set
            {
                this._EmptyScores = value;
            }
        }

        private string _ComputerMarks;
        public string ComputerMarks
        {
            get
            {
                return this._ComputerMarks;
            }
            set
            {
                this._ComputerMarks = value;
            }
        }

        private string _ScoreRules;
        public string ScoreRules
        {
            get
            {
                return this._ScoreRules;
            }
            set
            {
                this._ScoreRules = value;
            }
        }

        /// <summary>
        /// This backing field is distinct from _PaperTemplateID, so assigning PaperTemplateID does
        /// not change PaperTemplateIDHide or the reverse; code that needs both equal must set both.
        /// </summary>
        private string _PaperTemplateIDHide;
        public string PaperTemplateIDHide
        {
            get
            {
                return this._PaperTemplateIDHide;
            }
            set
            {
                this._PaperTemplateIDHide = value;
            }
        }
    }
}
