namespace Models2
{
    /// <summary>
    /// The values of one CommandRequest as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class CommandRequest
    {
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

        /// <summary>
        /// The same value as StateID: callers spell the name both ways.
        /// </summary>
        public string StateId
        {
            get
            {
                return this.StateID;
            }
            set
            {
                this.StateID = value;
            }
        }

        private string _StateCode;
        public string StateCode
        {
            get
            {
                return this._StateCode;
            }
            set
            {
                this._StateCode = value;
            }
        }

        private string _StateName;
        public string StateName
        {
            get
            {
                return this._StateName;
            }
            set
            {
                this._StateName = value;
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

        private string _StateIDHide;
        public string StateIDHide
        {
            get
            {
                return this._StateIDHide;
            }
            set
            {
                this._StateIDHide = value;
            }
        }

        private string _OriginalSortNum;
        public string OriginalSortNum
        {
            get
            {
                return this._OriginalSortNum;
            }
            set
            {
                this._OriginalSortNum = value;
            }
        }

        private string _strStateIDHide;
        public string strStateIDHide
        {
            get
            {
                return this._strStateIDHide;
            }
            set
            {
                this._strStateIDHide = value;
            }
        }

        /// <summary>
        /// The same value as StateCode: the State page sets the searched code by this name, and
        /// DatabaseGateway6 searches by StateCode.
        /// </summary>
        public string strStateCodeSearch
        {
            get
            {
                return this.StateCode;
            }
            set
            {
                this.StateCode = value;
            }
        }
    }
}
