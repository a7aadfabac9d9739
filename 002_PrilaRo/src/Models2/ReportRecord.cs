namespace Models2
{
    /// <summary>
    /// The values of one ReportRecord as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class ReportRecord
    {
        private string _TeachName;
        public string TeachName
        {
            get
            {
                return this._TeachName;
            }
            set
            {
                this._TeachName = value;
            }
        }

        private string _ParentContentId;
        public string ParentContentId
        {
            get
            {
                return this._ParentContentId;
            }
            set
            {
                this._ParentContentId = value;
            }
        }

        private string _TeachListId;
        public string TeachListId
        {
            get
            {
                return this._TeachListId;
            }
            set
            {
                this._TeachListId = value;
            }
        }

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
    }
}
