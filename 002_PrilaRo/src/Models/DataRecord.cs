namespace Models
{
    /// <summary>
    /// The values of one DataRecord as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class DataRecord
    {
        private string _GroupName;
        public string GroupName
        {
            get
            {
                return this._GroupName;
            }
            set
            {
                this._GroupName = value;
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

        private string _StateID;
        public string StateID
        {
            get
            {
                return this._StateID;
            }
            set
            {
                this._StateID = value;
            }
        }

        private string _GroupID;
        public string GroupID
        {
            get
            {
                return this._GroupID;
            }
            set
            {
                this._GroupID = value;
            }
        }

        private string _GroupIDHide;
        public string GroupIDHide
        {
            get
            {
                return this._GroupIDHide;
            }
            set
            {
                this._GroupIDHide = value;
            }
        }

        private string _Memo;
        public string Memo
        {
            get
            {
                return this._Memo;
            }
            set
            {
                this._Memo = value;
            }
        }

        private string _ModuleIDs;
        public string ModuleIDs
        {
            get
            {
                return this._ModuleIDs;
            }
            set
            {
                this._ModuleIDs = value;
            }
        }

        private string _GroupType;
        public string GroupType
        {
            get
            {
                return this._GroupType;
            }
            set
            {
                this._GroupType = value;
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

        private string _UserIDs;
        public string UserIDs
        {
            get
            {
                return this._UserIDs;
            }
            set
            {
                this._UserIDs = value;
            }
        }

        private string _Rank;
        public string Rank
        {
            get
            {
                return this._Rank;
            }
            set
            {
                this._Rank = value;
            }
        }

        private string _RecordID;
        public string RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                this._RecordID = value;
            }
        }

        private string _Segment;
        public string Segment
        {
            get
            {
                return this._Segment;
            }
            set
            {
                this._Segment = value;
            }
        }

        private string _ParentPath;
        public string ParentPath
        {
            get
            {
                return this._ParentPath;
            }
            set
            {
                this._ParentPath = value;
            }
        }

        private string _OriginalID;
        public string OriginalID
        {
            get
            {
                return this._OriginalID;
            }
            set
            {
                this._OriginalID = value;
            }
        }

        private string _ATime;
        public string ATime
        {
            get
            {
                return this._ATime;
            }
            set
            {
                this._ATime = value;
            }
        }
    }
}
