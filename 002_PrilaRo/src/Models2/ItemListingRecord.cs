namespace Models2
{
    /// <summary>
    /// The values of one ItemListingRecord as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class ItemListingRecord
    {
        private string _FileBoxId;
        public string FileBoxId
        {
            get
            {
                return this._FileBoxId;
            }
            set
            {
                this._FileBoxId = value;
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

        private string _LinkedFileBoxId;
        public string LinkedFileBoxId
        {
            get
            {
                return this._LinkedFileBoxId;
            }
            set
            {
                this._LinkedFileBoxId = value;
            }
        }

        private string _FileBoxName;
        public string FileBoxName
        {
            get
            {
                return this._FileBoxName;
            }
            set
            {
                this._FileBoxName = value;
            }
        }

        private string _FileBoxCode;
        public string FileBoxCode
        {
            get
            {
                return this._FileBoxCode;
            }
            set
            {
                this._FileBoxCode = value;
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

        private string _OriginalFileBoxId;
        public string OriginalFileBoxId
        {
            get
            {
                return this._OriginalFileBoxId;
            }
            set
            {
                this._OriginalFileBoxId = value;
            }
        }
    }
}
