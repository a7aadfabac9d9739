/*
 * Holds one record as plain strings: fourteen numbered values plus named values read and written
 * by pages and data access. The named values come in two sets, one with a Data prefix and one
 * without, and each name has its own field, so writing DataPageName never changes PageName.
 * Several values pair with an End partner, stored independently with no check between them.
 * Nothing is parsed or validated, so an unset value is null.
 */
using CommUI;
using System.Data.SqlClient;
namespace Models2
{
        /// <summary>
        /// Unlike AddressRecord2, no property here forwards to another, so every name reads back
        /// only what was written through that same name.
        /// </summary>
        public class ContactRecord2
    {
        /// <summary>
        /// Backing fields for Value01 to Value14, each null until a constructor or setter assigns
        /// it.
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
        private string value11;
        private string value12;
        private string value13;
        private string value14;
        public ContactRecord2()
        {
        }

        /// <summary>
        /// Takes nine values in field order, with no parameter for value02, value07, value09,
        /// value11 or value14; those stay null until set through their properties. Arguments are
        /// positional: the sixth argument goes to value08, the seventh to value10 and the eighth to
        /// value12.
        /// </summary>
        public ContactRecord2(string value01,  string value03,  string value04,  string value05,  string value06,  string value08,  string value10,  string value12,  string value13)
        {
            this.value01 = value01;
            this.value03 = value03;
            this.value04 = value04;
            this.value05 = value05;
            this.value06 = value06;
            this.value08 = value08;
            this.value10 = value10;
            this.value12 = value12;
            this.value13 = value13;
        }

        /// <summary>
        /// Each numbered property reads and writes its own field without checks; null or empty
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

        public string Value11
        {
            get { return this.value11; }
            set { this.value11 = value; }
        }

        public string Value12
        {
            get { return this.value12; }
            set { this.value12 = value; }
        }

        public string Value13
        {
            get { return this.value13; }
            set { this.value13 = value; }
        }

        public string Value14
        {
            get { return this.value14; }
            set { this.value14 = value; }
        }

        // The values that the pages and the data access read and write by these names.
        private string _DataUserVisitPageID;
        public string DataUserVisitPageID
        {
            get
            {
                return this._DataUserVisitPageID;
            }
            set
            {
                this._DataUserVisitPageID = value;
            }
        }

        /// <summary>
        /// DataUserCode and UserCode are separate fields; writing one leaves the other unchanged.
        /// </summary>
        private string _DataUserCode;
        public string DataUserCode
        {
            get
            {
                return this._DataUserCode;
            }
            set
            {
                this._DataUserCode = value;
            }
        }

        private string _DataPageName;
        public string DataPageName
        {
            get
            {
                return this._DataPageName;
            }
            set
            {
                this._DataPageName = value;
            }
        }

        /// <summary>
        /// The name is used as it stands; this field is separate from InTime, so setting InTime
        /// leaves DataInTim null.
        /// </summary>
        private string _DataInTim;
        public string DataInTim
        {
            get
            {
                return this._DataInTim;
            }
            set
            {
                this._DataInTim = value;
            }
        }

        /// <summary>
        /// Stored independently of DataInTim; nothing here checks that the end is not earlier than
        /// the start, both being unparsed text.
        /// </summary>
        private string _DataInTimEnd;
        public string DataInTimEnd
        {
            get
            {
                return this._DataInTimEnd;
            }
            set
            {
                this._DataInTimEnd = value;
            }
        }

        private string _DataLastTim;
        public string DataLastTim
        {
            get
            {
                return this._DataLastTim;
            }
            set
            {
                this._DataLastTim = value;
            }
        }

        private string _DataLastTimEnd;
        public string DataLastTimEnd
        {
            get
            {
                return this._DataLastTimEnd;
            }
            set
            {
                this._DataLastTimEnd = value;
            }
        }

        /// <summary>
        /// DataRequestCount is a string, so no numeric check is made; "5" and "five" are both kept,
        /// and DataRequestCountEnd is never compared with it.
        /// </summary>
        private string _DataRequestCount;
        public string DataRequestCount
        {
            get
            {
                return this._DataRequestCount;
            }
            set
            {
                this._DataRequestCount = value;
            }
        }

        private string _DataRequestCountEnd;
        public string DataRequestCountEnd
        {
            get
            {
                return this._DataRequestCountEnd;
            }
            set
            {
                this._DataRequestCountEnd = value;
            }
        }

        /// <summary>
        /// KeyID is a plain string; this class enforces no uniqueness or format on it.
        /// </summary>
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

        /// <summary>
        /// PageInt is a string; no conversion or range check happens here, so an empty or
        /// non-numeric value is kept as given.
        /// </summary>
        private string _PageInt;
        public string PageInt
        {
            get
            {
                return this._PageInt;
            }
            set
            {
                this._PageInt = value;
            }
        }

        /// <summary>
        /// VisitIP holds whatever text is set; no address format is checked.
        /// </summary>
        private string _VisitIP;
        public string VisitIP
        {
            get
            {
                return this._VisitIP;
            }
            set
            {
                this._VisitIP = value;
            }
        }

        /// <summary>
        /// NewName and OldName are two separate fields; setting one neither copies to nor compares
        /// with the other.
        /// </summary>
        private string _NewName;
        public string NewName
        {
            get
            {
                return this._NewName;
            }
            set
            {
                this._NewName = value;
            }
        }

        private string _OldName;
        public string OldName
        {
            get
            {
                return this._OldName;
            }
            set
            {
                this._OldName = value;
            }
        }

        /// <summary>
        /// Condition is kept as plain text; this class neither builds nor inspects it.
        /// </summary>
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

        /// <summary>
        /// Separate from DataPageName; a caller that fills only the Data-prefixed set leaves this
        /// set null, and the reverse.
        /// </summary>
        private string _PageName;
        public string PageName
        {
            get
            {
                return this._PageName;
            }
            set
            {
                this._PageName = value;
            }
        }

        /// <summary>
        /// InTime and InTimeEnd, LastTime and LastTimeEnd, and RequestCount and RequestCountEnd
        /// form start and end pairs stored as text with no ordering check between them.
        /// </summary>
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

        private string _InTimeEnd;
        public string InTimeEnd
        {
            get
            {
                return this._InTimeEnd;
            }
            set
            {
                this._InTimeEnd = value;
            }
        }

        private string _LastTime;
        public string LastTime
        {
            get
            {
                return this._LastTime;
            }
            set
            {
                this._LastTime = value;
            }
        }

        private string _LastTimeEnd;
        public string LastTimeEnd
        {
            get
            {
                return this._LastTimeEnd;
            }
            set
            {
                this._LastTimeEnd = value;
            }
        }

        /// <summary>
        /// RequestCount is text; for example setting it to "10" and RequestCountEnd to "3" is
        /// accepted as is.
        /// </summary>
        private string _RequestCount;
        public string RequestCount
        {
            get
            {
                return this._RequestCount;
            }
            set
            {
                this._RequestCount = value;
            }
        }

        private string _RequestCountEnd;
        public string RequestCountEnd
        {
            get
            {
                return this._RequestCountEnd;
            }
            set
            {
                this._RequestCountEnd = value;
            }
        }
    }

}
