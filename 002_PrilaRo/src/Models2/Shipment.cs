/*
 * Carries one record of text values between callers as a mutable object with no behavior of its
 * own. The fourteen fields declared first can be filled at once by the thirteen-argument
 * constructor or one by one through their properties, while the fifteen properties after the
 * constructors are reachable only through their setters. Every property is a direct get and set
 * over its own private string field, with no aliasing, defaulting or validation, so null, empty
 * and repeated assignments are stored exactly as given and the last write wins.
 */
namespace Models2
{
	/// <summary>
	/// 无纸化考评标准新职务统计实体类
	/// </summary>
	public class Shipment
	{
		#region Private Variables

		private string schoolId;
		/// <summary>
		/// railwayAuthority has no constructor parameter, so an object built with the
		/// thirteen-argument constructor still has RailwayAuthority null until that setter is
		/// called.
		/// </summary>
		private string railwayAuthority;
		private string schoolName;
		private string unitName;
		private string employeeName;
		private string jobTitle;
		private string positionName;
		private string appointmentDate;
		private string education;
		private string currentSpecialty;
		private string phone;
		private string address;
		private string certifiedSpecialty;
		private string status;

		#endregion

		#region Public Fields

		/// <summary>
		/// 学校ID
		/// </summary>
		public string SchoolId
		{
			//获得学校ID
			get	{ return this.schoolId; }	
			//设定学校ID
			set	{ this.schoolId = value; }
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
		/// 状态
		/// </summary>
		public string Status
		{
			//获得状态
			get	{ return this.status; }	
			//设定状态
			set	{ this.status = value; }
		}
		#endregion

		#region Properties

		#endregion

		#region Constructor

			/// <summary>
			/// 无纸化考评标准新职务统计实体类 - Class Constructors
			/// </summary>
			public Shipment()
		{
		}

		/// <summary>
		/// 无纸化考评标准新职务统计实体类
		/// </summary>
		public Shipment(string schoolId, string schoolName, string unitName, string employeeName, string jobTitle, string positionName, string appointmentDate, string education, string currentSpecialty, string phone, string address, string certifiedSpecialty, string status)
		{
			// Arguments are copied field by field with no checks; passing null for, say, status
			// leaves Status null, the same state the parameterless constructor leaves every field
			// in.
			this.schoolId = schoolId;
			this.schoolName = schoolName;
			this.unitName = unitName;
			this.employeeName = employeeName;
			this.jobTitle = jobTitle;
			this.positionName = positionName;
			this.appointmentDate = appointmentDate;
			this.education = education;
			this.currentSpecialty = currentSpecialty;
			this.phone = phone;
			this.address = address;
			this.certifiedSpecialty = certifiedSpecialty;
			this.status = status;
		}

		#endregion

		// The values that the pages and the data access read and write by these names.
		private string _NewsTitle;
		public string NewsTitle
		{
			get
			{
				return this._NewsTitle;
			}
			set
			{
				this._NewsTitle = value;
			}
		}

		/// <summary>
		/// AllowComments, NeedCheck, IsCheck and IsTop hold flag values as strings rather than
		/// booleans, and this class gives no meaning to any spelling such as "1" or "true"; it
		/// stores and returns the text unchanged.
		/// </summary>
		private string _AllowComments;
		public string AllowComments
		{
			get
			{
				return this._AllowComments;
			}
			set
			{
				this._AllowComments = value;
			}
		}

		private string _NeedCheck;
		public string NeedCheck
		{
			get
			{
				return this._NeedCheck;
			}
			set
			{
				this._NeedCheck = value;
			}
		}

		private string _ViewUsers;
		public string ViewUsers
		{
			get
			{
				return this._ViewUsers;
			}
			set
			{
				this._ViewUsers = value;
			}
		}

		private string _NewsContent;
		public string NewsContent
		{
			get
			{
				return this._NewsContent;
			}
			set
			{
				this._NewsContent = value;
			}
		}

		private string _Attachment;
		public string Attachment
		{
			get
			{
				return this._Attachment;
			}
			set
			{
				this._Attachment = value;
			}
		}

		private string _CheckUserId;
		public string CheckUserId
		{
			get
			{
				return this._CheckUserId;
			}
			set
			{
				this._CheckUserId = value;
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

		/// <summary>
		/// SortNum is text as well, so comparing two values as strings puts "10" before "9";
		/// numeric ordering needs the caller to parse it first.
		/// </summary>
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

		private string _AddUserId;
		public string AddUserId
		{
			get
			{
				return this._AddUserId;
			}
			set
			{
				this._AddUserId = value;
			}
		}

		/// <summary>
		/// InTime is stored as a plain string, not a DateTime, so its format is whatever the caller
		/// supplied and nothing here checks that it is a date.
		/// </summary>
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

		/// <summary>
		/// NewsIdHide and NewsId each keep their own field, so assigning NewsId = "42" leaves
		/// NewsIdHide as it was; both must be set when they are meant to agree.
		/// </summary>
		private string _NewsIdHide;
		public string NewsIdHide
		{
			get
			{
				return this._NewsIdHide;
			}
			set
			{
				this._NewsIdHide = value;
			}
		}

		private string _NewsId;
		public string NewsId
		{
			get
			{
				return this._NewsId;
			}
			set
			{
				this._NewsId = value;
			}
		}

		/// <summary>
		/// TargetId, like every property in this class, has a getter that returns its field
		/// untouched, so a value set and read back is the same string reference with no copying or
		/// trimming.
		/// </summary>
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
