namespace Models2
{
    /// <summary>
    /// The values of one DataRequest as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class DataRequest
    {
        private string _QuestionTypeID;
        public string QuestionTypeID
        {
            get
            {
                return this._QuestionTypeID;
            }
            set
            {
                this._QuestionTypeID = value;
            }
        }

        private string _QuestionTypeName;
        public string QuestionTypeName
        {
            get
            {
                return this._QuestionTypeName;
            }
            set
            {
                this._QuestionTypeName = value;
            }
        }

        private string _QuestionTypeSufix;
        public string QuestionTypeSufix
        {
            get
            {
                return this._QuestionTypeSufix;
            }
            set
            {
                this._QuestionTypeSufix = value;
            }
        }

        private string _QuestionTypeMemo;
        public string QuestionTypeMemo
        {
            get
            {
                return this._QuestionTypeMemo;
            }
            set
            {
                this._QuestionTypeMemo = value;
            }
        }

        private string _QuestionTypeIDHide;
        public string QuestionTypeIDHide
        {
            get
            {
                return this._QuestionTypeIDHide;
            }
            set
            {
                this._QuestionTypeIDHide = value;
            }
        }

        private string _strQuestionTypeID;
        public string strQuestionTypeID
        {
            get
            {
                return this._strQuestionTypeID;
            }
            set
            {
                this._strQuestionTypeID = value;
            }
        }

        private string _strQuestionTypeIDHide;
        public string strQuestionTypeIDHide
        {
            get
            {
                return this._strQuestionTypeIDHide;
            }
            set
            {
                this._strQuestionTypeIDHide = value;
            }
        }

        private string _strQuestionTypeMemo;
        public string strQuestionTypeMemo
        {
            get
            {
                return this._strQuestionTypeMemo;
            }
            set
            {
                this._strQuestionTypeMemo = value;
            }
        }
    }
}
