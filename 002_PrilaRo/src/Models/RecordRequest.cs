namespace Models
{
    /// <summary>
    /// The values of one RecordRequest as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class RecordRequest
    {
        private string _TaskName;
        public string TaskName
        {
            get
            {
                return this._TaskName;
            }
            set
            {
                this._TaskName = value;
            }
        }

        private string _PeriodStart;
        public string PeriodStart
        {
            get
            {
                return this._PeriodStart;
            }
            set
            {
                this._PeriodStart = value;
            }
        }

        private string _PeriodEnd;
        public string PeriodEnd
        {
            get
            {
                return this._PeriodEnd;
            }
            set
            {
                this._PeriodEnd = value;
            }
        }

        private string _BankId;
        public string BankId
        {
            get
            {
                return this._BankId;
            }
            set
            {
                this._BankId = value;
            }
        }

        private string _AllowExamCount;
        public string AllowExamCount
        {
            get
            {
                return this._AllowExamCount;
            }
            set
            {
                this._AllowExamCount = value;
            }
        }

        private string _Title;
        public string Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                this._Title = value;
            }
        }

        private string _PaperId;
        public string PaperId
        {
            get
            {
                return this._PaperId;
            }
            set
            {
                this._PaperId = value;
            }
        }

        private string _TypedPaperID;
        public string TypedPaperID
        {
            get
            {
                return this._TypedPaperID;
            }
            set
            {
                this._TypedPaperID = value;
            }
        }

        private string _TypedBankID;
        public string TypedBankID
        {
            get
            {
                return this._TypedBankID;
            }
            set
            {
                this._TypedBankID = value;
            }
        }

        private string _CostNetMoney;
        public string CostNetMoney
        {
            get
            {
                return this._CostNetMoney;
            }
            set
            {
                this._CostNetMoney = value;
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

        private string _TypedPaperUser;
        public string TypedPaperUser
        {
            get
            {
                return this._TypedPaperUser;
            }
            set
            {
                this._TypedPaperUser = value;
            }
        }

        private string _TypedPaperIDHide;
        public string TypedPaperIDHide
        {
            get
            {
                return this._TypedPaperIDHide;
            }
            set
            {
                this._TypedPaperIDHide = value;
            }
        }
    }
}
