namespace Models
{
    /// <summary>
    /// The values of one QueryRequest9 as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class QueryRequest9
    {
        private string _SecretLevel;
        public string SecretLevel
        {
            get
            {
                return this._SecretLevel;
            }
            set
            {
                this._SecretLevel = value;
            }
        }

        private string _OldValue;
        public string OldValue
        {
            get
            {
                return this._OldValue;
            }
            set
            {
                this._OldValue = value;
            }
        }

        private string _NewValue;
        public string NewValue
        {
            get
            {
                return this._NewValue;
            }
            set
            {
                this._NewValue = value;
            }
        }
    }
}
