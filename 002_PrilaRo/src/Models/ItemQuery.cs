namespace Models
{
    /// <summary>
    /// The values of one ItemQuery as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class ItemQuery
    {
        private string _TeachTypeID;
        public string TeachTypeID
        {
            get
            {
                return this._TeachTypeID;
            }
            set
            {
                this._TeachTypeID = value;
            }
        }

        /// <summary>
        /// The same value as TeachTypeID: callers spell the name both ways.
        /// </summary>
        public string TeachTypeId
        {
            get
            {
                return this.TeachTypeID;
            }
            set
            {
                this.TeachTypeID = value;
            }
        }

        private string _TeachTypeIDHide;
        public string TeachTypeIDHide
        {
            get
            {
                return this._TeachTypeIDHide;
            }
            set
            {
                this._TeachTypeIDHide = value;
            }
        }

        private string _UnionTeachTypeID;
        public string UnionTeachTypeID
        {
            get
            {
                return this._UnionTeachTypeID;
            }
            set
            {
                this._UnionTeachTypeID = value;
            }
        }

        private string _TeachTypeName;
        public string TeachTypeName
        {
            get
            {
                return this._TeachTypeName;
            }
            set
            {
                this._TeachTypeName = value;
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

        private string _UnionUserID;
        public string UnionUserID
        {
            get
            {
                return this._UnionUserID;
            }
            set
            {
                this._UnionUserID = value;
            }
        }

        private string _UnionViewUserID;
        public string UnionViewUserID
        {
            get
            {
                return this._UnionViewUserID;
            }
            set
            {
                this._UnionViewUserID = value;
            }
        }

        private string _LocalTeachTypeID;
        public string LocalTeachTypeID
        {
            get
            {
                return this._LocalTeachTypeID;
            }
            set
            {
                this._LocalTeachTypeID = value;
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
