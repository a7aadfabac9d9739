namespace Models
{
    /// <summary>
    /// The values of one DataRequest2 as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class DataRequest2
    {
        private string _OwnerId;
        public string OwnerId
        {
            get
            {
                return this._OwnerId;
            }
            set
            {
                this._OwnerId = value;
            }
        }

        private string _OriginalPosition;
        public string OriginalPosition
        {
            get
            {
                return this._OriginalPosition;
            }
            set
            {
                this._OriginalPosition = value;
            }
        }

        private string _TargetPosition;
        public string TargetPosition
        {
            get
            {
                return this._TargetPosition;
            }
            set
            {
                this._TargetPosition = value;
            }
        }
    }
}
