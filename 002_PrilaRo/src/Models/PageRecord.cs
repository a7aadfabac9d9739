namespace Models
{
    /// <summary>
    /// The values of one PageRecord as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class PageRecord
    {
        /// <summary>
        /// The same value as InterfaceID (the interface's id): the interface page writes this name, the data access
        /// reads that one.
        /// </summary>
        public string ID
        {
            get
            {
                return this.InterfaceID;
            }
            set
            {
                this.InterfaceID = value;
            }
        }

        /// <summary>
        /// The same value as OldInterfaceID (the id the interface had): the interface page writes this name, the
        /// data access reads that one.
        /// </summary>
        public string HideID
        {
            get
            {
                return this.OldInterfaceID;
            }
            set
            {
                this.OldInterfaceID = value;
            }
        }

        private string _InterfaceCode;
        public string InterfaceCode
        {
            get
            {
                return this._InterfaceCode;
            }
            set
            {
                this._InterfaceCode = value;
            }
        }

        private string _InterfaceName;
        public string InterfaceName
        {
            get
            {
                return this._InterfaceName;
            }
            set
            {
                this._InterfaceName = value;
            }
        }

        private string _JudgeExp;
        public string JudgeExp
        {
            get
            {
                return this._JudgeExp;
            }
            set
            {
                this._JudgeExp = value;
            }
        }

        private string _CheckBackUrl;
        public string CheckBackUrl
        {
            get
            {
                return this._CheckBackUrl;
            }
            set
            {
                this._CheckBackUrl = value;
            }
        }

        private string _BackResult;
        public string BackResult
        {
            get
            {
                return this._BackResult;
            }
            set
            {
                this._BackResult = value;
            }
        }

        private string _Encode;
        public string Encode
        {
            get
            {
                return this._Encode;
            }
            set
            {
                this._Encode = value;
            }
        }

        private string _UserCodeValue;
        public string UserCodeValue
        {
            get
            {
                return this._UserCodeValue;
            }
            set
            {
                this._UserCodeValue = value;
            }
        }

        private string _UserNameValue;
        public string UserNameValue
        {
            get
            {
                return this._UserNameValue;
            }
            set
            {
                this._UserNameValue = value;
            }
        }

        private string _NoUserAdd;
        public string NoUserAdd
        {
            get
            {
                return this._NoUserAdd;
            }
            set
            {
                this._NoUserAdd = value;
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

        private string _ToUrl;
        public string ToUrl
        {
            get
            {
                return this._ToUrl;
            }
            set
            {
                this._ToUrl = value;
            }
        }

        private string _InterfaceID;
        public string InterfaceID
        {
            get
            {
                return this._InterfaceID;
            }
            set
            {
                this._InterfaceID = value;
            }
        }

        private string _OldInterfaceID;
        public string OldInterfaceID
        {
            get
            {
                return this._OldInterfaceID;
            }
            set
            {
                this._OldInterfaceID = value;
            }
        }

        private string _CheckFlag;
        public string CheckFlag
        {
            get
            {
                return this._CheckFlag;
            }
            set
            {
                this._CheckFlag = value;
            }
        }

        private string _SignData;
        public string SignData
        {
            get
            {
                return this._SignData;
            }
            set
            {
                this._SignData = value;
            }
        }

        private string _Sign;
        public string Sign
        {
            get
            {
                return this._Sign;
            }
            set
            {
                this._Sign = value;
            }
        }

        private string _UserCode;
        public string UserCode
        {
            get
            {
                return this._UserCode;
            }
            set
            {
                this._UserCode = value;
            }
        }

        private string _UserName;
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                this._UserName = value;
            }
        }
    }
}
