/*
 * Holds one record as string properties: a key, a tag, an owner key, five numbered text slots and
 * two extras, plus eleven named values. Each property has its own field and none is computed from
 * another, so similar names such as Credit and CreditGet, or TypedPaperID and HiddenTypedPaperID,
 * never share storage. Amounts, counts and periods are all kept as strings with no parsing or
 * range checks, and unassigned values stay null.
 */
namespace Models2
{
    public class TextSet
    {
        public TextSet()
        {
        }

        /// <summary>
        /// Arguments run key, ownerKey, text1, extra1, extra2, text2, so the extras come before
        /// text2; Text3 to Text5 and tag are not set here.
        /// </summary>
        public TextSet(string key, string ownerKey, string text1, string extra1, string extra2, string text2)
        {
            this.key = key;
            this.ownerKey = ownerKey;
            this.text1 = text1;
            this.extra1 = extra1;
            this.extra2 = extra2;
            this.text2 = text2;
        }

        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        public string Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        public string OwnerKey
        {
            get { return ownerKey; }
            set { ownerKey = value; }
        }

        public string Text1
        {
            get { return text1; }
            set { text1 = value; }
        }

        public string Extra1
        {
            get { return extra1; }
            set { extra1 = value; }
        }

        public string Extra2
        {
            get { return extra2; }
            set { extra2 = value; }
        }

        public string Text2
        {
            get { return text2; }
            set { text2 = value; }
        }

        /// <summary>
        /// Text3 to Text5 can only be filled through their setters.
        /// </summary>
        public string Text3
        {
            get { return text3; }
            set { text3 = value; }
        }

        public string Text4
        {
            get { return text4; }
            set { text4 = value; }
        }

        public string Text5
        {
            get { return text5; }
            set { text5 = value; }
        }

        private string key;

        private string tag;

        private string ownerKey;

        private string text1;

        private string extra1;

        private string extra2;

        private string text2;

        private string text3;

        private string text4;

        private string text5;

        // The values that the pages and the data access read and write by these names.
        private string _Credit;
        /// <summary>
        /// Kept as text; no number format is required.
        /// </summary>
        public string Credit
        {
            get
            {
                return this._Credit;
            }
            set
            {
                this._Credit = value;
            }
        }

        private string _PeriodStart;
        /// <summary>
        /// PeriodStart and PeriodEnd are plain strings, so nothing here checks their order or date
        /// format.
        /// </summary>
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

        private string _AllowExamCount;
        /// <summary>
        /// Held as text: "3", "0" or "-1" are all stored unchanged, as no parse or range check is
        /// made.
        /// </summary>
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

        private string _ExamFee;
        /// <summary>
        /// ExamFee and CostNetMoney are independent strings; neither is computed from the other.
        /// </summary>
        public string ExamFee
        {
            get
            {
                return this._ExamFee;
            }
            set
            {
                this._ExamFee = value;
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

        private string _HiddenTypedPaperID;
        /// <summary>
        /// Separate field from TypedPaperID; writing one leaves the other as it was.
        /// </summary>
        public string HiddenTypedPaperID
        {
            get
            {
                return this._HiddenTypedPaperID;
            }
            set
            {
                this._HiddenTypedPaperID = value;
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

        private string _TypedPaperUser;
        /// <summary>
        /// A single string; any list of users inside it is not split here.
        /// </summary>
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

        private string _CreditGet;
        /// <summary>
        /// Independent of Credit; it is not derived from Credit or from any other value.
        /// </summary>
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
    }
}
