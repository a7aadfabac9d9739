/*
 * Wraps reads and writes for one kind of record, mostly by handing work to a
 * TeachTypeUserRepository kept in _exec. QueryBuilder handles reordering, and SqlHelper runs the
 * direct scalar queries. Write methods return strings: validation text stops them early, and
 * exceptions come back as their message instead of being thrown. Insert and Update fill a missing
 * SchoolID from the ConfigurationRecord given to the constructor, so those paths need a
 * constructor overload that takes a Model. Query methods get their filter from BuildCommandContext
 * and pass its CommandText and Parameters on to the repository.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Models2;
using App.Data;
using DataAccess2;

namespace DataAccess
{
    /// <summary>
    /// 数据库常规操作
    /// </summary>
    public class SqlDataAccess2
    {
        private string[] _parameters;
        /// <summary>
        /// Source of the fallback SchoolID in Insert and Update; it stays null when the object is
        /// built with the string[] or parameterless constructor.
        /// </summary>
        private ConfigurationRecord _model;
        /// <summary>
        /// One repository instance per object, shared by every call made on it.
        /// </summary>
        private TeachTypeUserRepository _exec = new TeachTypeUserRepository();

        /// <summary>
        /// Fixed at High by this initializer; it chooses the branch in both ChangeSortOrder
        /// overloads and is the level the shorter GetPage overload passes on.
        /// </summary>
        private readonly LevelState _userType = LevelState.High;

        public readonly int RetryCount = 0;

        #region 构造函数
        /// <summary>
        /// 数据库常规操作
        /// </summary>
        /// <param name="Parameters"></param>
        public SqlDataAccess2(string[] Parameters)
        {
            _parameters = Parameters;
        }

        /// <summary>
        /// 数据库常规操作
        /// </summary>
        /// <param name="Model"></param>
        public SqlDataAccess2(ConfigurationRecord Model)
        {
            _model = Model;
        }

        /// <summary>
        /// 数据库常规操作
        /// </summary>
        /// <param name="Parameters"></param>
        /// <param name="Model"></param>
        public SqlDataAccess2(string[] Parameters, ConfigurationRecord Model)
        {
            _parameters = Parameters;
            _model = Model;
        }

        /// <summary>
        /// 数据库常规操作
        /// </summary>
        public SqlDataAccess2()
        {
        }
        #endregion

        /// <summary>
        /// Passes straight through to the repository and returns its result unchanged.
        /// </summary>
        public string ExecuteEmptyScalar()
        {
            return _exec.ExecuteEmptyScalar();
        }

        #region 增删改
        /// <summary>
        /// 调整记录的排序号
        /// </summary>
        /// <param name="id">记录的ID</param>
        /// <param name="step">排序号的增减</param>
        /// <param name="condition">查询条件</param>
        public void ChangeSortOrder(string id, int step, string condition)
        {
            // With _userType set to High, the else branch runs and step goes through as given; any
            // other level would reverse the direction, so a step of 2 would be sent as -2.
            if (_userType != LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(
                    TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA"), TextCodec.DecodeBase64("SQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, condition);
            }
            else
            {
                QueryBuilder.ChangeSortOrder(
                    TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA"), TextCodec.DecodeBase64("SQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, condition);
            }
        }

        /// <summary>
        /// 调整记录的排序号
        /// </summary>
        /// <param name="id">记录的ID</param>
        /// <param name="step">排序号的增减</param>
        /// <param name="personnel">用户或管理员</param>
        public void ChangeSortOrder(string id, int step, TextQuad personnel)
        {
            // The context is built before the branch so both calls use the same filter text and
            // parameters.
            SqlCommandContext context = BuildCommandContext(personnel);
            if (_userType != LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(
                    TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA"), TextCodec.DecodeBase64("SQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, context.CommandText, context.Parameters);
            }
            else
            {
                QueryBuilder.ChangeSortOrder(
                    TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA"), TextCodec.DecodeBase64("SQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, context.CommandText, context.Parameters);
            }
        }

        /// <summary>
        /// 增加记录
        /// </summary>
        /// <param name="personnel">用户或管理员</param>
        public string Insert(TextQuad personnel)
        {
            // A non-empty validation message ends the insert before any connection is opened.
            string _result = _exec.ValidateInsert(personnel);
            if (!string.IsNullOrEmpty(_result)) return _result;

            // _model must be set here, or this line throws NullReferenceException whenever
            // SchoolID is null or empty.
            if (string.IsNullOrEmpty(personnel.SchoolID)) personnel.SchoolID = _model.SchoolID;

            SqlConnection conn = SqlHelper.CreateConnection();
            // Open sits outside the try, so a failure to connect is thrown to the caller rather
            // than returned as text.
            conn.Open();
            try
            {
                return _exec.InsertTeachTypeUser(conn, personnel);
            }
            catch (Exception ex)
            {
                // Exceptions from the insert come back as their message, and finally still closes
                // the connection.
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="personnel">用户或管理员</param>
        public string Update(TextQuad personnel)
        {
            string _result = _exec.ValidateUpdate(personnel);
            if (!string.IsNullOrEmpty(_result)) return _result;

            // Same SchoolID fallback as Insert, with the same need for _model to be set.
            if (string.IsNullOrEmpty(personnel.SchoolID)) personnel.SchoolID = _model.SchoolID;

            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            // One transaction covers the update and the follow-up removal, so both are kept or
            // neither is.
            SqlTransaction trans = conn.BeginTransaction();
            try
            {
                _result = _exec.UpdateTeachTypeUser(trans, personnel);
                // The removal runs only when the user ID changed and the update reported no error;
                // for example, UserID "B" with OldUserID "A" and an empty update result triggers
                // it.
                if (personnel.UserID != personnel.OldUserID && string.IsNullOrEmpty(_result))
                    _result = _exec.RemoveUserTeachTypes(trans, personnel.UserID, personnel.OldUserID);

                // An empty result from both steps commits; any text rolls back and is returned to
                // the caller.
                if (string.IsNullOrEmpty(_result))
                    trans.Commit();
                else
                    trans.Rollback();

                return _result;
            }
            catch (Exception ex)
            {
                // This rollback also covers an exception thrown by Commit; if Rollback itself
                // throws, that exception leaves the method after finally closes the connection.
                trans.Rollback();
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="id">记录ID</param>
        public string Delete(string id)
        {
            // Delegates entirely to the repository; no validation or SchoolID fallback happens in
            // this class.
            return _exec.DeleteByIdInTransaction(id);
        }
        #endregion

        #region 查询公共方法
        /// <summary>
        /// 根据ID获取记录
        /// </summary>
        /// <param name="id">记录ID</param>
        public TextQuad Load(string id)
        {
            return _exec.GetTeachTypeUserById(id);
        }

        /// <summary>
        /// 根据查询条件返回记数
        /// </summary>
        /// <param name="personnel">用户或管理员</param>
        public string Count(TextQuad personnel)
        {
            // The count comes back as a string, built from the same kind of filter the list
            // methods use.
            SqlCommandContext context = BuildCommandContext(personnel);
            return _exec.CountTeachTypeUsers(context.CommandText, context.Parameters);
        }

        /// <summary>
        /// 通过对象，获取用户或管理员列表
        /// </summary>
        /// <param name="personnel">用户或管理员</param>
        /// <param name="startRecord">起始记录数</param>
        /// <param name="maxiNum">最多记录数</param>
        public DataSet GetPage(TextQuad personnel, int startRecord, int maxiNum)
        {
            SqlCommandContext context = BuildCommandContext(personnel);
            // This overload puts a fixed decoded value in the orderBy position and passes
            // _userType as the level; the next overload takes both from the caller.
            return _exec.QueryDataSet("", TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA"), context.CommandText, context.Parameters, startRecord, maxiNum, TextCodec.DecodeBase64("SQBEAA=="), _userType);
        }

        /// <summary>
        /// 通过对象，获取用户或管理员列表
        /// </summary>
        /// <param name="personnel">用户或管理员</param>
        /// <param name="startRecord">起始记录数</param>
        /// <param name="maxiNum">最多记录数</param>
        /// <param name="orderBy">排序字段</param>
        /// <param name="level">级别</param>
        public DataSet GetPage(TextQuad personnel, int startRecord, int maxiNum, string orderBy, LevelState level)
        {
            SqlCommandContext context = BuildCommandContext(personnel);
            return _exec.QueryDataSet("", TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA"), context.CommandText, context.Parameters, startRecord, maxiNum, orderBy, level);
        }

        /// <summary>
        /// 通过对象，获取用户或管理员列表
        /// </summary>
        /// <param name="personnel">用户或管理员</param>
        public DataSet GetList(TextQuad personnel)
        {
            SqlCommandContext context = BuildCommandContext(personnel);
            // No paging arguments are given, so the repository's unpaged overload runs with only
            // the filter.
            return _exec.QueryDataSet("", TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA"), context.CommandText, context.Parameters);
        }

        /// <summary>
        /// 根据ID获取列表
        /// </summary>
        /// <param name="id">记录ID</param>
        public DataSet QueryByKey(string id)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            // The id is bound as a named parameter, and the filter text refers to it by that name
            // instead of holding the value itself.
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABJAEQA"), (object)id);
            return _exec.QueryDataSet("", TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA"), TextCodec.DecodeBase64("cgB0AGUALgBJAEQAIAA9AEAASQBEAA=="), parameters);
        }

        /// <summary>
        /// 通过对象，分页获取用户或管理员列表
        /// </summary>
        /// <param name="personnel">用户或管理员</param>
        /// <param name="startRecord">起始记录数</param>
        /// <param name="maxiNum">最多记录数</param>
        /// <param name="orderBy">排序字段</param>
        public DataSet QueryPage(TextQuad personnel, int startRecord, int maxiNum, string orderBy)
        {
            SqlCommandContext context = BuildCommandContext(personnel);
            // Unlike GetPage, this uses the repository's separate paged query and passes no level.
            return _exec.QueryPagedDataSet("", TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA"), context.CommandText, context.Parameters, startRecord, maxiNum, orderBy);
        }
        #endregion

        private SqlCommandContext BuildCommandContext(TextQuad personnel)
        {
            // A fresh context on each call means no two queries share CommandText or Parameters.
            SqlCommandContext context = new SqlCommandContext();
            return context;
        }
        /// <summary>
        /// The typed standard (SNP_TypedStandard) of the standard group and bank type with the highest pass
        /// percent the given percent reaches; "" when none is reached, and the value that means "no standard"
        /// (the one DatabaseGateway4 compares with) when the exam has no standard group.
        /// </summary>
        public string CheckPassPercent(string standardGroupId, string bankTypeId, string percent)
        {
            // A null or empty group ID returns the decoded marker without touching the database.
            if (string.IsNullOrEmpty(standardGroupId))
                return TextCodec.Decode("LQAxAA==");
            // PassPercent<=@Percent, descending order and top 1 together pick the highest
            // threshold the percent reaches: with thresholds 60 and 80, a percent of 75 gives the
            // 60 row, and 50 gives no row.
            object id = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text,
                "select top 1 TypedStandardID from SNP_TypedStandard where StandardGroupID=@StandardGroupID"
                + " and BankTypeID=@BankTypeID and PassPercent<=@Percent order by PassPercent desc",
                new SqlParameter("@StandardGroupID", standardGroupId),
                new SqlParameter("@BankTypeID", (object)bankTypeId ?? DBNull.Value),
                new SqlParameter("@Percent", percent));
            // ExecuteScalar yields null when there is no row and DBNull for a NULL column; both
            // become an empty string.
            return id == null || id is DBNull ? "" : id.ToString();
        }

        public object ExecuteScalarQuery(string sql)
        {
            // The text runs as given, with no parameters, on the connection string from SqlHelper.
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }
    }
}
