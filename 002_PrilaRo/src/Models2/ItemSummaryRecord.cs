namespace Models2
{
    /// <summary>
    /// The values of one ItemSummaryRecord as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class ItemSummaryRecord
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

        private string _KeyID;
        public string KeyID
        {
            get
            {
                return this._KeyID;
            }
            set
            {
                this._KeyID = value;
            }
        }

        private string _GetTime;
        public string GetTime
        {
            get
            {
                return this._GetTime;
            }
            set
            {
                this._GetTime = value;
            }
        }

        private string _CreditGet;
        public string CreditGet
        {
            get
            {
                return this._CreditGet;
            }
            set
            {
                this._CreditGet = value;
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

        private string _UpdateType;
        public string UpdateType
        {
            get
            {
                return this._UpdateType;
            }
            set
            {
                this._UpdateType = value;
            }
        }

        private string _UserCreditGetIDHide;
        public string UserCreditGetIDHide
        {
            get
            {
                return this._UserCreditGetIDHide;
            }
            set
            {
                this._UserCreditGetIDHide = value;
            }
        }

        private string _UserCreditGetID;
        public string UserCreditGetID
        {
            get
            {
                return this._UserCreditGetID;
            }
            set
            {
                this._UserCreditGetID = value;
            }
        }
    }
}
