namespace Models2
{
    /// <summary>
    /// The values of one RequestParts as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class RequestParts
    {
        private string _ParentId;
        public string ParentId
        {
            get
            {
                return this._ParentId;
            }
            set
            {
                this._ParentId = value;
            }
        }

        private string _TypeId;
        public string TypeId
        {
            get
            {
                return this._TypeId;
            }
            set
            {
                this._TypeId = value;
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

        private string _RemovedUserIds;
        public string RemovedUserIds
        {
            get
            {
                return this._RemovedUserIds;
            }
            set
            {
                this._RemovedUserIds = value;
            }
        }

        private string _UserIds;
        public string UserIds
        {
            get
            {
                return this._UserIds;
            }
            set
            {
                this._UserIds = value;
            }
        }

        private string _EditTime;
        public string EditTime
        {
            get
            {
                return this._EditTime;
            }
            set
            {
                this._EditTime = value;
            }
        }

        private string _OriginalTypeId;
        public string OriginalTypeId
        {
            get
            {
                return this._OriginalTypeId;
            }
            set
            {
                this._OriginalTypeId = value;
            }
        }

        private string _TypeName;
        public string TypeName
        {
            get
            {
                return this._TypeName;
            }
            set
            {
                this._TypeName = value;
            }
        }

        private string _ParentIdEquals;
        public string ParentIdEquals
        {
            get
            {
                return this._ParentIdEquals;
            }
            set
            {
                this._ParentIdEquals = value;
            }
        }
    }
}
