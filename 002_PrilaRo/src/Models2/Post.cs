namespace Models2
{
    /// <summary>
    /// The values of one Post as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class Post
    {
        private string _ParentListID;
        public string ParentListID
        {
            get
            {
                return this._ParentListID;
            }
            set
            {
                this._ParentListID = value;
            }
        }

        private string _BbsForumID;
        public string BbsForumID
        {
            get
            {
                return this._BbsForumID;
            }
            set
            {
                this._BbsForumID = value;
            }
        }

        private string _BbsTitle;
        public string BbsTitle
        {
            get
            {
                return this._BbsTitle;
            }
            set
            {
                this._BbsTitle = value;
            }
        }

        private string _Content;
        public string Content
        {
            get
            {
                return this._Content;
            }
            set
            {
                this._Content = value;
            }
        }

        private string _AddUserID;
        public string AddUserID
        {
            get
            {
                return this._AddUserID;
            }
            set
            {
                this._AddUserID = value;
            }
        }

        private string _IsCheck;
        public string IsCheck
        {
            get
            {
                return this._IsCheck;
            }
            set
            {
                this._IsCheck = value;
            }
        }

        private string _CheckUserID;
        public string CheckUserID
        {
            get
            {
                return this._CheckUserID;
            }
            set
            {
                this._CheckUserID = value;
            }
        }

        private string _InTime;
        public string InTime
        {
            get
            {
                return this._InTime;
            }
            set
            {
                this._InTime = value;
            }
        }

        private string _IsTop;
        public string IsTop
        {
            get
            {
                return this._IsTop;
            }
            set
            {
                this._IsTop = value;
            }
        }

        private string _BbsListIDHide;
        public string BbsListIDHide
        {
            get
            {
                return this._BbsListIDHide;
            }
            set
            {
                this._BbsListIDHide = value;
            }
        }

        private string _BbsListID;
        public string BbsListID
        {
            get
            {
                return this._BbsListID;
            }
            set
            {
                this._BbsListID = value;
            }
        }

        private string _BbsListIDReplyed;
        public string BbsListIDReplyed
        {
            get
            {
                return this._BbsListIDReplyed;
            }
            set
            {
                this._BbsListIDReplyed = value;
            }
        }

        private string _BbsForumIDSTR;
        public string BbsForumIDSTR
        {
            get
            {
                return this._BbsForumIDSTR;
            }
            set
            {
                this._BbsForumIDSTR = value;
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

        private string _InnerText;
        public string InnerText
        {
            get
            {
                return this._InnerText;
            }
            set
            {
                this._InnerText = value;
            }
        }

        private string _State;
        public string State
        {
            get
            {
                return this._State;
            }
            set
            {
                this._State = value;
            }
        }

        private string _Creater;
        public string Creater
        {
            get
            {
                return this._Creater;
            }
            set
            {
                this._Creater = value;
            }
        }

        private string _EditView;
        public string EditView
        {
            get
            {
                return this._EditView;
            }
            set
            {
                this._EditView = value;
            }
        }

        private string _IsLocked;
        public string IsLocked
        {
            get
            {
                return this._IsLocked;
            }
            set
            {
                this._IsLocked = value;
            }
        }

        private string _IsDel;
        public string IsDel
        {
            get
            {
                return this._IsDel;
            }
            set
            {
                this._IsDel = value;
            }
        }
    }
}
