namespace Models2
{
    /// <summary>
    /// The values of one DataRequest6 as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class DataRequest6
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

        private string _TeacherID;
        public string TeacherID
        {
            get
            {
                return this._TeacherID;
            }
            set
            {
                this._TeacherID = value;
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

        private string _CourseId;
        public string CourseId
        {
            get
            {
                return this._CourseId;
            }
            set
            {
                this._CourseId = value;
            }
        }

        private string _SortNum;
        public string SortNum
        {
            get
            {
                return this._SortNum;
            }
            set
            {
                this._SortNum = value;
            }
        }

        private string _OldSortNum;
        public string OldSortNum
        {
            get
            {
                return this._OldSortNum;
            }
            set
            {
                this._OldSortNum = value;
            }
        }
    }
}
