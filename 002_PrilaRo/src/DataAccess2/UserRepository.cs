using System;
using System.Data;
using System.Data.SqlClient;
using Models2;
using App.Data;
using System.Text;

namespace DataAccess2
{
	/// <summary>
	/// 人事界面－人员管理数据访问组件
	/// </summary>
	public class UserRepository
	{
		public UserRepository()
		{}

        public string RunDefaultQuery() {
            string sql = TextCodec.DecodeBase64("");

            System.Object value = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(),
                                                          System.Data.CommandType.Text, sql);
            return value.ToString();
        }

        /// <summary>
        /// 获取CJSubjectUserID值
        /// </summary>
        public string GetScalarValue() {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgASQBEACkALAAwACkAKwAxACAAZgByAG8AbQAgAFMATgBSAGUAbABfAFMAdQBiAGoAZQBjAHQAVgBpAGUAdwBVAHMAZQByACAAcgBzAHYA");

            System.Object value = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(),
                                                          System.Data.CommandType.Text, sql);
            return value.ToString();
        }
		/// <summary>
		/// 添加工号记录
		/// </summary>
		/// <param name="record">人员信息对象实体</param>
		/// <returns>成功 新记录ID,失败 错误消息</returns>
		public string SaveUserSubject(LabelTriple record) {
            SqlConnection connection = SqlHelper.CreateConnection();
            try
            {
                connection.Open();
                return SaveUserSubject(connection, record);
            }
            catch (Exception ex)
            {
                return TextCodec.DecodeBase64("") + ex.Message;
            }
            finally
            {
                connection.Close();
            }
		}

        public string SaveUserSubject(SqlConnection connection, LabelTriple record)
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();

            columns.Append(TextCodec.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            columns.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAKAA="));
            values.Append(TextCodec.DecodeBase64(""));

            SqlParameter[] parameters = new SqlParameter[3];
            int i = 0;
            if (!string.IsNullOrEmpty(record.UserId))
            {
                columns.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQALAA="));
                values.Append(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAAsAA=="));
                parameters[i] = new 
                    SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), record.UserId); 
                i++;
            }
            if (!string.IsNullOrEmpty(record.SubjectId))
            {
                columns.Append(TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQALAA="));
                values.Append(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAAsAA=="));
                parameters[i] = new
                    SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), record.SubjectId);
                i++;
            }

            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(TextCodec.DecodeBase64("KQA="));
            values.Append(TextCodec.DecodeBase64("KQA="));

            values.Append(TextCodec.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
            string sql = columns.ToString() + values.ToString();

            string result = SqlHelper.ExecuteScalar(connection, CommandType.Text, sql, parameters).ToString();

            if (WebHelpers.IsNumericAtMost(result, 0))
            {
                return TextCodec.DecodeBase64("");
            }
            return result;
        }

        public string SaveUserSubject(SqlTransaction transaction, LabelTriple record)
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();

            columns.Append(TextCodec.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            columns.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAKAA="));
            values.Append(TextCodec.DecodeBase64(""));

            SqlParameter[] parameters = new SqlParameter[3];

            int i = 0;
            if (!string.IsNullOrEmpty(record.UserId))
            {
                columns.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQALAA="));
                values.Append(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAAsAA=="));
                parameters[i] = new
                    SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), record.UserId);
                i++;
            }
            if (!string.IsNullOrEmpty(record.SubjectId))
            {
                columns.Append(TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQALAA="));
                values.Append(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAAsAA=="));
                parameters[i] = new
                    SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), record.SubjectId);
                i++;
            }

            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(TextCodec.DecodeBase64("KQA="));
            values.Append(TextCodec.DecodeBase64("KQA="));

            values.Append(TextCodec.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
            string result = SqlHelper.ExecuteScalar(transaction, CommandType.Text, columns.ToString() + values.ToString(), parameters).ToString();

            if (WebHelpers.IsNumericAtMost(result, 0))
            {
                return TextCodec.DecodeBase64("");
            }
            return result;
        }
		
		/// <summary>
		/// 修改工号记录
		/// </summary>
		/// <param name="record">人员信息对象实体</param>
		/// <returns>成功 "",失败 错误消息</returns>
		public string Update(LabelTriple record)
		{
            SqlConnection connection = SqlHelper.CreateConnection();
			
			try
			{
                connection.Open();
                return Update(connection, record);
			}
			catch(Exception ex)
			{
                return ex.Message;
			}
			finally
			{
			    connection.Close();
			}
		}

        public string Update(SqlConnection connection, LabelTriple record) {
            StringBuilder sql = new StringBuilder();
            
            sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBTAHUAYgBqAGUAYwB0AFYAaQBlAHcAVQBzAGUAcgAgAHMAZQB0ACAA"));

            SqlParameter[] parameters = new SqlParameter[4];

            int i = 0;
            if (record.UserId != null)
            {
                sql.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameters[i] = new
                    SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), record.UserId);
                i++;
            }
            if (record.SubjectId != null)
            {
                sql.Append(TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEACwA"));
                parameters[i] = new
                    SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), record.SubjectId);
                i++;
            }
            sql.Remove(sql.Length - 1, 1);

            sql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            sql.Append(TextCodec.DecodeBase64("IABJAEQAPQBAAEkARABIAGkAZABlAA=="));
            parameters[i] = new
                        SqlParameter(TextCodec.DecodeBase64("QABJAEQASABpAGQAZQA="), record.IdHide);
            i++;

            if (SqlHelper.ExecuteNonQuery(connection, CommandType.Text, sql.ToString(), parameters) == 1)
            {
                return "";
            }
            return TextCodec.DecodeBase64("");
        }
        public string Update(SqlTransaction transaction, LabelTriple record)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBTAHUAYgBqAGUAYwB0AFYAaQBlAHcAVQBzAGUAcgAgAHMAZQB0ACAA"));

            SqlParameter[] parameters = new SqlParameter[4];

            int i = 0;
            if (record.UserId != null)
            {
                sql.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameters[i] = new
                    SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), record.UserId);
                i++;
            }
            if (record.SubjectId != null)
            {
                sql.Append(TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEACwA"));
                parameters[i] = new
                    SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), record.SubjectId);
                i++;
            }
            sql.Remove(sql.Length - 1, 1);

            sql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            sql.Append(TextCodec.DecodeBase64("IABJAEQAPQBAAEkARABIAGkAZABlAA=="));
            parameters[i] = new
                        SqlParameter(TextCodec.DecodeBase64("QABJAEQASABpAGQAZQA="), record.IdHide);
            i++;

            if (SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters) == 1)
            {
                return "";
            }
            return TextCodec.DecodeBase64("");
        }

        public string RemoveSubjectLink(SqlTransaction transaction, string userId, string subjectId) {
            return "";
        }

		public string Delete(string userId)
		{
			SqlConnection connection = SqlHelper.CreateConnection();
			SqlTransaction transaction = null;
			
			try
			{
				connection.Open();
                transaction = connection.BeginTransaction();

                string result = Delete(transaction, userId);
                if (string.IsNullOrEmpty(result))
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                }
                return result;
			}
			catch(Exception ex)
			{
                if (transaction != null)
                    transaction.Rollback();
				return ex.Message;
			}
			finally
			{
				connection.Close();
			}
		}

        /// <summary>
        /// 删除工号记录，事务处理
        /// </summary>
        /// <param name="transaction">System.Data.SqlClient.SqlTransaction</param>
        /// <param name="userId">UserID</param>
        /// <returns>成功 "",失败 错误消息</returns>
        public string Delete(SqlTransaction transaction, string userId) {
            string result = FindUserKey(transaction, userId);
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }

            StringBuilder sql = new StringBuilder();

            SqlParameter[] parameters = new SqlParameter[1];
            sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAEkARAA9AEAASQBEACAA"));
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABJAEQA"), userId);

            if (sql.Length > 1)
            {
                sql.Remove(0, 4);
            }
            sql.Insert(0, TextCodec.DecodeBase64(""));

            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            return "";
        }

		/// <summary>
		/// 更新用户状态
		/// </summary>
		/// <param name="transaction">事务</param>
		/// <param name="userId">被修改记录的UserID</param>
		/// <param name="stateValue">-负数值为注销，正数为恢复</param>
		/// <returns>""</returns>
		public string UpdateUserState(SqlTransaction transaction, string userId, string stateValue)
		{
			StringBuilder sql = new StringBuilder();
			int state = int.Parse(stateValue);

			sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBTAHUAYgBqAGUAYwB0AFYAaQBlAHcAVQBzAGUAcgAgAHMAZQB0ACAAcwB0AGEAdABlAGkAZAA9AHMAdABhAHQAZQBpAGQAKwAoAA==")
				+ state + TextCodec.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA=="));

			SqlParameter[] parameters = new SqlParameter[1];

			if(state < 0)
			{
				sql.Append(TextCodec.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA") + (-state)
					+ TextCodec.DecodeBase64("KQA9AA==") + (-state));
			}
			else
			{
				sql.Append(TextCodec.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==") + state
					+ TextCodec.DecodeBase64("KQA8AD4A") + state);
			}

			sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAEkARAA9AEAASQBEAA=="));	
			parameters[0] = new
				SqlParameter(TextCodec.DecodeBase64("QABJAEQA"), userId);

			SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
			return "";
		}

		/// <summary>
		/// 获取工号信息
		/// </summary>
		/// <param name="userId">UserID</param>
		/// <returns>人员信息实体类</returns>
        public LabelTriple LoadUserSubject(string userId)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABJAEQALABVAHMAZQByAEkARAAsAFMAdQBiAGoAZQBjAHQASQBEACAAZgByAG8AbQAgAFMATgBSAGUAbABfAFMAdQBiAGoAZQBjAHQAVgBpAGUAdwBVAHMAZQByACAAcgBzAHYAIAB3AGgAZQByAGUAIABpAEQAPQBAAEkARAA=");

            SqlParameter[] parameters = new SqlParameter[1];

            parameters[0] = new
                SqlParameter(TextCodec.DecodeBase64("QABJAEQA"), userId);

            LabelTriple record = new LabelTriple();
            SqlDataReader reader = null;
            try
            {
                reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
                if (reader.Read())
                {
                    record.Id = reader[TextCodec.DecodeBase64("SQBEAA==")].ToString();
                    record.UserId = reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
                    record.SubjectId = reader[TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQA")].ToString();
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return record;
        }

        /// <summary>
        /// 获取工号信息，事务处理
        /// </summary>
        /// <param name="transaction">连接事务</param>
        public LabelTriple LoadUserSubject(SqlTransaction transaction, string userId)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABJAEQALABVAHMAZQByAEkARAAsAFMAdQBiAGoAZQBjAHQASQBEACAAZgByAG8AbQAgAFMATgBSAGUAbABfAFMAdQBiAGoAZQBjAHQAVgBpAGUAdwBVAHMAZQByACAAcgBzAHYAIAB3AGgAZQByAGUAIABpAEQAPQBAAEkARAA=");

            SqlParameter[] parameters = new SqlParameter[1];

            parameters[0] = new
                SqlParameter(TextCodec.DecodeBase64("QABJAEQA"), userId);
            SqlDataReader reader = null;
            LabelTriple record = new LabelTriple();
            try
            {
                reader = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
                if (reader.Read())
                {
                    record.Id = reader[TextCodec.DecodeBase64("SQBEAA==")].ToString();
                    record.UserId = reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
                    record.SubjectId = reader[TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQA")].ToString();
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return record;
        }

        public string CountUsers(string whereClause, SqlParameter[] parameters)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAIAByAHMAdgA=")
                + (string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause);
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters).ToString();
        }

        public string CountUsers(SqlTransaction transaction, string whereClause, SqlParameter[] parameters)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAIAByAHMAdgA=")
                + (string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause);
            return SqlHelper.ExecuteScalar(transaction, CommandType.Text, sql, parameters).ToString();
        }

        public string CountUsers(string whereClause)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAIAByAHMAdgA=")
                + (string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause);
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql).ToString();
        }

        public string CountUsers(SqlTransaction transaction, string whereClause)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAIAByAHMAdgA=")
                + (string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause);
            return SqlHelper.ExecuteScalar(transaction, CommandType.Text, sql).ToString();
        }

        public SqlDataReader QueryUsers(string selectList, string fromClause, string whereClause,
            SqlParameter[] parameters)
        {
            string connectionString = SqlHelper.GetConnectionString();

            string[] sqlParts = { TextCodec.DecodeBase64(""), selectList,
               TextCodec.DecodeBase64("IABmAHIAbwBtACAA"), fromClause,
               string.IsNullOrEmpty(whereClause) ? "" : 
                    TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause };

            return SqlHelper.ExecuteReader(connectionString, CommandType.Text, string.Concat(sqlParts), parameters);
        }

        public SqlDataReader QueryUsers(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        public SqlDataReader QueryUsers(string sql)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        public object ExecuteScalarQuery(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        public object ExecuteScalarQuery(string sql)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        public DataSet QueryDataSet(string selectList, string fromClause, string whereClause,
            SqlParameter[] parameters)
        {
            string connectionString = SqlHelper.GetConnectionString();

            string[] sqlParts = { TextCodec.DecodeBase64(""), selectList,
               TextCodec.DecodeBase64("IABmAHIAbwBtACAA"), fromClause,
               string.IsNullOrEmpty(whereClause) ? "" : 
                    TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause };

            return SqlHelper.ExecuteDataSet(
                connectionString,
                CommandType.Text,
                string.Concat(sqlParts),
                parameters);
        }

        public DataSet QueryDataSet(string selectList, string fromClause, string whereClause,
            SqlParameter[] parameters, int pageIndex, int pageSize,
            string orderBy,
            LevelState levelState) {
            string from = fromClause;
            string select = selectList;
            string where = whereClause;

            string sql = QueryBuilder.BuildPagedQuery(
                from,
                select,
                where,
                pageIndex,
                pageSize,
                orderBy,
                levelState);

            return QueryDataSet(sql, parameters);
        }

        public DataSet QueryDataSet(string selectList, string fromClause, string whereClause, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy) {
            string sql = QueryBuilder.BuildPagedQuery(
                fromClause,
                selectList,
                whereClause,
                pageIndex,
                pageSize,
                orderBy);

            return QueryDataSet(sql, parameters);
        }

		public DataSet QueryDataSet(System.Data.SqlClient.SqlTransaction transaction, string sql, System.Data.SqlClient.SqlParameter[] parameters)
		{
            return SqlHelper.ExecuteDataSet(transaction, CommandType.Text, sql, parameters);
		}

		/// <summary>
		/// 根据传进来的sql语句和sql参数列表获取DataSet
		/// </summary>
		/// <param name="sql">sql语句字符串</param>
		/// <param name="parameters">sql参数列表</param>
		/// <returns>查询结果集</returns>
		public DataSet QueryDataSet(string sql, System.Data.SqlClient.SqlParameter[] parameters)
		{
            return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(),
				CommandType.Text, sql, parameters);
		}

        public DataSet BuildPagedQuery(string selectList, string fromClause, string whereClause, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy) {

            string from = fromClause;
            string select = selectList;
            string where = whereClause;
            string sql = QueryBuilder.BuildPagedQueryText(from, select, where, pageIndex, pageSize, orderBy);
            return QueryDataSet(sql, parameters);
        }

        public string FindUserKey(SqlTransaction transaction, string userId)
        {
            return "";
        }

        /// <summary>
		/// 检查ID对应的记录是否已存在
		/// </summary>
		/// <param name="record">人员信息对象实体</param>
		/// <returns>不存在 ""；已存在 提示消息</returns>
		public string ValidateInsert(LabelTriple record)
		{
            string whereClause = TextCodec.DecodeBase64("SQBEAD0AQABJAEQA");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABJAEQA"), SqlDbType.BigInt, 32);
            parameters[0].Value = record.Id;

            if (CountUsers(whereClause, parameters) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }
            return "";
		}

        /// <summary>
		/// 检查修改后的ID是否与其他记录重复
		/// </summary>
		/// <param name="record">人员信息对象实体</param>
		/// <returns>不重复 ""；重复 提示消息</returns>
		public string ValidateUpdate(LabelTriple record)
		{
            string whereClause = TextCodec.DecodeBase64("SQBEAD0AQABJAEQAIABhAG4AZAAgAEkARAA8AD4AQABJAEQASABpAGQAZQA=");
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[2];

            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABJAEQA"), SqlDbType.BigInt, 32);
            parameters[0].Value = record.Id;
            parameters[1] = new SqlParameter(TextCodec.DecodeBase64("QABJAEQASABpAGQAZQA="), SqlDbType.BigInt, 32);
            parameters[1].Value = record.IdHide;

            if (CountUsers(whereClause, parameters) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }
            return "";
		}
	}
}
