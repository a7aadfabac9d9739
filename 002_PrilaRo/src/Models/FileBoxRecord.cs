namespace Models
{
    /// <summary>
    /// The values of one FileBoxRecord as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class FileBoxRecord
    {
        private string _FileBoxID;
        public string FileBoxID
        {
            get
            {
                return this._FileBoxID;
            }
            set
            {
                this._FileBoxID = value;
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

        private string _UserID;
        public string UserID
        {
            get
            {
                return this._UserID;
            }
            set
            {
                this._UserID = value;
            }
        }

        private string _ParentFileBoxID;
        public string ParentFileBoxID
        {
            get
            {
                return this._ParentFileBoxID;
            }
            set
            {
                this._ParentFileBoxID = value;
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

        private string _FileBoxIDHide;
        public string FileBoxIDHide
        {
            get
            {
                return this._FileBoxIDHide;
            }
            set
            {
                this._FileBoxIDHide = value;
            }
        }
    }
}
