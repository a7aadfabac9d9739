namespace Models2
{
	/// <summary>
	/// 无纸化考评考试院校实体类
	/// </summary>
	public class ContactCard
	{
		#region Private Variables

		private string schoolId;
		/// <summary>
		/// The constructor does not set this field, so it is null until assigned through
		/// RailwayAuthority.
		/// </summary>
		private string railwayAuthority;
		private string schoolName;
		private string unitName;
		private string trainingManager;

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
		/// 培训负责人
		/// </summary>
		public string TrainingManager
		{
			//获得培训负责人
			get	{ return this.trainingManager; }	
			//设定培训负责人
			set	{ this.trainingManager = value; }
		}
		#endregion

		#region Properties

		#endregion

		#region Constructor

			/// <summary>
			/// 无纸化考评考试院校实体类 - Class Constructors
			/// </summary>
			public ContactCard()
		{
		}

		/// <summary>
		/// 无纸化考评考试院校实体类
		/// </summary>
		public ContactCard(string schoolId, string schoolName, string unitName, string trainingManager)
		{
			// All four parameters are strings, so swapping the school ID, a name and the manager
			// still compiles. Keep calls in this order.
			this.schoolId = schoolId;
			this.schoolName = schoolName;
			this.unitName = unitName;
			this.trainingManager = trainingManager;
		}

		#endregion

		// The values that the pages and the data access read and write by these names.
		private string _Id;
		public string Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				this._Id = value;
			}
		}

		private string _StartId;
		public string StartId
		{
			get
			{
				return this._StartId;
			}
			set
			{
				this._StartId = value;
			}
		}

		private string _EndId;
		public string EndId
		{
			get
			{
				return this._EndId;
			}
			set
			{
				this._EndId = value;
			}
		}

		private string _SubjectID;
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
				return this.SubjectID;
			}
			set
			{
				this.SubjectID = value;
			}
		}

		private string _KnowledgeID;
		public string KnowledgeID
		{
			get
			{
				return this._KnowledgeID;
			}
			set
			{
				this._KnowledgeID = value;
			}
		}

		/// <summary>
		/// The same value as KnowledgeID: callers spell the name both ways.
		/// </summary>
		public string KnowledgeId
		{
			get
			{
				return this.KnowledgeID;
			}
			set
			{
				this.KnowledgeID = value;
			}
		}

		private string _KnowledgeName;
		public string KnowledgeName
		{
			get
			{
				return this._KnowledgeName;
			}
			set
			{
				this._KnowledgeName = value;
			}
		}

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

		private string _KnowledgeIDHide;
		public string KnowledgeIDHide
		{
			get
			{
				return this._KnowledgeIDHide;
			}
			set
			{
				this._KnowledgeIDHide = value;
			}
		}
	}
}
