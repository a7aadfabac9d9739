namespace Models2
{
    /// <summary>
    /// The values of one CommandRequest3 as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class CommandRequest3
    {
        private string _GroupID;
        public string GroupID
        {
            get
            {
                return this._GroupID;
            }
            set
            {
                this._GroupID = value;
            }
        }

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
