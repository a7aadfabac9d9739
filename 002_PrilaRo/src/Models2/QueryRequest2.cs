namespace Models2
{
    /// <summary>
    /// The values of one QueryRequest2 as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class QueryRequest2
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

        private string _FileBoxId;
        public string FileBoxId
        {
            get
            {
                return this._FileBoxId;
            }
            set
            {
                this._FileBoxId = value;
            }
        }

        private string _IdHide;
        public string IdHide
        {
            get
            {
                return this._IdHide;
            }
            set
            {
                this._IdHide = value;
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
    }
}
