namespace Models2
{
    /// <summary>
    /// The values of one LookupItem as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class LookupItem
    {
        private string _CurrentValue;
        public string CurrentValue
        {
            get
            {
                return this._CurrentValue;
            }
            set
            {
                this._CurrentValue = value;
            }
        }

        private string _PreviousValue;
        public string PreviousValue
        {
            get
            {
                return this._PreviousValue;
            }
            set
            {
                this._PreviousValue = value;
            }
        }

        private string _BankTypeID;
        public string BankTypeID
        {
            get
            {
                return this._BankTypeID;
            }
            set
            {
                this._BankTypeID = value;
            }
        }

        private string _BankName;
        public string BankName
        {
            get
            {
                return this._BankName;
            }
            set
            {
                this._BankName = value;
            }
        }

        private string _OriginalBankTypeID;
        public string OriginalBankTypeID
        {
            get
            {
                return this._OriginalBankTypeID;
            }
            set
            {
                this._OriginalBankTypeID = value;
            }
        }
    }
}
