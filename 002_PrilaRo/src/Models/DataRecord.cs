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

        /// <summary>
        /// The same value as GroupID (the group's id): the group page writes that name, DataGateway8 reads this one.
        /// </summary>
        public string RecordID
        {
            get
            {
                return this.GroupID;
            }
            set
            {
                this.GroupID = value;
            }
        }

        /// <summary>
        /// The same value as UserIDs (the group's users): the group page writes that name, DataGateway8 reads this one.
        /// </summary>
        public string Segment
        {
            get
            {
                return this.UserIDs;
            }
            set
            {
                this.UserIDs = value;
            }
        }

        /// <summary>
        /// The same value as ModuleIDs (the group's modules): the group page writes that name, DataGateway8 reads
        /// this one.
        /// </summary>
        public string ParentPath
        {
            get
            {
                return this.ModuleIDs;
            }
            set
            {
                this.ModuleIDs = value;
            }
        }

        /// <summary>
        /// The same value as GroupIDHide (the id the group had): the group page writes that name, DataGateway8
        /// reads this one.
        /// </summary>
        public string OriginalID
        {
            get
            {
                return this.GroupIDHide;
            }
            set
            {
                this.GroupIDHide = value;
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
