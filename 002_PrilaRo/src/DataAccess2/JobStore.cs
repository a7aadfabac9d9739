using System;
using System.Text;
using App.Data;
using Models2;
using System.Data.SqlClient;
using System.Data;

namespace DataAccess2
{
	public class JobStore
	{
		public string NextSortNumber()
		{
			string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ARABfAEoAbwBiACAAagBiAA==");
			object obj = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
			return obj.ToString();
		}

		public string GetNewId()
		{
			string sql = TextCodec.DecodeBase64("");
			object obj = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
			return obj.ToString();
		}

		public string GetNewId(SqlTransaction transaction)
		{
			string sql = TextCodec.DecodeBase64("");
			object obj = SqlHelper.ExecuteScalar(transaction, CommandType.Text, sql);
			return obj.ToString();
		}

		public string InsertJob(OrderRecord record)
		{
			SqlConnection connection = SqlHelper.CreateConnection();
			string result;
			try
			{
				connection.Open();
				string text = this.InsertJob(connection, record);
				result = text;
			}
			catch (Exception ex)
			{
				result = TextCodec.DecodeBase64("") + ex.Message;
			}
			finally
			{
				connection.Close();
			}
			return result;
		}

		public string InsertJob(SqlConnection connection, OrderRecord record)
		{
			StringBuilder stringBuilder = new StringBuilder();
			StringBuilder stringBuilder2 = new StringBuilder();
			stringBuilder.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBKAG8AYgAoAA=="));
			stringBuilder2.Append(TextCodec.DecodeBase64(""));
			SqlParameter[] array = new SqlParameter[3];
			int num = 0;
			if (!string.IsNullOrEmpty(record.JobID))
			{
				stringBuilder.Append(TextCodec.DecodeBase64(""));
				stringBuilder2.Append(TextCodec.DecodeBase64("QABKAG8AYgBJAEQALAA="));
				array[num] = new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQA"), record.JobID);
				num++;
			}
			if (!string.IsNullOrEmpty(record.JobName))
			{
				stringBuilder.Append(TextCodec.DecodeBase64(""));
				stringBuilder2.Append(TextCodec.DecodeBase64(""));
				array[num] = new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBOAGEAbQBlAA=="), record.JobName);
				num++;
			}
			if (!string.IsNullOrEmpty(record.SortNum))
			{
				stringBuilder.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQAsAA=="));
				stringBuilder2.Append(TextCodec.DecodeBase64(""));
				array[num] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), record.SortNum);
				num++;
			}
			stringBuilder.Remove(stringBuilder.Length - 1, 1);
			stringBuilder2.Remove(stringBuilder2.Length - 1, 1);
			stringBuilder.Append(TextCodec.DecodeBase64("KQA="));
			stringBuilder2.Append(TextCodec.DecodeBase64("KQA="));
			string sql = stringBuilder.ToString() + stringBuilder2.ToString();
			int num2 = SqlHelper.ExecuteNonQuery(connection, CommandType.Text, sql, array);
			string text = num2.ToString();
			if (WebHelpers.IsNumericAtMost(text, 0))
			{
				return TextCodec.DecodeBase64("");
			}
			return text;
		}

		public string InsertJob(SqlTransaction transaction, OrderRecord record)
		{
			StringBuilder stringBuilder = new StringBuilder();
			StringBuilder stringBuilder2 = new StringBuilder();
			stringBuilder.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBKAG8AYgAoAA=="));
			stringBuilder2.Append(TextCodec.DecodeBase64(""));
			SqlParameter[] array = new SqlParameter[3];
			int num = 0;
			if (!string.IsNullOrEmpty(record.JobID))
			{
				stringBuilder.Append(TextCodec.DecodeBase64(""));
				stringBuilder2.Append(TextCodec.DecodeBase64("QABKAG8AYgBJAEQALAA="));
				array[num] = new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQA"), record.JobID);
				num++;
			}
			if (!string.IsNullOrEmpty(record.JobName))
			{
				stringBuilder.Append(TextCodec.DecodeBase64(""));
				stringBuilder2.Append(TextCodec.DecodeBase64(""));
				array[num] = new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBOAGEAbQBlAA=="), record.JobName);
				num++;
			}
			if (!string.IsNullOrEmpty(record.SortNum))
			{
				stringBuilder.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQAsAA=="));
				stringBuilder2.Append(TextCodec.DecodeBase64(""));
				array[num] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), record.SortNum);
				num++;
			}
			stringBuilder.Remove(stringBuilder.Length - 1, 1);
			stringBuilder2.Remove(stringBuilder2.Length - 1, 1);
			stringBuilder.Append(TextCodec.DecodeBase64("KQA="));
			stringBuilder2.Append(TextCodec.DecodeBase64("KQA="));
			string sql = stringBuilder.ToString() + stringBuilder2.ToString();
			int num2 = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql, array);
			string text = num2.ToString();
			if (WebHelpers.IsNumericAtMost(text, 0))
			{
				return TextCodec.DecodeBase64("");
			}
			return text;
		}

		public string UpdateJob(OrderRecord record)
		{
			SqlConnection connection = SqlHelper.CreateConnection();
			string result;
			try
			{
				connection.Open();
				string text = this.UpdateJob(connection, record);
				result = text;
			}
			catch (Exception ex)
			{
				result = ex.Message;
			}
			finally
			{
				connection.Close();
			}
			return result;
		}

		public string UpdateJob(SqlConnection connection, OrderRecord record)
		{
			StringBuilder stringBuilder = new StringBuilder();
			SqlParameter[] array = new SqlParameter[4];
			stringBuilder.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAEoAbwBiACAAcwBlAHQAIAA="));
			int num = 0;
			if (record.JobID != null)
			{
				stringBuilder.Append(TextCodec.DecodeBase64("SgBvAGIASQBEAD0AQABKAG8AYgBJAEQALAA="));
				array[num] = new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQA"), record.JobID);
				num++;
			}
			if (record.JobName != null)
			{
				stringBuilder.Append(TextCodec.DecodeBase64(""));
				array[num] = new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBOAGEAbQBlAA=="), record.JobName);
				num++;
			}
			if (record.SortNum != null)
			{
				stringBuilder.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
				array[num] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), record.SortNum);
				num++;
			}
			stringBuilder.Remove(stringBuilder.Length - 1, 1);
			stringBuilder.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
			stringBuilder.Append(TextCodec.DecodeBase64("IABKAG8AYgBJAEQAPQBAAEoAbwBiAEkARABIAGkAZABlAA=="));
			array[num] = new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQASABpAGQAZQA="), record.JobIDHide);
			int num2 = SqlHelper.ExecuteNonQuery(connection, CommandType.Text, stringBuilder.ToString(), array);
			if (num2 != 1)
			{
				return TextCodec.DecodeBase64("");
			}
			return "";
		}

		public string UpdateJob(SqlTransaction transaction, OrderRecord record)
		{
			StringBuilder stringBuilder = new StringBuilder();
			SqlParameter[] array = new SqlParameter[4];
			stringBuilder.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAEoAbwBiACAAcwBlAHQAIAA="));
			int num = 0;
			if (record.JobID != null)
			{
				stringBuilder.Append(TextCodec.DecodeBase64("SgBvAGIASQBEAD0AQABKAG8AYgBJAEQALAA="));
				array[num] = new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQA"), record.JobID);
				num++;
			}
			if (record.JobName != null)
			{
				stringBuilder.Append(TextCodec.DecodeBase64(""));
				array[num] = new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBOAGEAbQBlAA=="), record.JobName);
				num++;
			}
			if (record.SortNum != null)
			{
				stringBuilder.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
				array[num] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), record.SortNum);
				num++;
			}
			stringBuilder.Remove(stringBuilder.Length - 1, 1);
			stringBuilder.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
			stringBuilder.Append(TextCodec.DecodeBase64("IABKAG8AYgBJAEQAPQBAAEoAbwBiAEkARABIAGkAZABlAA=="));
			array[num] = new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQASABpAGQAZQA="), record.JobIDHide);
			int num2 = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, stringBuilder.ToString(), array);
			if (num2 != 1)
			{
				return TextCodec.DecodeBase64("");
			}
			return "";
		}

		public string ReassignJobId(SqlTransaction transaction, string jobId, string jobIdHide)
		{
			SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBQAF8AVAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZAAgAHMAZQB0ACAASgBvAGIASQBEAD0AQABKAG8AYgBJAEQAIAB3AGgAZQByAGUAIABKAG8AYgBJAEQAPQBAAEoAbwBiAEkARABIAGkAZABlAA=="), new SqlParameter[]
			{
				new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQA"), jobId),
				new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQASABpAGQAZQA="), jobIdHide)
			});
			SqlParameter[] array = new SqlParameter[]
			{
				new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQA"), jobId),
				new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQASABpAGQAZQA="), jobIdHide)
			};
			SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBSAGUAbABfAFUAcwBlAHIASQBuAEoAbwBiACAAcwBlAHQAIABKAG8AYgBJAEQAPQBAAEoAbwBiAEkARAAgAHcAaABlAHIAZQAgAEoAbwBiAEkARAA9AEAASgBvAGIASQBEAEgAaQBkAGUA"), array);
			SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBSAGUAbABfAEoAbwBiAEoAbwBpAG4AUwB1AGIAagBlAGMAdAAgAHMAZQB0ACAASgBvAGIASQBEAD0AQABKAG8AYgBJAEQAIAB3AGgAZQByAGUAIABKAG8AYgBJAEQAPQBAAEoAbwBiAEkARABIAGkAZABlAA=="), new SqlParameter[]
			{
				new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQA"), jobId),
				new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQASABpAGQAZQA="), jobIdHide)
			});
			return "";
		}

		public string DeleteJob(string jobId)
		{
			SqlConnection connection = SqlHelper.CreateConnection();
			SqlTransaction sqlTransaction = null;
			string result;
			try
			{
				connection.Open();
				sqlTransaction = connection.BeginTransaction();
				string text = this.DeleteJob(sqlTransaction, jobId);
				if (string.IsNullOrEmpty(text))
				{
					sqlTransaction.Commit();
				}
				else
				{
					sqlTransaction.Rollback();
				}
				result = text;
			}
			catch (Exception ex)
			{
				if (sqlTransaction != null)
				{
					sqlTransaction.Rollback();
				}
				result = ex.Message;
			}
			finally
			{
				connection.Close();
			}
			return result;
		}

		public string DeleteJob(SqlTransaction transaction, string jobId)
		{
			string text = this.ValidateJobDeletion(transaction, jobId);
			if (!string.IsNullOrEmpty(text))
			{
				return text;
			}
			StringBuilder stringBuilder = new StringBuilder();
			SqlParameter[] array = new SqlParameter[1];
			stringBuilder.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAEoAbwBiAEkARAA9AEAASgBvAGIASQBEACAA"));
			array[0] = new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQA"), jobId);
			if (stringBuilder.Length > 1)
			{
				stringBuilder.Remove(0, 4);
			}
			stringBuilder.Insert(0, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ARABfAEoAbwBiACAAdwBoAGUAcgBlACAA"));
			SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, stringBuilder.ToString(), array);
			return "";
		}

		public string LinkJobSubjects(string jobId, string subjectIds)
		{
			string result;
			using (SqlConnection sqlConnection = SqlHelper.CreateConnection())
			{
				sqlConnection.Open();
				SqlTransaction sqlTransaction = sqlConnection.BeginTransaction();
				try
				{
					string text = this.LinkJobSubjects(sqlTransaction, jobId, subjectIds, jobId);
					if (string.IsNullOrEmpty(text))
					{
						sqlTransaction.Commit();
					}
					else
					{
						sqlTransaction.Rollback();
					}
					result = text;
				}
				catch (Exception ex)
				{
					sqlTransaction.Rollback();
					result = TextCodec.DecodeBase64("") + ex.Message;
				}
				finally
				{
					sqlConnection.Close();
				}
			}
			return result;
		}

		public string DeleteSubjectLinks(SqlTransaction transaction, string jobId)
		{
			SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBKAG8AYgBKAG8AaQBuAFMAdQBiAGoAZQBjAHQAIAB3AGgAZQByAGUAIABKAG8AYgBJAEQAPQA=") + "@JobID", new SqlParameter[]
			{
				new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQA"), jobId)
			});
			return "";
		}

		public string LinkJobSubjects(SqlTransaction transaction, string jobId, string subjectIds, string oldJobId)
		{
			string text = this.DeleteSubjectLinks(transaction, oldJobId);
			if (!string.IsNullOrEmpty(text))
			{
				return text;
			}
			if (string.IsNullOrEmpty(subjectIds))
			{
				return "";
			}
			char[] separator = new char[]
			{
				','
			};
			string[] array = subjectIds.Split(separator);
			string sql = TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACgASgBvAGIASQBEACwAUwB1AGIAagBlAGMAdABJAEQAKQB2AGEAbAB1AGUAcwAoAEAASgBvAGIASQBEACwAQABTAHUAYgBqAGUAYwB0AEkARAApAA==");
			SqlParameter[] array2 = new SqlParameter[2];
			array2[0] = new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQA"), jobId);
			array2[1] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), jobId);
			for (int num = 0; num < array.Length; num++)
			{
				string text2 = array[num];
				if (text2.Length != 0)
				{
					array2[1].Value = text2;
					SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql, array2);
				}
			}
			return "";
		}

		public string UpdateJobState(SqlTransaction transaction, string jobId, string stateChange)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(string.Concat(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAEoAbwBiACAAcwBlAHQAIABzAHQAYQB0AGUAaQBkAD0AcwB0AGEAdABlAGkAZAArACgA"), stateChange, TextCodec.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA==")));
			SqlParameter[] array = new SqlParameter[1];
			int num = int.Parse(stateChange);
			if (num >= 0)
			{
				stringBuilder.Append(string.Concat(new object[]
				{
					TextCodec.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="),
					num,
					TextCodec.DecodeBase64("KQA8AD4A"),
					num
				}));
			}
			else
			{
				stringBuilder.Append(string.Concat(new object[]
				{
					TextCodec.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"),
					-num,
					TextCodec.DecodeBase64("KQA9AA=="),
					-num
				}));
			}
			stringBuilder.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAEoAbwBiAEkARAA9AEAASgBvAGIASQBEAA=="));
			array[0] = new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQA"), jobId);
			SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, stringBuilder.ToString(), array);
			return "";
		}

		public OrderRecord GetJob(string jobId)
		{
			string commandText = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABKAG8AYgBJAEQALABKAG8AYgBOAGEAbQBlACwAUwBvAHIAdABOAHUAbQAgAGYAcgBvAG0AIABTAE4ARABfAEoAbwBiACAAagBiACAAdwBoAGUAcgBlACAAagBvAGIASQBEAD0AQABKAG8AYgBJAEQA");
			SqlParameter[] array = new SqlParameter[1];
			array[0] = new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQA"), jobId);
			OrderRecord record = new OrderRecord();
			SqlDataReader sqlDataReader = null;
			try
			{
				sqlDataReader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, commandText, array);
				if (sqlDataReader.Read())
				{
					record.JobID = sqlDataReader[TextCodec.DecodeBase64("SgBvAGIASQBEAA==")].ToString();
					record.JobName = sqlDataReader[TextCodec.DecodeBase64("")].ToString();
					record.SortNum = sqlDataReader[TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA=")].ToString();
				}
			}
			finally
			{
				if (sqlDataReader != null)
				{
					sqlDataReader.Close();
				}
			}
			return record;
		}

		public OrderRecord GetJob(SqlTransaction transaction, string jobId)
		{
			string commandText = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABKAG8AYgBJAEQALABKAG8AYgBOAGEAbQBlACwAUwBvAHIAdABOAHUAbQAgAGYAcgBvAG0AIABTAE4ARABfAEoAbwBiACAAagBiACAAdwBoAGUAcgBlACAAagBvAGIASQBEAD0AQABKAG8AYgBJAEQA");
			SqlParameter[] array = new SqlParameter[1];
			array[0] = new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQA"), jobId);
			SqlDataReader sqlDataReader = null;
			OrderRecord record = new OrderRecord();
			try
			{
				sqlDataReader = SqlHelper.ExecuteReader(transaction, CommandType.Text, commandText, array);
				if (sqlDataReader.Read())
				{
					record.JobID = sqlDataReader[TextCodec.DecodeBase64("SgBvAGIASQBEAA==")].ToString();
					record.JobName = sqlDataReader[TextCodec.DecodeBase64("")].ToString();
					record.SortNum = sqlDataReader[TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA=")].ToString();
				}
			}
			finally
			{
				if (sqlDataReader != null)
				{
					sqlDataReader.Close();
				}
			}
			return record;
		}

		public string CountJobs(string condition, SqlParameter[] parameters)
		{
			return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("") + (string.IsNullOrEmpty(condition) ? "" : (TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition)), parameters).ToString();
		}

		public string CountJobs(SqlTransaction transaction, string condition, SqlParameter[] parameters)
		{
			return SqlHelper.ExecuteScalar(transaction, CommandType.Text, TextCodec.DecodeBase64("") + (string.IsNullOrEmpty(condition) ? "" : (TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition)), parameters).ToString();
		}

		public string CountJobs(string condition)
		{
			return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("") + (string.IsNullOrEmpty(condition) ? "" : (TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition))).ToString();
		}

		public string CountJobs(SqlTransaction transaction, string condition)
		{
			return SqlHelper.ExecuteScalar(transaction, CommandType.Text, TextCodec.DecodeBase64("") + (string.IsNullOrEmpty(condition) ? "" : (TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition))).ToString();
		}

		public SqlDataReader OpenJobReader(string fields, string tableName, string condition, SqlParameter[] parameters)
		{
			string connectionString = SqlHelper.GetConnectionString();
			return SqlHelper.ExecuteReader(connectionString, CommandType.Text, string.Concat(new string[]
			{
				TextCodec.DecodeBase64(""),
				fields,
				TextCodec.DecodeBase64("IABmAHIAbwBtACAA"),
				tableName,
				string.IsNullOrEmpty(condition) ? "" : (TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition)
			}), parameters);
		}

		public SqlDataReader OpenJobReader(string sql, SqlParameter[] parameters)
		{
			string connectionString = SqlHelper.GetConnectionString();
			return SqlHelper.ExecuteReader(connectionString, CommandType.Text, sql, parameters);
		}

		public SqlDataReader OpenJobReader(string sql)
		{
			string connectionString = SqlHelper.GetConnectionString();
			return SqlHelper.ExecuteReader(connectionString, CommandType.Text, sql);
		}

		public object ExecuteJobScalar(string sql, SqlParameter[] parameters)
		{
			string connectionString = SqlHelper.GetConnectionString();
			return SqlHelper.ExecuteScalar(connectionString, CommandType.Text, sql, parameters);
		}

		public object ExecuteJobScalar(string sql)
		{
			string connectionString = SqlHelper.GetConnectionString();
			return SqlHelper.ExecuteScalar(connectionString, CommandType.Text, sql);
		}

		public DataSet LoadJobDataSet(string fields, string tableName, string condition, SqlParameter[] parameters, int pageSize, int pageIndex, string orderField, LevelState sortState)
		{
			string sql = QueryBuilder.BuildPagedQuery(tableName, fields, condition, pageSize, pageIndex, orderField, sortState);
			return this.LoadJobDataSet(sql, parameters);
		}

		public DataSet LoadJobDataSet(string fields, string tableName, string condition, SqlParameter[] parameters, int pageSize, int pageIndex, string orderField)
		{
			string sql = QueryBuilder.BuildPagedQuery(tableName, fields, condition, pageSize, pageIndex, orderField);
			return this.LoadJobDataSet(sql, parameters);
		}

		public DataSet LoadJobDataSet(string fields, string tableName, string condition, SqlParameter[] parameters)
		{
			string connectionString = SqlHelper.GetConnectionString();
			return SqlHelper.ExecuteDataSet(connectionString, CommandType.Text, string.Concat(new string[]
			{
				TextCodec.DecodeBase64(""),
				fields,
				TextCodec.DecodeBase64("IABmAHIAbwBtACAA"),
				tableName,
				string.IsNullOrEmpty(condition) ? "" : (TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition)
			}), parameters);
		}

		public DataSet LoadJobDataSet(string sql, SqlParameter[] parameters)
		{
			string connectionString = SqlHelper.GetConnectionString();
			return SqlHelper.ExecuteDataSet(connectionString, CommandType.Text, sql, parameters);
		}

		public DataSet LoadJobDataSet(SqlTransaction transaction, string sql, SqlParameter[] parameters)
		{
			return SqlHelper.ExecuteDataSet(transaction, CommandType.Text, sql, parameters);
		}

		public DataSet LoadJobDataSetPaged(string fields, string tableName, string condition, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
		{
			string sql = QueryBuilder.BuildPagedQueryText(tableName, fields, condition, pageSize, pageIndex, orderBy);
			return this.LoadJobDataSet(sql, parameters);
		}

		public string GetSubjectIds(string jobId)
		{
			string text = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABTAHUAYgBqAGUAYwB0AEkARAAgAGYAcgBvAG0AIABTAE4AUgBlAGwAXwBKAG8AYgBKAG8AaQBuAFMAdQBiAGoAZQBjAHQAIABzAGcAIAB3AGgAZQByAGUAIABKAG8AYgBJAEQAPQBAAEoAbwBiAEkARAA=");
			SqlParameter[] array = new SqlParameter[1];
			array[0] = new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQA"), jobId);
			SqlDataReader sqlDataReader = null;
			try
			{
				sqlDataReader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, text, array);
				StringBuilder stringBuilder = new StringBuilder();
				int num = 0;
				while (sqlDataReader.Read())
				{
					if (num == 0)
					{
						stringBuilder.Append(sqlDataReader[TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQA")].ToString());
						num = 1;
					}
					else
					{
						stringBuilder.Append(TextCodec.DecodeBase64("LAA=") + sqlDataReader[TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQA")].ToString());
					}
				}
				return stringBuilder.ToString();
			}
			finally
			{
				if (sqlDataReader != null)
				{
					sqlDataReader.Close();
				}
			}
		}

		public string ValidateJobDeletion(SqlTransaction transaction, string jobId)
		{
			bool flag = SqlHelper.ExecuteScalar(transaction, CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAHkAcABlAGQAUwB0AGEAbgBkAGEAcgBkACAAdABzACAAdwBoAGUAcgBlACAASgBvAGIASQBEAD0AQABKAG8AYgBJAEQA"), new SqlParameter[]
			{
				new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQA"), jobId)
			}).ToString() != TextCodec.DecodeBase64("MAA=");
			string result;
			if (flag)
			{
				result = TextCodec.DecodeBase64("");
			}
			else
			{
				bool flag2 = SqlHelper.ExecuteScalar(transaction, CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACAAcgBmAHMAIAB3AGgAZQByAGUAIABKAG8AYgBJAEQAPQBAAEoAbwBiAEkARAA="), new SqlParameter[]
				{
					new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQA"), jobId)
				}).ToString() != TextCodec.DecodeBase64("MAA=");
				if (flag2)
				{
					result = TextCodec.DecodeBase64("");
				}
				else
				{
					SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAEkAbgBKAG8AYgAgAHcAaABlAHIAZQAgAEoAbwBiAEkARAA9AEAASgBvAGIASQBEAA=="), new SqlParameter[]
					{
						new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQA"), jobId)
					});
					result = "";
				}
			}
			return result;
		}

		public string ValidateInsert(OrderRecord record)
		{
			string text = TextCodec.DecodeBase64("SgBvAGIASQBEAD0AQABKAG8AYgBJAEQA");
			if (this.CountJobs(text, new SqlParameter[]
			{
				new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQA"), SqlDbType.Int, 32)
				{
					Value = record.JobID
				}
			}) != TextCodec.DecodeBase64("MAA="))
			{
				return TextCodec.DecodeBase64("");
			}
			text = TextCodec.DecodeBase64("");
			if (this.CountJobs(text, new SqlParameter[]
			{
				new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBOAGEAbQBlAA=="), SqlDbType.VarChar, 32)
				{
					Value = record.JobName
				}
			}) != TextCodec.DecodeBase64("MAA="))
			{
				return TextCodec.DecodeBase64("");
			}
			if (string.IsNullOrEmpty(record.SortNum))
			{
				return "";
			}
			text = TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQA=");
			if (this.CountJobs(text, new SqlParameter[]
			{
				new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32)
				{
					Value = record.SortNum
				}
			}) != TextCodec.DecodeBase64("MAA="))
			{
				return TextCodec.DecodeBase64("");
			}
			return "";
		}

		public string ValidateUpdate(OrderRecord record)
		{
			string text = TextCodec.DecodeBase64("SgBvAGIASQBEAD0AQABKAG8AYgBJAEQAIABhAG4AZAAgAEoAbwBiAEkARAA8AD4AQABKAG8AYgBJAEQASABpAGQAZQA=");
			if (this.CountJobs(text, new SqlParameter[]
			{
				new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQA"), SqlDbType.Int, 32)
				{
					Value = record.JobID
				},
				new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQASABpAGQAZQA="), SqlDbType.Int, 32)
				{
					Value = record.JobIDHide
				}
			}) != TextCodec.DecodeBase64("MAA="))
			{
				return TextCodec.DecodeBase64("");
			}
			text = TextCodec.DecodeBase64("");
			if (this.CountJobs(text, new SqlParameter[]
			{
				new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBOAGEAbQBlAA=="), SqlDbType.VarChar, 32)
				{
					Value = record.JobName
				},
				new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQASABpAGQAZQA="), SqlDbType.Int, 32)
				{
					Value = record.JobIDHide
				}
			}) != TextCodec.DecodeBase64("MAA="))
			{
				return TextCodec.DecodeBase64("");
			}
			if (string.IsNullOrEmpty(record.SortNum))
			{
				return "";
			}
			text = TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAgAGEAbgBkACAASgBvAGIASQBEADwAPgBAAEoAbwBiAEkARABIAGkAZABlAA==");
			if (this.CountJobs(text, new SqlParameter[]
			{
				new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32)
				{
					Value = record.SortNum
				},
				new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQASABpAGQAZQA="), SqlDbType.Int, 32)
				{
					Value = record.JobIDHide
				}
			}) != TextCodec.DecodeBase64("MAA="))
			{
				return TextCodec.DecodeBase64("");
			}
			return "";
		}
	}
}
