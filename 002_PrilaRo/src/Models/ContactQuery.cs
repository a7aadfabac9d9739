namespace Models
{
    /// <summary>
    /// The values of one ContactQuery as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class ContactQuery
    {
        private string _TeachContentID;
        public string TeachContentID
        {
            get
            {
                return this._TeachContentID;
            }
            set
            {
                this._TeachContentID = value;
            }
        }

        private string _TeachListID;
        public string TeachListID
        {
            get
            {
                return this._TeachListID;
            }
            set
            {
                this._TeachListID = value;
            }
        }

        /// <summary>
        /// The same value as TeachListID: callers spell the name both ways.
        /// </summary>
        public string TeachListId
        {
            get
            {
                return this.TeachListID;
            }
            set
            {
                this.TeachListID = value;
            }
        }

        private string _ContentName;
        public string ContentName
        {
            get
            {
                return this._ContentName;
            }
            set
            {
                this._ContentName = value;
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

        private string _UserId;
        public string UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                this._UserId = value;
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
