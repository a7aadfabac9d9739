namespace Models
{
    /// <summary>
    /// The values of one ContentQuery as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class ContentQuery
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

        private string _PathCode;
        public string PathCode
        {
            get
            {
                return this._PathCode;
            }
            set
            {
                this._PathCode = value;
            }
        }

        private string _ParentCode;
        public string ParentCode
        {
            get
            {
                return this._ParentCode;
            }
            set
            {
                this._ParentCode = value;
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

        private string _Code;
        public string Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                this._Code = value;
            }
        }

        private string _UnitCode;
        public string UnitCode
        {
            get
            {
                return this._UnitCode;
            }
            set
            {
                this._UnitCode = value;
            }
        }

        private string _UnitName;
        public string UnitName
        {
            get
            {
                return this._UnitName;
            }
            set
            {
                this._UnitName = value;
            }
        }

        private string _UnitLevel;
        public string UnitLevel
        {
            get
            {
                return this._UnitLevel;
            }
            set
            {
                this._UnitLevel = value;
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

        private string _KeyValue;
        public string KeyValue
        {
            get
            {
                return this._KeyValue;
            }
            set
            {
                this._KeyValue = value;
            }
        }
    }
}
