namespace Models2
{
    /// <summary>
    /// The values of one ProfileRecord as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class ProfileRecord
    {
        private string _OriginalKey;
        public string OriginalKey
        {
            get
            {
                return this._OriginalKey;
            }
            set
            {
                this._OriginalKey = value;
            }
        }

        private string _CurrentKey;
        public string CurrentKey
        {
            get
            {
                return this._CurrentKey;
            }
            set
            {
                this._CurrentKey = value;
            }
        }
    }
}
