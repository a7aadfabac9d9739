namespace Models2
{
    /// <summary>
    /// The values of one TokenRecord as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class TokenRecord
    {
        private string _Key;
        public string Key
        {
            get
            {
                return this._Key;
            }
            set
            {
                this._Key = value;
            }
        }

        private string _ExamStateID;
        public string ExamStateID
        {
            get
            {
                return this._ExamStateID;
            }
            set
            {
                this._ExamStateID = value;
            }
        }

        private string _ExamStateName;
        public string ExamStateName
        {
            get
            {
                return this._ExamStateName;
            }
            set
            {
                this._ExamStateName = value;
            }
        }

        private string _ExamStateIDHide;
        public string ExamStateIDHide
        {
            get
            {
                return this._ExamStateIDHide;
            }
            set
            {
                this._ExamStateIDHide = value;
            }
        }

        private string _OldStateID;
        public string OldStateID
        {
            get
            {
                return this._OldStateID;
            }
            set
            {
                this._OldStateID = value;
            }
        }
    }
}
