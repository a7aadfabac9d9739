namespace Models2
{
    /// <summary>
    /// The values of one NameQuery as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class NameQuery
    {
        private string _DifficultyID;
        public string DifficultyID
        {
            get
            {
                return this._DifficultyID;
            }
            set
            {
                this._DifficultyID = value;
            }
        }

        private string _DifficultyName;
        public string DifficultyName
        {
            get
            {
                return this._DifficultyName;
            }
            set
            {
                this._DifficultyName = value;
            }
        }

        private string _DifficultyIDHide;
        public string DifficultyIDHide
        {
            get
            {
                return this._DifficultyIDHide;
            }
            set
            {
                this._DifficultyIDHide = value;
            }
        }

        private string _OldName;
        public string OldName
        {
            get
            {
                return this._OldName;
            }
            set
            {
                this._OldName = value;
            }
        }

        private string _NewName;
        public string NewName
        {
            get
            {
                return this._NewName;
            }
            set
            {
                this._NewName = value;
            }
        }

        private string _Id;
        public string Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
            }
        }

        private string _Name;
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
            }
        }
    }
}
