namespace Models
{
    /// <summary>
    /// The values of one EntityRef as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class EntityRef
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

        private string _TargetId;
        public string TargetId
        {
            get
            {
                return this._TargetId;
            }
            set
            {
                this._TargetId = value;
            }
        }
    }
}
