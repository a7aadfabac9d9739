namespace Models
{
    /// <summary>
    /// The values of one AnswerSheet as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class AnswerSheet
    {
        private string _ExamUserId;
        public string ExamUserId
        {
            get
            {
                return this._ExamUserId;
            }
            set
            {
                this._ExamUserId = value;
            }
        }

        private string _SelectedTypes;
        public string SelectedTypes
        {
            get
            {
                return this._SelectedTypes;
            }
            set
            {
                this._SelectedTypes = value;
            }
        }

        private string _State;
        public string State
        {
            get
            {
                return this._State;
            }
            set
            {
                this._State = value;
            }
        }

        private string _AnswerData;
        public string AnswerData
        {
            get
            {
                return this._AnswerData;
            }
            set
            {
                this._AnswerData = value;
            }
        }

        private string _ItemScores;
        public string ItemScores
        {
            get
            {
                return this._ItemScores;
            }
            set
            {
                this._ItemScores = value;
            }
        }

        private string _Answers;
        public string Answers
        {
            get
            {
                return this._Answers;
            }
            set
            {
                this._Answers = value;
            }
        }
    }
}
