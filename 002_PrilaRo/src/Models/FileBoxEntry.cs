namespace Models
{
    /// <summary>
    /// The values of one FileBoxEntry as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class FileBoxEntry
    {
        private string _SNE_FileBoxName;
        public string SNE_FileBoxName
        {
            get
            {
                return this._SNE_FileBoxName;
            }
            set
            {
                this._SNE_FileBoxName = value;
            }
        }

        private string _SNE_FileBoxCode;
        public string SNE_FileBoxCode
        {
            get
            {
                return this._SNE_FileBoxCode;
            }
            set
            {
                this._SNE_FileBoxCode = value;
            }
        }

        private string _SNE_FileBoxParentID;
        public string SNE_FileBoxParentID
        {
            get
            {
                return this._SNE_FileBoxParentID;
            }
            set
            {
                this._SNE_FileBoxParentID = value;
            }
        }

        private string _SNE_SortNum;
        public string SNE_SortNum
        {
            get
            {
                return this._SNE_SortNum;
            }
            set
            {
                this._SNE_SortNum = value;
            }
        }

        private string _SNE_OldFileBoxID;
        public string SNE_OldFileBoxID
        {
            get
            {
                return this._SNE_OldFileBoxID;
            }
            set
            {
                this._SNE_OldFileBoxID = value;
            }
        }

        private string _SNE_FileBoxEditUser;
        public string SNE_FileBoxEditUser
        {
            get
            {
                return this._SNE_FileBoxEditUser;
            }
            set
            {
                this._SNE_FileBoxEditUser = value;
            }
        }

        private string _SNE_FileBoxViewUser;
        public string SNE_FileBoxViewUser
        {
            get
            {
                return this._SNE_FileBoxViewUser;
            }
            set
            {
                this._SNE_FileBoxViewUser = value;
            }
        }

        private string _SNE_FileBoxID;
        public string SNE_FileBoxID
        {
            get
            {
                return this._SNE_FileBoxID;
            }
            set
            {
                this._SNE_FileBoxID = value;
            }
        }

        private string _SNE_FileBoxIDSuffix;
        public string SNE_FileBoxIDSuffix
        {
            get
            {
                return this._SNE_FileBoxIDSuffix;
            }
            set
            {
                this._SNE_FileBoxIDSuffix = value;
            }
        }

        private string _SNE_SortParentID;
        public string SNE_SortParentID
        {
            get
            {
                return this._SNE_SortParentID;
            }
            set
            {
                this._SNE_SortParentID = value;
            }
        }
    }
}
