namespace Models2
{
    /// <summary>
    /// The values of one SummaryRecord as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class SummaryRecord
    {
        private string _ScopeCode;
        public string ScopeCode
        {
            get
            {
                return this._ScopeCode;
            }
            set
            {
                this._ScopeCode = value;
            }
        }

        private string _OldCode;
        public string OldCode
        {
            get
            {
                return this._OldCode;
            }
            set
            {
                this._OldCode = value;
            }
        }

        private string _NewCode;
        public string NewCode
        {
            get
            {
                return this._NewCode;
            }
            set
            {
                this._NewCode = value;
            }
        }
    }
}
