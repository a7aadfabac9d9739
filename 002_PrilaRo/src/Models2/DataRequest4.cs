namespace Models2
{
    /// <summary>
    /// The values of one DataRequest4 as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class DataRequest4
    {
        private string _AllowPost;
        public string AllowPost
        {
            get
            {
                return this._AllowPost;
            }
            set
            {
                this._AllowPost = value;
            }
        }

        private string _AllowInnerShow;
        public string AllowInnerShow
        {
            get
            {
                return this._AllowInnerShow;
            }
            set
            {
                this._AllowInnerShow = value;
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

        private string _SourceId;
        public string SourceId
        {
            get
            {
                return this._SourceId;
            }
            set
            {
                this._SourceId = value;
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
