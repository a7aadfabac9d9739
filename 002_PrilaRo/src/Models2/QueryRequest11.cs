namespace Models2
{
    /// <summary>
    /// The values of one QueryRequest11 as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class QueryRequest11
    {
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

        private string _Questions;
        public string Questions
        {
            get
            {
                return this._Questions;
            }
            set
            {
                this._Questions = value;
            }
        }

        private string _QuestionCorrects;
        public string QuestionCorrects
        {
            get
            {
                return this._QuestionCorrects;
            }
            set
            {
                this._QuestionCorrects = value;
            }
        }

        private string _ExamUserPaperIdHide;
        public string ExamUserPaperIdHide
        {
            get
            {
                return this._ExamUserPaperIdHide;
            }
            set
            {
                this._ExamUserPaperIdHide = value;
            }
        }

        private string _ExamUserPaperId;
        public string ExamUserPaperId
        {
            get
            {
                return this._ExamUserPaperId;
            }
            set
            {
                this._ExamUserPaperId = value;
            }
        }

        private string _SourceKey;
        public string SourceKey
        {
            get
            {
                return this._SourceKey;
            }
            set
            {
                this._SourceKey = value;
            }
        }

        private string _TargetKey;
        public string TargetKey
        {
            get
            {
                return this._TargetKey;
            }
            set
            {
                this._TargetKey = value;
            }
        }
    }
}
