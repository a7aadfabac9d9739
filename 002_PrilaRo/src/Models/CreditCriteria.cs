namespace Models
{
    /// <summary>
    /// The values of one CreditCriteria as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class CreditCriteria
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

        private string _OldValue;
        public string OldValue
        {
            get
            {
                return this._OldValue;
            }
            set
            {
                this._OldValue = value;
            }
        }

        private string _NewValue;
        public string NewValue
        {
            get
            {
                return this._NewValue;
            }
            set
            {
                this._NewValue = value;
            }
        }

        private string _Condition;
        public string Condition
        {
            get
            {
                return this._Condition;
            }
            set
            {
                this._Condition = value;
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

        private string _GetTimeEnd;
        public string GetTimeEnd
        {
            get
            {
                return this._GetTimeEnd;
            }
            set
            {
                this._GetTimeEnd = value;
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

        /// <summary>
        /// The same value as GetTime: the credit log page (Log/UserCreditGet) names the start of
        /// its time span so.
        /// </summary>
        public string GetTimeBegin
        {
            get
            {
                return this.GetTime;
            }
            set
            {
                this.GetTime = value;
            }
        }

        /// <summary>
        /// The same value as UpdateType: the credit log page names the credit type so.
        /// </summary>
        public string CreditTypeID
        {
            get
            {
                return this.UpdateType;
            }
            set
            {
                this.UpdateType = value;
            }
        }
    }
}
