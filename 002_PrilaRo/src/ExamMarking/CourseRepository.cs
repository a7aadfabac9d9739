using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Text;

using Models;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;
using App.Data2;

namespace ExamMarking
{
	/// <summary>
	/// 表TB_CourseList对应的数据存取类
	/// </summary>
	public class CourseRepository
	{
        #region 声明变量

        private readonly Level level = Level.High;
        private string[] config;
        public readonly int ErrorCode = 0;
        private UserContext userContext;
        // 数据存取对象
        private CourseDataGateway gateway = new CourseDataGateway();
        #endregion

        #region 构造函数

        public CourseRepository(string[] config)
        {
            this.config = config;
        }

        public CourseRepository(UserContext userContext)
        {
            this.userContext = userContext;
        }

        public CourseRepository(string[] config, UserContext userContext)
        {
            this.config = config;
            this.userContext = userContext;
        }

        #endregion

        #region 其它访问程序

        public CourseRepository()
		{
		}

        public string GetNewId()
        {
            return this.gateway.GetConnectionString();
        }

        public void ChangeSortOrder(string id, int sortNum, string condition)
        {
            if (this.level == Level.High)
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsAA=="), StringUtil.FromBase64Text("QwBvAHUAcgBzAGUATABpAHMAdABJAEQA"), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNum, condition);
                return;
            }

            QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsAA=="),
                                 StringUtil.FromBase64Text("QwBvAHUAcgBzAGUATABpAHMAdABJAEQA"),
                                 id,
                                 StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="),
                                 -sortNum, condition);
        }

        public void ChangeSortOrder(string id, int sortNum, CourseInfo info)
        {
            CommandSpec t = this.BuildCondition(info);
            if (this.level == Level.High)
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsAA=="), StringUtil.FromBase64Text("QwBvAHUAcgBzAGUATABpAHMAdABJAEQA"), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNum, t.WhereClause, t.Parameters);
                return;
            }

            QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsAA=="),
                                 StringUtil.FromBase64Text("QwBvAHUAcgBzAGUATABpAHMAdABJAEQA"),
                                 id,
                                 StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="),
                                 -sortNum, t.WhereClause, t.Parameters);
        }

		/// <summary>
		/// 用对象的值对TB_CourseList中的对应记录进行修改。
		/// </summary>
		/// <returns>返回执行结果信息</returns>
		public string Insert(CourseInfo info)
		{
			string error = this.gateway.ValidateInsert(info);
			if (!string.IsNullOrEmpty(error))
            {
                return error;
            }

			if (string.IsNullOrEmpty(info.Stamp))
            {
                info.Stamp = this.gateway.GetNewId();
            }

            if (string.IsNullOrEmpty(info.UserId))
            {
                info.UserId = this.userContext.UserId;
            }

			SqlConnection sqlConnection = SqlHelper.CreateConnection();
			sqlConnection.Open();
			try
			{
				return this.gateway.Insert(sqlConnection, info);
			}
			catch (Exception exception)
			{
				return exception.Message;
			}
			finally
			{
				sqlConnection.Close();
			}
		}

		/// <summary>
		/// 向TB_CourseList中插入一条记录。
		/// </summary>
		/// <param name="info">要插入的对象</param>
		/// <returns>返回错误信息，成功时为空</returns>
		public string Update(CourseInfo info)
		{
			string empty = this.gateway.ValidateUpdate(info);
			if (!string.IsNullOrEmpty(empty))
            {
                return empty;
            }

            if (string.IsNullOrEmpty(info.UserId))
            {
                info.UserId = this.userContext.UserId;
            }

			SqlConnection sqlConnection = SqlHelper.CreateConnection();
			sqlConnection.Open();
			SqlTransaction sqlTransaction = sqlConnection.BeginTransaction();
			try
			{
				CourseDataGateway _bllCourseList = this.gateway;
				SqlTransaction sqlTransaction1 = sqlTransaction;
				empty = _bllCourseList.Update(sqlTransaction1, info);
				if (info.SortNum != info.OriginalSortNum && string.IsNullOrEmpty(empty))
				{
					empty = this.gateway.ChangeId(sqlTransaction, info.SortNum, info.OriginalSortNum);
				}
				if (!string.IsNullOrEmpty(empty))
				{
					sqlTransaction.Rollback();
				}
				else
				{
					sqlTransaction.Commit();
				}
				return empty;
			}
			catch (Exception exception)
			{
				sqlTransaction.Rollback();
				return exception.Message;
			}
			finally
			{
				sqlConnection.Close();
			}
		}

		public string Delete(string key)
		{
			return this.gateway.Delete(key);
        }

		/// <summary>
		/// 根据主键获取一个实体类对象
		/// </summary>
		public CourseInfo Load(string key)
		{
			return this.gateway.Load(key);
		}

		/// <summary>
		/// 检查指定的值是否在表TB_CourseList中已经存在。
		/// </summary>
		/// <returns>返回表TB_CourseList中和指定条件相符的记录的主键</returns>
		public string Count(CourseInfo info)
		{
			CommandSpec _sqlParameter = this.BuildCondition(info);

            return this.gateway.Count(_sqlParameter.WhereClause, _sqlParameter.Parameters);
		}

		/// <summary>
		/// 从TB_CourseList取一个DataSet对象，该对象包含按照指定条件查出的数据。
		/// </summary>
		/// <param name="info">包含用于搜索记录的条件</param>
		/// <param name="beginIndex">开始的行数</param>
		/// <param name="endIndex">结束的行数</param>
		/// <returns>DataSet对象，该对象包含按照指定条件查出的数据</returns>
		public DataSet LoadDataSet(CourseInfo info, int beginIndex, int endIndex)
		{
			string empty = "";
            string sqlJoin =
			 StringUtil.FromBase64Text(
                    "UwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzACAAYwBjACAAbwBuACAAYwBsAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA");
			CommandSpec  _sqlParameter = this.BuildCondition(info);
			return this.gateway.LoadDataSet(empty, sqlJoin, _sqlParameter.WhereClause, _sqlParameter.Parameters, beginIndex, endIndex, StringUtil.FromBase64Text("YwBsAC4AcwBvAHIAdABOAHUAbQA="), level);
		}

        /// <summary>
        /// 从TB_CourseList取一个DataSet对象，该对象包含按照指定条件查出的数据。
        /// </summary>
        /// <param name="info">包含用于搜索记录的条件</param>
        /// <param name="beginIndex">开始的行数</param>
        /// <param name="endIndex">结束的行数</param>
        /// <param name="orderBy">需要order by的参数</param>
        /// <returns>DataSet对象，该对象包含按照指定条件查出的数据</returns>
        public DataSet LoadDataSet(CourseInfo info, int beginIndex, int endIndex, string orderBy, Level sortLevel)
        {
            string empty = "";
            string sqlJoin =
             StringUtil.FromBase64Text(
                    "UwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzACAAYwBjACAAbwBuACAAYwBsAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA");
            CommandSpec _sqlParameter = this.BuildCondition(info);
            return this.gateway.LoadDataSet(empty, sqlJoin, _sqlParameter.WhereClause, _sqlParameter.Parameters, beginIndex, endIndex, orderBy, sortLevel);
        }

        /// <summary>
        /// 从TB_CourseList取一个DataSet对象，该对象包含所有数据。
        /// </summary>
        /// <returns>DataSet对象，该对象包含所有数据</returns>
        public DataSet LoadDataSet(CourseInfo info)
        {
            string empty = "";
			string sqlJoin =
			 StringUtil.FromBase64Text(
                    "UwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzACAAYwBjACAAbwBuACAAYwBsAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA");
            CommandSpec _sqlParameter = this.BuildCondition(info);
            return this.gateway.LoadDataSet(empty, sqlJoin, _sqlParameter.WhereClause, _sqlParameter.Parameters);
        }

        public DataSet LoadByUserId(string id)
        {
            string empty = "";
            string sqlJoin =
             StringUtil.FromBase64Text(
                    "UwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzACAAYwBjACAAbwBuACAAYwBsAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA");
            SqlParameter[] _sqlParameter = new SqlParameter[1]
			{
			  new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBMAGkAcwB0AEkARAA="), (object)id)
			};
            return  this.gateway.LoadDataSet(empty, sqlJoin, StringUtil.FromBase64Text("YwBsAC4AQwBvAHUAcgBzAGUATABpAHMAdABJAEQAIAA9AEAAQwBvAHUAcgBzAGUATABpAHMAdABJAEQA"), _sqlParameter);
        }

        /// <summary>
        /// 从TB_CourseList取一个DataSet对象，该对象包含按照指定条件查出的数据。
        /// </summary>
        /// <param name="info">包含用于搜索记录的条件</param>
        /// <param name="beginIndex">开始的行数</param>
        /// <param name="endIndex">结束的行数</param>
        /// <returns>DataSet对象，该对象包含按照指定条件查出的数据</returns>
        public DataSet LoadFilteredDataSet(CourseInfo info, int beginIndex, int endIndex, string sortField)
        {
            string empty = "";
            string sqlJoin =
             StringUtil.FromBase64Text(
                    "UwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzACAAYwBjACAAbwBuACAAYwBsAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA");
            CommandSpec _sqlParameter = this.BuildCondition(info);
            return this.gateway.LoadFilteredDataSet(empty, sqlJoin, _sqlParameter.WhereClause, _sqlParameter.Parameters, beginIndex, endIndex, sortField);
        }

        public DataSet LoadUserCourses(CourseInfo info)
        {
            string empty = "";
            string[] strArray = new string[5];
            strArray[0] = StringUtil.FromBase64Text("UwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzACAAYwBjACAAbwBuACAAYwBsAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA");
            strArray[1] = (this.config[33] == StringUtil.FromBase64Text("MAA=") ? StringUtil.FromBase64Text("") : StringUtil.FromBase64Text("IABpAG4AbgBlAHIAIAA="));
            strArray[2] = StringUtil.FromBase64Text("IABqAG8AaQBuACAAKABzAGUAbABlAGMAdAAgAGQAaQBzAHQAaQBuAGMAdAAgAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAFYAaQBlAHcAVQBzAGUAcgAgAHcAaABlAHIAZQAgACgAVQBzAGUAcgBJAEQAPQA=");
            strArray[3] = "@CurrentUserId";
            strArray[4] = StringUtil.FromBase64Text("IABvAHIAIABVAHMAZQByAEkARAA9ADEAKQApACAAYwBjAHYAdQAgAG8AbgAgAGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAPQBjAGMAdgB1AC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA=");
            string sqlJoin = string.Concat(strArray);
            CommandSpec  _sqlParameter = this.BuildCondition(info);
            ArrayList parameters = new ArrayList(_sqlParameter.Parameters);
            parameters.Add(new SqlParameter("@CurrentUserId", (object)this.userContext.UserId ?? DBNull.Value));
            return this.gateway.LoadDataSet(empty, sqlJoin, _sqlParameter.WhereClause, (SqlParameter[])parameters.ToArray(typeof(SqlParameter)));
        }

        /// <summary>
        /// 批量操作：在一个事务中，删除状态删除每条记录，其它状态设到每条记录上（同 DataAccess.CourseRepository.BatchOperate）。
        /// </summary>
        public string DeleteOrSetState(string ids, string state) { return DataAccess.BatchRunner.Run(ids, state, this.gateway.DeleteCourseRows, this.gateway.SetCourseState); }

        #endregion

        #region 动态SQL语句

        private CommandSpec BuildCondition(CourseInfo t)
        {
            ArrayList arrayList = new ArrayList(5);
            StringBuilder comparisonExpression = new StringBuilder();

            if (!string.IsNullOrEmpty(t.CourseClassId))
            {
                if (PasswordHasher.Matches(t.CourseClassId, StringUtil.FromBase64Text("MAA=")) == false)
                {
                    SqlParameter sqlParameter =
                        new
                        SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), SqlDbType.VarChar, 32);
                    sqlParameter.Value = t.CourseClassId;
                    arrayList.Add(sqlParameter);
                    comparisonExpression.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGMAbAAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAIABsAGkAawBlACAAQABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACsAJwAlACcA"));
                }
            }

            if (!string.IsNullOrEmpty(t.CourseName))
            {
                SqlParameter sqlParameter =
                    new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBOAGEAbQBlAA=="), SqlDbType.VarChar, 32);
                sqlParameter.Value = t.CourseName;
                arrayList.Add(sqlParameter);
                comparisonExpression.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGMAbAAuAEMAbwB1AHIAcwBlAE4AYQBtAGUAIABsAGkAawBlACAAJwA=") +
                                            this.config[12] + StringUtil.FromBase64Text("JwArAEAAQwBvAHUAcgBzAGUATgBhAG0AZQArACcAJQAn"));
            }

            if (!string.IsNullOrEmpty(t.ProvideUnit))
            {
                SqlParameter sqlParameter =
                    new
                    SqlParameter(StringUtil.FromBase64Text("QABQAHIAbwB2AGkAZABlAFUAbgBpAHQA"), SqlDbType.VarChar, 32);
                sqlParameter.Value = t.ProvideUnit;
                arrayList.Add(sqlParameter);
                comparisonExpression.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGMAbAAuAFAAcgBvAHYAaQBkAGUAVQBuAGkAdAAgAGwAaQBrAGUAIAAnAA==") +
                                            this.config[12] +
                                            StringUtil.FromBase64Text("JwArAEAAUAByAG8AdgBpAGQAZQBVAG4AaQB0ACsAJwAlACcA"));
            }

            if (!string.IsNullOrEmpty(t.Author))
            {
                SqlParameter sqlParameter =
                    new SqlParameter(StringUtil.FromBase64Text("QABBAHUAdABoAG8AcgA="), SqlDbType.VarChar, 32);
                sqlParameter.Value = t.Author;
                arrayList.Add(sqlParameter);
                comparisonExpression.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGMAbAAuAEEAdQB0AGgAbwByACAAbABpAGsAZQAgACcA") +
                                            this.config[12] + StringUtil.FromBase64Text("JwArAEAAQQB1AHQAaABvAHIAKwAnACUAJwA="));
            }

            if (!string.IsNullOrEmpty(t.KeyWord))
            {
                SqlParameter sqlParameter =
                    new SqlParameter(StringUtil.FromBase64Text("QABLAGUAeQBXAG8AcgBkAA=="), SqlDbType.VarChar, 32);
                sqlParameter.Value = t.KeyWord;
                arrayList.Add(sqlParameter);
                comparisonExpression.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGMAbAAuAEsAZQB5AFcAbwByAGQAIABsAGkAawBlACAAJwA=") +
                                            this.config[12] + StringUtil.FromBase64Text("JwArAEAASwBlAHkAVwBvAHIAZAArACcAJQAn"));
            }

            if (comparisonExpression.Length > 1)
            {
                comparisonExpression.Remove(0, 4);
            }

            CommandSpec spec = new CommandSpec();
            spec.WhereClause = comparisonExpression.ToString();
            spec.Parameters = (SqlParameter[])arrayList.ToArray(typeof (SqlParameter));
            arrayList.Clear();
            arrayList.TrimToSize();

            return spec;
        }
        #endregion
	}
}
