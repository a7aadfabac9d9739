namespace Models2
{
    /// <summary>
    /// The values of one RemoteTeachingInfo as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class RemoteTeachingInfo
    {
        private string _RemoteTeachingID;
        public string RemoteTeachingID
        {
            get
            {
                return this._RemoteTeachingID;
            }
            set
            {
                this._RemoteTeachingID = value;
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

        private string _LogoUrl;
        public string LogoUrl
        {
            get
            {
                return this._LogoUrl;
            }
            set
            {
                this._LogoUrl = value;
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

        private string _RoomName;
        public string RoomName
        {
            get
            {
                return this._RoomName;
            }
            set
            {
                this._RoomName = value;
            }
        }

        private string _ServerUrl;
        public string ServerUrl
        {
            get
            {
                return this._ServerUrl;
            }
            set
            {
                this._ServerUrl = value;
            }
        }

        private string _ServerPwd;
        public string ServerPwd
        {
            get
            {
                return this._ServerPwd;
            }
            set
            {
                this._ServerPwd = value;
            }
        }

        private string _ParaValue;
        public string ParaValue
        {
            get
            {
                return this._ParaValue;
            }
            set
            {
                this._ParaValue = value;
            }
        }

        private string _AllowIP;
        public string AllowIP
        {
            get
            {
                return this._AllowIP;
            }
            set
            {
                this._AllowIP = value;
            }
        }

        private string _ForbidIP;
        public string ForbidIP
        {
            get
            {
                return this._ForbidIP;
            }
            set
            {
                this._ForbidIP = value;
            }
        }

        private string _TimeLength;
        public string TimeLength
        {
            get
            {
                return this._TimeLength;
            }
            set
            {
                this._TimeLength = value;
            }
        }

        private string _PeriodStart;
        public string PeriodStart
        {
            get
            {
                return this._PeriodStart;
            }
            set
            {
                this._PeriodStart = value;
            }
        }

        private string _PeriodEnd;
        public string PeriodEnd
        {
            get
            {
                return this._PeriodEnd;
            }
            set
            {
                this._PeriodEnd = value;
            }
        }

        private string _CostNetMoney;
        public string CostNetMoney
        {
            get
            {
                return this._CostNetMoney;
            }
            set
            {
                this._CostNetMoney = value;
            }
        }

        private string _EditTime;
        public string EditTime
        {
            get
            {
                return this._EditTime;
            }
            set
            {
                this._EditTime = value;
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

        private string _CreditGet;
        public string CreditGet
        {
            get
            {
                return this._CreditGet;
            }
            set
            {
                this._CreditGet = value;
            }
        }

        private string _TeachUsers;
        public string TeachUsers
        {
            get
            {
                return this._TeachUsers;
            }
            set
            {
                this._TeachUsers = value;
            }
        }

        private string _TeachUserCurrent;
        public string TeachUserCurrent
        {
            get
            {
                return this._TeachUserCurrent;
            }
            set
            {
                this._TeachUserCurrent = value;
            }
        }

        private string _RandomString;
        public string RandomString
        {
            get
            {
                return this._RandomString;
            }
            set
            {
                this._RandomString = value;
            }
        }

        private string _RemoteTeachingIDHide;
        public string RemoteTeachingIDHide
        {
            get
            {
                return this._RemoteTeachingIDHide;
            }
            set
            {
                this._RemoteTeachingIDHide = value;
            }
        }

        private string _Associates;
        public string Associates
        {
            get
            {
                return this._Associates;
            }
            set
            {
                this._Associates = value;
            }
        }

        private QueryRequest14[] _Items;
        public QueryRequest14[] Items
        {
            get
            {
                return this._Items;
            }
            set
            {
                this._Items = value;
            }
        }

        private string _pkRemoteTeachingID;
        public string pkRemoteTeachingID
        {
            get
            {
                return this._pkRemoteTeachingID;
            }
            set
            {
                this._pkRemoteTeachingID = value;
            }
        }

        private string _fLogoUrl;
        public string fLogoUrl
        {
            get
            {
                return this._fLogoUrl;
            }
            set
            {
                this._fLogoUrl = value;
            }
        }

        private string _fTitle;
        public string fTitle
        {
            get
            {
                return this._fTitle;
            }
            set
            {
                this._fTitle = value;
            }
        }

        private string _fRoomName;
        public string fRoomName
        {
            get
            {
                return this._fRoomName;
            }
            set
            {
                this._fRoomName = value;
            }
        }

        private string _fServerUrl;
        public string fServerUrl
        {
            get
            {
                return this._fServerUrl;
            }
            set
            {
                this._fServerUrl = value;
            }
        }

        private string _fServerPassword;
        public string fServerPassword
        {
            get
            {
                return this._fServerPassword;
            }
            set
            {
                this._fServerPassword = value;
            }
        }

        private string _bitflag;
        public string bitflag
        {
            get
            {
                return this._bitflag;
            }
            set
            {
                this._bitflag = value;
            }
        }

        private string _fIPAllow;
        public string fIPAllow
        {
            get
            {
                return this._fIPAllow;
            }
            set
            {
                this._fIPAllow = value;
            }
        }

        private string _fIPForbid;
        public string fIPForbid
        {
            get
            {
                return this._fIPForbid;
            }
            set
            {
                this._fIPForbid = value;
            }
        }

        private string _fTimeLength;
        public string fTimeLength
        {
            get
            {
                return this._fTimeLength;
            }
            set
            {
                this._fTimeLength = value;
            }
        }

        private string _fPeriodStart;
        public string fPeriodStart
        {
            get
            {
                return this._fPeriodStart;
            }
            set
            {
                this._fPeriodStart = value;
            }
        }

        private string _fPeriodEnd;
        public string fPeriodEnd
        {
            get
            {
                return this._fPeriodEnd;
            }
            set
            {
                this._fPeriodEnd = value;
            }
        }

        private string _fCostNetMoney;
        public string fCostNetMoney
        {
            get
            {
                return this._fCostNetMoney;
            }
            set
            {
                this._fCostNetMoney = value;
            }
        }

        private string _fCreditGet;
        public string fCreditGet
        {
            get
            {
                return this._fCreditGet;
            }
            set
            {
                this._fCreditGet = value;
            }
        }

        private string _fStuSelNo;
        public string fStuSelNo
        {
            get
            {
                return this._fStuSelNo;
            }
            set
            {
                this._fStuSelNo = value;
            }
        }

        private string _fTeaUserSelNo;
        public string fTeaUserSelNo
        {
            get
            {
                return this._fTeaUserSelNo;
            }
            set
            {
                this._fTeaUserSelNo = value;
            }
        }

        private string _CreateDate;
        public string CreateDate
        {
            get
            {
                return this._CreateDate;
            }
            set
            {
                this._CreateDate = value;
            }
        }

        private string _TakenBy;
        public string TakenBy
        {
            get
            {
                return this._TakenBy;
            }
            set
            {
                this._TakenBy = value;
            }
        }

        private string _pkID;
        public string pkID
        {
            get
            {
                return this._pkID;
            }
            set
            {
                this._pkID = value;
            }
        }

        private string _fKeyCode;
        public string fKeyCode
        {
            get
            {
                return this._fKeyCode;
            }
            set
            {
                this._fKeyCode = value;
            }
        }

        private string _fPeriodStartEnd;
        public string fPeriodStartEnd
        {
            get
            {
                return this._fPeriodStartEnd;
            }
            set
            {
                this._fPeriodStartEnd = value;
            }
        }

        private string _fPeriodEndEnd;
        public string fPeriodEndEnd
        {
            get
            {
                return this._fPeriodEndEnd;
            }
            set
            {
                this._fPeriodEndEnd = value;
            }
        }

        private string _Condition;
        public string Condition
        {
            get
            {
                return this._Condition;
            }
            set
            {
                this._Condition = value;
            }
        }

        private string _PeriodStartEnd;
        public string PeriodStartEnd
        {
            get
            {
                return this._PeriodStartEnd;
            }
            set
            {
                this._PeriodStartEnd = value;
            }
        }

        private string _PeriodEndEnd;
        public string PeriodEndEnd
        {
            get
            {
                return this._PeriodEndEnd;
            }
            set
            {
                this._PeriodEndEnd = value;
            }
        }
    }
}
