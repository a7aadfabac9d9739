namespace Models
{
    /// <summary>
    /// The values of one NewsInfo as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class NewsInfo
    {
        private string _Key;
        public string Key
        {
            get
            {
                return this._Key;
            }
            set
            {
                this._Key = value;
            }
        }

        private string _Id;
        public string Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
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

        private string _Title;
        public string Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                this._Title = value;
            }
        }
    }
}
