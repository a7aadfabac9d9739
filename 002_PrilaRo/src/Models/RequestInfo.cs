namespace Models
{
    /// <summary>
    /// The values of one RequestInfo as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class RequestInfo
    {
        private string _UserId;
        public string UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                this._UserId = value;
            }
        }

        private string _OldId;
        public string OldId
        {
            get
            {
                return this._OldId;
            }
            set
            {
                this._OldId = value;
            }
        }

        private string _NewId;
        public string NewId
        {
            get
            {
                return this._NewId;
            }
            set
            {
                this._NewId = value;
            }
        }
    }
}
