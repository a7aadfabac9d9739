namespace Models
{
    /// <summary>
    /// The values of one QueryRequest13 as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class QueryRequest13
    {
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

        private string _BelongQuestionBankId;
        public string BelongQuestionBankId
        {
            get
            {
                return this._BelongQuestionBankId;
            }
            set
            {
                this._BelongQuestionBankId = value;
            }
        }

        private string _QuestionBankId;
        public string QuestionBankId
        {
            get
            {
                return this._QuestionBankId;
            }
            set
            {
                this._QuestionBankId = value;
            }
        }

        private string _OriginalQuestionBankId;
        public string OriginalQuestionBankId
        {
            get
            {
                return this._OriginalQuestionBankId;
            }
            set
            {
                this._OriginalQuestionBankId = value;
            }
        }

        private string _Filter;
        public string Filter
        {
            get
            {
                return this._Filter;
            }
            set
            {
                this._Filter = value;
            }
        }

        private string _QuestionTypeId;
        public string QuestionTypeId
        {
            get
            {
                return this._QuestionTypeId;
            }
            set
            {
                this._QuestionTypeId = value;
            }
        }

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

        private string _KnowledgeId;
        public string KnowledgeId
        {
            get
            {
                return this._KnowledgeId;
            }
            set
            {
                this._KnowledgeId = value;
            }
        }

        private string _DifficultyId;
        public string DifficultyId
        {
            get
            {
                return this._DifficultyId;
            }
            set
            {
                this._DifficultyId = value;
            }
        }

        private string _BankTypes;
        public string BankTypes
        {
            get
            {
                return this._BankTypes;
            }
            set
            {
                this._BankTypes = value;
            }
        }

        private string _QuestionPre;
        public string QuestionPre
        {
            get
            {
                return this._QuestionPre;
            }
            set
            {
                this._QuestionPre = value;
            }
        }
    }
}
