/*
 * Holds one record's values as strings: numbered Field1 to Field13 plus UserCode over plain
 * private fields, and named properties over underscore-prefixed fields. The 11-argument
 * constructor fills field1 and field3 to field12 only, so field2, field13, userCode and all named
 * values start null. UserId with UserID, and OperatorID with OperatorId, are the two pairs that
 * share a field; every other property has its own storage, so similar values such as Money and
 * Amount, or UserName, OperatorUserName and RealName, are not kept in step by this class.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FredCK.FCKeditorV2;

namespace Models2
{
    public class SessionRecord
    {
        private string field1;
        private string field2;
        private string field3;
        private string field4;
        private string field5;
        private string field6;
        private string field7;
        private string field8;
        private string field9;
        private string field10;
        private string field11;
        private string field12;
        private string field13;
        /// <summary>
        /// Breaks the fieldN naming but is handled the same way: reached only through UserCode,
        /// with no constructor parameter, and unrelated to _UserId or _UnitCode.
        /// </summary>
        private string userCode;

        /// <summary>
        /// Leaves every field null.
        /// </summary>
        public SessionRecord()
        {

        }
        /// <summary>
        /// value1 goes to field1 and value3 to value12 go to field3 to field12, unchecked. Example:
        /// new SessionRecord("a", "c", ...) gives Field1 "a", Field3 "c", and Field2, Field13,
        /// UserCode and UserId all null.
        /// </summary>
        public SessionRecord(string value1, string value3, string value4, string value5, string value6, string value7, string value8, string value9, string value10, string value11, string value12)
        {
            field1 = value1;
            this.field3 = value3;
            field4 = value4;
            field5 = value5;
            field6 = value6;
            field7 = value7;
            field8 = value8;
            field9 = value9;
            field10 = value10;
            field11 = value11;
            this.field12 = value12;
        }

        /// <summary>
        /// Field13 sits one past the constructor's range, so only this setter fills it.
        /// </summary>
        public string Field13
        {
            get { return field13; }
            set { field13 = value; }
        }
        public string Field1
        {
            get { return field1; }
            set { field1 = value; }
        }
        public string Field2
        {
            get { return field2; }
            set { field2 = value; }
        }
        public string Field3
        {
            get { return field3; }
            set { field3 = value; }
        }
        public string UserCode
        {
            get { return userCode; }
            set { userCode = value; }
        }
        public string Field4
        {
            get { return field4; }
            set { field4 = value; }
        }
        public string Field5
        {
            get { return field5; }
            set { field5 = value; }
        }
        public string Field6
        {
            get { return field6; }
            set { field6 = value; }
        }
        public string Field7
        {
            get { return field7; }
            set { field7 = value; }
        }
        public string Field8
        {
            get { return field8; }
            set { field8 = value; }
        }
        public string Field9
        {
            get { return field9; }
            set { field9 = value; }
        }
        public string Field10
        {
            get { return field10; }
            set { field10 = value; }
        }
        public string Field11
        {
            get { return field11; }
            set { field11 = value; }
        }
        public string Field12
        {
            get { return field12; }
            set { field12 = value; }
        }

        // The values that the pages and the data access read and write by these names.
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

        /// <summary>
        /// The same value as UserId: callers spell the name both ways.
        /// </summary>
        public string UserID
        {
            // Reads through UserId, so the two names share _UserId: after UserId = "12", UserID
            // also returns "12".
            get
            {
                return this.UserId;
            }
            set
            {
                this.UserId = value;
            }
        }

        private string _OperatorID;
        /// <summary>
        /// Here the ID spelling owns the field and OperatorId below delegates to it, the opposite
        /// of the UserId pair; both still resolve to _OperatorID.
        /// </summary>
        public string OperatorID
        {
            get
            {
                return this._OperatorID;
            }
            set
            {
                this._OperatorID = value;
            }
        }

        /// <summary>
        /// The same value as OperatorID: callers spell the name both ways.
        /// </summary>
        public string OperatorId
        {
            get
            {
                return this.OperatorID;
            }
            set
            {
                this.OperatorID = value;
            }
        }

        private string _UserName;
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                this._UserName = value;
            }
        }

        private string _OperatorIP;
        public string OperatorIP
        {
            get
            {
                return this._OperatorIP;
            }
            set
            {
                this._OperatorIP = value;
            }
        }

        private string _Money;
        /// <summary>
        /// Money and Amount, further down, are separate strings that the class neither parses nor
        /// compares; a value such as "12.50" is kept as text, and what number it means depends on
        /// the culture the caller parses it with.
        /// </summary>
        public string Money
        {
            get
            {
                return this._Money;
            }
            set
            {
                this._Money = value;
            }
        }

        private string _OperationType;
        public string OperationType
        {
            get
            {
                return this._OperationType;
            }
            set
            {
                this._OperationType = value;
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

        private string _DisplayName;
        public string DisplayName
        {
            get
            {
                return this._DisplayName;
            }
            set
            {
                this._DisplayName = value;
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

        private string _Amount;
        public string Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                this._Amount = value;
            }
        }

        private string _TransactionId;
        /// <summary>
        /// Nothing here makes this value unique; two records may carry the same TransactionId.
        /// </summary>
        public string TransactionId
        {
            get
            {
                return this._TransactionId;
            }
            set
            {
                this._TransactionId = value;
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

        private string _RealName;
        public string RealName
        {
            get
            {
                return this._RealName;
            }
            set
            {
                this._RealName = value;
            }
        }

        private string _MoneyTypeID;
        public string MoneyTypeID
        {
            get
            {
                return this._MoneyTypeID;
            }
            set
            {
                this._MoneyTypeID = value;
            }
        }

        private string _ExamID;
        public string ExamID
        {
            get
            {
                return this._ExamID;
            }
            set
            {
                this._ExamID = value;
            }
        }

        private string _UpdateTime;
        /// <summary>
        /// A time kept as text, not a DateTime; comparing two values compares characters, so their
        /// order matches time order only if every writer uses one fixed format.
        /// </summary>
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

        private string _OperatorUserName;
        public string OperatorUserName
        {
            get
            {
                return this._OperatorUserName;
            }
            set
            {
                this._OperatorUserName = value;
            }
        }

        private string _UpdateType;
        /// <summary>
        /// Last member; like OperationType it is free text, and this class enforces no fixed set of
        /// values.
        /// </summary>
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
    }
}
