namespace Models2
{
    /// <summary>
    /// The values of one EndpointConfig as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class EndpointConfig
    {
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

        /// <summary>
        /// The same value as InterfaceID: callers spell the name both ways.
        /// </summary>
        public string InterfaceId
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

        private string _OriginalInterfaceID;
        public string OriginalInterfaceID
        {
            get
            {
                return this._OriginalInterfaceID;
            }
            set
            {
                this._OriginalInterfaceID = value;
            }
        }

        /// <summary>
        /// The same value as OriginalInterfaceID: callers spell the name both ways.
        /// </summary>
        public string OriginalInterfaceId
        {
            get
            {
                return this.OriginalInterfaceID;
            }
            set
            {
                this.OriginalInterfaceID = value;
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

        private string _CheckKey;
        public string CheckKey
        {
            get
            {
                return this._CheckKey;
            }
            set
            {
                this._CheckKey = value;
            }
        }

        private string _VerifyUrl;
        public string VerifyUrl
        {
            get
            {
                return this._VerifyUrl;
            }
            set
            {
                this._VerifyUrl = value;
            }
        }

        private string _Encoding;
        public string Encoding
        {
            get
            {
                return this._Encoding;
            }
            set
            {
                this._Encoding = value;
            }
        }

        private string _VerifyValue;
        public string VerifyValue
        {
            get
            {
                return this._VerifyValue;
            }
            set
            {
                this._VerifyValue = value;
            }
        }

        private string _UserCodeKey;
        public string UserCodeKey
        {
            get
            {
                return this._UserCodeKey;
            }
            set
            {
                this._UserCodeKey = value;
            }
        }

        private string _UserNameKey;
        public string UserNameKey
        {
            get
            {
                return this._UserNameKey;
            }
            set
            {
                this._UserNameKey = value;
            }
        }

        private string _AllowAdd;
        public string AllowAdd
        {
            get
            {
                return this._AllowAdd;
            }
            set
            {
                this._AllowAdd = value;
            }
        }
    }
}
