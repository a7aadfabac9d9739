namespace Models2
{
    /// <summary>
    /// The values of one HelpInfo as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class HelpInfo
    {
        private string _HelpTitle;
        public string HelpTitle
        {
            get
            {
                return this._HelpTitle;
            }
            set
            {
                this._HelpTitle = value;
            }
        }

        private string _HelpContent;
        public string HelpContent
        {
            get
            {
                return this._HelpContent;
            }
            set
            {
                this._HelpContent = value;
            }
        }

        private string _HelpUser;
        public string HelpUser
        {
            get
            {
                return this._HelpUser;
            }
            set
            {
                this._HelpUser = value;
            }
        }

        private string _IsViewed;
        public string IsViewed
        {
            get
            {
                return this._IsViewed;
            }
            set
            {
                this._IsViewed = value;
            }
        }

        private string _HelpToUser;
        public string HelpToUser
        {
            get
            {
                return this._HelpToUser;
            }
            set
            {
                this._HelpToUser = value;
            }
        }

        private string _UserLevelIds;
        public string UserLevelIds
        {
            get
            {
                return this._UserLevelIds;
            }
            set
            {
                this._UserLevelIds = value;
            }
        }

        private string _HelpTime;
        public string HelpTime
        {
            get
            {
                return this._HelpTime;
            }
            set
            {
                this._HelpTime = value;
            }
        }

        private string _HelpListIDHide;
        public string HelpListIDHide
        {
            get
            {
                return this._HelpListIDHide;
            }
            set
            {
                this._HelpListIDHide = value;
            }
        }

        /// <summary>
        /// The same value as HelpListIDHide: callers spell the name both ways.
        /// </summary>
        public string HelpListIdHide
        {
            get
            {
                return this.HelpListIDHide;
            }
            set
            {
                this.HelpListIDHide = value;
            }
        }

        private string _HelpListID;
        public string HelpListID
        {
            get
            {
                return this._HelpListID;
            }
            set
            {
                this._HelpListID = value;
            }
        }

        /// <summary>
        /// The same value as HelpListID: callers spell the name both ways.
        /// </summary>
        public string HelpListId
        {
            get
            {
                return this.HelpListID;
            }
            set
            {
                this.HelpListID = value;
            }
        }

        private string _HelpToUserCode;
        public string HelpToUserCode
        {
            get
            {
                return this._HelpToUserCode;
            }
            set
            {
                this._HelpToUserCode = value;
            }
        }

        private string _HelpUserType;
        public string HelpUserType
        {
            get
            {
                return this._HelpUserType;
            }
            set
            {
                this._HelpUserType = value;
            }
        }

        private string _HelpStatus;
        public string HelpStatus
        {
            get
            {
                return this._HelpStatus;
            }
            set
            {
                this._HelpStatus = value;
            }
        }

        private string _HelpUserCode;
        public string HelpUserCode
        {
            get
            {
                return this._HelpUserCode;
            }
            set
            {
                this._HelpUserCode = value;
            }
        }
    }
}
