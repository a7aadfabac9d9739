namespace Models2
{
    /// <summary>
    /// The values of one LoginCriteria as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class LoginCriteria
    {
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

        private string _LoginTime;
        public string LoginTime
        {
            get
            {
                return this._LoginTime;
            }
            set
            {
                this._LoginTime = value;
            }
        }

        private string _LoginIP;
        public string LoginIP
        {
            get
            {
                return this._LoginIP;
            }
            set
            {
                this._LoginIP = value;
            }
        }

        private string _Memo;
        public string Memo
        {
            get
            {
                return this._Memo;
            }
            set
            {
                this._Memo = value;
            }
        }

        private string _UserLoginIDHide;
        public string UserLoginIDHide
        {
            get
            {
                return this._UserLoginIDHide;
            }
            set
            {
                this._UserLoginIDHide = value;
            }
        }

        private string _UserLoginID;
        public string UserLoginID
        {
            get
            {
                return this._UserLoginID;
            }
            set
            {
                this._UserLoginID = value;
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

        private string _LoginTimeBegin;
        public string LoginTimeBegin
        {
            get
            {
                return this._LoginTimeBegin;
            }
            set
            {
                this._LoginTimeBegin = value;
            }
        }

        private string _LoginTimeEnd;
        public string LoginTimeEnd
        {
            get
            {
                return this._LoginTimeEnd;
            }
            set
            {
                this._LoginTimeEnd = value;
            }
        }
    }
}
