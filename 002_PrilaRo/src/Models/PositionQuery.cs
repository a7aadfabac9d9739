namespace Models
{
    /// <summary>
    /// The values of one PositionQuery as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class PositionQuery
    {
        private string _PositionId;
        public string PositionId
        {
            get
            {
                return this._PositionId;
            }
            set
            {
                this._PositionId = value;
            }
        }

        private string _OriginalId;
        public string OriginalId
        {
            get
            {
                return this._OriginalId;
            }
            set
            {
                this._OriginalId = value;
            }
        }

        private string _CurrentId;
        public string CurrentId
        {
            get
            {
                return this._CurrentId;
            }
            set
            {
                this._CurrentId = value;
            }
        }

        private string _PositionName;
        public string PositionName
        {
            get
            {
                return this._PositionName;
            }
            set
            {
                this._PositionName = value;
            }
        }

        private string _KeyValue;
        public string KeyValue
        {
            get
            {
                return this._KeyValue;
            }
            set
            {
                this._KeyValue = value;
            }
        }
    }
}
