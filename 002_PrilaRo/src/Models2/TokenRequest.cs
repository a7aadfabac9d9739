namespace Models2
{
	/// <summary>
	/// 所有铁路局下技师及以上已加密学生的院校实体类
	/// </summary>
	public class TokenRequest
	{
		#region Private Variables

		private string railwayBureauId;
		/// <summary>
		/// The three-argument constructor does not take this value, so it is null unless set
		/// through RailwayAuthority.
		/// </summary>
		private string railwayAuthority;
		private string schoolName;
		private string unitName;

		#endregion

		#region Public Fields

		/// <summary>
		/// 铁路局ID
		/// </summary>
		public string RailwayBureauId
		{
			//获得铁路局ID
			get	{ return this.railwayBureauId; }	
			//设定铁路局ID
			set	{ this.railwayBureauId = value; }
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
		#endregion

		#region Properties

		#endregion

		#region Constructor

			/// <summary>
			/// 所有铁路局下技师及以上已加密学生的院校实体类 - Class Constructors
			/// </summary>
			public TokenRequest()
		{
		}

		/// <summary>
		/// 所有铁路局下技师及以上已加密学生的院校实体类
		/// </summary>
		public TokenRequest(string railwayBureauId, string schoolName, string unitName)
		{
			// The bureau ID and both names are strings. Passing them in the wrong order still
			// compiles and assigns the wrong fields.
			this.railwayBureauId = railwayBureauId;
			this.schoolName = schoolName;
			this.unitName = unitName;
		}

		#endregion

		// The values that the pages and the data access read and write by these names.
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

		private string _OldCode;
		public string OldCode
		{
			get
			{
				return this._OldCode;
			}
			set
			{
				this._OldCode = value;
			}
		}

		private string _Code;
		public string Code
		{
			get
			{
				return this._Code;
			}
			set
			{
				this._Code = value;
			}
		}
	}
}
