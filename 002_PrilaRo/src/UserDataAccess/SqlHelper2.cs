namespace UserDataAccess
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Text;
	
	
	public class SqlHelper2
	{
		
		public string GetNextSortNum()
		{
			string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4AUgBlAGwAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAVgBpAGUAdwBVAHMAZQByACAAcgBjAHYA");
			Object maxID = App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, sql);
			return maxID.ToString();
		}
		
		public string GetNextId()
		{
			string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgASQBEACkALAAwACkAKwAxACAAZgByAG8AbQAgAFMATgBSAGUAbABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBWAGkAZQB3AFUAcwBlAHIAIAByAGMAdgA=");
			Object maxID = App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, sql);
			return maxID.ToString();
		}
		
		/// <summary>
		/// 新增记录
		/// </summary>
		public string Insert(Models2.QueryRequest7 au)
		{
			SqlConnection mylConn = App.Data2.SqlHelper.GetConnection();
			try
			{
				mylConn.Open();
				
				return Insert(mylConn, au);
			}
			catch (Exception err)
			{
				return StringUtil.FromBase64Text("") + err.Message;
			}
			finally
			{
				mylConn.Close();
			}
		}
		
		/// <summary>
		/// 创建记录
		/// </summary>
		public string Insert(SqlConnection myConn, Models2.QueryRequest7 au)
		{
			StringBuilder sqlStrField = new StringBuilder();
			StringBuilder sqlStrValue = new StringBuilder();
			sqlStrField.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
			sqlStrField.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAFYAaQBlAHcAVQBzAGUAcgAoAA=="));
			sqlStrValue.Append(StringUtil.FromBase64Text(""));
			
			SqlParameter[] sqlP = new SqlParameter[3];
			int i = 0;
			
			if (!string.IsNullOrEmpty(au.UserID))
			{
				sqlStrField.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
				sqlStrValue.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
				sqlP[i] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), au.UserID);
				i++;
			}
			
			if (!string.IsNullOrEmpty(au.CourseClassID))
			{
				sqlStrField.Append(StringUtil.FromBase64Text(""));
				sqlStrValue.Append(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACwA"));
				sqlP[i] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), au.CourseClassID);
				i++;
			}
			
			sqlStrField.Remove(sqlStrField.Length - 1, 1);
			sqlStrValue.Remove(sqlStrValue.Length - 1, 1);
			sqlStrField.Append(StringUtil.FromBase64Text("KQA="));
			sqlStrValue.Append(StringUtil.FromBase64Text("KQA="));
			sqlStrValue.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
			
			string ret = App.Data2.SqlHelper.ExecuteScalar(myConn, CommandType.Text, sqlStrField.ToString() + sqlStrValue.ToString(), sqlP).ToString();
			
			if (App.Data2.PasswordHasher.IsNumberAtMost(ret, 0))
			{
				return StringUtil.FromBase64Text("");
			}
			
			return ret;
		}
		
		public string Insert(SqlTransaction sqlTran, Models2.QueryRequest7 au)
		{
			StringBuilder sqlStrField = new StringBuilder();
			StringBuilder sqlStrValue = new StringBuilder();
			sqlStrField.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
			sqlStrField.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAFYAaQBlAHcAVQBzAGUAcgAoAA=="));
			sqlStrValue.Append(StringUtil.FromBase64Text(""));
			
			SqlParameter[] sqlP = new SqlParameter[3];
			int i = 0;
			
			if (!string.IsNullOrEmpty(au.UserID))
			{
				sqlStrField.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
				sqlStrValue.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
				sqlP[i] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), au.UserID);
				i++;
			}
			
			if (!string.IsNullOrEmpty(au.CourseClassID))
			{
				sqlStrField.Append(StringUtil.FromBase64Text(""));
				sqlStrValue.Append(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACwA"));
				sqlP[i] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), au.CourseClassID);
				i++;
			}
			
			sqlStrField.Remove(sqlStrField.Length - 1, 1);
			sqlStrValue.Remove(sqlStrValue.Length - 1, 1);
			sqlStrField.Append(StringUtil.FromBase64Text("KQA="));
			sqlStrValue.Append(StringUtil.FromBase64Text("KQA="));
			sqlStrValue.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
			
			string ret = App.Data2.SqlHelper.ExecuteScalar(sqlTran, CommandType.Text, sqlStrField.ToString() + sqlStrValue.ToString(), sqlP).ToString();
			
			if (App.Data2.PasswordHasher.IsNumberAtMost(ret, 0))
			{
				return StringUtil.FromBase64Text("");
			}
			
			return ret;
		}
		
		///<summary>
		///更新数据
		///</summary>
		///<param name="au"></param>
		///<returns></returns>
		public string Update(Models2.QueryRequest7 au)
		{
			SqlConnection myConn = App.Data2.SqlHelper.GetConnection();
			try
			{
				myConn.Open();
				
				return Update(myConn, au);
			}
			catch (Exception err)
			{
				return err.Message;
			}
			finally
			{
				myConn.Close();
			}
		}
		
		///<summary>
		///更新记录
		///</summary>
		///<param name="myConn"></param>
		///<param name="au"></param>
		///<returns></returns>
		public string Update(SqlConnection myConn, Models2.QueryRequest7 au)
		{
			StringBuilder sqlStrField = new StringBuilder();
			SqlParameter[] sqlP = new SqlParameter[4];
			sqlStrField.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAVgBpAGUAdwBVAHMAZQByACAAcwBlAHQAIAA="));
			
			int i = 0;
			
			if(au.UserID != null)
			{
				sqlStrField.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
				sqlP[i] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), au.UserID);
				i++;
			}
			
			if(au.CourseClassID != null)
			{
				sqlStrField.Append(StringUtil.FromBase64Text(""));
				
				sqlP[i] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), au.CourseClassID);
				i++;
			}
			
			sqlStrField.Remove(sqlStrField.Length - 1, 1);
			sqlStrField.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
			sqlStrField.Append(StringUtil.FromBase64Text("IABJAEQAPQBAAEkARABIAGkAZABlAA=="));
			
			sqlP[i] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQASABpAGQAZQA="), au.IDHide);
			i++;
			
			string sqlStr = sqlStrField.ToString();
			int ret = App.Data2.SqlHelper.ExecuteNonQuery(myConn, CommandType.Text, sqlStr, sqlP);
			
			if (ret == 1)
			{
				return "";
			}
			
			return StringUtil.FromBase64Text("");
		}
		
		public string Update(SqlTransaction sqlTran, Models2.QueryRequest7 au)
		{
			StringBuilder sqlStrField = new StringBuilder();
			SqlParameter[] sqlP = new SqlParameter[4];
			sqlStrField.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAVgBpAGUAdwBVAHMAZQByACAAcwBlAHQAIAA="));
			
			int i = 0;
			
			if(au.UserID != null)
			{
				sqlStrField.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
				sqlP[i] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), au.UserID);
				i++;
			}
			
			if(au.CourseClassID != null)
			{
				sqlStrField.Append(StringUtil.FromBase64Text(""));
				sqlP[i] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), au.CourseClassID);
				i++;
			}

			sqlStrField.Remove(sqlStrField.Length - 1, 1);
			sqlStrField.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
			sqlStrField.Append(StringUtil.FromBase64Text("IABJAEQAPQBAAEkARABIAGkAZABlAA=="));
			
			sqlP[i] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQASABpAGQAZQA="), au.IDHide);
			i++;
			
			string sqlStr = sqlStrField.ToString();
			int ret = App.Data2.SqlHelper.ExecuteNonQuery(sqlTran, CommandType.Text, sqlStr, sqlP);
			
			if (ret != 1)
			{
				return StringUtil.FromBase64Text("");
			}
			
			return "";
		}
		
		public string ChangeId(SqlTransaction sqlTran, string ClassID, string userId)
		{
			return "";
		}
		
		///<summary>
		///删除数据
		///</summary>
		///<param name="ClassID"></param>
		///<returns></returns>
		public string Delete(string ClassID)
		{
			SqlConnection myConn = App.Data2.SqlHelper.GetConnection();
			SqlTransaction myTrans = null;
			
			try
			{
				myConn.Open();
				myTrans = myConn.BeginTransaction();
				
				string msg = Delete(myTrans, ClassID);
				
				if (string.IsNullOrEmpty(msg) == false)
				{
					myTrans.Rollback();
				}
				else
				{
					myTrans.Commit();
				}
				
				return msg;
			}
			catch (Exception err)
			{
				if (myTrans != null) myTrans.Rollback();
				return err.Message;
			}
			finally
			{
				myConn.Close();
			}
		}
		
		///<summary>
		///删除班容记录
		///</summary>
		///<param name="sqlTran"></param>
		///<param name="ClassID"></param>
		///<returns></returns>
		public string Delete(SqlTransaction sqlTran, string ClassID)
		{
			string msg = CheckReferences(sqlTran, ClassID);
			
			if (string.IsNullOrEmpty(msg) == false)
			{
				return msg;
			}
			
			StringBuilder sqlStr = new StringBuilder();
			SqlParameter[] sqlP = new SqlParameter[1];
			sqlStr.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEkARAA9AEAASQBEACAA"));
			
			sqlP[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), ClassID);
			
			if (sqlStr.Length > 1)
			{
				sqlStr.Remove(0, 4);
			}
			
			sqlStr.Insert(0, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAVgBpAGUAdwBVAHMAZQByACAAdwBoAGUAcgBlACAA"));
			
			int ret = App.Data2.SqlHelper.ExecuteNonQuery(sqlTran, CommandType.Text, sqlStr.ToString(), sqlP);
			
			return "";
		}
		
		public string UpdateState(SqlTransaction sqlTran, string ClassID, string state)
		{
			StringBuilder sqlStr = new StringBuilder();
			sqlStr.Append(string.Concat(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAVgBpAGUAdwBVAHMAZQByACAAcwBlAHQAIABzAHQAYQB0AGUAaQBkAD0AcwB0AGEAdABlAGkAZAArACgA"), state, StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA==")));
			
			SqlParameter[] sqlP = new SqlParameter[1];
			int stateValue = int.Parse(state);
			
			if (stateValue < 0)
			{
				sqlStr.Append(string.Concat(StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"), -stateValue, StringUtil.FromBase64Text("KQA9AA=="), -stateValue));
			}
			else
			{
				sqlStr.Append(string.Concat(StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="), stateValue, StringUtil.FromBase64Text("KQA8AD4A"), stateValue));
			}
			
			sqlStr.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEkARAA9AEAASQBEAA=="));
			sqlP[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), ClassID);
			
			int ret = App.Data2.SqlHelper.ExecuteNonQuery(sqlTran, CommandType.Text, sqlStr.ToString(), sqlP);
			
			return "";
		}
		
		public Models2.QueryRequest7 Load(string ClassID)
		{
			string sqlStr = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABJAEQALABVAHMAZQByAEkARAAsAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAFYAaQBlAHcAVQBzAGUAcgAgAHIAYwB2ACAAdwBoAGUAcgBlACAAaQBEAD0AQABJAEQA");
			SqlParameter[] sqlP = new SqlParameter[1];
			sqlP[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), ClassID);
			
			Models2.QueryRequest7 a = new Models2.QueryRequest7();
			SqlDataReader myReader = null;
			
			try
			{
				string sql = App.Data2.SqlHelper.GetConnectionString();
				myReader = App.Data2.SqlHelper.ExecuteReader(sql, CommandType.Text, sqlStr, sqlP);
				
				if (myReader.Read())
				{
					a.ID = myReader[StringUtil.FromBase64Text("SQBEAA==")].ToString();
					a.UserID = myReader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
					
					object obj = myReader[StringUtil.FromBase64Text("")];
					a.CourseClassID = obj.ToString();
				}
			}
			finally
			{
				if (myReader != null) myReader.Close();
			}
			
			return a;
		}
		
		public Models2.QueryRequest7 Load(SqlTransaction sqlTran, string ClassID)
		{
			string sqlStr = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABJAEQALABVAHMAZQByAEkARAAsAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAFYAaQBlAHcAVQBzAGUAcgAgAHIAYwB2ACAAdwBoAGUAcgBlACAAaQBEAD0AQABJAEQA");
			
			SqlParameter[] sqlP = new SqlParameter[1];
			sqlP[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), ClassID);
			
			Models2.QueryRequest7 a = new Models2.QueryRequest7();
			SqlDataReader myReader = null;
			
			try
			{
				myReader = App.Data2.SqlHelper.ExecuteReader(sqlTran, CommandType.Text, sqlStr, sqlP);
				
				if (myReader.Read())
				{
					a.ID = myReader[StringUtil.FromBase64Text("SQBEAA==")].ToString();
					a.UserID = myReader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
					a.CourseClassID = myReader[StringUtil.FromBase64Text("")].ToString();
				}
			}
			finally
			{
				if (myReader != null) myReader.Close();
			}
			
			return a;
		}
		
		public string Count(string strWhere, SqlParameter[] strParam)
		{
			string sql = App.Data2.SqlHelper.GetConnectionString();
			Object total = App.Data2.SqlHelper.ExecuteScalar(sql, CommandType.Text, StringUtil.FromBase64Text("") + (string.IsNullOrEmpty(strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere), strParam);
			
			return total.ToString();
		}
		
		public string Count(SqlTransaction sqlTran, string strWhere, SqlParameter[] strParam)
		{
			string sql = StringUtil.FromBase64Text("") + (string.IsNullOrEmpty(strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere);
			
			Object total = App.Data2.SqlHelper.ExecuteScalar(sqlTran, CommandType.Text, sql, strParam);
			return total.ToString();
		}
		
		public string Count(string strWhere)
		{
			string sql = App.Data2.SqlHelper.GetConnectionString();
			Object total = App.Data2.SqlHelper.ExecuteScalar(sql, CommandType.Text, StringUtil.FromBase64Text("") + (string.IsNullOrEmpty(strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere));
			return total.ToString();
		}
		
		public string Count(SqlTransaction sqlTran, string strWhere)
		{
			string sql = StringUtil.FromBase64Text("") + (string.IsNullOrEmpty(strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere);
			
			return App.Data2.SqlHelper.ExecuteScalar(sqlTran, CommandType.Text, sql).ToString();
		}

		/// <summary>
		/// 返回一个记录集，过滤器为strWhere
		/// </summary>
		/// <param name="fields"></param>
		/// <param name="tableName"></param>
		/// <param name="strWhere"></param>
		/// <param name="strParam"></param>
		/// <returns></returns>
		public SqlDataReader QueryReader(string fields, string tableName, string strWhere, SqlParameter[] strParam)
		{
			string sql = App.Data2.SqlHelper.GetConnectionString();
			return App.Data2.SqlHelper.ExecuteReader(sql, CommandType.Text, StringUtil.FromBase64Text("") + fields + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tableName + (string.IsNullOrEmpty(strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere), strParam);
		}
		///<summary>
		///返回一个阅读器，过滤器为strWhere
		///</summary>
		///<param name="strWhere"></param>
		///<returns></returns>
		public SqlDataReader QueryReader(string strWhere, SqlParameter[] strParam)
		{
			return App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, strWhere, strParam);
		}
		
		public SqlDataReader QueryReader(string strWhere)
		{
			return App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, strWhere);
		}
		
		/// <summary>
		/// 返回一个对象，过滤器为strWhere
		/// </summary>
		/// <param name="strWhere"></param>
		/// <returns></returns>
		public object ExecuteScalar(string strWhere, SqlParameter[] strParam)
		{
			return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, strWhere, strParam);
		}
		
		public object ExecuteScalar(string strWhere)
		{
			return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, strWhere);
		}
		
		/// <summary>
		/// 返回一个数据集，过滤器为strWhere
		/// </summary>
		/// <param name="fields"></param>
		/// <param name="tableName"></param>
		/// <param name="strWhere"></param>
		/// <param name="strParam"></param>
		/// <returns></returns>
		public DataSet QueryDataSet(string fields, string tableName, string strWhere, SqlParameter[] strParam, int pageSize, int pageIndex, string orderField, App.Data2.Level sortType)
		{
			string strSql = App.Data2.QueryScripts.BuildSortedPagedQuery(tableName, fields, strWhere, pageSize, pageIndex, orderField, sortType);
			
			return QueryDataSet(strSql, strParam);
		}

		public DataSet QueryDataSet(string fields, string tableName, string strWhere, SqlParameter[] strParam, int pageSize, int pageIndex, string orderField)
		{
			string strSql = App.Data2.QueryScripts.BuildPagedQuery(tableName, fields, strWhere, pageSize, pageIndex, orderField);
			
			return QueryDataSet(strSql, strParam);
		}
		
		public DataSet QueryDataSet(string fields, string tableName, string strWhere, SqlParameter[] strParam)
		{
			string sql = App.Data2.SqlHelper.GetConnectionString();
			return App.Data2.SqlHelper.ExecuteDataset(sql, CommandType.Text, StringUtil.FromBase64Text("") + fields + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tableName + (string.IsNullOrEmpty(strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere), strParam);
		}
		
		public DataSet QueryDataSet(string strWhere, SqlParameter[] strParam)
		{
			return App.Data2.SqlHelper.ExecuteDataset(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, strWhere, strParam);
		}
		
		public DataSet QueryDataSet(SqlTransaction sqlTran, string strWhere, SqlParameter[] strParam)
		{
			return App.Data2.SqlHelper.ExecuteDataset(sqlTran, CommandType.Text, strWhere, strParam);
		}

		/// <summary>
		/// 返回一个记录集，过滤器为strWhere
		/// </summary>
		/// <param name="fields"></param>
		/// <param name="tableName"></param>
		/// <param name="strWhere"></param>
		/// <param name="strParam"></param>
		/// <returns></returns>
		public DataSet QueryPagedDataSet(string fields, string tableName, string strWhere, SqlParameter[] strParam, int pageSize, int pageIndex, string searchField)
		{
			string strSql = App.Data2.QueryScripts.BuildSearchQuery(tableName, fields, strWhere, pageSize, pageIndex, searchField);
			
			return QueryDataSet(strSql, strParam);
		}
		
		public string CheckReferences(SqlTransaction sqlTran, string ClassID)
		{
			return "";
		}
		
		public string ValidateUnique(Models2.QueryRequest7 au)
		{
			SqlParameter sqlP;
			string sql = StringUtil.FromBase64Text("SQBEAD0AQABJAEQA");
			SqlParameter[] sqlParam = new SqlParameter[1];
			sqlP = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), SqlDbType.BigInt, 32);
			
			sqlP.Value = au.ID;
			sqlParam[0] = sqlP;
			
			if (Count(sql, sqlParam) != StringUtil.FromBase64Text("MAA="))
			{
				return StringUtil.FromBase64Text("");
			}
			
			return "";
		}

		public string ValidateUserPair(Models2.QueryRequest7 au)
		{
			SqlParameter sqlP;
			string sql = StringUtil.FromBase64Text("SQBEAD0AQABJAEQAIABhAG4AZAAgAEkARAA8AD4AQABJAEQASABpAGQAZQA=");
			SqlParameter[] sqlParam = new SqlParameter[2];
			
			sqlP = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), SqlDbType.BigInt, 32);
			sqlP.Value = au.ID;
			sqlParam[0] = sqlP;
			
			sqlP = new SqlParameter(StringUtil.FromBase64Text("QABJAEQASABpAGQAZQA="), SqlDbType.BigInt, 32);
			sqlP.Value = au.IDHide;
			sqlParam[1] = sqlP;
			
			if (Count(sql, sqlParam) != StringUtil.FromBase64Text("MAA="))
			{
				return StringUtil.FromBase64Text("");
			}
			
			return "";
		}
		
	}
}
