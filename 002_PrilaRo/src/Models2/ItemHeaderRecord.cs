namespace Models2
{
    /// <summary>
    /// The values of one ItemHeaderRecord as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class ItemHeaderRecord
    {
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
    }
}
