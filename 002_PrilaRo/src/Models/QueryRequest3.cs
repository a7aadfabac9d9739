namespace Models
{
    /// <summary>
    /// The values of one QueryRequest3 as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class QueryRequest3
    {
        private string _OriginalValue;
        public string OriginalValue
        {
            get
            {
                return this._OriginalValue;
            }
            set
            {
                this._OriginalValue = value;
            }
        }

        private string _CurrentValue;
        public string CurrentValue
        {
            get
            {
                return this._CurrentValue;
            }
            set
            {
                this._CurrentValue = value;
            }
        }
    }
}
