namespace Models2
{
    /// <summary>
    /// The values of one QueryRequest7 as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class QueryRequest7
    {
        private string _UserID;
        public string UserID
        {
            get
            {
                return this._UserID;
            }
            set
            {
                this._UserID = value;
            }
        }

        private string _CourseClassID;
        public string CourseClassID
        {
            get
            {
                return this._CourseClassID;
            }
            set
            {
                this._CourseClassID = value;
            }
        }

        private string _IDHide;
        public string IDHide
        {
            get
            {
                return this._IDHide;
            }
            set
            {
                this._IDHide = value;
            }
        }

        private string _ID;
        public string ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }
    }
}
