/*
 * Holds one batch item as a set of independent string values that are only stored and returned.
 * Each public property reads and writes its own private backing field, so whatever a setter or the
 * constructor stores is exactly what the getter later returns, including null or empty text.
 * Callers either build an empty instance and fill the properties one by one, or pass six values to
 * the second constructor and set the rest afterward.
 */
namespace Models2
{
    public class BatchItem
    {
        /// <summary>
        /// Every backing field starts as null until a constructor argument or a setter assigns it.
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

        /// <summary>
        /// Leaves all nine values null, so each one must be set through its property.
        /// </summary>
        public BatchItem()
        {

        }

        /// <summary>
        /// Arguments map by position and skip Field02: new BatchItem("a","b","c","d","e","f") gives
        /// Field01 "a", Field03 "b" and Field07 "f". Field02, Name and Value stay null.
        /// </summary>
        public BatchItem(string field01, string field03,
            string field04, string field05, string field06,
            string field07)
        {
            this._Field01 = field01;
            this._Field03 = field03;
            this._Field04 = field04;
            this._Field05 = field05;
            this._Field06 = field06;
            this._Field07 = field07;
        }

        // The values that the pages and the data access read and write by these names.
        private string _Name;
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
            }
        }

        /// <summary>
        /// Value is kept as text with no parsing, so any string is accepted, including one that is
        /// not a number.
        /// </summary>
        private string _Value;
        public string Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                this._Value = value;
            }
        }
    }
}
