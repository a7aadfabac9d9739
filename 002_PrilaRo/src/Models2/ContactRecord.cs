namespace Models2
{
    /// <summary>
    /// The values of one ContactRecord as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class ContactRecord
    {
        private string _ForumTitle;
        public string ForumTitle
        {
            get
            {
                return this._ForumTitle;
            }
            set
            {
                this._ForumTitle = value;
            }
        }

        private string _Description;
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this._Description = value;
            }
        }

        private string _MasterUsersName;
        public string MasterUsersName
        {
            get
            {
                return this._MasterUsersName;
            }
            set
            {
                this._MasterUsersName = value;
            }
        }

        private string _MasterUsers;
        public string MasterUsers
        {
            get
            {
                return this._MasterUsers;
            }
            set
            {
                this._MasterUsers = value;
            }
        }

        private string _ForumInfo;
        public string ForumInfo
        {
            get
            {
                return this._ForumInfo;
            }
            set
            {
                this._ForumInfo = value;
            }
        }

        private string _AnonymousPost;
        public string AnonymousPost
        {
            get
            {
                return this._AnonymousPost;
            }
            set
            {
                this._AnonymousPost = value;
            }
        }

        private string _AllowAdd;
        public string AllowAdd
        {
            get
            {
                return this._AllowAdd;
            }
            set
            {
                this._AllowAdd = value;
            }
        }

        private string _ForumId;
        public string ForumId
        {
            get
            {
                return this._ForumId;
            }
            set
            {
                this._ForumId = value;
            }
        }

        private string _OriginalForumId;
        public string OriginalForumId
        {
            get
            {
                return this._OriginalForumId;
            }
            set
            {
                this._OriginalForumId = value;
            }
        }

        private string _AllowReply;
        public string AllowReply
        {
            get
            {
                return this._AllowReply;
            }
            set
            {
                this._AllowReply = value;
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

        private string _ForumBM;
        public string ForumBM
        {
            get
            {
                return this._ForumBM;
            }
            set
            {
                this._ForumBM = value;
            }
        }

        private string _ForumDesc;
        public string ForumDesc
        {
            get
            {
                return this._ForumDesc;
            }
            set
            {
                this._ForumDesc = value;
            }
        }

        private string _ForumManager;
        public string ForumManager
        {
            get
            {
                return this._ForumManager;
            }
            set
            {
                this._ForumManager = value;
            }
        }

        private string _AnonyPost;
        public string AnonyPost
        {
            get
            {
                return this._AnonyPost;
            }
            set
            {
                this._AnonyPost = value;
            }
        }

        private string _AllowNews;
        public string AllowNews
        {
            get
            {
                return this._AllowNews;
            }
            set
            {
                this._AllowNews = value;
            }
        }

        private string _ForumManagerName;
        public string ForumManagerName
        {
            get
            {
                return this._ForumManagerName;
            }
            set
            {
                this._ForumManagerName = value;
            }
        }
    }
}
