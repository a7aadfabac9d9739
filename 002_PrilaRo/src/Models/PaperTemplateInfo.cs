namespace Models
{
    /// <summary>
    /// The values of one PaperTemplateInfo as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class PaperTemplateInfo
    {
        private string _Total;
        public string Total
        {
            get
            {
                return this._Total;
            }
            set
            {
                this._Total = value;
            }
        }

        private string _StrucTotal;
        public string StrucTotal
        {
            get
            {
                return this._StrucTotal;
            }
            set
            {
                this._StrucTotal = value;
            }
        }

        private string _Condition;
        public string Condition
        {
            get
            {
                return this._Condition;
            }
            set
            {
                this._Condition = value;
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

        private string _PaperScoreEnd;
        public string PaperScoreEnd
        {
            get
            {
                return this._PaperScoreEnd;
            }
            set
            {
                this._PaperScoreEnd = value;
            }
        }

        private string _PaperTemplateID;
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

        private string _SelfProperties;
        public string SelfProperties
        {
            get
            {
                return this._SelfProperties;
            }
            set
            {
                this._SelfProperties = value;
            }
        }

        private string _CustomScores;
        public string CustomScores
        {
            get
            {
                return this._CustomScores;
            }
            set
            {
                this._CustomScores = value;
            }
        }

        private string _QuestionTypeIDList;
        public string QuestionTypeIDList
        {
            get
            {
                return this._QuestionTypeIDList;
            }
            set
            {
                this._QuestionTypeIDList = value;
            }
        }

        private string _QuestionsCountList;
        public string QuestionsCountList
        {
            get
            {
                return this._QuestionsCountList;
            }
            set
            {
                this._QuestionsCountList = value;
            }
        }

        private string _QuestionsScoreList;
        public string QuestionsScoreList
        {
            get
            {
                return this._QuestionsScoreList;
            }
            set
            {
                this._QuestionsScoreList = value;
            }
        }

        private string _WrongList;
        public string WrongList
        {
            get
            {
                return this._WrongList;
            }
            set
            {
                this._WrongList = value;
            }
        }

        private string _EmptyList;
        public string EmptyList
        {
            get
            {
                return this._EmptyList;
            }
            set
            {
                this._EmptyList = value;
            }
        }

        private string _SettingText;
        public string SettingText
        {
            get
            {
                return this._SettingText;
            }
            set
            {
                this._SettingText = value;
            }
        }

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

        /// <summary>
        /// The same value as QuestionTypeIDList (the template's question types): the template page writes that
        /// name, the data access reads this one.
        /// </summary>
        public string QuestionTypes
        {
            get
            {
                return this.QuestionTypeIDList;
            }
            set
            {
                this.QuestionTypeIDList = value;
            }
        }

        /// <summary>
        /// The same value as QuestionsCountList (the count of questions of each type): the template page writes
        /// that name, the data access reads this one.
        /// </summary>
        public string QuestionNum
        {
            get
            {
                return this.QuestionsCountList;
            }
            set
            {
                this.QuestionsCountList = value;
            }
        }

        /// <summary>
        /// The same value as QuestionsScoreList (the score of each type's questions): the template page writes
        /// that name, the data access reads this one.
        /// </summary>
        public string TypeScores
        {
            get
            {
                return this.QuestionsScoreList;
            }
            set
            {
                this.QuestionsScoreList = value;
            }
        }

        /// <summary>
        /// The same value as SettingText (the question rows' memos, with the settings after them): the template
        /// page writes that name, the data access reads this one.
        /// </summary>
        public string TypeMemos
        {
            get
            {
                return this.SettingText;
            }
            set
            {
                this.SettingText = value;
            }
        }

        /// <summary>
        /// The same value as CustomScores: the template page writes that name, the data access reads this one.
        /// </summary>
        public string EnableCustomScores
        {
            get
            {
                return this.CustomScores;
            }
            set
            {
                this.CustomScores = value;
            }
        }

        /// <summary>
        /// The same value as SelfProperties: the template page writes that name, the data access reads this one.
        /// </summary>
        public string CustomProperties
        {
            get
            {
                return this.SelfProperties;
            }
            set
            {
                this.SelfProperties = value;
            }
        }

        /// <summary>
        /// The same value as WrongList (the score of a wrong answer of each type): the template page writes that
        /// name, the data access reads this one.
        /// </summary>
        public string WrongScores
        {
            get
            {
                return this.WrongList;
            }
            set
            {
                this.WrongList = value;
            }
        }

        /// <summary>
        /// The same value as EmptyList (the score of an empty answer of each type): the template page writes that
        /// name, the data access reads this one.
        /// </summary>
        public string EmptyScores
        {
            get
            {
                return this.EmptyList;
            }
            set
            {
                this.EmptyList = value;
            }
        }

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
