/*
 * Carries the values of one page request as plain strings: fourteen numbered fields, plus named
 * ones such as KeyId, UserCode and PageName, and several pairs whose second member ends in End.
 * Every property passes straight through to its own private field with no parsing, trimming or
 * validation, so the values named for times, counts and sort numbers hold whatever text the caller
 * supplies. A caller can create an empty instance and set only the properties it needs, or pass
 * nine numbered values to the full constructor. Neither constructor touches the named properties,
 * so each of them must be set individually.
 */
namespace Models2
{
    public class PageRequest
    {
        /// <summary>
        /// Each field starts null, so a property that was never set reads back as null, not as an
        /// empty string.
        /// </summary>
        private string _Field01;
        public string Field01
        {
            get
            {
                return this._Field01;
            }
            set
            {
                this._Field01 = value;
            }
        }

        private string _Field02;
        public string Field02
        {
            get
            {
                return this._Field02;
            }
            set
            {
                this._Field02 = value;
            }
        }

        private string _Field03;
        public string Field03
        {
            get
            {
                return this._Field03;
            }
            set
            {
                this._Field03 = value;
            }
        }

        private string _Field04;
        public string Field04
        {
            get
            {
                return this._Field04;
            }
            set
            {
                this._Field04 = value;
            }
        }

        private string _Field05;
        public string Field05
        {
            get
            {
                return this._Field05;
            }
            set
            {
                this._Field05 = value;
            }
        }

        private string _Field06;
        public string Field06
        {
            get
            {
                return this._Field06;
            }
            set
            {
                this._Field06 = value;
            }
        }

        private string _Field07;
        public string Field07
        {
            get
            {
                return this._Field07;
            }
            set
            {
                this._Field07 = value;
            }
        }

        private string _Field08;
        public string Field08
        {
            get
            {
                return this._Field08;
            }
            set
            {
                this._Field08 = value;
            }
        }

        private string _Field09;
        public string Field09
        {
            get
            {
                return this._Field09;
            }
            set
            {
                this._Field09 = value;
            }
        }

        private string _Field10;
        public string Field10
        {
            get
            {
                return this._Field10;
            }
            set
            {
                this._Field10 = value;
            }
        }

        private string _Field11;
        public string Field11
        {
            get
            {
                return this._Field11;
            }
            set
            {
                this._Field11 = value;
            }
        }

        private string _Field12;
        public string Field12
        {
            get
            {
                return this._Field12;
            }
            set
            {
                this._Field12 = value;
            }
        }

        private string _Field13;
        public string Field13
        {
            get
            {
                return this._Field13;
            }
            set
            {
                this._Field13 = value;
            }
        }

        private string _Field14;
        public string Field14
        {
            get
            {
                return this._Field14;
            }
            set
            {
                this._Field14 = value;
            }
        }

        /// <summary>
        /// Leaves every field null, numbered and named alike.
        /// </summary>
        public PageRequest()
        {

        }

        /// <summary>
        /// Arguments map by position onto Field01, 03, 04, 05, 06, 08, 10, 12 and 13, and Field02,
        /// 07, 09, 11 and 14 stay null. With the arguments "a" through "i", Field08 gets "f",
        /// Field10 gets "g", Field12 gets "h" and Field13 gets "i".
        /// </summary>
        public PageRequest(string field01, string field03, string field04,
            string field05, string field06, string field08,
            string field10, string field12, string field13)
        {
            this._Field01 = field01;

            // Field02 is skipped here and has to be set through its property.
            this._Field03 = field03;
            this._Field04 = field04;
            this._Field05 = field05;
            this._Field06 = field06;
            this._Field08 = field08;
            this._Field10 = field10;

            // Field11 is skipped, so the last two arguments go to Field12 and Field13.
            this._Field12 = field12;
            this._Field13 = field13;
        }

        // The values that the pages and the data access read and write by these names.
        private string _KeyId;
        public string KeyId
        {
            get
            {
                return this._KeyId;
            }
            set
            {
                this._KeyId = value;
            }
        }

        /// <summary>
        /// UserCode, like KeyId, keeps whatever text its setter receives, including null or an
        /// empty string.
        /// </summary>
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

        private string _UserVisitPageId;
        public string UserVisitPageId
        {
            get
            {
                return this._UserVisitPageId;
            }
            set
            {
                this._UserVisitPageId = value;
            }
        }

        /// <summary>
        /// VisitIP is held as given, and its format is not checked.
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
        /// OldSortNum and NewSortNum are both plain text. Nothing here compares them or requires
        /// them to differ, and any numeric meaning is left to the code that reads them.
        /// </summary>
        private string _OldSortNum;
        public string OldSortNum
        {
            get
            {
                return this._OldSortNum;
            }
            set
            {
                this._OldSortNum = value;
            }
        }

        private string _NewSortNum;
        public string NewSortNum
        {
            get
            {
                return this._NewSortNum;
            }
            set
            {
                this._NewSortNum = value;
            }
        }

        /// <summary>
        /// Where is stored verbatim, and this class neither builds nor inspects its text.
        /// </summary>
        private string _Where;
        public string Where
        {
            get
            {
                return this._Where;
            }
            set
            {
                this._Where = value;
            }
        }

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
        /// InTime and InTimeEnd are set independently, and no check ties one to the other. Any
        /// combination is accepted, including setting only one of the two.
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

        /// <summary>
        /// LastTime and LastTimeEnd follow the same rule as the InTime pair: each is stored alone,
        /// with no check between them.
        /// </summary>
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
        /// RequestCount is also text, so "10", "" and null are all accepted and no overflow can
        /// happen here. Any conversion happens wherever the value is read.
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
