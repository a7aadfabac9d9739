/*
 * Holds one row of text values as a plain mutable object: every member is a string property over
 * its own private field, except SubjectId, which has no field of its own and forwards to
 * SubjectID. Nothing here validates, trims, parses or converts, so whatever a caller assigns,
 * including null or an empty string, is returned unchanged by the matching getter. The two
 * constructors are the only code that writes several fields at once; all other state changes go
 * through the individual setters, in any order.
 */
namespace Models2
{
	/// <summary>
	/// 无纸化考评统计（新）实体类
	/// </summary>
	public class AccountRecord2
	{
		#region Private Variables

		/// <summary>
		/// Of the ten fields in this region, railwayAuthority is the only one the nine-argument
		/// constructor does not take, so it stays null until the RailwayAuthority setter is called.
		/// </summary>
		private string railwayBureauName;
		private string railwayAuthority;
		private string collegeName;
		private string collegeManager;
		private string appliedSpecialty;
		private string examLevel;
		private string studentName;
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
			// Each argument is copied to the field of the same name with no checks, so a null
			// argument leaves that property null, exactly as the parameterless constructor does.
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

		// The values that the pages and the data access read and write by these names.
		private string _SubjectID;
		/// <summary>
		/// SubjectID owns the _SubjectID field; SubjectId below reads and writes through this
		/// property, so both names always see one value.
		/// </summary>
		public string SubjectID
		{
			get
			{
				return this._SubjectID;
			}
			set
			{
				this._SubjectID = value;
			}
		}

		/// <summary>
		/// The same value as SubjectID: callers spell the name both ways.
		/// </summary>
		public string SubjectId
		{
			get
			{
				// Because this getter goes through SubjectID rather than a field of its own,
				// assigning SubjectID = "7" and then reading SubjectId returns "7", and the
				// reverse holds too.
				return this.SubjectID;
			}
			set
			{
				this.SubjectID = value;
			}
		}

		private string _DifficultyID;
		public string DifficultyID
		{
			get
			{
				return this._DifficultyID;
			}
			set
			{
				this._DifficultyID = value;
			}
		}

		/// <summary>
		/// The count and score values from here on are stored as text, not numbers; a caller that
		/// needs arithmetic must parse them, and a value such as "abc" is kept as given since no
		/// setter checks it.
		/// </summary>
		private string _QuestionCount;
		public string QuestionCount
		{
			get
			{
				return this._QuestionCount;
			}
			set
			{
				this._QuestionCount = value;
			}
		}

		private string _PassCount;
		public string PassCount
		{
			get
			{
				return this._PassCount;
			}
			set
			{
				this._PassCount = value;
			}
		}

		private string _RaceTimeCount;
		public string RaceTimeCount
		{
			get
			{
				return this._RaceTimeCount;
			}
			set
			{
				this._RaceTimeCount = value;
			}
		}

		private string _RaceGetScore;
		public string RaceGetScore
		{
			get
			{
				return this._RaceGetScore;
			}
			set
			{
				this._RaceGetScore = value;
			}
		}

		private string _CanRaceCount;
		public string CanRaceCount
		{
			get
			{
				return this._CanRaceCount;
			}
			set
			{
				this._CanRaceCount = value;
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

		/// <summary>
		/// RaceSetIDHide and RaceSetID have separate backing fields, so setting one never changes
		/// the other; callers that want them equal must assign both.
		/// </summary>
		private string _RaceSetIDHide;
		public string RaceSetIDHide
		{
			get
			{
				return this._RaceSetIDHide;
			}
			set
			{
				this._RaceSetIDHide = value;
			}
		}

		private string _RaceSetID;
		public string RaceSetID
		{
			get
			{
				return this._RaceSetID;
			}
			set
			{
				this._RaceSetID = value;
			}
		}
	}
}
