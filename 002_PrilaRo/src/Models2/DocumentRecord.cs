/*
 * Holds an examinee record's values by name: session, paper, times, score, total, status, review
 * state and remark. It also carries further ids, an answer string and an optional DataSet. Every
 * scalar is a string that its accessor stores and returns unchanged. The twelve-argument
 * constructor fills the main values; ExamSessionId, ReviewStatus, Attachments and the properties
 * below the constructor keep their defaults until assigned. Instances compare by reference.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SysModule;
using SysCommWeb;

namespace Models2
{
    public class DocumentRecord
    {

        /// <summary>
        /// Leaves all twenty-one fields null, Attachments included.
        /// </summary>
        public DocumentRecord()
        {
        }
        
        private string recordId;

        public string RecordId
        {
            get
            {
                return this.recordId;
            }
            set
            {
                this.recordId = value;
            }
        }

        private string examSessionId;
		/// <summary>
		/// 开考场次id
		/// </summary>
        public string ExamSessionId
        {
            get
            {
                return this.examSessionId;
            }
            set
            {
                this.examSessionId = value;
            }
        }

        private string paperId;
        public string PaperId
        {
            get
            {
                return this.paperId;
            }
            set
            {
                this.paperId = value;
            }
        }

        private string examineeId;

        public string ExamineeId
        {
            get
            {
                return this.examineeId;
            }
            set
            {
                this.examineeId = value;
            }
        }

        private string examineeName;

        public string ExamineeName
        {
            get
            {
                return this.examineeName;
            }
            set
            {
                this.examineeName = value;
            }
        }

        /// <summary>
        /// StartTime and EndTime are free text. Nothing checks that EndTime follows StartTime or
        /// that either is a valid time.
        /// </summary>
        private string startTime;

        public string StartTime
        {
            get
            {
                return this.startTime;
            }
            set
            {
                this.startTime = value;
            }
        }

        private string endTime;

        public string EndTime
        {
            get
            {
                return this.endTime;
            }
            set
            {
                this.endTime = value;
            }
        }

        /// <summary>
        /// Score and TotalScore are separate strings, and nothing checks that Score is at most
        /// TotalScore. A ratio needs both parsed first: "45" out of "50" gives 0.9 only after
        /// conversion.
        /// </summary>
        private string score;

        public string Score
        {
            get
            {
                return this.score;
            }
            set
            {
                this.score = value;
            }
        }

        private string totalScore;

        public string TotalScore
        {
            get
            {
                return this.totalScore;
            }
            set
            {
                this.totalScore = value;
            }
        }

        private string status;

        public string Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }

        private string subjectName;

        public string SubjectName
        {
            get
            {
                return this.subjectName;
            }
            set
            {
                this.subjectName = value;
            }
        }

        private string examName;

        public string ExamName
        {
            get
            {
                return this.examName;
            }
            set
            {
                this.examName = value;
            }
        }

        /// <summary>
        /// Not a constructor parameter, so it stays null on a newly built record until it is set.
        /// </summary>
        private string reviewStatus;

        public string ReviewStatus
        {
            get
            {
                return this.reviewStatus;
            }
            set
            {
                this.reviewStatus = value;
            }
        }

        private string remark;

        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                this.remark = value;
            }
        }

        /// <summary>
        /// Takes twelve strings in a fixed order, so swapping two of them, such as score and
        /// totalScore, compiles and stores each in the other's field. ExamSessionId and
        /// ReviewStatus are not parameters.
        /// </summary>
        public DocumentRecord(string recordId, string paperId, string examineeId, string examineeName, string startTime, string endTime, string score, string totalScore, string status, string subjectName, string examName, string remark)
        {
            this.recordId = recordId;
            this.paperId = paperId;
            this.examineeId = examineeId;
            this.examineeName = examineeName;
            this.startTime = startTime;
            this.endTime = endTime;
            this.score = score;
            this.totalScore = totalScore;
            this.status = status;
            this.subjectName = subjectName;
            this.examName = examName;
            this.remark = remark;
        }
        /// <summary>
        /// A public field rather than a property, so it has no accessor logic and starts as null.
        /// Assigning it shares the DataSet reference, so changes made through that DataSet are seen
        /// by every holder of the same reference.
        /// </summary>
        public DataSet Attachments;


        // The values that the pages and the data access read and write by these names.
        private string _UserID;
        /// <summary>
        /// Separate from ExamineeId; the two fields are not linked.
        /// </summary>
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

        private string _RaceListID;
        public string RaceListID
        {
            get
            {
                return this._RaceListID;
            }
            set
            {
                this._RaceListID = value;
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

        /// <summary>
        /// Set only through this property. A record built with the long constructor has SubjectName
        /// filled but SubjectID null.
        /// </summary>
        private string _SubjectID;
        public string SubjectID
        {
            get
            {
                return this._SubjectID;
            }
            set
            {
                this._SubjectID = value;
            }
        }

        private string _TableName;
        public string TableName
        {
            get
            {
                return this._TableName;
            }
            set
            {
                this._TableName = value;
            }
        }

        /// <summary>
        /// One string for all answers. Any separator or format inside it is up to the code that
        /// writes and reads it.
        /// </summary>
        private string _UserAnswers;
        public string UserAnswers
        {
            get
            {
                return this._UserAnswers;
            }
            set
            {
                this._UserAnswers = value;
            }
        }
    }
}
