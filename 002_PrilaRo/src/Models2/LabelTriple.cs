namespace Models2
{
    /// <summary>
    /// The values of one LabelTriple as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class LabelTriple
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

        private string _SubjectId;
        public string SubjectId
        {
            get
            {
                return this._SubjectId;
            }
            set
            {
                this._SubjectId = value;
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
