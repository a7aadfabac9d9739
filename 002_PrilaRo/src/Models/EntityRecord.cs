namespace Models
{
    /// <summary>
    /// The values of one EntityRecord as its callers read and write them. Models2.EntityRecord
    /// derives from it, so the records that the Models2 data access loads serve the Models callers.
    /// Every property only reads or writes its field, so null and empty are stored as given.
    /// </summary>
    public class EntityRecord
    {
        private string _ExamUserId;
        public string ExamUserId
        {
            get
            {
                return this._ExamUserId;
            }
            set
            {
                this._ExamUserId = value;
            }
        }

        private string _Content;
        public string Content
        {
            get
            {
                return this._Content;
            }
            set
            {
                this._Content = value;
            }
        }

        private string _TimeCount;
        public string TimeCount
        {
            get
            {
                return this._TimeCount;
            }
            set
            {
                this._TimeCount = value;
            }
        }

        private string _WordCount;
        public string WordCount
        {
            get
            {
                return this._WordCount;
            }
            set
            {
                this._WordCount = value;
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

        private string _BankTypeId;
        public string BankTypeId
        {
            get
            {
                return this._BankTypeId;
            }
            set
            {
                this._BankTypeId = value;
            }
        }

        private string _EditTime;
        public string EditTime
        {
            get
            {
                return this._EditTime;
            }
            set
            {
                this._EditTime = value;
            }
        }

        private string _InTime;
        public string InTime
        {
            get
            {
                return this._InTime;
            }
            set
            {
                this._InTime = value;
            }
        }

        private string _TypedBankIdHide;
        public string TypedBankIdHide
        {
            get
            {
                return this._TypedBankIdHide;
            }
            set
            {
                this._TypedBankIdHide = value;
            }
        }

        private string _TypedBankId;
        public string TypedBankId
        {
            get
            {
                return this._TypedBankId;
            }
            set
            {
                this._TypedBankId = value;
            }
        }
    }
}
