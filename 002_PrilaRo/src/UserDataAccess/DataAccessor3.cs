namespace UserDataAccess
{

using System; 
using System.Data;
using System.Data.SqlClient;
using System.Text;
using App.Data2;
using Models2;

public class DataAccessor3
{
	public DataAccessor3()
	{
	}

	public string RunScalarOne() 
	{
		string sSQL = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4AUgBlAGwAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMARQBkAGkAdABVAHMAZQByACAAcgBjAGUA");
		object objResult = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sSQL);
		return objResult.ToString();
	}

	public string RunScalarTwo()
	{
		string sSQL = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgASQBEACkALAAwACkAKwAxACAAZgByAG8AbQAgAFMATgBSAGUAbABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBFAGQAaQB0AFUAcwBlAHIAIAByAGMAZQA=");
		object objResult = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sSQL);
		return objResult.ToString();
	}

	public string SaveRecord(QueryRequest6 model)
	{
		SqlConnection conn = SqlHelper.CreateConnection();
		try
		{
			conn.Open();
			return SaveRecord(conn, model);
		}
		catch (Exception ex)
		{
			return StringUtil.FromBase64Text("") + ex.Message;
		}
		finally
		{
			conn.Close();
		}
	}

	public string SaveRecord(SqlConnection connection, QueryRequest6 model)
	{
		StringBuilder strSql = new StringBuilder();
		StringBuilder strSql2 = new StringBuilder();
		strSql.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
		strSql.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEUAZABpAHQAVQBzAGUAcgAoAA=="));
		strSql2.Append(StringUtil.FromBase64Text(""));
		SqlParameter[] sqlp = new SqlParameter[3];
		int num = 0;
		if (!string.IsNullOrEmpty(model.Users))
		{
			strSql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
			strSql2.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
			sqlp[num] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), model.Users);
			num++;
		}
		if (!string.IsNullOrEmpty(model.CourseClassID))
		{
			strSql.Append(StringUtil.FromBase64Text(""));
			strSql2.Append(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACwA"));
			sqlp[num] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), model.CourseClassID);
			num++;
		}
		strSql.Remove(strSql.Length - 1, 1);
		strSql2.Remove(strSql2.Length - 1, 1);
		strSql.Append(StringUtil.FromBase64Text("KQA="));
		strSql2.Append(StringUtil.FromBase64Text("KQA="));
		strSql2.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
		string s = SqlHelper.ExecuteScalar(connection, CommandType.Text, strSql.ToString() + strSql2.ToString(), sqlp).ToString();
		if (PasswordHasher.IsNumberAtMost(s, 0))
		{
			return StringUtil.FromBase64Text("");
		}
		return s;
	}

	public string SaveRecord(SqlTransaction transaction, QueryRequest6 model)
	{
		StringBuilder strSql = new StringBuilder();
		StringBuilder strSql2 = new StringBuilder();
		strSql.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
		strSql.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEUAZABpAHQAVQBzAGUAcgAoAA=="));
		strSql2.Append(StringUtil.FromBase64Text(""));
		SqlParameter[] sqlp = new SqlParameter[3];
		int num = 0;
		if (!string.IsNullOrEmpty(model.Users))
		{
			strSql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
			strSql2.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
			sqlp[num] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), model.Users);
			num++;
		}
		if (!string.IsNullOrEmpty(model.CourseClassID))
		{
			strSql.Append(StringUtil.FromBase64Text(""));
			strSql2.Append(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACwA"));
			sqlp[num] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), model.CourseClassID);
			num++;
		}
		strSql.Remove(strSql.Length - 1, 1);
		strSql2.Remove(strSql2.Length - 1, 1);
		strSql.Append(StringUtil.FromBase64Text("KQA="));
		strSql2.Append(StringUtil.FromBase64Text("KQA="));
		strSql2.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
		string text = strSql.ToString() + strSql2.ToString();
		string s = SqlHelper.ExecuteScalar(transaction, CommandType.Text, text, sqlp).ToString();
		if (PasswordHasher.IsNumberAtMost(s, 0))
		{
			return StringUtil.FromBase64Text("");
		}
		return s;
	}

	public string UpdateRecord(QueryRequest6 model)
	{
		SqlConnection conn = SqlHelper.CreateConnection();
		try
		{
			conn.Open();
			return UpdateRecord(conn, model);
		}
		catch (Exception ex)
		{
			return ex.Message;
		}
		finally
		{
			conn.Close();
		}
	}

	public string UpdateRecord(SqlConnection connection, QueryRequest6 model)
	{
		StringBuilder strSql = new StringBuilder();
		SqlParameter[] sqlp = new SqlParameter[4];
		strSql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMARQBkAGkAdABVAHMAZQByACAAcwBlAHQAIAA="));
		int num = 0;
		if (model.Users != null)
		{
			strSql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
			sqlp[num] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), model.Users);
			num++;
		}
		if (model.CourseClassID != null)
		{
			strSql.Append(StringUtil.FromBase64Text(""));
			sqlp[num] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), model.CourseClassID);
			num++;
		}
		strSql.Remove(strSql.Length - 1, 1);
		strSql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
		strSql.Append(StringUtil.FromBase64Text("IABJAEQAPQBAAEkARABIAGkAZABlAA=="));
		sqlp[num] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQASABpAGQAZQA="), model.IDHide);
		num++;
		int rows = SqlHelper.ExecuteNonQuery(connection, CommandType.Text, strSql.ToString(), sqlp);
		if (rows != 1)
		{
			return StringUtil.FromBase64Text("");
		}
		return "";
	}

	public string UpdateRecord(SqlTransaction transaction, QueryRequest6 model)
	{
		StringBuilder strSql = new StringBuilder();
		SqlParameter[] sqlp = new SqlParameter[4];
		strSql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMARQBkAGkAdABVAHMAZQByACAAcwBlAHQAIAA="));
		int num = 0;
		if (model.Users != null)
		{
			strSql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
			sqlp[num] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), model.Users);
			num++;
		}
		if (model.CourseClassID != null)
		{
			strSql.Append(StringUtil.FromBase64Text(""));
			sqlp[num] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), model.CourseClassID);
			num++;
		}
		strSql.Remove(strSql.Length - 1, 1);
		strSql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
		strSql.Append(StringUtil.FromBase64Text("IABJAEQAPQBAAEkARABIAGkAZABlAA=="));
		sqlp[num] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQASABpAGQAZQA="), model.IDHide);
		num++;
		int rows = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, strSql.ToString(), sqlp);
		if (rows != 1)
		{
			return StringUtil.FromBase64Text("");
		}
		return "";
	}

	public string NoOpLookup(SqlTransaction transaction, string id, string value)
	{
		return "";
	}

	public string DeleteRecord(string id)
	{
		SqlConnection sqlConnection = SqlHelper.CreateConnection();
		SqlTransaction sqlTransaction = null;
		try
		{
			sqlConnection.Open();
			sqlTransaction = sqlConnection.BeginTransaction();
			string text = DeleteRecord(sqlTransaction, id);
			if (string.IsNullOrEmpty(text))
			{
				sqlTransaction.Commit();
			}
			else
			{
				sqlTransaction.Rollback();
			}
			return text;
		}
		catch (Exception ex)
		{
			if (sqlTransaction != null)
			{
				sqlTransaction.Rollback();
			}
			return ex.Message;
		}
		finally
		{
			sqlConnection.Close();
		}
	}

	public string DeleteRecord(SqlTransaction transaction, string id)
	{
		string check = CheckInUse(transaction, id);
		if (!string.IsNullOrEmpty(check))
		{
			return check;
		}
		StringBuilder strSql = new StringBuilder();
		SqlParameter[] sqlp = new SqlParameter[1];
		strSql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEkARAA9AEAASQBEACAA"));
		sqlp[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);
		if (strSql.Length > 1)
		{
			strSql.Remove(0, 4);
		}
		strSql.Insert(0, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMARQBkAGkAdABVAHMAZQByACAAdwBoAGUAcgBlACAA"));
		SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, strSql.ToString(), sqlp);
		return "";
	}

	public string ChangeState(SqlTransaction transaction, string id, string offset)
	{
		StringBuilder strSql = new StringBuilder();
		int step = int.Parse(offset);
		strSql.Append(string.Concat(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMARQBkAGkAdABVAHMAZQByACAAcwBlAHQAIABzAHQAYQB0AGUAaQBkAD0AcwB0AGEAdABlAGkAZAArACgA"), step.ToString(), StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA==")));
		SqlParameter[] sqlp = new SqlParameter[1];
		if (step >= 0)
		{
			object[] parts = new object[4];
			parts[0] = StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==");
			parts[1] = step;
			parts[2] = StringUtil.FromBase64Text("KQA8AD4A");
			parts[3] = step;
			strSql.Append(string.Concat(parts));
			strSql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEkARAA9AEAASQBEAA=="));
			sqlp[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);
		}
		else
		{
			object[] parts = new object[4];
			parts[0] = StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA");
			parts[1] = -step;
			parts[2] = StringUtil.FromBase64Text("KQA9AA==");
			parts[3] = -step;
			strSql.Append(string.Concat(parts));
			strSql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEkARAA9AEAASQBEAA=="));
			sqlp[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);
		}
		SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, strSql.ToString(), sqlp);
		return "";
	}

	public Models.QueryRequest6 LoadRecord(string id)
	{
		string strSQL = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABJAEQALABVAHMAZQByAEkARAAsAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEUAZABpAHQAVQBzAGUAcgAgAHIAYwBlACAAdwBoAGUAcgBlACAAaQBEAD0AQABJAEQA");
		SqlParameter[] array = new SqlParameter[1];
		array[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);
		Models.QueryRequest6 record = new Models.QueryRequest6();
		SqlDataReader reader = null;
		try
		{
			reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, strSQL, array);
			if (reader.Read())
			{
				record.ID = reader[StringUtil.FromBase64Text("SQBEAA==")].ToString();
				record.Users = reader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
				record.CourseClassID = reader[StringUtil.FromBase64Text("")].ToString();
			}
		}
		finally
		{
			if (reader != null)
			{
				reader.Close();
			}
		}
		return record;
	}

	public QueryRequest6 LoadRecord(SqlTransaction transaction, string id)
	{
		string strSQL = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABJAEQALABVAHMAZQByAEkARAAsAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEUAZABpAHQAVQBzAGUAcgAgAHIAYwBlACAAdwBoAGUAcgBlACAAaQBEAD0AQABJAEQA");
		SqlParameter[] @params = new SqlParameter[]
		{
			new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id)
		};
		QueryRequest6 record = new QueryRequest6();
		SqlDataReader reader = null;
		try
		{
			reader = SqlHelper.ExecuteReader(transaction, CommandType.Text, strSQL, @params);
			if (reader.Read())
			{
				record.ID = reader[StringUtil.FromBase64Text("SQBEAA==")].ToString();
				record.Users = reader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
				record.CourseClassID = reader[StringUtil.FromBase64Text("")].ToString();
			}
		}
		finally
		{
			if (reader != null)
			{
				reader.Close();
			}
		}
		return record;
	}

	public string CountRows(string strWhere, SqlParameter[] parameters)
	{
		string connectionString = SqlHelper.GetConnectionString();
		string text = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEUAZABpAHQAVQBzAGUAcgAgAHIAYwBlAA==");
		string text2;
		if (string.IsNullOrEmpty(strWhere))
		{
			text2 = "";
		}
		else
		{
			text2 = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere;
		}
		return SqlHelper.ExecuteScalar(connectionString, CommandType.Text, text + text2, parameters).ToString();
	}

	public string CountRows(SqlTransaction transaction, string strWhere, SqlParameter[] parameters)
	{
		string text = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEUAZABpAHQAVQBzAGUAcgAgAHIAYwBlAA==");
		string text2;
		if (string.IsNullOrEmpty(strWhere))
		{
			text2 = "";
		}
		else
		{
			text2 = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere;
		}
		return SqlHelper.ExecuteScalar(transaction, CommandType.Text, text + text2, parameters).ToString();
	}

	public string CountRows(string strWhere)
	{
		string connectionString = SqlHelper.GetConnectionString();
		string text = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEUAZABpAHQAVQBzAGUAcgAgAHIAYwBlAA==");
		string text2;
		if (string.IsNullOrEmpty(strWhere))
		{
			text2 = "";
		}
		else
		{
			text2 = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere;
		}
		return SqlHelper.ExecuteScalar(connectionString, CommandType.Text, text + text2).ToString();
	}

	public string CountRows(SqlTransaction transaction, string strWhere)
	{
		string text = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEUAZABpAHQAVQBzAGUAcgAgAHIAYwBlAA==");
		string text2;
		if (string.IsNullOrEmpty(strWhere))
		{
			text2 = "";
		}
		else
		{
			text2 = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere;
		}
		return SqlHelper.ExecuteScalar(transaction, CommandType.Text, text + text2).ToString();
	}

	public SqlDataReader OpenReader(string fields, string tableName, string strWhere, SqlParameter[] parameters)
	{
		string connectionString = SqlHelper.GetConnectionString();
		string[] array = new string[5];
		array[0] = StringUtil.FromBase64Text("");
		array[1] = fields;
		array[2] = StringUtil.FromBase64Text("IABmAHIAbwBtACAA");
		array[3] = tableName;
		string value;
		if (string.IsNullOrEmpty(strWhere))
		{
			value = "";
		}
		else
		{
			value = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere;
		}
		array[4] = value;
		return SqlHelper.ExecuteReader(connectionString, CommandType.Text, string.Concat(array), parameters);
	}

	public SqlDataReader OpenReader(string sql, SqlParameter[] parameters)
	{
		return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
	}

	public SqlDataReader OpenReader(string sql)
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

	public DataSet FillDataSet(string fields, string tableName, string strWhere, SqlParameter[] parameters, int pageSize, int pageIndex, string orderField, Level orderType)
	{
		string sQL = QueryScripts.BuildSortedPagedQuery(tableName, fields, strWhere, pageSize, pageIndex, orderField, orderType);
		return FillDataSet(sQL, parameters);
	}

	public DataSet FillDataSet(string fields, string tableName, string strWhere, SqlParameter[] parameters, int pageSize, int pageIndex, string orderField)
	{
		string sql = QueryScripts.BuildPagedQuery(tableName, fields, strWhere, pageSize, pageIndex, orderField);
		return FillDataSet(sql, parameters);
	}

	public DataSet FillDataSet(string fields, string tableName, string strWhere, SqlParameter[] parameters)
	{
		string connectionString = SqlHelper.GetConnectionString();
		string[] array = new string[5];
		array[0] = StringUtil.FromBase64Text("");
		array[1] = fields;
		array[2] = StringUtil.FromBase64Text("IABmAHIAbwBtACAA");
		array[3] = tableName;
		string value;
		if (!string.IsNullOrEmpty(strWhere))
		{
			value = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere;
		}
		else
		{
			value = "";
		}
		array[4] = value;
		return SqlHelper.ExecuteDataset(connectionString, CommandType.Text, string.Concat(array), parameters);
	}

	public DataSet FillDataSet(string sql, SqlParameter[] parameters)
	{
		return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
	}

	public DataSet FillDataSet(SqlTransaction transaction, string sql, SqlParameter[] parameters)
	{
		return SqlHelper.ExecuteDataset(transaction, CommandType.Text, sql, parameters);
	}

	public DataSet FillDataSetByRange(string fields, string tableName, string strWhere, SqlParameter[] parameters, int pageSize, int pageIndex, string orderField)
	{
		string sql = QueryScripts.BuildSearchQuery(tableName, fields, strWhere, pageSize, pageIndex, orderField);
		return FillDataSet(sql, parameters);
	}

	public string CheckInUse(SqlTransaction transaction, string id)
	{
		return "";
	}

	public string ValidateIdentifier(QueryRequest6 model)
	{
		SqlParameter[] parameters = new SqlParameter[]
		{
			new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), SqlDbType.BigInt, 32)
		};
		parameters[0].Value = model.ID;
		if (CountRows(StringUtil.FromBase64Text("SQBEAD0AQABJAEQA"), parameters) != StringUtil.FromBase64Text("MAA="))
		{
			return StringUtil.FromBase64Text("");
		}
		return "";
	}

	public string ValidateIdForUpdate(QueryRequest6 model)
	{
		SqlParameter[] parameters = new SqlParameter[2];
		parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), SqlDbType.BigInt, 32);
		parameters[0].Value = model.ID;
		parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQASABpAGQAZQA="), SqlDbType.BigInt, 32);
		parameters[1].Value = model.IDHide;
		if (CountRows(StringUtil.FromBase64Text("SQBEAD0AQABJAEQAIABhAG4AZAAgAEkARAA8AD4AQABJAEQASABpAGQAZQA="), parameters) != StringUtil.FromBase64Text("MAA="))
		{
			return StringUtil.FromBase64Text("");
		}
		return "";
	}

	#region The names ExamMarking.DataService3 calls these members by
	public string GetConnectionString() { return RunScalarTwo(); }
	public string ValidateInsert(QueryRequest6 model) { return ValidateIdentifier(model); }
	public string Insert(SqlConnection connection, QueryRequest6 model) { return SaveRecord(connection, model); }
	public string ValidateUpdate(QueryRequest6 model) { return ValidateIdForUpdate(model); }
	public string Update(SqlTransaction transaction, QueryRequest6 model) { return UpdateRecord(transaction, model); }
	public string ChangeId(SqlTransaction transaction, string id, string value) { return NoOpLookup(transaction, id, value); }
	public string Delete(string id) { return DeleteRecord(id); }
	public string UpdateState(SqlTransaction transaction, string id, string offset) { return ChangeState(transaction, id, offset); }
	public Models.QueryRequest6 Load(string id) { return LoadRecord(id); }
	public string Count(string strWhere, SqlParameter[] parameters) { return CountRows(strWhere, parameters); }
	public DataSet QueryDataSet(string fields, string tableName, string strWhere, SqlParameter[] parameters, int pageSize, int pageIndex, string orderField, Level orderType) { return FillDataSet(fields, tableName, strWhere, parameters, pageSize, pageIndex, orderField, orderType); }
	public DataSet QueryDataSet(string fields, string tableName, string strWhere, SqlParameter[] parameters) { return FillDataSet(fields, tableName, strWhere, parameters); }
	public DataSet QueryDataSetWithCommand(string fields, string tableName, string strWhere, SqlParameter[] parameters, int pageSize, int pageIndex, string orderField) { return FillDataSetByRange(fields, tableName, strWhere, parameters, pageSize, pageIndex, orderField); }
	#endregion
}
}
