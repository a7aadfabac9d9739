namespace Models2
{
    /// <summary>
    /// The values of one QueryRequest8 as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class QueryRequest8
    {
        private string _UserLevelID;
        public string UserLevelID
        {
            get
            {
                return this._UserLevelID;
            }
            set
            {
                this._UserLevelID = value;
            }
        }

        private string _UserLevelCode;
        public string UserLevelCode
        {
            get
            {
                return this._UserLevelCode;
            }
            set
            {
                this._UserLevelCode = value;
            }
        }

        private string _UserLevelName;
        public string UserLevelName
        {
            get
            {
                return this._UserLevelName;
            }
            set
            {
                this._UserLevelName = value;
            }
        }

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

        private string _UserLevelIDHide;
        public string UserLevelIDHide
        {
            get
            {
                return this._UserLevelIDHide;
            }
            set
            {
                this._UserLevelIDHide = value;
            }
        }

        private string _ModifyPerson;
        public string ModifyPerson
        {
            get
            {
                return this._ModifyPerson;
            }
            set
            {
                this._ModifyPerson = value;
            }
        }
    }
}
