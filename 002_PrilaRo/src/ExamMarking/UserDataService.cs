using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using App.Data2;
using Models;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
	/// <summary>
	/// 用户积分数据服务
	/// </summary>
	public class UserDataService
	{
		private string[] paramNames;

		private UserContext currentUser;

		private SqlDataAccess4 dataAccess = new SqlDataAccess4();

		private readonly Level level = Level.High;

		public readonly int retryAttempts = 0;

		/// <summary>
		/// 构造函数
		/// </summary>
		public UserDataService(string[] pParamNames)
		{
			paramNames = pParamNames;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public UserDataService(UserContext pCurrentUser)
		{
			dataAccess = new SqlDataAccess4();
			level = Level.High;
			retryAttempts = 0;
			currentUser = pCurrentUser;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public UserDataService(string[] pParamNames, UserContext pCurrentUser)
		{
			dataAccess = new SqlDataAccess4();
			level = Level.High;
			retryAttempts = 0;
			paramNames = pParamNames;
			currentUser = pCurrentUser;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public UserDataService()
		{
			dataAccess = new SqlDataAccess4();
			level = Level.High;
			retryAttempts = 0;
		}

		/// <summary>
		/// 获取连接字符串
		/// </summary>
		public string GetNewId()
		{
			return dataAccess.GetConnectionString(null);
		}

		/// <summary>
		/// 记录积分变动
		/// </summary>
		public void ChangeSortOrder(string keyValue, int amount, string remark)
		{
			string table = StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0ACAAbAB1AGMAZwA=");
			string keyColumn = StringUtil.FromBase64Text("VQBzAGUAcgBDAHIAZQBkAGkAdABHAGUAdABJAEQA");
			string column = StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA=");
			if (level == Level.High)
			{
				QueryScripts.ApplyTableUpdate(table, keyColumn, keyValue, column, amount, remark);
			}
			else
			{
				QueryScripts.ApplyTableUpdate(table, keyColumn, keyValue, column, -amount, remark);
			}
		}

		/// <summary>
		/// 按条件记录积分变动
		/// </summary>
		public void ChangeSortOrder(string keyValue, int amount, CreditCriteria criteria)
		{
			CommandSpec command = BuildCommand(criteria);
			string table = StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0ACAAbAB1AGMAZwA=");
			string keyColumn = StringUtil.FromBase64Text("VQBzAGUAcgBDAHIAZQBkAGkAdABHAGUAdABJAEQA");
			string column = StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA=");
			if (level == Level.High)
			{
				QueryScripts.ApplyTableUpdate(table, keyColumn, keyValue, column, amount, command.WhereClause, command.Parameters);
			}
			else
			{
				QueryScripts.ApplyTableUpdate(table, keyColumn, keyValue, column, -amount, command.WhereClause, command.Parameters);
			}
		}

		/// <summary>
		/// 在独立连接中执行
		/// </summary>
		public string Insert(CreditCriteria criteria)
		{
			string message = dataAccess.ValidateInsert(null, criteria);
			if (!string.IsNullOrEmpty(message))
			{
				return message;
			}
			if (string.IsNullOrEmpty(criteria.UserID))
			{
				criteria.UserID = currentUser.UserID;
			}
			SqlConnection connection = SqlHelper.CreateConnection();
			connection.Open();
			try
			{
				return dataAccess.Insert(null, connection, criteria);
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
			finally
			{
				connection.Close();
			}
		}

		/// <summary>
		/// 在事务中执行
		/// </summary>
		public string Update(CreditCriteria criteria)
		{
			string message = dataAccess.ValidateUpdate(null, criteria);
			if (!string.IsNullOrEmpty(message))
			{
				return message;
			}
			if (string.IsNullOrEmpty(criteria.UserID))
			{
				criteria.UserID = currentUser.UserID;
			}
			SqlConnection connection = SqlHelper.CreateConnection();
			connection.Open();
			SqlTransaction transaction = connection.BeginTransaction();
			try
			{
				string result = dataAccess.Update(transaction, null, criteria);
				if (criteria.OldValue != criteria.NewValue && string.IsNullOrEmpty(result))
				{
					result = dataAccess.ChangeId(transaction, criteria.OldValue, criteria.NewValue);
				}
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
			catch (Exception ex)
			{
				transaction.Rollback();
				return ex.Message;
			}
			finally
			{
				connection.Close();
			}
		}

		/// <summary>
		/// 处理文本
		/// </summary>
		public string Delete(string text)
		{
			return dataAccess.Delete(text);
		}

		/// <summary>
		/// 批量执行，ID以逗号分隔
		/// </summary>
		public string DeleteOrSetState(string ids, string type)
		{
			if (string.IsNullOrEmpty(type))
			{
				return string.Empty;
			}
			string[] items = ids.Split(new char[] { ',' });
			int count = items.Length;
			using (SqlConnection connection = SqlHelper.CreateConnection())
			{
				StringBuilder errors = new StringBuilder();
				connection.Open();
				SqlTransaction transaction = connection.BeginTransaction();
				try
				{
					for (int i = 0; i < count; i++)
					{
						string message;
						if (type == StringUtil.FromBase64Text("OQA5AA=="))
						{
							message = dataAccess.Delete(transaction, items[i]);
							if (!string.IsNullOrEmpty(message))
							{
								transaction.Rollback();
								return message;
							}
						}
						else
						{
							message = dataAccess.UpdateState(transaction, items[i], type);
						}
						if (!string.IsNullOrEmpty(message))
						{
							errors.AppendLine(string.Concat(StringUtil.FromBase64Text("cGVuYw=="), items[i], string.Empty, message));
						}
					}
					transaction.Commit();
				}
				catch (Exception ex)
				{
					transaction.Rollback();
					errors.Append(ex.Message);
				}
				if (errors.Length != 0)
				{
					errors.Insert(0, string.Empty);
				}
				return errors.ToString();
			}
		}

		/// <summary>
		/// 查找用户
		/// </summary>
		public CreditCriteria Load(string userCode)
		{
			return dataAccess.Load(null, userCode);
		}

		/// <summary>
		/// 按条件执行单值查询
		/// </summary>
		public string Count(CreditCriteria criteria)
		{
			CommandSpec command = BuildCommand(criteria);
			return dataAccess.Count(null, command.WhereClause, command.Parameters);
		}

		/// <summary>
		/// 分页查询（含更新类型名称与用户编码）
		/// </summary>
		public DataSet QueryDataSet(CreditCriteria criteria, int startRow, int maxRows)
		{
			string fields = StringUtil.FromBase64Text("bAB1AGMAZwAuAFUAcwBlAHIAQwByAGUAZABpAHQARwBlAHQASQBEACwAbAB1AGMAZwAuAFUAcwBlAHIASQBEACwAbAB1AGMAZwAuAEcAZQB0AFQAaQBtAGUALABsAHUAYwBnAC4AQwByAGUAZABpAHQARwBlAHQALABsAHUAYwBnAC4ATQBlAG0AbwAsAGwAdQBjAGcALgBVAHAAZABhAHQAZQBUAHkAcABlACwAYwBhAHMAZQAgAGwAdQBjAGcALgBVAHAAZABhAHQAZQBUAHkAcABlACAAdwBoAGUAbgAgADEAIAB0AGgAZQBuACAAJwADgNWLt4OXXycAIAB3AGgAZQBuACAAMgAgAHQAaABlAG4AIAAnAGZbYE77TqFSt4OXXycAIAB3AGgAZQBuACAAMwAgAHQAaABlAG4AIAAnAFNiV1u3g5dfJwAgAGUAbABzAGUAIAAnAHZR1k4nACAAZQBuAGQAIABVAHAAZABhAHQAZQBUAHkAcABlAE4AYQBtAGUALAB1AHMALgB1AHMAZQByAGMAbwBkAGUA");
			string tables = StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0ACAAbAB1AGMAZwAgAGwAZQBmAHQAIABqAG8AaQBuACAAcwBuAHMAXwB1AHMAZQByACAAdQBzACAAbwBuACAAbAB1AGMAZwAuAHUAcwBlAHIAaQBkAD0AdQBzAC4AdQBzAGUAcgBpAGQA");
			CommandSpec command = BuildCommand(criteria);
			string orderBy = StringUtil.FromBase64Text("VQBzAGUAcgBDAHIAZQBkAGkAdABHAGUAdABJAEQA");
			return dataAccess.QueryDataSet(null, fields, tables, command.WhereClause, command.Parameters, startRow, maxRows, orderBy, level);
		}

		/// <summary>
		/// 分页排序查询
		/// </summary>
		public DataSet QueryDataSet(CreditCriteria criteria, int startRow, int maxRows, string orderBy, Level sortLevel)
		{
			string fields = StringUtil.FromBase64Text("bAB1AGMAZwAuAFUAcwBlAHIAQwByAGUAZABpAHQARwBlAHQASQBEACwAbAB1AGMAZwAuAFUAcwBlAHIASQBEACwAbAB1AGMAZwAuAEcAZQB0AFQAaQBtAGUALABsAHUAYwBnAC4AQwByAGUAZABpAHQARwBlAHQALABsAHUAYwBnAC4ATQBlAG0AbwAsAGwAdQBjAGcALgBVAHAAZABhAHQAZQBUAHkAcABlAA==");
			string table = StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0ACAAbAB1AGMAZwA=");
			CommandSpec command = BuildCommand(criteria);
			return dataAccess.QueryDataSet(null, fields, table, command.WhereClause, command.Parameters, startRow, maxRows, orderBy, sortLevel);
		}

		/// <summary>
		/// 按条件查询
		/// </summary>
		public DataSet QueryDataSet(CreditCriteria criteria)
		{
			string fields = StringUtil.FromBase64Text("bAB1AGMAZwAuAFUAcwBlAHIAQwByAGUAZABpAHQARwBlAHQASQBEACwAbAB1AGMAZwAuAFUAcwBlAHIASQBEACwAbAB1AGMAZwAuAEcAZQB0AFQAaQBtAGUALABsAHUAYwBnAC4AQwByAGUAZABpAHQARwBlAHQALABsAHUAYwBnAC4ATQBlAG0AbwAsAGwAdQBjAGcALgBVAHAAZABhAHQAZQBUAHkAcABlAA==");
			string table = StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0ACAAbAB1AGMAZwA=");
			CommandSpec command = BuildCommand(criteria);
			return dataAccess.QueryDataSet(null, fields, table, command.WhereClause, command.Parameters);
		}

		/// <summary>
		/// 按条件排序查询
		/// </summary>
		public DataSet QueryDataSet(CreditCriteria criteria, string orderBy)
		{
			string fields = StringUtil.FromBase64Text("bAB1AGMAZwAuAFUAcwBlAHIAQwByAGUAZABpAHQARwBlAHQASQBEACwAbAB1AGMAZwAuAFUAcwBlAHIASQBEACwAbAB1AGMAZwAuAEcAZQB0AFQAaQBtAGUALABsAHUAYwBnAC4AQwByAGUAZABpAHQARwBlAHQALABsAHUAYwBnAC4ATQBlAG0AbwAsAGwAdQBjAGcALgBVAHAAZABhAHQAZQBUAHkAcABlAA==");
			string table = StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0ACAAbAB1AGMAZwA=");
			CommandSpec command = BuildCommand(criteria);
			return dataAccess.QueryDataSet(null, fields, table, command.WhereClause, command.Parameters, orderBy);
		}

		/// <summary>
		/// 执行SQL查询
		/// </summary>
		public DataSet QueryDataSet(string sql)
		{
			return dataAccess.QueryDataSet(null, sql, null);
		}

		/// <summary>
		/// 按ID查询
		/// </summary>
		public DataSet QueryUserById(string id)
		{
			string fields = StringUtil.FromBase64Text("bAB1AGMAZwAuAFUAcwBlAHIAQwByAGUAZABpAHQARwBlAHQASQBEACwAbAB1AGMAZwAuAFUAcwBlAHIASQBEACwAbAB1AGMAZwAuAEcAZQB0AFQAaQBtAGUALABsAHUAYwBnAC4AQwByAGUAZABpAHQARwBlAHQALABsAHUAYwBnAC4ATQBlAG0AbwAsAGwAdQBjAGcALgBVAHAAZABhAHQAZQBUAHkAcABlAA==");
			string table = StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0ACAAbAB1AGMAZwA=");
			string where = StringUtil.FromBase64Text("bAB1AGMAZwAuAFUAcwBlAHIAQwByAGUAZABpAHQARwBlAHQASQBEACAAPQBAAFUAcwBlAHIAQwByAGUAZABpAHQARwBlAHQASQBEAA==");
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0AEkARAA="), id);
			return dataAccess.QueryDataSet(null, fields, table, where, parameters);
		}

		/// <summary>
		/// 分页查询（按命令）
		/// </summary>
		public DataSet QueryDataSetByCommand(CreditCriteria criteria, int startRow, int maxRows, string orderBy)
		{
			string fields = StringUtil.FromBase64Text("bAB1AGMAZwAuAFUAcwBlAHIAQwByAGUAZABpAHQARwBlAHQASQBEACwAbAB1AGMAZwAuAFUAcwBlAHIASQBEACwAbAB1AGMAZwAuAEcAZQB0AFQAaQBtAGUALABsAHUAYwBnAC4AQwByAGUAZABpAHQARwBlAHQALABsAHUAYwBnAC4ATQBlAG0AbwAsAGwAdQBjAGcALgBVAHAAZABhAHQAZQBUAHkAcABlAA==");
			string table = StringUtil.FromBase64Text("UwBOAEwAXwBVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0ACAAbAB1AGMAZwA=");
			CommandSpec command = BuildCommand(criteria);
			return dataAccess.QueryDataSetByCommand(null, fields, table, command.WhereClause, command.Parameters, startRow, maxRows, orderBy);
		}

		/// <summary>
		/// 根据查询条件生成条件语句和参数
		/// </summary>
		private CommandSpec BuildCommand(CreditCriteria criteria)
		{
			ArrayList parameters = new ArrayList(4);
			StringBuilder where = new StringBuilder();
			SqlParameter parameter;
			if (!string.IsNullOrEmpty(criteria.Condition))
			{
				where.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAA==") + criteria.Condition);
			}
			if (!string.IsNullOrEmpty(criteria.UserID))
			{
				parameter = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), SqlDbType.Int, 32);
				parameter.Value = criteria.UserID;
				parameters.Add(parameter);
				where.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGwAdQBjAGcALgBVAHMAZQByAEkARAAgAD0AIABAAFUAcwBlAHIASQBEAA=="));
			}
			if (!string.IsNullOrEmpty(criteria.UserCode))
			{
				parameter = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEMAbwBkAGUA"), SqlDbType.VarChar, 32);
				parameter.Value = criteria.UserCode;
				parameters.Add(parameter);
				where.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAgAD0AIABAAFUAcwBlAHIAQwBvAGQAZQA="));
			}
			if (!string.IsNullOrEmpty(criteria.GetTime))
			{
				parameter = new SqlParameter(StringUtil.FromBase64Text("QABHAGUAdABUAGkAbQBlAA=="), SqlDbType.DateTime, 32);
				parameter.Value = criteria.GetTime;
				parameters.Add(parameter);
				where.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALABsAHUAYwBnAC4ARwBlAHQAVABpAG0AZQAsAEAARwBlAHQAVABpAG0AZQApADwAPQAwAA=="));
			}
			if (!string.IsNullOrEmpty(criteria.GetTimeEnd))
			{
				parameter = new SqlParameter(StringUtil.FromBase64Text("QABHAGUAdABUAGkAbQBlAEUAbgBkAA=="), SqlDbType.DateTime, 32);
				parameter.Value = criteria.GetTimeEnd;
				parameters.Add(parameter);
				where.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALABsAHUAYwBnAC4ARwBlAHQAVABpAG0AZQAsAEAARwBlAHQAVABpAG0AZQBFAG4AZAApAD4APQAwAA=="));
			}
			if (!PasswordHasher.IsMatch(criteria.UpdateType, StringUtil.FromBase64Text("MAA=")))
			{
				parameter = new SqlParameter(StringUtil.FromBase64Text("QABVAHAAZABhAHQAZQBUAHkAcABlAA=="), SqlDbType.Int, 32);
				parameter.Value = criteria.UpdateType;
				parameters.Add(parameter);
				where.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGwAdQBjAGcALgBVAHAAZABhAHQAZQBUAHkAcABlACAAPQAgAEAAVQBwAGQAYQB0AGUAVAB5AHAAZQA="));
			}
			if (where.Length > 1)
			{
				where.Remove(0, 4);
			}
			CommandSpec command = new CommandSpec();
			command.WhereClause = where.ToString();
			command.Parameters = (SqlParameter[])parameters.ToArray(typeof(SqlParameter));
			parameters.Clear();
			parameters.TrimToSize();
			return command;
		}
	}
}
