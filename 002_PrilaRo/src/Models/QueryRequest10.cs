namespace Models
{
    /// <summary>
    /// The values of one QueryRequest10 as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class QueryRequest10
    {
        private string _OldKey;
        public string OldKey
        {
            get
            {
                return this._OldKey;
            }
            set
            {
                this._OldKey = value;
            }
        }

        private string _NewKey;
        public string NewKey
        {
            get
            {
                return this._NewKey;
            }
            set
            {
                this._NewKey = value;
            }
        }
    }
}
