/*
 * Holds one record as plain strings: ten numbered values and a set of named values that pages and
 * data access read and write. Nothing is parsed, checked or converted, so counts and times stay
 * text, and an unset value is null. The numbered values and the named values live in separate
 * fields, so writing one group never changes the other. A few named properties are aliases that
 * read and write another property's field, so a write through any spelling lands in the same
 * place.
 */
using CommUI;
using System.Data.SqlClient;
namespace Models2
{
        /// <summary>
        /// Objects are built either empty and filled through setters, or through the eight-argument
        /// constructor; no method here ties the values together.
        /// </summary>
        public class AddressRecord2
    {
        /// <summary>
        /// Backing fields for Value01 to Value10; none has an initializer, so each is null until a
        /// constructor or setter assigns it.
        /// </summary>
        private string value01;
        private string value02;
        private string value03;
        private string value04;
        private string value05;
        private string value06;
        private string value07;
        private string value08;
        private string value09;
        private string value10;
        /// <summary>
        /// Leaves every field null; callers fill the record afterwards through the setters.
        /// </summary>
        public AddressRecord2()
        {
        }

        /// <summary>
        /// Takes eight values in field order but has no parameter for value02 or value07, so
        /// Value02 and Value07 stay null until set through their properties. Arguments are
        /// positional: for example the second argument goes to value03, not value02, and the sixth
        /// goes to value08.
        /// </summary>
        public AddressRecord2(string value01,  string value03,  string value04,  string value05,  string value06,  string value08,  string value09,  string value10)
        {
            this.value01 = value01;
            this.value03 = value03;
            this.value04 = value04;
            this.value05 = value05;
            this.value06 = value06;
            this.value08 = value08;
            this.value09 = value09;
            this.value10 = value10;
        }

        /// <summary>
        /// Each numbered property reads and writes its own field with no check, so null or empty
        /// strings are stored as given.
        /// </summary>
        public string Value01
        {
            get { return this.value01; }
            set { this.value01 = value; }
        }

        public string Value02
        {
            get { return this.value02; }
            set { this.value02 = value; }
        }

        public string Value03
        {
            get { return this.value03; }
            set { this.value03 = value; }
        }

        public string Value04
        {
            get { return this.value04; }
            set { this.value04 = value; }
        }

        public string Value05
        {
            get { return this.value05; }
            set { this.value05 = value; }
        }

        public string Value06
        {
            get { return this.value06; }
            set { this.value06 = value; }
        }

        public string Value07
        {
            get { return this.value07; }
            set { this.value07 = value; }
        }

        public string Value08
        {
            get { return this.value08; }
            set { this.value08 = value; }
        }

        public string Value09
        {
            get { return this.value09; }
            set { this.value09 = value; }
        }

        public string Value10
        {
            get { return this.value10; }
            set { this.value10 = value; }
        }

        // The values that the pages and the data access read and write by these names.
        private string _ExamUserID;
        public string ExamUserID
        {
            get
            {
                return this._ExamUserID;
            }
            set
            {
                this._ExamUserID = value;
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

        /// <summary>
        /// TimeCount and TotalCount are strings; no numeric parsing or range check happens here, so
        /// "abc" is stored as readily as "10".
        /// </summary>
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

        private string _TotalCount;
        public string TotalCount
        {
            get
            {
                return this._TotalCount;
            }
            set
            {
                this._TotalCount = value;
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

        private string _Operator;
        public string Operator
        {
            get
            {
                return this._Operator;
            }
            set
            {
                this._Operator = value;
            }
        }

        private string _UpdateTime;
        public string UpdateTime
        {
            get
            {
                return this._UpdateTime;
            }
            set
            {
                this._UpdateTime = value;
            }
        }

        /// <summary>
        /// This one field backs three names: BankTypeID, BankTypeId and BankTypeIds. For example,
        /// setting BankTypeIds to "3,5" makes BankTypeID and BankTypeId both return "3,5".
        /// </summary>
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

        /// <summary>
        /// The same value as BankTypeID: callers spell the name both ways.
        /// </summary>
        public string BankTypeId
        {
            get
            {
                return this.BankTypeID;
            }
            set
            {
                // Writes through the BankTypeID property rather than its field, so both aliases
                // always stay on one stored value.
                this.BankTypeID = value;
            }
        }

        /// <summary>
        /// The same value as BankTypeID, in the search the comma list of the bank types searched for: the typed
        /// bank page writes that name, TypedBankService reads this one.
        /// </summary>
        public string BankTypeIds
        {
            get
            {
                return this.BankTypeID;
            }
            set
            {
                this.BankTypeID = value;
            }
        }

        /// <summary>
        /// WordCount and WordCountEnd are stored independently; nothing here checks that one is not
        /// greater than the other, or that either is a number.
        /// </summary>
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

        private string _WordCountEnd;
        public string WordCountEnd
        {
            get
            {
                return this._WordCountEnd;
            }
            set
            {
                this._WordCountEnd = value;
            }
        }

        /// <summary>
        /// A field of its own: setting TypedBankIDHide does not change TypedBankID, and setting
        /// TypedBankID does not change this one.
        /// </summary>
        private string _TypedBankIDHide;
        public string TypedBankIDHide
        {
            get
            {
                return this._TypedBankIDHide;
            }
            set
            {
                this._TypedBankIDHide = value;
            }
        }

        /// <summary>
        /// The same value as WordCountEnd (the most words searched for): the typed bank page writes this name,
        /// TypedBankService reads that one.
        /// </summary>
        public string WordCount2
        {
            get
            {
                return this.WordCountEnd;
            }
            set
            {
                // Setting WordCount2 to "200" stores it in the WordCountEnd field, so WordCountEnd
                // then also returns "200".
                this.WordCountEnd = value;
            }
        }

        /// <summary>
        /// UserID and ExamUserID are separate fields; setting one leaves the other unchanged.
        /// </summary>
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

        /// <summary>
        /// EditTime, InTime and UpdateTime are strings with no enforced format; they hold whatever
        /// text the caller supplies.
        /// </summary>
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
    }

}
