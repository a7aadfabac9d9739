namespace DataAccess2
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Text;
	using Models2;
	using App.Data;
	public class UserCredentialRepository
	{
		public string GetNextNumber(SqlTransaction transaction)
		{
			string sqlProcName = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ATABfAFUAcwBlAHIAQwByAGUAZABpAHQARwBlAHQAIABsAHUAYwBnAA==");
			return (string.Concat(null == transaction ? SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sqlProcName) : SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, sqlProcName)));
		}

		public string GetNextUserCredentialId(SqlTransaction transaction)
		{
			string sqlProcName = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAVQBzAGUAcgBDAHIAZQBkAGkAdABHAGUAdABJAEQAKQAsADAAKQArADEAIABmAHIAbwBtACAAUwBOAEwAXwBVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0ACAAbAB1AGMAZwA=");
			return (string.Concat(null == transaction ? SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sqlProcName) : SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, sqlProcName)));
		}

		public string InsertCredential(SqlTransaction transaction, SqlConnection connection, Models2.ItemSummaryRecord record)
		{
			StringBuilder sqlProcName = new StringBuilder();
			StringBuilder sqlCulumn = new StringBuilder();
			sqlProcName.Append(TextCodec.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
			sqlProcName.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEwAXwBVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0ACgA"));
			sqlCulumn.Append(TextCodec.DecodeBase64(""));
			System.Data.SqlClient.SqlParameter[] @params = new System.Data.SqlClient.SqlParameter[7];
			int index = 0;
			if (!string.IsNullOrEmpty(record.UserID))
			{
				sqlProcName.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQALAA="));
				sqlCulumn.Append(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAAsAA=="));
				@params[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), record.UserID);
				index++;
			}
			if (!string.IsNullOrEmpty(record.KeyID))
			{
				sqlProcName.Append(TextCodec.DecodeBase64(""));
				sqlCulumn.Append(TextCodec.DecodeBase64("QABLAGUAeQBJAEQALAA="));
				@params[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABLAGUAeQBJAEQA"), record.KeyID);
				index++;
			}
			if (!string.IsNullOrEmpty(record.GetTime))
			{
				sqlProcName.Append(TextCodec.DecodeBase64("RwBlAHQAVABpAG0AZQAsAA=="));
				sqlCulumn.Append(TextCodec.DecodeBase64(""));
				@params[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABHAGUAdABUAGkAbQBlAA=="), record.GetTime);
				index++;
			}
			if (!string.IsNullOrEmpty(record.CreditGet))
			{
				sqlProcName.Append(TextCodec.DecodeBase64("QwByAGUAZABpAHQARwBlAHQALAA="));
				sqlCulumn.Append(TextCodec.DecodeBase64("QABDAHIAZQBkAGkAdABHAGUAdAAsAA=="));
				@params[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABDAHIAZQBkAGkAdABHAGUAdAA="), record.CreditGet);
				index++;
			}
			if (!string.IsNullOrEmpty(record.Memo))
			{
				sqlProcName.Append(TextCodec.DecodeBase64("TQBlAG0AbwAsAA=="));
				sqlCulumn.Append(TextCodec.DecodeBase64(""));
				@params[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABNAGUAbQBvAA=="), record.Memo);
				index++;
			}
			if (!string.IsNullOrEmpty(record.UpdateType))
			{
				sqlProcName.Append(TextCodec.DecodeBase64("VQBwAGQAYQB0AGUAVAB5AHAAZQAsAA=="));
				sqlCulumn.Append(TextCodec.DecodeBase64(""));
				@params[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABVAHAAZABhAHQAZQBUAHkAcABlAA=="), record.UpdateType);
				index++;
			}
			sqlProcName.Remove(sqlProcName.Length - 1, 1);
			sqlCulumn.Remove(sqlCulumn.Length - 1, 1);
			sqlProcName.Append(TextCodec.DecodeBase64("KQA="));
			sqlCulumn.Append(TextCodec.DecodeBase64("KQA="));
			sqlCulumn.Append(TextCodec.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
			string returnValue;
			if (transaction != null)
			{
				returnValue = SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, string.Concat(sqlProcName.ToString(), sqlCulumn.ToString()), @params).ToString();
			}
			else if (connection != null)
			{
				returnValue = SqlHelper.ExecuteScalar(connection, System.Data.CommandType.Text, string.Concat(sqlProcName.ToString(), sqlCulumn.ToString()), @params).ToString();
			}
			else
			{
				returnValue = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, string.Concat(sqlProcName.ToString(), sqlCulumn.ToString()), @params).ToString();
			}
			if (!WebHelpers.IsNumericAtMost(returnValue, 0))
			{
				return returnValue;
			}
			return TextCodec.DecodeBase64("");
		}

		public string UpdateCredential(SqlTransaction transaction, SqlConnection connection, Models2.ItemSummaryRecord record)
		{
			StringBuilder sqlProcName = new StringBuilder();
			System.Data.SqlClient.SqlParameter[] @params = new System.Data.SqlClient.SqlParameter[7];
			sqlProcName.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ATABfAFUAcwBlAHIAQwByAGUAZABpAHQARwBlAHQAIABzAGUAdAAgAA=="));
			int index = 0;
			if (record.UserID != null)
			{
				sqlProcName.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
				@params[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), record.UserID);
				index++;
			}
			if (record.KeyID != null)
			{
				sqlProcName.Append(TextCodec.DecodeBase64("SwBlAHkASQBEAD0AQABLAGUAeQBJAEQALAA="));
				@params[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABLAGUAeQBJAEQA"), record.KeyID);
				index++;
			}
			if (record.GetTime != null)
			{
				sqlProcName.Append(TextCodec.DecodeBase64("RwBlAHQAVABpAG0AZQA9AEAARwBlAHQAVABpAG0AZQAsAA=="));
				@params[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABHAGUAdABUAGkAbQBlAA=="), record.GetTime);
				index++;
			}
			if (record.CreditGet != null)
			{
				sqlProcName.Append(TextCodec.DecodeBase64("QwByAGUAZABpAHQARwBlAHQAPQBAAEMAcgBlAGQAaQB0AEcAZQB0ACwA"));
				@params[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABDAHIAZQBkAGkAdABHAGUAdAA="), record.CreditGet);
				index++;
			}
			if (record.Memo != null)
			{
				sqlProcName.Append(TextCodec.DecodeBase64("TQBlAG0AbwA9AEAATQBlAG0AbwAsAA=="));
				@params[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABNAGUAbQBvAA=="), record.Memo);
				index++;
			}
			if (record.UpdateType != null)
			{
				sqlProcName.Append(TextCodec.DecodeBase64("VQBwAGQAYQB0AGUAVAB5AHAAZQA9AEAAVQBwAGQAYQB0AGUAVAB5AHAAZQAsAA=="));
				@params[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABVAHAAZABhAHQAZQBUAHkAcABlAA=="), record.UpdateType);
				index++;
			}
			sqlProcName.Remove(sqlProcName.Length - 1, 1);
			sqlProcName.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
			sqlProcName.Append(TextCodec.DecodeBase64("IABVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0AEkARAA9AEAAVQBzAGUAcgBDAHIAZQBkAGkAdABHAGUAdABJAEQASABpAGQAZQA="));
			@params[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0AEkARABIAGkAZABlAA=="), record.UserCreditGetIDHide);
			index = index + 1;
			int result;
			if (transaction == null)
			{
				if (connection == null)
				{
					result = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sqlProcName.ToString(), @params);
				}
				else
				{
					result = SqlHelper.ExecuteNonQuery(connection, System.Data.CommandType.Text, sqlProcName.ToString(), @params);
				}
			}
			else
			{
				result = SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, sqlProcName.ToString(), @params);
			}
			if (result != 1)
			{
				return TextCodec.DecodeBase64("");
			}
			return "";
		}

		public string ValidateTransaction(SqlTransaction transaction, string id, string sysMemo)
		{
			if (transaction == null)
			{
				throw new ArgumentNullException(TextCodec.DecodeBase64(""));
			}
			return "";
		}

		public string Delete(string id)
		{
			System.Data.SqlClient.SqlConnection sqlConnection = SqlHelper.CreateConnection();
			System.Data.SqlClient.SqlTransaction sqlTransaction = null;
			string result;
			try
			{
				sqlConnection.Open();
				sqlTransaction = sqlConnection.BeginTransaction();
				if (string.IsNullOrEmpty(result = Delete(sqlTransaction, id)))
				{
					sqlTransaction.Commit();
				}
				else
				{
					sqlTransaction.Rollback();
				}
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
				sqlConnection.Close();
			}
			return result;
		}

		public string Delete(System.Data.SqlClient.SqlTransaction transaction, string id)
		{
			if (transaction == null)
			{
				throw new ArgumentNullException(TextCodec.DecodeBase64(""));
			}
			string result = BuildEmptyMessage(transaction, id);
			if (!string.IsNullOrEmpty(result))
			{
				return result;
			}
			StringBuilder str_Append = new StringBuilder();
			System.Data.SqlClient.SqlParameter[] @params = new System.Data.SqlClient.SqlParameter[1];
			str_Append.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFUAcwBlAHIAQwByAGUAZABpAHQARwBlAHQASQBEAD0AQABVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0AEkARAAgAA=="));
			@params[0] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0AEkARAA="), id);
			if (str_Append.Length > 1)
			{
				str_Append.Remove(0, 4);
			}
			str_Append.Insert(0, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ATABfAFUAcwBlAHIAQwByAGUAZABpAHQARwBlAHQAIAB3AGgAZQByAGUAIAA="));
			int i = SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, str_Append.ToString(), @params);
			return "";
		}

		/// <summary>
		/// 修改状态
		/// </summary>
		public string UpdateState(SqlTransaction transaction, string id, string state)
		{
			StringBuilder stringUp = new StringBuilder();
			stringUp.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ATABfAFUAcwBlAHIAQwByAGUAZABpAHQARwBlAHQAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA=") + (state) + (TextCodec.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA==")
																										));
			System.Data.SqlClient.SqlParameter[] @params = new System.Data.SqlClient.SqlParameter[1];
			int stateValue = int.Parse(state);
			//如果整数带负号
			if (stateValue < 0)
			{
				stringUp.Append(TextCodec.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA") + (-stateValue) + (TextCodec.DecodeBase64("KQA9AA==")) + (-stateValue));
			}
			//如果整数不带负号
			else
			{
				stringUp.Append(TextCodec.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==") + (stateValue) + (TextCodec.DecodeBase64("KQA8AD4A")) + (stateValue));
			}
			stringUp.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFUAcwBlAHIAQwByAGUAZABpAHQARwBlAHQASQBEAD0AQABVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0AEkARAA="));
			@params[0] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0AEkARAA="), id);
			//事务
			if (transaction == null)
			{
				int i = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, stringUp.ToString(), @params);
			}
			else
			{
				int i = SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, stringUp.ToString(), @params);
			}
			return "";
		}

		public Models2.ItemSummaryRecord GetCredential(System.Data.SqlClient.SqlTransaction transaction, string id)
		{
			string sqlProcName = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0AEkARAAsAFUAcwBlAHIASQBEACwASwBlAHkASQBEACwARwBlAHQAVABpAG0AZQAsAEMAcgBlAGQAaQB0AEcAZQB0ACwATQBlAG0AbwAsAFUAcABkAGEAdABlAFQAeQBwAGUAIABmAHIAbwBtACAAUwBOAEwAXwBVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0ACAAbAB1AGMAZwAgAHcAaABlAHIAZQAgAHUAcwBlAHIAQwByAGUAZABpAHQARwBlAHQASQBEAD0AQABVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0AEkARAA=");
			System.Data.SqlClient.SqlParameter[] @params = new System.Data.SqlClient.SqlParameter[1];
			@params[0] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0AEkARAA="), id);
			Models2.ItemSummaryRecord appUpdateTypeInfo = new Models2.ItemSummaryRecord();
			SqlDataReader reader = null;
			try
			{
				if (transaction == null)
				{
					reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sqlProcName, @params);
				}
				else
				{
					reader = SqlHelper.ExecuteReader(transaction, System.Data.CommandType.Text, sqlProcName, @params);
				}
				if (reader.Read())
				{
					appUpdateTypeInfo.UserCreditGetID = reader[TextCodec.DecodeBase64("VQBzAGUAcgBDAHIAZQBkAGkAdABHAGUAdABJAEQA")].ToString();
					appUpdateTypeInfo.UserID = reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
					appUpdateTypeInfo.KeyID = reader[TextCodec.DecodeBase64("")].ToString();
					string time = reader[TextCodec.DecodeBase64("")].ToString();
					if (!string.IsNullOrEmpty(time))
					{
						appUpdateTypeInfo.GetTime = DateTime.Parse(time).ToString(TextCodec.DecodeBase64("eQB5AHkAeQAtAE0ATQAtAGQAZAA="));
					}
					appUpdateTypeInfo.CreditGet = reader[TextCodec.DecodeBase64("")].ToString();
					appUpdateTypeInfo.Memo = reader[TextCodec.DecodeBase64("TQBlAG0AbwA=")].ToString();
					appUpdateTypeInfo.UpdateType = reader[TextCodec.DecodeBase64("VQBwAGQAYQB0AGUAVAB5AHAAZQA=")].ToString();
				}
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			return appUpdateTypeInfo;
		}

		public string CountCredentialsWithParameters(SqlTransaction transaction, string whereClause, System.Data.SqlClient.SqlParameter[] parameters)
		{
			if (transaction != null)
			{
				return SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text,
						TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEwAXwBVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0ACAAbAB1AGMAZwAgAGwAZQBmAHQAIABqAG8AaQBuACAAcwBuAHMAXwB1AHMAZQByACAAdQBzACAAbwBuACAAbAB1AGMAZwAuAHUAcwBlAHIAaQBkAD0AdQBzAC4AdQBzAGUAcgBpAGQA") + (string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause)
				, parameters).ToString();
			}
			else
			{
				return (SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(),
					System.Data.CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEwAXwBVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0ACAAbAB1AGMAZwAgAGwAZQBmAHQAIABqAG8AaQBuACAAcwBuAHMAXwB1AHMAZQByACAAdQBzACAAbwBuACAAbAB1AGMAZwAuAHUAcwBlAHIAaQBkAD0AdQBzAC4AdQBzAGUAcgBpAGQA") + (string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause)
				, parameters) ?? 0).ToString();
			}

		}
		public string CountCredentials(SqlTransaction transaction, string whereClause)
		{
			if (transaction != null)
			{
				return SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text,
						TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEwAXwBVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0ACAAbAB1AGMAZwAgAGwAZQBmAHQAIABqAG8AaQBuACAAcwBuAHMAXwB1AHMAZQByACAAdQBzACAAbwBuACAAbAB1AGMAZwAuAHUAcwBlAHIAaQBkAD0AdQBzAC4AdQBzAGUAcgBpAGQA") + (string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause)
				).ToString();
			}
			else
			{
				return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(),
					System.Data.CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEwAXwBVAHMAZQByAEMAcgBlAGQAaQB0AEcAZQB0ACAAbAB1AGMAZwAgAGwAZQBmAHQAIABqAG8AaQBuACAAcwBuAHMAXwB1AHMAZQByACAAdQBzACAAbwBuACAAbAB1AGMAZwAuAHUAcwBlAHIAaQBkAD0AdQBzAC4AdQBzAGUAcgBpAGQA") + (string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause)
				).ToString();
			}
		}
		public SqlDataReader ReadCredentialsPaged(SqlTransaction transaction, string fields, string tableName, string whereClause, System.Data.SqlClient.SqlParameter[] parameters)
		{
			if (transaction == null)
			{
				return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), System.Data.CommandType.Text,
						TextCodec.DecodeBase64("") + fields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + (tableName) + (string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause)
				, parameters);
			}
			else
			{
				return SqlHelper.ExecuteReader(transaction, System.Data.CommandType.Text,
						TextCodec.DecodeBase64("") + fields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + (tableName) + (string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause)
				, parameters);
			}
		}
		public SqlDataReader ReadCredentialsFiltered(SqlTransaction transaction, string commandText, System.Data.SqlClient.SqlParameter[] parameters)
		{
			if (transaction == null)
			{
				return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, commandText, parameters);
			}
			else
			{
				return SqlHelper.ExecuteReader(transaction, System.Data.CommandType.Text, commandText, parameters);
			}
		}
		public SqlDataReader ReadCredentials(SqlTransaction transaction, string commandText)
		{
			if (transaction == null)
			{
				return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, commandText);
			}
			else
			{
				return SqlHelper.ExecuteReader(transaction, System.Data.CommandType.Text, commandText);
			}

		}
		public object ExecuteScalarWithParameters(SqlTransaction transaction, string commandText, System.Data.SqlClient.SqlParameter[] parameters)
		{
			if (transaction == null)
			{
				return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, commandText, parameters);
			}
			else
			{
				return SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, commandText, parameters);
			}
		}
		public object ExecuteScalarQuery(SqlTransaction transaction, string commandText)
		{
			if (transaction == null)
			{
				return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, commandText);
			}
			else
			{
				return SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, commandText);
			}

		}
		public System.Data.DataSet QueryPagedDataSetWithOptions(SqlTransaction transaction, string fields, string tableName, string whereClause, System.Data.SqlClient.SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, LevelState levelState)
		{
			string returnVerifyResult = QueryBuilder.BuildPagedQuery(tableName, fields, whereClause, pageSize, pageIndex, orderBy, levelState);
			return QueryDataSetByCommand(transaction, returnVerifyResult, parameters);
		}
		public System.Data.DataSet QueryPagedDataSet(SqlTransaction transaction, string fields, string tableName, string whereClause, System.Data.SqlClient.SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
		{
			string returnVerifyResult = QueryBuilder.BuildPagedQuery(tableName, fields, whereClause, pageSize, pageIndex, orderBy);
			return QueryDataSetByCommand(transaction, returnVerifyResult, parameters);
		}
		public System.Data.DataSet QueryDataSetByParts(SqlTransaction transaction, string fields, string tableName, string whereClause, System.Data.SqlClient.SqlParameter[] parameters)
		{
			if (transaction == null)
			{
				return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), System.Data.CommandType.Text,
						TextCodec.DecodeBase64("") + fields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + (tableName) + (string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause), parameters);
			}
			else
			{
				return SqlHelper.ExecuteDataSet(transaction, System.Data.CommandType.Text,
						TextCodec.DecodeBase64("") + fields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + (tableName) + (string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause), parameters);
			}

		}
		public System.Data.DataSet QueryDataSetByCommand(SqlTransaction transaction, string commandText, System.Data.SqlClient.SqlParameter[] parameters)
		{
			if (transaction == null)
			{
				return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, commandText, parameters);
			}
			else
			{
				return SqlHelper.ExecuteDataSet(transaction, System.Data.CommandType.Text, commandText, parameters);
			}
		}
		public System.Data.DataSet QueryDataSetWithOrder(SqlTransaction transaction, string fields, string tableName, string whereClause, System.Data.SqlClient.SqlParameter[] parameters, string orderBy)
		{
			if (transaction == null)
			{
				return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), System.Data.CommandType.Text,
						TextCodec.DecodeBase64("") + fields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + (tableName) + (string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause) + (string.IsNullOrEmpty(orderBy) ? "" : TextCodec.DecodeBase64("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderBy), parameters);
			}
			else
			{
				return SqlHelper.ExecuteDataSet(transaction, System.Data.CommandType.Text,
						TextCodec.DecodeBase64("") + fields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + (tableName) + (string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause) + (string.IsNullOrEmpty(orderBy) ? "" : TextCodec.DecodeBase64("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderBy), parameters);
			}

		}
		public System.Data.DataSet QueryDataSetWithSuffix(SqlTransaction transaction, string commandText, System.Data.SqlClient.SqlParameter[] parameters, string orderBy)
		{
			if (transaction == null)
			{
				return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), System.Data.CommandType.Text,
						commandText + (string.IsNullOrEmpty(orderBy) ? "" : TextCodec.DecodeBase64("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderBy), parameters);
			}
			else
			{
				return SqlHelper.ExecuteDataSet(transaction, System.Data.CommandType.Text,
						commandText + (string.IsNullOrEmpty(orderBy) ? "" : TextCodec.DecodeBase64("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderBy), parameters);
			}
		}
		public System.Data.DataSet BuildPagedDataSet(SqlTransaction transaction, string fields, string tableName, string whereClause, System.Data.SqlClient.SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
		{
			string returnVerifyResult = QueryBuilder.BuildPagedQueryText(tableName, fields, whereClause, pageSize, pageIndex, orderBy);
			return QueryDataSetByCommand(transaction, returnVerifyResult, parameters);
		}

		public string BuildEmptyMessage(SqlTransaction transaction, string id)
		{
			return "";
		}

		public string GetEmptyInsertMessage(SqlTransaction transaction, Models2.ItemSummaryRecord record)
		{
			return "";
		}

		public string GetEmptyUpdateMessage(SqlTransaction transaction, Models2.ItemSummaryRecord record)
		{
			return "";
		}
	}
}
