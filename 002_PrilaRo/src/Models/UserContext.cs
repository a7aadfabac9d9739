namespace Models
{
    /// <summary>
    /// The signed-in user's values as text, under every name the code reads them by. The session
    /// holds one user object that pages cast to Models.UserContext, Models2.UserContext,
    /// Models3.UserInfo or Models2.ConfigurationRecord: each of these derives from the one before, so
    /// the object stored at sign-in is a Models2.ConfigurationRecord and serves them all. Every
    /// property only reads or writes its field, so null and empty are stored as given.
    /// </summary>
    public class UserContext
    {
        private string _UserName;
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                this._UserName = value;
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

        /// <summary>
        /// The same value as UserId: callers spell the name both ways.
        /// </summary>
        public string UserID
        {
            get
            {
                return this.UserId;
            }
            set
            {
                this.UserId = value;
            }
        }

        private string _UserCode;
        public string UserCode
        {
            get
            {
                return this._UserCode;
            }
            set
            {
                this._UserCode = value;
            }
        }

        private string _UnitCode;
        public string UnitCode
        {
            get
            {
                return this._UnitCode;
            }
            set
            {
                this._UnitCode = value;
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

        private string _LoginName;
        public string LoginName
        {
            get
            {
                return this._LoginName;
            }
            set
            {
                this._LoginName = value;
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

        private string _IsActive;
        public string IsActive
        {
            get
            {
                return this._IsActive;
            }
            set
            {
                this._IsActive = value;
            }
        }

        private string _UserTypeID;
        public string UserTypeID
        {
            get
            {
                return this._UserTypeID;
            }
            set
            {
                this._UserTypeID = value;
            }
        }

        private string _Password;
        public string Password
        {
            get
            {
                return this._Password;
            }
            set
            {
                this._Password = value;
            }
        }

        private string _LoginCount;
        public string LoginCount
        {
            get
            {
                return this._LoginCount;
            }
            set
            {
                this._LoginCount = value;
            }
        }

        private string _ErrorCount;
        public string ErrorCount
        {
            get
            {
                return this._ErrorCount;
            }
            set
            {
                this._ErrorCount = value;
            }
        }

        private string _IsOnline;
        public string IsOnline
        {
            get
            {
                return this._IsOnline;
            }
            set
            {
                this._IsOnline = value;
            }
        }

        private string _IsDeleted;
        public string IsDeleted
        {
            get
            {
                return this._IsDeleted;
            }
            set
            {
                this._IsDeleted = value;
            }
        }

        private string _AuditState;
        public string AuditState
        {
            get
            {
                return this._AuditState;
            }
            set
            {
                this._AuditState = value;
            }
        }

        private string _StateID;
        public string StateID
        {
            get
            {
                return this._StateID;
            }
            set
            {
                this._StateID = value;
            }
        }

        /// <summary>
        /// The same value as StateID: callers spell the name both ways.
        /// </summary>
        public string StateId
        {
            get
            {
                return this.StateID;
            }
            set
            {
                this.StateID = value;
            }
        }

        private string _Sex;
        public string Sex
        {
            get
            {
                return this._Sex;
            }
            set
            {
                this._Sex = value;
            }
        }

        private string _RealName;
        public string RealName
        {
            get
            {
                return this._RealName;
            }
            set
            {
                this._RealName = value;
            }
        }

        private string _Score;
        public string Score
        {
            get
            {
                return this._Score;
            }
            set
            {
                this._Score = value;
            }
        }

        private string _Points;
        public string Points
        {
            get
            {
                return this._Points;
            }
            set
            {
                this._Points = value;
            }
        }

        private string _IsVisible;
        public string IsVisible
        {
            get
            {
                return this._IsVisible;
            }
            set
            {
                this._IsVisible = value;
            }
        }

        private string _Email;
        public string Email
        {
            get
            {
                return this._Email;
            }
            set
            {
                this._Email = value;
            }
        }

        private string _Phone;
        public string Phone
        {
            get
            {
                return this._Phone;
            }
            set
            {
                this._Phone = value;
            }
        }

        private string _Remark;
        public string Remark
        {
            get
            {
                return this._Remark;
            }
            set
            {
                this._Remark = value;
            }
        }

        private string _IsTeacher;
        public string IsTeacher
        {
            get
            {
                return this._IsTeacher;
            }
            set
            {
                this._IsTeacher = value;
            }
        }

        private string _SourceID;
        public string SourceID
        {
            get
            {
                return this._SourceID;
            }
            set
            {
                this._SourceID = value;
            }
        }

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

        /// <summary>
        /// The same value as GroupID: callers spell the name both ways.
        /// </summary>
        public string GroupId
        {
            get
            {
                return this.GroupID;
            }
            set
            {
                this.GroupID = value;
            }
        }

        private string _ToUrl;
        public string ToUrl
        {
            get
            {
                return this._ToUrl;
            }
            set
            {
                this._ToUrl = value;
            }
        }

        private string _OwnerCode;
        public string OwnerCode
        {
            get
            {
                return this._OwnerCode;
            }
            set
            {
                this._OwnerCode = value;
            }
        }

        private string _UnitName;
        public string UnitName
        {
            get
            {
                return this._UnitName;
            }
            set
            {
                this._UnitName = value;
            }
        }

        private string _UnitPath;
        public string UnitPath
        {
            get
            {
                return this._UnitPath;
            }
            set
            {
                this._UnitPath = value;
            }
        }

        private string _OwnerId;
        public string OwnerId
        {
            get
            {
                return this._OwnerId;
            }
            set
            {
                this._OwnerId = value;
            }
        }

        private string _RootCode;
        public string RootCode
        {
            get
            {
                return this._RootCode;
            }
            set
            {
                this._RootCode = value;
            }
        }

        private string _Period;
        public string Period
        {
            get
            {
                return this._Period;
            }
            set
            {
                this._Period = value;
            }
        }

        private string _OrgName;
        public string OrgName
        {
            get
            {
                return this._OrgName;
            }
            set
            {
                this._OrgName = value;
            }
        }

        private string _UserType;
        public string UserType
        {
            get
            {
                return this._UserType;
            }
            set
            {
                this._UserType = value;
            }
        }

        private string _Roles;
        public string Roles
        {
            get
            {
                return this._Roles;
            }
            set
            {
                this._Roles = value;
            }
        }

        private string _SecretLevel;
        public string SecretLevel
        {
            get
            {
                return this._SecretLevel;
            }
            set
            {
                this._SecretLevel = value;
            }
        }

        private string _UnitScope;
        public string UnitScope
        {
            get
            {
                return this._UnitScope;
            }
            set
            {
                this._UnitScope = value;
            }
        }

        private string _OrganizationId;
        public string OrganizationId
        {
            get
            {
                return this._OrganizationId;
            }
            set
            {
                this._OrganizationId = value;
            }
        }

        private string _SchoolID;
        public string SchoolID
        {
            get
            {
                return this._SchoolID;
            }
            set
            {
                this._SchoolID = value;
            }
        }

        private string _ScopeUnitCode;
        public string ScopeUnitCode
        {
            get
            {
                return this._ScopeUnitCode;
            }
            set
            {
                this._ScopeUnitCode = value;
            }
        }

        private string _OldUserID;
        public string OldUserID
        {
            get
            {
                return this._OldUserID;
            }
            set
            {
                this._OldUserID = value;
            }
        }

        private string _MemberLevelID;
        public string MemberLevelID
        {
            get
            {
                return this._MemberLevelID;
            }
            set
            {
                this._MemberLevelID = value;
            }
        }

        private string _PositionID;
        public string PositionID
        {
            get
            {
                return this._PositionID;
            }
            set
            {
                this._PositionID = value;
            }
        }

        private string _UserLevelID;
        public string UserLevelID
        {
            get
            {
                return this._UserLevelID;
            }
            set
            {
                this._UserLevelID = value;
            }
        }

        private string _OperatorLevelID;
        public string OperatorLevelID
        {
            get
            {
                return this._OperatorLevelID;
            }
            set
            {
                this._OperatorLevelID = value;
            }
        }

        private string _Extra4;
        public string Extra4
        {
            get
            {
                return this._Extra4;
            }
            set
            {
                this._Extra4 = value;
            }
        }

        private string _UserPass;
        public string UserPass
        {
            get
            {
                return this._UserPass;
            }
            set
            {
                this._UserPass = value;
            }
        }

        private string _BirthDay;
        public string BirthDay
        {
            get
            {
                return this._BirthDay;
            }
            set
            {
                this._BirthDay = value;
            }
        }

        private string _PhotoPath;
        public string PhotoPath
        {
            get
            {
                return this._PhotoPath;
            }
            set
            {
                this._PhotoPath = value;
            }
        }

        private string _Extra5;
        public string Extra5
        {
            get
            {
                return this._Extra5;
            }
            set
            {
                this._Extra5 = value;
            }
        }

        private string _NetMoneyAll;
        public string NetMoneyAll
        {
            get
            {
                return this._NetMoneyAll;
            }
            set
            {
                this._NetMoneyAll = value;
            }
        }

        private string _NetMoneyCost;
        public string NetMoneyCost
        {
            get
            {
                return this._NetMoneyCost;
            }
            set
            {
                this._NetMoneyCost = value;
            }
        }

        private string _NetMoney;
        public string NetMoney
        {
            get
            {
                return this._NetMoney;
            }
            set
            {
                this._NetMoney = value;
            }
        }

        private string _Extra6;
        public string Extra6
        {
            get
            {
                return this._Extra6;
            }
            set
            {
                this._Extra6 = value;
            }
        }

        private string _Extra7;
        public string Extra7
        {
            get
            {
                return this._Extra7;
            }
            set
            {
                this._Extra7 = value;
            }
        }

        private string _Extra8;
        public string Extra8
        {
            get
            {
                return this._Extra8;
            }
            set
            {
                this._Extra8 = value;
            }
        }

        private string _Extra9;
        public string Extra9
        {
            get
            {
                return this._Extra9;
            }
            set
            {
                this._Extra9 = value;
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

        private string _Extra2;
        public string Extra2
        {
            get
            {
                return this._Extra2;
            }
            set
            {
                this._Extra2 = value;
            }
        }

        private string _Extra10;
        public string Extra10
        {
            get
            {
                return this._Extra10;
            }
            set
            {
                this._Extra10 = value;
            }
        }

        private string _Extra11;
        public string Extra11
        {
            get
            {
                return this._Extra11;
            }
            set
            {
                this._Extra11 = value;
            }
        }

        private string _HandImage;
        public string HandImage
        {
            get
            {
                return this._HandImage;
            }
            set
            {
                this._HandImage = value;
            }
        }

        private string _Extra1;
        public string Extra1
        {
            get
            {
                return this._Extra1;
            }
            set
            {
                this._Extra1 = value;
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

        private string _IdenCard;
        public string IdenCard
        {
            get
            {
                return this._IdenCard;
            }
            set
            {
                this._IdenCard = value;
            }
        }

        private string _Extra12;
        public string Extra12
        {
            get
            {
                return this._Extra12;
            }
            set
            {
                this._Extra12 = value;
            }
        }

        private string _FormID;
        public string FormID
        {
            get
            {
                return this._FormID;
            }
            set
            {
                this._FormID = value;
            }
        }

        private string _DatabaseName;
        public string DatabaseName
        {
            get
            {
                return this._DatabaseName;
            }
            set
            {
                this._DatabaseName = value;
            }
        }

        private string _IsSystem;
        public string IsSystem
        {
            get
            {
                return this._IsSystem;
            }
            set
            {
                this._IsSystem = value;
            }
        }

        private string _IsDep;
        public string IsDep
        {
            get
            {
                return this._IsDep;
            }
            set
            {
                this._IsDep = value;
            }
        }

        private string _RelatedOrgan;
        public string RelatedOrgan
        {
            get
            {
                return this._RelatedOrgan;
            }
            set
            {
                this._RelatedOrgan = value;
            }
        }

        private string _IsOrgan;
        public string IsOrgan
        {
            get
            {
                return this._IsOrgan;
            }
            set
            {
                this._IsOrgan = value;
            }
        }

        private string _IsDepart;
        public string IsDepart
        {
            get
            {
                return this._IsDepart;
            }
            set
            {
                this._IsDepart = value;
            }
        }

        private string _IsAll;
        public string IsAll
        {
            get
            {
                return this._IsAll;
            }
            set
            {
                this._IsAll = value;
            }
        }

        private string _ShowMyStatis;
        public string ShowMyStatis
        {
            get
            {
                return this._ShowMyStatis;
            }
            set
            {
                this._ShowMyStatis = value;
            }
        }

        private string _UserSet;
        public string UserSet
        {
            get
            {
                return this._UserSet;
            }
            set
            {
                this._UserSet = value;
            }
        }

        private string _DepartSet;
        public string DepartSet
        {
            get
            {
                return this._DepartSet;
            }
            set
            {
                this._DepartSet = value;
            }
        }

        private string _NoUserAdd;
        public string NoUserAdd
        {
            get
            {
                return this._NoUserAdd;
            }
            set
            {
                this._NoUserAdd = value;
            }
        }

        private string _SysUserDepart;
        public string SysUserDepart
        {
            get
            {
                return this._SysUserDepart;
            }
            set
            {
                this._SysUserDepart = value;
            }
        }

        private string _SysUserRole;
        public string SysUserRole
        {
            get
            {
                return this._SysUserRole;
            }
            set
            {
                this._SysUserRole = value;
            }
        }

        private string _CodeSet;
        public string CodeSet
        {
            get
            {
                return this._CodeSet;
            }
            set
            {
                this._CodeSet = value;
            }
        }

        private string _IsPath;
        public string IsPath
        {
            get
            {
                return this._IsPath;
            }
            set
            {
                this._IsPath = value;
            }
        }

        private string _KeyNumber;
        public string KeyNumber
        {
            get
            {
                return this._KeyNumber;
            }
            set
            {
                this._KeyNumber = value;
            }
        }

        private string _RoleId;
        public string RoleId
        {
            get
            {
                return this._RoleId;
            }
            set
            {
                this._RoleId = value;
            }
        }

        private string _HomeUrl;
        public string HomeUrl
        {
            get
            {
                return this._HomeUrl;
            }
            set
            {
                this._HomeUrl = value;
            }
        }

        private string _BankTypeID;
        public string BankTypeID
        {
            get
            {
                return this._BankTypeID;
            }
            set
            {
                this._BankTypeID = value;
            }
        }

        private string _LoginIP;
        public string LoginIP
        {
            get
            {
                return this._LoginIP;
            }
            set
            {
                this._LoginIP = value;
            }
        }

        private string _TrueName;
        public string TrueName
        {
            get
            {
                return this._TrueName;
            }
            set
            {
                this._TrueName = value;
            }
        }

        private string _CompanyId;
        public string CompanyId
        {
            get
            {
                return this._CompanyId;
            }
            set
            {
                this._CompanyId = value;
            }
        }

        private string _Operator;
        public string Operator
        {
            get
            {
                return this._Operator;
            }
            set
            {
                this._Operator = value;
            }
        }

        private string _x5c3d4eea3455c0ad;
        public string x5c3d4eea3455c0ad
        {
            get
            {
                return this._x5c3d4eea3455c0ad;
            }
            set
            {
                this._x5c3d4eea3455c0ad = value;
            }
        }

        private string _CurrentUser;
        public string CurrentUser
        {
            get
            {
                return this._CurrentUser;
            }
            set
            {
                this._CurrentUser = value;
            }
        }

        private string _CompanyCode;
        public string CompanyCode
        {
            get
            {
                return this._CompanyCode;
            }
            set
            {
                this._CompanyCode = value;
            }
        }

        private string _ScopeCode;
        public string ScopeCode
        {
            get
            {
                return this._ScopeCode;
            }
            set
            {
                this._ScopeCode = value;
            }
        }

        private string _UserLevel;
        public string UserLevel
        {
            get
            {
                return this._UserLevel;
            }
            set
            {
                this._UserLevel = value;
            }
        }

        private string _Permissions;
        public string Permissions
        {
            get
            {
                return this._Permissions;
            }
            set
            {
                this._Permissions = value;
            }
        }

        private string _OrgId;
        public string OrgId
        {
            get
            {
                return this._OrgId;
            }
            set
            {
                this._OrgId = value;
            }
        }

        private string _HandType;
        public string HandType
        {
            get
            {
                return this._HandType;
            }
            set
            {
                this._HandType = value;
            }
        }

        private string _FingerType;
        public string FingerType
        {
            get
            {
                return this._FingerType;
            }
            set
            {
                this._FingerType = value;
            }
        }
    }
}
