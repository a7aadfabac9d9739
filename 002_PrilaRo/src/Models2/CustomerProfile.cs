/*
 * Carries paper, examinee, question, chapter and subject values as plain strings. An instance is
 * filled through the six-argument constructor or property by property, then read back by name.
 * Every accessor returns exactly what was last stored, so null, empty or malformed text passes
 * through untouched, and any parsing or validation is left to the caller. Fields the constructor
 * does not take start as null. Equals is not overridden, so instances compare by reference.
 */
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
    public class CustomerProfile
    {



        /// <summary>
        /// Leaves all twenty-two fields null, so a caller using this constructor must set each
        /// value it later reads.
        /// </summary>
        public CustomerProfile()
        {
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

        /// <summary>
        /// Held as text, not a number. A caller that needs arithmetic must parse it, and a value
        /// such as "" or "ten" fails only at that parse, not here.
        /// </summary>
        private string questionCount;

        public string QuestionCount
        {
            get
            {
                return this.questionCount;
            }
            set
            {
                this.questionCount = value;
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

        private string questionType;

        public string QuestionType
        {
            get
            {
                return this.questionType;
            }
            set
            {
                this.questionType = value;
            }
        }

        private string difficulty;

        public string Difficulty
        {
            get
            {
                return this.difficulty;
            }
            set
            {
                this.difficulty = value;
            }
        }

        /// <summary>
        /// Also stored as text. Whether "90.5" or "90,5" parses depends on the culture the caller
        /// parses with; this class accepts both unchanged.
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

        private string note;

        public string Note
        {
            get
            {
                return this.note;
            }
            set
            {
                this.note = value;
            }
        }

        private string chapterId;

        public string ChapterId
        {
            get
            {
                return this.chapterId;
            }
            set
            {
                this.chapterId = value;
            }
        }

        private string knowledgePoint;

        public string KnowledgePoint
        {
            get
            {
                return this.knowledgePoint;
            }
            set
            {
                this.knowledgePoint = value;
            }
        }

        /// <summary>
        /// Comparing this string directly goes character by character, so "10" orders before "9".
        /// Parse it first to sort by number.
        /// </summary>
        private string orderIndex;

        public string OrderIndex
        {
            get
            {
                return this.orderIndex;
            }
            set
            {
                this.orderIndex = value;
            }
        }

        /// <summary>
        /// Fills six of the twenty-two fields. QuestionCount, ChapterId, KnowledgePoint and
        /// OrderIndex stay null, as does every property declared below this constructor. Because
        /// all six parameters are strings, swapping two arguments still compiles and stores the
        /// values in the wrong fields.
        /// </summary>
        public CustomerProfile(string paperId, string examineeId, string questionType, string difficulty, string score, string note)
        {
            this.paperId = paperId;
            this.examineeId = examineeId;
            this.questionType = questionType;
            this.difficulty = difficulty;
            this.score = score;
            this.note = note;
        }


        // The values that the pages and the data access read and write by these names.
        private string _SubjectId;
        public string SubjectId
        {
            get
            {
                return this._SubjectId;
            }
            set
            {
                this._SubjectId = value;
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

        private string _SubjectName;
        public string SubjectName
        {
            get
            {
                return this._SubjectName;
            }
            set
            {
                this._SubjectName = value;
            }
        }

        /// <summary>
        /// EditTime and InTime are text, so no format or time zone is enforced. Comparing two of
        /// them as strings orders them correctly only when both use the same fixed-width format.
        /// </summary>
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

        /// <summary>
        /// Independent of OrderIndex. Setting one leaves the other unchanged, so the two can
        /// disagree.
        /// </summary>
        private string _SortNum;
        public string SortNum
        {
            get
            {
                return this._SortNum;
            }
            set
            {
                this._SortNum = value;
            }
        }

        /// <summary>
        /// Has its own field and is not tied to SubjectId. Assigning SubjectId leaves this null
        /// unless it is set too.
        /// </summary>
        private string _SubjectIdHide;
        public string SubjectIdHide
        {
            get
            {
                return this._SubjectIdHide;
            }
            set
            {
                this._SubjectIdHide = value;
            }
        }

        private string _OrganizationId;
        public string OrganizationId
        {
            get
            {
                return this._OrganizationId;
            }
            set
            {
                this._OrganizationId = value;
            }
        }

        /// <summary>
        /// A single string even though the name is plural. Any list format inside it is neither
        /// split nor checked here, so the reader must parse it the same way the writer joined it.
        /// </summary>
        private string _AssignedUserIds;
        public string AssignedUserIds
        {
            get
            {
                return this._AssignedUserIds;
            }
            set
            {
                this._AssignedUserIds = value;
            }
        }

        /// <summary>
        /// SubjectUserIds and EditableUserIds are likewise single unparsed strings, kept apart from
        /// AssignedUserIds and from each other.
        /// </summary>
        private string _SubjectUserIds;
        public string SubjectUserIds
        {
            get
            {
                return this._SubjectUserIds;
            }
            set
            {
                this._SubjectUserIds = value;
            }
        }

        private string _EditableUserIds;
        public string EditableUserIds
        {
            get
            {
                return this._EditableUserIds;
            }
            set
            {
                this._EditableUserIds = value;
            }
        }

        /// <summary>
        /// Kept apart from SubjectId so that an old id and a new id can travel in one object.
        /// Nothing here keeps the two in step.
        /// </summary>
        private string _OriginalSubjectId;
        public string OriginalSubjectId
        {
            get
            {
                return this._OriginalSubjectId;
            }
            set
            {
                this._OriginalSubjectId = value;
            }
        }
    }
}
