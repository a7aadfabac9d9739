namespace Models2
{
	/// <summary>
	/// 无纸化考评统计（新）实体类
	/// </summary>
	public class AccountRecord2
	{
		#region Private Variables

		private string railwayBureauName;
		/// <summary>
		/// No constructor parameter fills this field, so it is null unless assigned through
		/// RailwayAuthority.
		/// </summary>
		private string railwayAuthority;
		private string collegeName;
		private string collegeManager;
		private string appliedSpecialty;
		private string examLevel;
		private string studentName;
		/// <summary>
		/// The identity number is stored exactly as given, with no format or length check.
		/// </summary>
		private string idNumber;
		private string employer;
		private string noticeNumber;

		#endregion

		#region Public Fields

		/// <summary>
		/// 铁道局名称
		/// </summary>
		public string RailwayBureauName
		{
			//获得铁道局名称
			get	{ return this.railwayBureauName; }	
			//设定铁道局名称
			set	{ this.railwayBureauName = value; }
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
		/// 院校名称
		/// </summary>
		public string CollegeName
		{
			//获得院校名称
			get	{ return this.collegeName; }	
			//设定院校名称
			set	{ this.collegeName = value; }
		}
		/// <summary>
		/// 院校负责人
		/// </summary>
		public string CollegeManager
		{
			//获得院校负责人
			get	{ return this.collegeManager; }	
			//设定院校负责人
			set	{ this.collegeManager = value; }
		}
		/// <summary>
		/// 报考专业
		/// </summary>
		public string AppliedSpecialty
		{
			//获得报考专业
			get	{ return this.appliedSpecialty; }	
			//设定报考专业
			set	{ this.appliedSpecialty = value; }
		}
		/// <summary>
		/// 考试降级
		/// </summary>
		public string ExamLevel
		{
			//获得考试降级
			get	{ return this.examLevel; }	
			//设定考试降级
			set	{ this.examLevel = value; }
		}
		/// <summary>
		/// 学员姓名
		/// </summary>
		public string StudentName
		{
			//获得学员姓名
			get	{ return this.studentName; }	
			//设定学员姓名
			set	{ this.studentName = value; }
		}
		/// <summary>
		/// 身份证号
		/// </summary>
		public string IdNumber
		{
			//获得身份证号
			get	{ return this.idNumber; }	
			//设定身份证号
			set	{ this.idNumber = value; }
		}
		/// <summary>
		/// 工作单位
		/// </summary>
		public string Employer
		{
			//获得工作单位
			get	{ return this.employer; }	
			//设定工作单位
			set	{ this.employer = value; }
		}
		/// <summary>
		/// 考试通知书编号
		/// </summary>
		public string NoticeNumber
		{
			//获得考试通知书编号
			get	{ return this.noticeNumber; }	
			//设定考试通知书编号
			set	{ this.noticeNumber = value; }
		}
		#endregion

		#region Properties

		#endregion

		#region Constructor

			/// <summary>
			/// 无纸化考评统计（新）实体类 - Class Constructors
			/// </summary>
			public AccountRecord2()
		{
		}

		/// <summary>
		/// 无纸化考评统计（新）实体类
		/// </summary>
		public AccountRecord2(string railwayBureauName, string collegeName, string collegeManager, string appliedSpecialty, string examLevel, string studentName, string idNumber, string employer, string noticeNumber)
		{
			// All nine parameters are strings, so swapping two arguments still compiles and
			// silently puts values in the wrong fields. Keep call sites in this order. Railway
			// authority is not among the parameters.
			this.railwayBureauName = railwayBureauName;
			this.collegeName = collegeName;
			this.collegeManager = collegeManager;
			this.appliedSpecialty = appliedSpecialty;
			this.examLevel = examLevel;
			this.studentName = studentName;
			this.idNumber = idNumber;
			this.employer = employer;
			this.noticeNumber = noticeNumber;
		}

		#endregion
	}
}
