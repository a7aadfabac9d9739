namespace Models2
{
	/// <summary>
	/// 无纸化考评标准职务信息实体类
	/// </summary>
	public class ServerProfile
	{
		#region Private Variables

		/// <summary>
		/// Nothing in either constructor sets Items, so it stays null until assigned through the
		/// property. Callers should check for null before looping over it.
		/// </summary>
		private TextSeptet[] items;
		private string schoolName;
		private string railwayAuthority;
		private string unitName;
		private string employeeName;
		private string jobTitle;
		private string positionName;
		/// <summary>
		/// Appointment, training and evaluation times are all kept as plain strings. Nothing parses
		/// or checks them, so whatever format the caller supplies is stored unchanged.
		/// </summary>
		private string appointmentDate;
		private string education;
		private string currentSpecialty;
		private string phone;
		private string address;
		private string trainingLevel;
		private string certifiedSpecialty;
		private string trainingStart;
		private string trainingEnd;
		private string evaluationStart;
		private string evaluationEnd;
		private string trainingSchool;
		private string evaluationSchool;
		/// <summary>
		/// Validity is stored as free text, and nothing here ties it to the training or evaluation
		/// dates.
		/// </summary>
		private string validity;
		private string status;
		/// <summary>
		/// The score is a string with no numeric check here. Any code that adds or compares scores
		/// has to parse it first and handle text that is empty or not a number.
		/// </summary>
		private string score;
		private string createdBy;
		private string createdAt;
		private string modifiedBy;

		#endregion

		#region Public Fields

		/// <summary>
		/// The getter hands out the stored array itself, not a copy. Changing its elements through
		/// the returned reference changes this object too.
		/// </summary>
		public TextSeptet[] Items
		{
			//获得各个条目查看实体
			get	{ return this.items; }	
			//设定各个条目查看实体
			set	{ this.items = value; }
		}

		/// <summary>
		/// 学校名称
		/// </summary>
		public string SchoolName
		{
			//获得学校名称
			get	{ return this.schoolName; }	
			//设定学校名称
			set	{ this.schoolName = value; }
		}
		/// <summary>
		/// 铁道监督管理局
		/// </summary>
		public string RailwayAuthority
		{
			//获得铁道监督管理局
			get	{ return this.railwayAuthority; }	
			//设定铁道监督管理局
			set	{ this.railwayAuthority = value; }
		}
		/// <summary>
		/// 单位名称
		/// </summary>
		public string UnitName
		{
			//获得单位名称
			get	{ return this.unitName; }	
			//设定单位名称
			set	{ this.unitName = value; }
		}
		/// <summary>
		/// 员工姓名
		/// </summary>
		public string EmployeeName
		{
			//获得员工姓名
			get	{ return this.employeeName; }	
			//设定员工姓名
			set	{ this.employeeName = value; }
		}
		/// <summary>
		/// 所属职名
		/// </summary>
		public string JobTitle
		{
			//获得所属职名
			get	{ return this.jobTitle; }	
			//设定所属职名
			set	{ this.jobTitle = value; }
		}
		/// <summary>
		/// 职务名称
		/// </summary>
		public string PositionName
		{
			//获得职务名称
			get	{ return this.positionName; }	
			//设定职务名称
			set	{ this.positionName = value; }
		}
		/// <summary>
		/// 任职时间
		/// </summary>
		public string AppointmentDate
		{
			//获得任职时间
			get	{ return this.appointmentDate; }	
			//设定任职时间
			set	{ this.appointmentDate = value; }
		}
		/// <summary>
		/// 文化程度
		/// </summary>
		public string Education
		{
			//获得文化程度
			get	{ return this.education; }	
			//设定文化程度
			set	{ this.education = value; }
		}
		/// <summary>
		/// 现任专业
		/// </summary>
		public string CurrentSpecialty
		{
			//获得现任专业
			get	{ return this.currentSpecialty; }	
			//设定现任专业
			set	{ this.currentSpecialty = value; }
		}
		/// <summary>
		/// 联系电话
		/// </summary>
		public string Phone
		{
			//获得联系电话
			get	{ return this.phone; }	
			//设定联系电话
			set	{ this.phone = value; }
		}
		/// <summary>
		/// 通信地址
		/// </summary>
		public string Address
		{
			//获得通信地址
			get	{ return this.address; }	
			//设定通信地址
			set	{ this.address = value; }
		}
		/// <summary>
		/// 培训级别
		/// </summary>
		public string TrainingLevel
		{
			//获得培训级别
			get	{ return this.trainingLevel; }	
			//设定培训级别
			set	{ this.trainingLevel = value; }
		}
		/// <summary>
		/// 认定专业名称
		/// </summary>
		public string CertifiedSpecialty
		{
			//获得认定专业名称
			get	{ return this.certifiedSpecialty; }	
			//设定认定专业名称
			set	{ this.certifiedSpecialty = value; }
		}
		/// <summary>
		/// 培训起始时间
		/// </summary>
		public string TrainingStart
		{
			//获得培训起始时间
			get	{ return this.trainingStart; }	
			//设定培训起始时间
			set	{ this.trainingStart = value; }
		}
		/// <summary>
		/// 培训结束时间
		/// </summary>
		public string TrainingEnd
		{
			//获得培训结束时间
			get	{ return this.trainingEnd; }	
			//设定培训结束时间
			set	{ this.trainingEnd = value; }
		}
		/// <summary>
		/// 起始考评时间
		/// </summary>
		public string EvaluationStart
		{
			//获得起始考评时间
			get	{ return this.evaluationStart; }	
			//设定起始考评时间
			set	{ this.evaluationStart = value; }
		}
		/// <summary>
		/// 结束考评时间
		/// </summary>
		public string EvaluationEnd
		{
			//获得结束考评时间
			get	{ return this.evaluationEnd; }	
			//设定结束考评时间
			set	{ this.evaluationEnd = value; }
		}
		/// <summary>
		/// 培训学校名称
		/// </summary>
		public string TrainingSchool
		{
			//获得培训学校名称
			get	{ return this.trainingSchool; }	
			//设定培训学校名称
			set	{ this.trainingSchool = value; }
		}
		/// <summary>
		/// 考评学校名称
		/// </summary>
		public string EvaluationSchool
		{
			//获得考评学校名称
			get	{ return this.evaluationSchool; }	
			//设定考评学校名称
			set	{ this.evaluationSchool = value; }
		}
		/// <summary>
		/// 有效期
		/// </summary>
		public string Validity
		{
			//获得有效期
			get	{ return this.validity; }	
			//设定有效期
			set	{ this.validity = value; }
		}
		/// <summary>
		/// 状态
		/// </summary>
		public string Status
		{
			//获得状态
			get	{ return this.status; }	
			//设定状态
			set	{ this.status = value; }
		}
		/// <summary>
		/// 评定分
		/// </summary>
		public string Score
		{
			//获得评定分
			get	{ return this.score; }	
			//设定评定分
			set	{ this.score = value; }
		}
		/// <summary>
		/// 新增人
		/// </summary>
		public string CreatedBy
		{
			//获得新增人
			get	{ return this.createdBy; }	
			//设定新增人
			set	{ this.createdBy = value; }
		}
		/// <summary>
		/// 新增时间
		/// </summary>
		public string CreatedAt
		{
			//获得新增时间
			get	{ return this.createdAt; }	
			//设定新增时间
			set	{ this.createdAt = value; }
		}
		/// <summary>
		/// 修改人
		/// </summary>
		public string ModifiedBy
		{
			//获得修改人
			get	{ return this.modifiedBy; }	
			//设定修改人
			set	{ this.modifiedBy = value; }
		}
		#endregion

		#region Properties

		#endregion

		#region Constructor

			/// <summary>
			/// 无纸化考评标准职务信息实体类 - Class Constructors
			/// </summary>
			public ServerProfile()
		{
		}

		/// <summary>
		/// 无纸化考评标准职务信息实体类
		/// </summary>
		public ServerProfile(string schoolName, string unitName, string employeeName, string jobTitle, string positionName, string appointmentDate, string education, string currentSpecialty, string phone, string address, string trainingLevel, string certifiedSpecialty, string trainingEnd, string evaluationEnd, string trainingSchool, string evaluationSchool, string validity, string status, string score, string createdBy)
		{
			// Railway authority, the training and evaluation start times, creation time, modifier
			// and Items are not parameters here. They stay null until set through their
			// properties.
			this.schoolName = schoolName;
			// All twenty parameters are strings, so two swapped arguments still compile and land
			// in the wrong fields. Call sites must follow this exact order, where each end time
			// comes without its start time.
			this.unitName = unitName;
			this.employeeName = employeeName;
			this.jobTitle = jobTitle;
			this.positionName = positionName;
			this.appointmentDate = appointmentDate;
			this.education = education;
			this.currentSpecialty = currentSpecialty;
			this.phone = phone;
			this.address = address;
			this.trainingLevel = trainingLevel;
			this.certifiedSpecialty = certifiedSpecialty;
			this.trainingEnd = trainingEnd;
			this.evaluationEnd = evaluationEnd;
			this.trainingSchool = trainingSchool;
			this.evaluationSchool = evaluationSchool;
			this.validity = validity;
			this.status = status;
			this.score = score;
			this.createdBy = createdBy;
		}

		#endregion

		// The values that the pages and the data access read and write by these names.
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

		/// <summary>
		/// The same value as LecturerUsersJoin (the remote teaching's users): the remote teaching page writes that
		/// name, RemoteTeachingService reads this one and saves it as the users list.
		/// </summary>
		public string ObsoleteEntries
		{
			get
			{
				return this.LecturerUsersJoin;
			}
			set
			{
				this.LecturerUsersJoin = value;
			}
		}

		private string _Entries;
		public string Entries
		{
			get
			{
				return this._Entries;
			}
			set
			{
				this._Entries = value;
			}
		}

		private string _SaveTime;
		public string SaveTime
		{
			get
			{
				return this._SaveTime;
			}
			set
			{
				this._SaveTime = value;
			}
		}

		/// <summary>
		/// The same value as CourseID (the remote teaching's id): the remote teaching page writes that name,
		/// RemoteTeachingService reads this one.
		/// </summary>
		public string RemoteTeachingId
		{
			get
			{
				return this.CourseID;
			}
			set
			{
				this.CourseID = value;
			}
		}

		/// <summary>
		/// The same value as OriginalCourseID (the id the remote teaching had): the remote teaching page writes
		/// that name, RemoteTeachingService reads this one.
		/// </summary>
		public string OriginalRemoteTeachingId
		{
			get
			{
				return this.OriginalCourseID;
			}
			set
			{
				this.OriginalCourseID = value;
			}
		}

		private string _ExtraCondition;
		public string ExtraCondition
		{
			get
			{
				return this._ExtraCondition;
			}
			set
			{
				this._ExtraCondition = value;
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

		private string _CourseID;
		public string CourseID
		{
			get
			{
				return this._CourseID;
			}
			set
			{
				this._CourseID = value;
			}
		}

		private string _OriginalCourseID;
		public string OriginalCourseID
		{
			get
			{
				return this._OriginalCourseID;
			}
			set
			{
				this._OriginalCourseID = value;
			}
		}

		/// <summary>
		/// The same value as Items (the remote teaching's information items): the remote teaching page writes
		/// this name, RemoteTeachingService reads that one.
		/// </summary>
		public TextSeptet[] ArRemoteTeachingUnioninfo
		{
			get
			{
				return this.Items;
			}
			set
			{
				this.Items = value;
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

		private string _LecturerUsersJoin;
		public string LecturerUsersJoin
		{
			get
			{
				return this._LecturerUsersJoin;
			}
			set
			{
				this._LecturerUsersJoin = value;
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

		private string _AccessKey;
		public string AccessKey
		{
			get
			{
				return this._AccessKey;
			}
			set
			{
				this._AccessKey = value;
			}
		}
	}
}
