using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DataAccess2
{
	public class ModuleStore
	{
		public string GetNewId()
		{
			string strSql=TextCodec.DecodeBase64("");
			object result=global::App.Data.SqlHelper.ExecuteScalar(global::App.Data.SqlHelper.GetConnectionString(),CommandType.Text,strSql);

			return result.ToString();
		}

		public string RunDefaultQueryCopy()
		{
			string strSql=TextCodec.DecodeBase64("");
			object result=global::App.Data.SqlHelper.ExecuteScalar(global::App.Data.SqlHelper.GetConnectionString(),CommandType.Text,strSql);
			return result.ToString();
		}
		
		#region  Method
		public string InsertModule(global::Models2.FifteenPartRecord model)
		{
			using (SqlConnection connection=global::App.Data.SqlHelper.CreateConnection())
			{
				try
				{
					connection.Open();
					return InsertModule(connection,model);
				}
				catch(Exception ex)
				{
					return TextCodec.DecodeBase64("")+ex.Message;
				}
				finally
				{
					connection.Close();
				}
			}
		}
		

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string InsertModule(SqlConnection connection,global::Models2.FifteenPartRecord model)
		{
			//首先是添加进去模块基本信息表
			StringBuilder strSql=new StringBuilder();
			StringBuilder strSql2=new StringBuilder();
			strSql.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFMAXwBNAG8AZAB1AGwAZQAoAA=="));
			strSql2.Append(TextCodec.DecodeBase64(""));

            SqlParameter[] parameters = new SqlParameter[13];
            int i = 0;
            if (!string.IsNullOrEmpty(model.ModuleID))
            {
                strSql.Append(TextCodec.DecodeBase64(""));
                strSql2.Append(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBJAEQALAA="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBJAEQA"), model.ModuleID);
                i++;
            }

            if (!string.IsNullOrEmpty(model.StateID))
            {
                strSql.Append(TextCodec.DecodeBase64("UwB0AGEAdABlAEkARAAsAA=="));
                strSql2.Append(TextCodec.DecodeBase64("QABTAHQAYQB0AGUASQBEACwA"));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), model.StateID);
                i++;
            }
            
            if (!string.IsNullOrEmpty(model.ParentModuleID))
            {
                strSql.Append(TextCodec.DecodeBase64("UwBOAFMAXwBNAG8AZAB1AGwAZQBJAEQALAA="));
                strSql2.Append(TextCodec.DecodeBase64("QABTAE4AUwBfAE0AbwBkAHUAbABlAEkARAAsAA=="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABTAE4AUwBfAE0AbwBkAHUAbABlAEkARAA="), model.ParentModuleID);
                i++;
            }
			if (!string.IsNullOrEmpty(model.ModuleCode))
            {
                strSql.Append(TextCodec.DecodeBase64("TQBvAGQAdQBsAGUAQwBvAGQAZQAsAA=="));
                strSql2.Append(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBDAG8AZABlACwA"));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBDAG8AZABlAA=="), model.ModuleCode);
                i++;
            }
            if (!string.IsNullOrEmpty(model.ModuleName))
            {
                strSql.Append(TextCodec.DecodeBase64("TQBvAGQAdQBsAGUATgBhAG0AZQAsAA=="));
                strSql2.Append(TextCodec.DecodeBase64(""));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBOAGEAbQBlAA=="), model.ModuleName);
                i++;
            }
            if (!string.IsNullOrEmpty(model.MenuModel))
            {
                strSql.Append(TextCodec.DecodeBase64("TQBlAG4AdQBNAG8AZABlAGwALAA="));
                strSql2.Append(TextCodec.DecodeBase64("QABNAGUAbgB1AE0AbwBkAGUAbAAsAA=="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAGUAbgB1AE0AbwBkAGUAbAA="), model.MenuModel);
                i++;
            }
            if (!string.IsNullOrEmpty(model.Memo))
            {
                strSql.Append(TextCodec.DecodeBase64("TQBlAG0AbwAsAA=="));
                strSql2.Append(TextCodec.DecodeBase64(""));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAGUAbQBvAA=="), model.Memo);
                i++;
            }
			if (!string.IsNullOrEmpty(model.ModuleJS))
			{
                strSql.Append(TextCodec.DecodeBase64(""));
				strSql2.Append(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBKAFMALAA="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBKAFMA"), model.ModuleJS);
                i++;
            }
            if (!string.IsNullOrEmpty(model.ModuleURL))
            {
                strSql.Append(TextCodec.DecodeBase64("TQBvAGQAdQBsAGUAVQBSAEwALAA="));
                strSql2.Append(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBVAFIATAAsAA=="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBVAFIATAA="), model.ModuleURL);
                i++;
            }
            if (!string.IsNullOrEmpty(model.ModuleLevel))
            {
                strSql.Append(TextCodec.DecodeBase64(""));
                strSql2.Append(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBMAGUAdgBlAGwALAA="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBMAGUAdgBlAGwA"), model.ModuleLevel);
                i++;
            }
            if (!string.IsNullOrEmpty(model.Image1))
            {
                strSql.Append(TextCodec.DecodeBase64(""));
                strSql2.Append(TextCodec.DecodeBase64("QABJAG0AYQBnAGUAMQAsAA=="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABJAG0AYQBnAGUAMQA="), model.Image1);
                i++;
            }
            if (!string.IsNullOrEmpty(model.Image2))
            {
                strSql.Append(TextCodec.DecodeBase64(""));
                strSql2.Append(TextCodec.DecodeBase64("QABJAG0AYQBnAGUAMgAsAA=="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABJAG0AYQBnAGUAMgA="), model.Image2);
                i++;
            }
            if (!string.IsNullOrEmpty(model.SortNum))
            {
                strSql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQAsAA=="));
                strSql2.Append(TextCodec.DecodeBase64(""));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), model.SortNum);
                i++;
            }
            strSql.Remove(strSql.Length - 1, 1);
            strSql2.Remove(strSql2.Length - 1, 1);
            strSql.Append(TextCodec.DecodeBase64("KQA="));
            strSql2.Append(TextCodec.DecodeBase64("KQA="));

			int rows=global::App.Data.SqlHelper.ExecuteNonQuery(connection,CommandType.Text,strSql.ToString()+strSql2.ToString(),parameters);
            string result = rows.ToString();
				if (global::App.Data.WebHelpers.IsNumericAtMost(result, 0))
				{
					return TextCodec.DecodeBase64("");
				}
				else
				{
					return result;
				}
		}
		

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string InsertModule(SqlTransaction transaction,global::Models2.FifteenPartRecord model)
		{
			StringBuilder strSql=new StringBuilder();
			StringBuilder strSql2=new StringBuilder();
            strSql.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFMAXwBNAG8AZAB1AGwAZQAoAA=="));
            strSql2.Append(TextCodec.DecodeBase64(""));

            SqlParameter[] parameters = new SqlParameter[13];
            int i = 0;
            if (!string.IsNullOrEmpty(model.ModuleID))
            {
                strSql.Append(TextCodec.DecodeBase64(""));
                strSql2.Append(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBJAEQALAA="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBJAEQA"), model.ModuleID);
                i++;
            }

            if (!string.IsNullOrEmpty(model.StateID))
            {
                strSql.Append(TextCodec.DecodeBase64("UwB0AGEAdABlAEkARAAsAA=="));
                strSql2.Append(TextCodec.DecodeBase64("QABTAHQAYQB0AGUASQBEACwA"));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), model.StateID);
                i++;

            }

            if (!string.IsNullOrEmpty(model.ParentModuleID))
            {
                strSql.Append(TextCodec.DecodeBase64("UwBOAFMAXwBNAG8AZAB1AGwAZQBJAEQALAA="));
                strSql2.Append(TextCodec.DecodeBase64("QABTAE4AUwBfAE0AbwBkAHUAbABlAEkARAAsAA=="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABTAE4AUwBfAE0AbwBkAHUAbABlAEkARAA="), model.ParentModuleID);
                i++;

            }
            if (!string.IsNullOrEmpty(model.ModuleCode))
            {
                strSql.Append(TextCodec.DecodeBase64("TQBvAGQAdQBsAGUAQwBvAGQAZQAsAA=="));
                strSql2.Append(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBDAG8AZABlACwA"));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBDAG8AZABlAA=="), model.ModuleCode);
                i++;
            }
            if (!string.IsNullOrEmpty(model.ModuleName))
            {
                strSql.Append(TextCodec.DecodeBase64("TQBvAGQAdQBsAGUATgBhAG0AZQAsAA=="));
                strSql2.Append(TextCodec.DecodeBase64(""));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBOAGEAbQBlAA=="), model.ModuleName);
                i++;
            }
            if (!string.IsNullOrEmpty(model.MenuModel))
            {
                strSql.Append(TextCodec.DecodeBase64("TQBlAG4AdQBNAG8AZABlAGwALAA="));
                strSql2.Append(TextCodec.DecodeBase64("QABNAGUAbgB1AE0AbwBkAGUAbAAsAA=="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAGUAbgB1AE0AbwBkAGUAbAA="), model.MenuModel);
                i++;
            }
            if (!string.IsNullOrEmpty(model.Memo))
            {
                strSql.Append(TextCodec.DecodeBase64("TQBlAG0AbwAsAA=="));
                strSql2.Append(TextCodec.DecodeBase64(""));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAGUAbQBvAA=="), model.Memo);
                i++;
            }
            if (!string.IsNullOrEmpty(model.ModuleJS))
            {
                strSql.Append(TextCodec.DecodeBase64(""));
                strSql2.Append(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBKAFMALAA="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBKAFMA"), model.ModuleJS);
                i++;
            }
            if (!string.IsNullOrEmpty(model.ModuleURL))
            {
                strSql.Append(TextCodec.DecodeBase64("TQBvAGQAdQBsAGUAVQBSAEwALAA="));
                strSql2.Append(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBVAFIATAAsAA=="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBVAFIATAA="), model.ModuleURL);
                i++;
            }
            if (!string.IsNullOrEmpty(model.ModuleLevel))
            {
                strSql.Append(TextCodec.DecodeBase64(""));
                strSql2.Append(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBMAGUAdgBlAGwALAA="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBMAGUAdgBlAGwA"), model.ModuleLevel);
                i++;
            }
            if (!string.IsNullOrEmpty(model.Image1))
            {
                strSql.Append(TextCodec.DecodeBase64(""));
                strSql2.Append(TextCodec.DecodeBase64("QABJAG0AYQBnAGUAMQAsAA=="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABJAG0AYQBnAGUAMQA="), model.Image1);
                i++;
            }
            if (!string.IsNullOrEmpty(model.Image2))
            {
                strSql.Append(TextCodec.DecodeBase64(""));
                strSql2.Append(TextCodec.DecodeBase64("QABJAG0AYQBnAGUAMgAsAA=="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABJAG0AYQBnAGUAMgA="), model.Image2);
                i++;
            }
            if (!string.IsNullOrEmpty(model.SortNum))
            {
                strSql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQAsAA=="));
                strSql2.Append(TextCodec.DecodeBase64(""));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), model.SortNum);
                i++;
            }
            strSql.Remove(strSql.Length - 1, 1);
            strSql2.Remove(strSql2.Length - 1, 1);
            strSql.Append(TextCodec.DecodeBase64("KQA="));
            strSql2.Append(TextCodec.DecodeBase64("KQA="));

            string result = global::App.Data.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, strSql.ToString() + strSql2.ToString(), parameters).ToString();
            if (global::App.Data.WebHelpers.IsNumericAtMost(result, 0))
            {
                return TextCodec.DecodeBase64("");
            }
            else
            {
                return result;
            }
		}
		#endregion  Method
		#region  ExtensionMethod

		public string UpdateModule(global::Models2.FifteenPartRecord model)
		{
			using (SqlConnection connection=global::App.Data.SqlHelper.CreateConnection())
			{
				try
				{
					connection.Open();
					return UpdateModule(connection,model);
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
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public string UpdateModule(SqlConnection connection,global::Models2.FifteenPartRecord model)
		{
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			
            SqlParameter[] parameters = new SqlParameter[14];
            int i = 0;
			strSql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUwBfAE0AbwBkAHUAbABlACAAcwBlAHQAIAA="));
            if (model.ModuleID != null)
            {
                strSql.Append(TextCodec.DecodeBase64("TQBvAGQAdQBsAGUASQBEAD0AQABNAG8AZAB1AGwAZQBJAEQALAA="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBJAEQA"), model.ModuleID);
                i++;
            }
            if (model.StateID != null)
            {
                strSql.Append(TextCodec.DecodeBase64("UwB0AGEAdABlAEkARAA9AEAAUwB0AGEAdABlAEkARAAsAA=="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), model.StateID);
                i++;
            }
			if (model.ParentModuleID != null)
            {
                strSql.Append(TextCodec.DecodeBase64("UwBOAFMAXwBNAG8AZAB1AGwAZQBJAEQAPQBAAFMATgBTAF8ATQBvAGQAdQBsAGUASQBEACwA"));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABTAE4AUwBfAE0AbwBkAHUAbABlAEkARAA="), model.ParentModuleID);
                i++;
            }
            if (model.ModuleCode != null)
            {
                strSql.Append(TextCodec.DecodeBase64("TQBvAGQAdQBsAGUAQwBvAGQAZQA9AEAATQBvAGQAdQBsAGUAQwBvAGQAZQAsAA=="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBDAG8AZABlAA=="), model.ModuleCode);
                i++;
            }
            if (model.ModuleName != null)
            {
                strSql.Append(TextCodec.DecodeBase64("TQBvAGQAdQBsAGUATgBhAG0AZQA9AEAATQBvAGQAdQBsAGUATgBhAG0AZQAsAA=="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBOAGEAbQBlAA=="), model.ModuleName);
                i++;
            }
            if (model.MenuModel != null)
            {
                strSql.Append(TextCodec.DecodeBase64("TQBlAG4AdQBNAG8AZABlAGwAPQBAAE0AZQBuAHUATQBvAGQAZQBsACwA"));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAGUAbgB1AE0AbwBkAGUAbAA="), model.MenuModel);
                i++;
            }
            if (model.Memo != null)
            {
				strSql.Append(TextCodec.DecodeBase64("TQBlAG0AbwA9AEAATQBlAG0AbwAsAA=="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAGUAbQBvAA=="), model.Memo);
                i++;
            }
            if (model.ModuleJS != null)
            {
                strSql.Append(TextCodec.DecodeBase64("TQBvAGQAdQBsAGUASgBTAD0AQABNAG8AZAB1AGwAZQBKAFMALAA="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBKAFMA"), model.ModuleJS);
                i++;
            }
            if (model.ModuleURL != null)
            {
                strSql.Append(TextCodec.DecodeBase64("TQBvAGQAdQBsAGUAVQBSAEwAPQBAAE0AbwBkAHUAbABlAFUAUgBMACwA"));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBVAFIATAA="), model.ModuleURL);
                i++;
            }
            if (model.ModuleLevel != null)
            {
                strSql.Append(TextCodec.DecodeBase64("TQBvAGQAdQBsAGUATABlAHYAZQBsAD0AQABNAG8AZAB1AGwAZQBMAGUAdgBlAGwALAA="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBMAGUAdgBlAGwA"), model.ModuleLevel);
                i++;
            }
            if (model.Image1 != null)
            {
                strSql.Append(TextCodec.DecodeBase64(""));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABJAG0AYQBnAGUAMQA="), model.Image1);
                i++;
            }
            if (model.Image2 != null)
            {
                strSql.Append(TextCodec.DecodeBase64(""));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABJAG0AYQBnAGUAMgA="), model.Image2);
                i++;
            }
            if (model.SortNum != null)
            {
                strSql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), model.SortNum);
                i++;
            }
            strSql.Remove(strSql.Length - 1, 1);
            strSql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            strSql.Append(TextCodec.DecodeBase64("IABNAG8AZAB1AGwAZQBJAEQAPQBAAE0AbwBkAHUAbABlAEkARABIAGkAZABlAA=="));
            parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBJAEQASABpAGQAZQA="), model.ModuleIDHide);
            i++;

            int rows = global::App.Data.SqlHelper.ExecuteNonQuery(connection, CommandType.Text, strSql.ToString(), parameters);
            if (rows == 1)
            {
                return "";
            }
            return TextCodec.DecodeBase64("");
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
        public string UpdateModule(SqlTransaction transaction, global::Models2.FifteenPartRecord model)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();

            SqlParameter[] parameters = new SqlParameter[14];
            int i = 0;
            strSql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUwBfAE0AbwBkAHUAbABlACAAcwBlAHQAIAA="));
            if (model.ModuleID != null)
            {
                strSql.Append(TextCodec.DecodeBase64("TQBvAGQAdQBsAGUASQBEAD0AQABNAG8AZAB1AGwAZQBJAEQALAA="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBJAEQA"), model.ModuleID);
                i++;
            }
            if (model.StateID != null)
            {
                strSql.Append(TextCodec.DecodeBase64("UwB0AGEAdABlAEkARAA9AEAAUwB0AGEAdABlAEkARAAsAA=="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), model.StateID);
                i++;
            }
            if (model.ParentModuleID != null)
            {
                strSql.Append(TextCodec.DecodeBase64("UwBOAFMAXwBNAG8AZAB1AGwAZQBJAEQAPQBAAFMATgBTAF8ATQBvAGQAdQBsAGUASQBEACwA"));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABTAE4AUwBfAE0AbwBkAHUAbABlAEkARAA="), model.ParentModuleID);
                i++;
            }
            if (model.ModuleCode != null)
            {
                strSql.Append(TextCodec.DecodeBase64("TQBvAGQAdQBsAGUAQwBvAGQAZQA9AEAATQBvAGQAdQBsAGUAQwBvAGQAZQAsAA=="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBDAG8AZABlAA=="), model.ModuleCode);
                i++;
            }
            if (model.ModuleName != null)
            {
                strSql.Append(TextCodec.DecodeBase64("TQBvAGQAdQBsAGUATgBhAG0AZQA9AEAATQBvAGQAdQBsAGUATgBhAG0AZQAsAA=="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBOAGEAbQBlAA=="), model.ModuleName);
                i++;
            }
            if (model.MenuModel != null)
            {
                strSql.Append(TextCodec.DecodeBase64("TQBlAG4AdQBNAG8AZABlAGwAPQBAAE0AZQBuAHUATQBvAGQAZQBsACwA"));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAGUAbgB1AE0AbwBkAGUAbAA="), model.MenuModel);
                i++;
            }
            if (model.Memo != null)
            {
                strSql.Append(TextCodec.DecodeBase64("TQBlAG0AbwA9AEAATQBlAG0AbwAsAA=="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAGUAbQBvAA=="), model.Memo);
                i++;
            }
            if (model.ModuleJS != null)
            {
                strSql.Append(TextCodec.DecodeBase64("TQBvAGQAdQBsAGUASgBTAD0AQABNAG8AZAB1AGwAZQBKAFMALAA="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBKAFMA"), model.ModuleJS);
                i++;
            }
            if (model.ModuleURL != null)
            {
                strSql.Append(TextCodec.DecodeBase64("TQBvAGQAdQBsAGUAVQBSAEwAPQBAAE0AbwBkAHUAbABlAFUAUgBMACwA"));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBVAFIATAA="), model.ModuleURL);
                i++;
            }
            if (model.ModuleLevel != null)
            {
                strSql.Append(TextCodec.DecodeBase64("TQBvAGQAdQBsAGUATABlAHYAZQBsAD0AQABNAG8AZAB1AGwAZQBMAGUAdgBlAGwALAA="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBMAGUAdgBlAGwA"), model.ModuleLevel);
                i++;
            }
            if (model.Image1 != null)
            {
                strSql.Append(TextCodec.DecodeBase64(""));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABJAG0AYQBnAGUAMQA="), model.Image1);
                i++;
            }
            if (model.Image2 != null)
            {
                strSql.Append(TextCodec.DecodeBase64(""));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABJAG0AYQBnAGUAMgA="), model.Image2);
                i++;
            }
            if (model.SortNum != null)
            {
                strSql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), model.SortNum);
                i++;
            }
            strSql.Remove(strSql.Length - 1, 1);
            strSql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            strSql.Append(TextCodec.DecodeBase64("IABNAG8AZAB1AGwAZQBJAEQAPQBAAE0AbwBkAHUAbABlAEkARABIAGkAZABlAA=="));
            parameters[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBJAEQASABpAGQAZQA="), model.ModuleIDHide);
            i++;

            int rows = global::App.Data.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, strSql.ToString(), parameters);
            if (rows == 1)
            {
                return "";
            }
            return TextCodec.DecodeBase64("");
        }

        #region public string ChangeId
        public string ChangeId(SqlTransaction transaction,string newModuleId,string oldModuleId)
        {
            if (newModuleId.Length > 8)
            {
                return TextCodec.DecodeBase64("");
            }
            else
            {
                //循环获得子节点
                System.Data.DataTable table=QueryModuleDataSet(transaction,TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABtAG8AZAB1AGwAZQBJAEQAIABmAHIAbwBtACAAUwBOAFMAXwBNAG8AZAB1AGwAZQAgAHcAaABlAHIAZQAgAFMATgBTAF8ATQBvAGQAdQBsAGUASQBEAD0AQABTAE4AUwBfAE0AbwBkAHUAbABlAEkARABIAGkAZABlAA=="), new SqlParameter[] { new SqlParameter(TextCodec.DecodeBase64("QABTAE4AUwBfAE0AbwBkAHUAbABlAEkARABIAGkAZABlAA=="),oldModuleId) }).Tables[0];
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    string str=table.Rows[i][0].ToString();
                    string str1=newModuleId+str.Substring(str.Length-2,2);
                    string result=ChangeId(transaction, str1, str);
                    if (!string.IsNullOrEmpty(result))
                        return result;
                }

                global::App.Data.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBTAF8ATQBvAGQAdQBsAGUAIABzAGUAdAAgAE0AbwBkAHUAbABlAEkARAA9AEAATQBvAGQAdQBsAGUASQBEACAAdwBoAGUAcgBlACAATQBvAGQAdQBsAGUASQBEAD0AQABNAG8AZAB1AGwAZQBJAEQASABpAGQAZQA="), 
                    new SqlParameter[] { new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBJAEQA"), newModuleId), new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBJAEQASABpAGQAZQA="), oldModuleId) });
                global::App.Data.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBSAGUAbABfAE0AbwBkAHUAbABlAEcAcgBvAHUAcAAgAHMAZQB0ACAATQBvAGQAdQBsAGUASQBEAD0AQABNAG8AZAB1AGwAZQBJAEQAIAB3AGgAZQByAGUAIABNAG8AZAB1AGwAZQBJAEQAPQBAAE0AbwBkAHUAbABlAEkARABIAGkAZABlAA=="), 
                    new SqlParameter[] { new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBJAEQA"), newModuleId), new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBJAEQASABpAGQAZQA="), oldModuleId) });
                global::App.Data.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBTAF8ATQBvAGQAdQBsAGUAIABzAGUAdAAgAFMATgBTAF8ATQBvAGQAdQBsAGUASQBEAD0AQABTAE4AUwBfAE0AbwBkAHUAbABlAEkARAAgAHcAaABlAHIAZQAgAFMATgBTAF8ATQBvAGQAdQBsAGUASQBEAD0AQABTAE4AUwBfAE0AbwBkAHUAbABlAEkARABIAGkAZABlAA=="),
                    new SqlParameter[] { new SqlParameter(TextCodec.DecodeBase64("QABTAE4AUwBfAE0AbwBkAHUAbABlAEkARAA="), newModuleId), new SqlParameter(TextCodec.DecodeBase64("QABTAE4AUwBfAE0AbwBkAHUAbABlAEkARABIAGkAZABlAA=="), oldModuleId) });
                return "";
            }
        }
        #endregion public string ChangeId

        #region public string DeleteModule
        public string DeleteModule(string moduleId)
        {
            using (SqlConnection connection = global::App.Data.SqlHelper.CreateConnection())
            {
                SqlTransaction tr = null;
                try
                {
                    connection.Open();
                    tr = connection.BeginTransaction();
                    var data = DeleteModule(tr, moduleId);

                    if (string.IsNullOrEmpty(data))
                        tr.Commit();
                    else
                        tr.Rollback();
                    return data;
                }
                catch (Exception ex)
                {
                    if (tr != null)
                        tr.Rollback();
                    return ex.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
        }
        public string DeleteModule(SqlTransaction transaction, string moduleId)
        {
            string result = HasChildModules(transaction, moduleId);
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }

            StringBuilder sb = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[1];
            sb.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAE0AbwBkAHUAbABlAEkARAA9AEAATQBvAGQAdQBsAGUASQBEACAA"));
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBJAEQA"), moduleId);
            if (sb.Length > 1)
            {
                sb.Remove(0, 4);
            }
            sb.Insert(0, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUwBfAE0AbwBkAHUAbABlACAAdwBoAGUAcgBlACAA"));
            global::App.Data.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sb.ToString(), parameters);

            return "";
        }

        public string UpdateState(SqlTransaction transaction,string moduleId,string offset)
        {
            StringBuilder strSql = new StringBuilder();
            int sign = int.Parse(offset);
            strSql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUwBfAE0AbwBkAHUAbABlACAAcwBlAHQAIABzAHQAYQB0AGUAaQBkAD0AcwB0AGEAdABlAGkAZAArACgA") + sign + TextCodec.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA=="));
            SqlParameter[] parameters = new SqlParameter[1];
            if (sign >= 0)
            {
                strSql.Append(TextCodec.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==") + sign + TextCodec.DecodeBase64("KQA8AD4A") + sign);
            }
            else
            {
                strSql.Append(TextCodec.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA") + (-sign) + TextCodec.DecodeBase64("KQA9AA==") + (-sign));
            }
            strSql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAE0AbwBkAHUAbABlAEkARAA9AEAATQBvAGQAdQBsAGUASQBEAA=="));

            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBJAEQA"),moduleId);
            global::App.Data.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, strSql.ToString(), parameters);
            
            return "";
        }
        #endregion public string DeleteModule

		#endregion  ExtensionMethod

		#region public FifteenPartRecord GetModule

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public global::Models2.FifteenPartRecord GetModule(string moduleId)
		{
			string strSql1=TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABNAG8AZAB1AGwAZQBJAEQALABTAHQAYQB0AGUASQBEACwAUwBOAFMAXwBNAG8AZAB1AGwAZQBJAEQALABNAG8AZAB1AGwAZQBDAG8AZABlACwATQBvAGQAdQBsAGUATgBhAG0AZQAsAE0AZQBuAHUATQBvAGQAZQBsACwATQBlAG0AbwAsAE0AbwBkAHUAbABlAEoAUwAsAE0AbwBkAHUAbABlAFUAUgBMACwATQBvAGQAdQBsAGUATABlAHYAZQBsACwASQBtAGEAZwBlADEALABJAG0AYQBnAGUAMgAsAFMAbwByAHQATgB1AG0AIABmAHIAbwBtACAAUwBOAFMAXwBNAG8AZAB1AGwAZQAgAG0AZAAgAHcAaABlAHIAZQAgAG0AbwBkAHUAbABlAEkARAA9AEAATQBvAGQAdQBsAGUASQBEAA==");
			SqlParameter[] parameters={
					new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBJAEQA"),moduleId)		};
			global::Models2.FifteenPartRecord model=new global::Models2.FifteenPartRecord();
            System.Data.SqlClient.SqlDataReader reader = null;
			try
			{
                reader = global::App.Data.SqlHelper.ExecuteReader(global::App.Data.SqlHelper.GetConnectionString(), CommandType.Text, strSql1, parameters);
                if (reader.Read())
				{
                    model.ModuleID = reader[TextCodec.DecodeBase64("TQBvAGQAdQBsAGUASQBEAA==")].ToString();
                    model.StateID = reader[TextCodec.DecodeBase64("UwB0AGEAdABlAEkARAA=")].ToString();
                    model.ParentModuleID = reader[TextCodec.DecodeBase64("UwBOAFMAXwBNAG8AZAB1AGwAZQBJAEQA")].ToString();
                    model.ModuleCode = reader[TextCodec.DecodeBase64("")].ToString();
                    model.ModuleName = reader[TextCodec.DecodeBase64("")].ToString();
                    model.MenuModel = reader[TextCodec.DecodeBase64("")].ToString();
                    model.Memo = reader[TextCodec.DecodeBase64("TQBlAG0AbwA=")].ToString();
                    model.ModuleJS = reader[TextCodec.DecodeBase64("")].ToString();
                    model.ModuleURL = reader[TextCodec.DecodeBase64("TQBvAGQAdQBsAGUAVQBSAEwA")].ToString();
                    model.ModuleLevel = reader[TextCodec.DecodeBase64("TQBvAGQAdQBsAGUATABlAHYAZQBsAA==")].ToString();
                    model.Image1 = reader[TextCodec.DecodeBase64("")].ToString();
                    model.Image2 = reader[TextCodec.DecodeBase64("")].ToString();
                    model.SortNum = reader[TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA=")].ToString();
                }
                return model;
            }
			finally
			{
                if (reader != null) reader.Close();
			}

		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public global::Models2.FifteenPartRecord GetModule(SqlTransaction transaction,string moduleId)
		{
			string strSql=TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABNAG8AZAB1AGwAZQBJAEQALABTAHQAYQB0AGUASQBEACwAUwBOAFMAXwBNAG8AZAB1AGwAZQBJAEQALABNAG8AZAB1AGwAZQBDAG8AZABlACwATQBvAGQAdQBsAGUATgBhAG0AZQAsAE0AZQBuAHUATQBvAGQAZQBsACwATQBlAG0AbwAsAE0AbwBkAHUAbABlAEoAUwAsAE0AbwBkAHUAbABlAFUAUgBMACwATQBvAGQAdQBsAGUATABlAHYAZQBsACwASQBtAGEAZwBlADEALABJAG0AYQBnAGUAMgAsAFMAbwByAHQATgB1AG0AIABmAHIAbwBtACAAUwBOAFMAXwBNAG8AZAB1AGwAZQAgAG0AZAAgAHcAaABlAHIAZQAgAG0AbwBkAHUAbABlAEkARAA9AEAATQBvAGQAdQBsAGUASQBEAA==");
			SqlParameter[] parameters={
					new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBJAEQA"),moduleId)		};
			global::Models2.FifteenPartRecord model=new global::Models2.FifteenPartRecord();
            System.Data.SqlClient.SqlDataReader ds = null;
            try
            {
                ds = global::App.Data.SqlHelper.ExecuteReader(transaction, CommandType.Text, strSql, parameters);
                if (ds.Read())
                {
                    model.ModuleID = ds[TextCodec.DecodeBase64("TQBvAGQAdQBsAGUASQBEAA==")].ToString();
                    model.StateID = ds[TextCodec.DecodeBase64("UwB0AGEAdABlAEkARAA=")].ToString();
                    model.ParentModuleID = ds[TextCodec.DecodeBase64("UwBOAFMAXwBNAG8AZAB1AGwAZQBJAEQA")].ToString();
                    model.ModuleLevel = ds[TextCodec.DecodeBase64("TQBvAGQAdQBsAGUATABlAHYAZQBsAA==")].ToString();
                    model.Memo = ds[TextCodec.DecodeBase64("TQBlAG0AbwA=")].ToString();


                    model.ModuleJS = ds[TextCodec.DecodeBase64("")].ToString();
                    model.ModuleURL = ds[TextCodec.DecodeBase64("TQBvAGQAdQBsAGUAVQBSAEwA")].ToString();
                    model.Image1 = ds[TextCodec.DecodeBase64("")].ToString();
                    model.Image2 = ds[TextCodec.DecodeBase64("")].ToString();
                    model.SortNum = ds[TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA=")].ToString();
                    
                    model.ModuleCode = ds[TextCodec.DecodeBase64("")].ToString();
                    model.ModuleName = ds[TextCodec.DecodeBase64("")].ToString();
                    model.MenuModel = ds[TextCodec.DecodeBase64("")].ToString();
                }
                return model;
            }
            finally
            {
                if (ds != null) ds.Close();
            }

		}

		#endregion public FifteenPartRecord GetModule

		#region public string CountModules
		/// <summary>
		/// 获得记录数
		/// </summary>
		public string CountModules(string strWhere,SqlParameter[] parameters)
		{
			
			return (global::App.Data.SqlHelper.ExecuteScalar(global::App.Data.SqlHelper.GetConnectionString(),
                CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFMAXwBNAG8AZAB1AGwAZQAgAG0AZAA=") + (string.IsNullOrEmpty(strWhere) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + strWhere), parameters) ?? 0).ToString();
		}

		/// <summary>
		/// 获得记录数
		/// </summary>
		public string CountModules(SqlTransaction transaction,string strWhere,SqlParameter[] parameters)
		{
			return global::App.Data.SqlHelper.ExecuteScalar(transaction,
					CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFMAXwBNAG8AZAB1AGwAZQAgAG0AZAA=")
				 + (string.IsNullOrEmpty(strWhere) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + strWhere), parameters).ToString();
		}

		/// <summary>
		/// 获得记录数
		/// </summary>
		public string CountModules(string strWhere)
		{
			
			return global::App.Data.SqlHelper.ExecuteScalar(global::App.Data.SqlHelper.GetConnectionString(),
					CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFMAXwBNAG8AZAB1AGwAZQAgAG0AZAA=") + (string.IsNullOrEmpty(strWhere) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + strWhere )).ToString();
            
		}

		/// <summary>
		/// 获得记录数
		/// </summary>
		public string CountModules(SqlTransaction transaction,string strWhere)
		{
			return global::App.Data.SqlHelper.ExecuteScalar(transaction,
					CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFMAXwBNAG8AZAB1AGwAZQAgAG0AZAA=") + (string.IsNullOrEmpty(strWhere) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + strWhere)).ToString();
		}
		#endregion public string CountModules


		#region public SqlDataReader QueryModules
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public SqlDataReader QueryModules(string fields,string tableName,string strWhere,SqlParameter[] parameters)
		{
			string strSql=global::App.Data.SqlHelper.GetConnectionString();

			string[] parts={
				TextCodec.DecodeBase64(""),
				fields,
				TextCodec.DecodeBase64("IABmAHIAbwBtACAA"),
				tableName,
				string.IsNullOrEmpty(strWhere) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+strWhere
			};
			
			return global::App.Data.SqlHelper.ExecuteReader(strSql,CommandType.Text,string.Concat(parts),parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public SqlDataReader QueryModules(string strSql,SqlParameter[] parameters)
		{
			return global::App.Data.SqlHelper.ExecuteReader(global::App.Data.SqlHelper.GetConnectionString(), CommandType.Text, strSql, parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public SqlDataReader QueryModules(string strSql)
		{
			return global::App.Data.SqlHelper.ExecuteReader(global::App.Data.SqlHelper.GetConnectionString(), CommandType.Text, strSql);
		}
		#endregion public SqlDataReader QueryModules

		#region public object ExecuteModuleScalar
		public object ExecuteModuleScalar(string strSql,SqlParameter[] parameters)
		{
			return global::App.Data.SqlHelper.ExecuteScalar(global::App.Data.SqlHelper.GetConnectionString(), CommandType.Text, strSql, parameters);
		}

		public object ExecuteModuleScalar(string strSql)
		{
			return global::App.Data.SqlHelper.ExecuteScalar(global::App.Data.SqlHelper.GetConnectionString(), CommandType.Text, strSql);
		}

		#endregion public object ExecuteModuleScalar
		#region public DataSet QueryModuleDataSet
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet QueryModuleDataSet(string fields, string tableName, string strWhere, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, global::App.Data.LevelState levelState)
		{
			string table = tableName;
			string fieldList = fields;
			string where = strWhere;
			string pagedSql=global::App.Data.QueryBuilder.BuildPagedQuery(table, fieldList, where, pageSize, pageIndex, orderBy, levelState);
			return QueryModuleDataSet(pagedSql,parameters);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet QueryModuleDataSet(string fields, string tableName, string strWhere, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
		{
            string pagedSql = global::App.Data.QueryBuilder.BuildPagedQuery(tableName, fields, strWhere, pageSize, pageIndex, orderBy);
            return QueryModuleDataSet(pagedSql, parameters);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet QueryModuleDataSet(string fields,string tableName,string strWhere,SqlParameter[] parameters)
		{
			string strSql=global::App.Data.SqlHelper.GetConnectionString();

			string[] parts={
				TextCodec.DecodeBase64(""),
				fields,
				TextCodec.DecodeBase64("IABmAHIAbwBtACAA"),
				tableName,
				string.IsNullOrEmpty(strWhere) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+strWhere
			};

			return global::App.Data.SqlHelper.ExecuteDataSet(strSql,CommandType.Text,string.Concat(parts),parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet QueryModuleDataSet(string strSql,SqlParameter[] parameters)
		{
            return global::App.Data.SqlHelper.ExecuteDataSet(global::App.Data.SqlHelper.GetConnectionString(), CommandType.Text, strSql, parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet QueryModuleDataSet(SqlTransaction transaction,string strSql,SqlParameter[] parameters)
		{
			return global::App.Data.SqlHelper.ExecuteDataSet(transaction, CommandType.Text, strSql, parameters);
		}

		#endregion public DataSet QueryModuleDataSet
		#region public DataSet QueryModulePage
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet QueryModulePage(string fields, string tableName, string strWhere, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
		{
			string table = tableName;
			string fieldList = fields;
			string where = strWhere;
			string pagedSql = global::App.Data.QueryBuilder.BuildPagedQueryText(table, fieldList, where, pageSize, pageIndex, orderBy);
			return QueryModuleDataSet(pagedSql,parameters);
		}
		#endregion public DataSet QueryModulePage

		#region public string HasChildModules
		public string HasChildModules(SqlTransaction transaction,string moduleId)
		{
			
			if(global::App.Data.SqlHelper.ExecuteScalar(transaction,CommandType.Text,
				TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFMAXwBNAG8AZAB1AGwAZQAgAG0AZAAgAHcAaABlAHIAZQAgAFMATgBTAF8ATQBvAGQAdQBsAGUASQBEAD0AQABTAE4AUwBfAE0AbwBkAHUAbABlAEkARAA="),
				new SqlParameter[]{ new SqlParameter(TextCodec.DecodeBase64("QABTAE4AUwBfAE0AbwBkAHUAbABlAEkARAA="),moduleId) }).ToString()==TextCodec.DecodeBase64("MAA="))
			{
				global::App.Data.SqlHelper.ExecuteNonQuery(transaction,CommandType.Text,
				TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBNAG8AZAB1AGwAZQBHAHIAbwB1AHAAIAB3AGgAZQByAGUAIABNAG8AZAB1AGwAZQBJAEQAPQBAAE0AbwBkAHUAbABlAEkARAA="),
					new SqlParameter[]{ new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBJAEQA"),moduleId) });
				
				return "";
			}
			else
			{
				return TextCodec.DecodeBase64("");
			}
		}
		#endregion public string HasChildModules
		#region public string ValidateInsert
		public string ValidateInsert(global::Models2.FifteenPartRecord model)
		{
			string strWhere = TextCodec.DecodeBase64("TQBvAGQAdQBsAGUASQBEAD0AQABNAG8AZAB1AGwAZQBJAEQA");
			SqlParameter[] parameters = new SqlParameter[1];
			SqlParameter parameter = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBJAEQA"), SqlDbType.Int, 32);
			parameter.Value = model.ModuleID;
			parameters[0] = parameter;
			if (CountModules(strWhere, parameters) != TextCodec.DecodeBase64("MAA="))
			{
				return TextCodec.DecodeBase64("");
			}

			if (string.IsNullOrEmpty(model.SortNum))
			{
				return "";
			}

			strWhere = TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQA=");
			parameters = new SqlParameter[1];
			parameter = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32);
			parameter.Value = model.SortNum;
			parameters[0] = parameter;
			if (CountModules(strWhere, parameters) != TextCodec.DecodeBase64("MAA="))
			{
				return TextCodec.DecodeBase64("");
			}
			return "";
		}

		public string ValidateUpdate(global::Models2.FifteenPartRecord model)
		{
			string strWhere = TextCodec.DecodeBase64("TQBvAGQAdQBsAGUASQBEAD0AQABNAG8AZAB1AGwAZQBJAEQAIABhAG4AZAAgAE0AbwBkAHUAbABlAEkARAA8AD4AQABNAG8AZAB1AGwAZQBJAEQASABpAGQAZQA=");
			SqlParameter[] parameters = new SqlParameter[2];
			SqlParameter parameter = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBJAEQA"), SqlDbType.Int, 32);
			parameter.Value = model.ModuleID;
			parameters[0] = parameter;
			parameter = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBJAEQASABpAGQAZQA="), SqlDbType.Int, 32);
			parameter.Value = model.ModuleIDHide;
			parameters[1] = parameter;
			if (CountModules(strWhere, parameters) != TextCodec.DecodeBase64("MAA="))
			{
				return TextCodec.DecodeBase64("");
			}

			if (string.IsNullOrEmpty(model.SortNum))
			{
				return "";
			}

			strWhere = TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAgAGEAbgBkACAATQBvAGQAdQBsAGUASQBEADwAPgBAAE0AbwBkAHUAbABlAEkARABIAGkAZABlAA==");
			parameters = new SqlParameter[2];
			parameter = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32);
			parameter.Value = model.SortNum;
			parameters[0] = parameter;
			parameter = new SqlParameter(TextCodec.DecodeBase64("QABNAG8AZAB1AGwAZQBJAEQASABpAGQAZQA="), SqlDbType.Int, 32);
			parameter.Value = model.ModuleIDHide;
			parameters[1] = parameter;
			if (CountModules(strWhere, parameters) != TextCodec.DecodeBase64("MAA="))
			{
				return TextCodec.DecodeBase64("");
			}
			return "";
		}
		#endregion public string ValidateInsert
	}
}
