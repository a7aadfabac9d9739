/*
 * Holds one record of four string identifiers, plus DatabaseName, OriginalId and Id. All of them
 * are plain properties that store and return values without checks. The three-argument constructor
 * fills only part of the record; everything else comes from the setters.
 */
namespace Models2
{
    public class RecordInfo
    {
        /// <summary>
        /// 题库挑选试题ID
        /// </summary>
        private string pickId;

        /// <summary>
        /// 所属试题系统ID
        /// </summary>
        private string systemId;

        /// <summary>
        /// 项目ID
        /// </summary>
        private string projectId;

        /// <summary>
        /// 试题ID
        /// </summary>
        private string questionId;

        public RecordInfo()
        {
        }

        /// <summary>
        /// Sets three of the four fields. systemId is not a parameter and stays null until SystemId
        /// is assigned, as do DatabaseName, OriginalId and Id.
        /// </summary>
        public RecordInfo(string pickId, string projectId, string questionId)
        {
            this.pickId = pickId;
            this.projectId = projectId;
            this.questionId = questionId;
        }

        public string PickId
        {
            get { return this.pickId; }
            set { this.pickId = value; }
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

        public string QuestionId
        {
            get { return this.questionId; }
            set { this.questionId = value; }
        }

        // The values that the pages and the data access read and write by these names.
        private string _DatabaseName;
        /// <summary>
        /// Stored and returned unchanged; this class does not use the name for anything.
        /// </summary>
        public string DatabaseName
        {
            get
            {
                return this._DatabaseName;
            }
            set
            {
                this._DatabaseName = value;
            }
        }

        /// <summary>
        /// Independent of Id and PickId; nothing copies one value into another.
        /// </summary>
        private string _OriginalId;
        public string OriginalId
        {
            get
            {
                return this._OriginalId;
            }
            set
            {
                this._OriginalId = value;
            }
        }

        private string _Id;
        public string Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
            }
        }
    }
}
