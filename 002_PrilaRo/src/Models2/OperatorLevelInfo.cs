namespace Models2
{
    /// <summary>
    /// The values of one OperatorLevelInfo as its callers read and write them. Every property only reads or
    /// writes its field (ID, LevelId, PreviousId and CurrentId those of the properties they name), so null and empty
    /// are stored as given.
    /// </summary>
    public class OperatorLevelInfo
    {
        private string _OperatorLevelID;
        public string OperatorLevelID
        {
            get
            {
                return this._OperatorLevelID;
            }
            set
            {
                this._OperatorLevelID = value;
            }
        }

        private string _OperatorLevelCode;
        public string OperatorLevelCode
        {
            get
            {
                return this._OperatorLevelCode;
            }
            set
            {
                this._OperatorLevelCode = value;
            }
        }

        private string _OperatorLevelName;
        public string OperatorLevelName
        {
            get
            {
                return this._OperatorLevelName;
            }
            set
            {
                this._OperatorLevelName = value;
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

        private string _OperatorLevelIDHide;
        public string OperatorLevelIDHide
        {
            get
            {
                return this._OperatorLevelIDHide;
            }
            set
            {
                this._OperatorLevelIDHide = value;
            }
        }

        /// <summary>The same value as OperatorLevelID: DatabaseService gives a new level its next id under this name.</summary>
        public string LevelId
        {
            get
            {
                return this.OperatorLevelID;
            }
            set
            {
                this.OperatorLevelID = value;
            }
        }

        /// <summary>
        /// The same value as OperatorLevelIDHide (the id the level had): DatabaseService reads this name to move
        /// the level's users when its id changed.
        /// </summary>
        public string PreviousId
        {
            get
            {
                return this.OperatorLevelIDHide;
            }
            set
            {
                this.OperatorLevelIDHide = value;
            }
        }

        /// <summary>The same value as OperatorLevelID, read by DatabaseService under this name.</summary>
        public string CurrentId
        {
            get
            {
                return this.OperatorLevelID;
            }
            set
            {
                this.OperatorLevelID = value;
            }
        }

        /// <summary>
        /// The same value as OperatorLevelIDHide (the id the level had): the operator level page writes this name,
        /// DatabaseService reads that one.
        /// </summary>
        public string ID
        {
            get
            {
                return this.OperatorLevelIDHide;
            }
            set
            {
                this.OperatorLevelIDHide = value;
            }
        }
    }
}
