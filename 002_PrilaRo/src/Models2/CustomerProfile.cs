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
    /// <summary>
    /// One entry of a drawn question set for an examinee and paper, described by type, difficulty,
    /// chapter and knowledge point. All fields are strings.
    /// </summary>
    public class CustomerProfile
    {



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
        /// QuestionCount is text. Parse it before using it as a count or loop bound; null or empty
        /// text makes int.Parse throw.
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
        /// OrderIndex is text, so sorting on it as a string puts "10" before "2". Parse it before
        /// ordering.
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
        /// Leaves QuestionCount, ChapterId, KnowledgePoint and OrderIndex null. Set them through
        /// their properties when they are needed.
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

    }
}
