namespace Models2
{
    /// <summary>
    /// The values of one ItemPageRecord as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class ItemPageRecord
    {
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

        private string _LoginTimeStart;
        public string LoginTimeStart
        {
            get
            {
                return this._LoginTimeStart;
            }
            set
            {
                this._LoginTimeStart = value;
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

        private string _LoginIp;
        public string LoginIp
        {
            get
            {
                return this._LoginIp;
            }
            set
            {
                this._LoginIp = value;
            }
        }
    }
}
