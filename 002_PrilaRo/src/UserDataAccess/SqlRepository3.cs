using System;
using System.Data;
using System.Data.SqlClient;
using Models2;
using App.Data2;
using System.Collections.Generic;
using System.Text;
using System.Web.UI.WebControls;

namespace UserDataAccess
{
    public class SqlRepository3
	{
		public SqlRepository3()
		{
		}
        #region ==得到关联主键======

        public string RunEmptyQuery()
        {
            string sql = StringUtil.FromBase64Text("");
            Object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql);
            return result.ToString();
        }
        public string GetNextId()
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQAKQAsADAAKQArADEAIABmAHIAbwBtACAAUwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA==");
            Object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql);
            return (result ?? "").ToString();
        }
        #endregion
        #region =====添加======
        public String InsertOperatorLevel(OperatorLevelInfo info)
        {
            SqlConnection connection = SqlHelper.GetConnection();
            try
            {
                connection.Open();
                return InsertOperatorLevel(connection, info);
            }
            catch (Exception ex)
            {
                return StringUtil.FromBase64Text("") + ex.Message;
            }
            finally
            {
                connection.Close();
            }
        }
         public String InsertOperatorLevel(SqlConnection connection, OperatorLevelInfo info)
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            columns.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACgA"));
            values.Append(StringUtil.FromBase64Text(""));
            SqlParameter[] parameters = new SqlParameter[4];
            int index = 0;
            if (!string.IsNullOrEmpty(info.OperatorLevelID))
            {
                columns.Append(StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQALAA="));
                values.Append(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAA="), info.OperatorLevelID);
                index++;
            }
            if (!string.IsNullOrEmpty(info.OperatorLevelCode))
            {
                columns.Append(StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABDAG8AZABlACwA"));
                values.Append(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEMAbwBkAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEMAbwBkAGUA"), info.OperatorLevelCode);
                index++;
            }
            if (!string.IsNullOrEmpty(info.OperatorLevelName))
            {
                columns.Append(StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABOAGEAbQBlACwA"));
                values.Append(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUA"), info.OperatorLevelName);
                index++;
            }
            if (!string.IsNullOrEmpty(info.SortNum))
            {
                columns.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQAsAA=="));
                values.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), info.SortNum);
                index++;
            }
         
            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("KQA="));
            string result = SqlHelper.ExecuteNonQuery(connection, CommandType.Text, columns.ToString() + values.ToString(), parameters).ToString();
            if (PasswordHasher.IsNumberAtMost(result, 0))
            {
                return StringUtil.FromBase64Text("");
            }
            return result;
        }
        public String InsertOperatorLevel(SqlTransaction transaction, OperatorLevelInfo info)
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            columns.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACgA"));
            values.Append(StringUtil.FromBase64Text(""));
            SqlParameter[] parameters = new SqlParameter[4];
            int index = 0;
            if (!string.IsNullOrEmpty(info.OperatorLevelID))
            {
                columns.Append(StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQALAA="));
                values.Append(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAA="), info.OperatorLevelID);
                index++;
            }
            if (!string.IsNullOrEmpty(info.OperatorLevelCode))
            {
                columns.Append(StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABDAG8AZABlACwA"));
                values.Append(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEMAbwBkAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEMAbwBkAGUA"), info.OperatorLevelCode);
                index++;
            }
            if (!string.IsNullOrEmpty(info.OperatorLevelName))
            {
                columns.Append(StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABOAGEAbQBlACwA"));
                values.Append(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUA"), info.OperatorLevelName);
                index++;
            }
            if (!string.IsNullOrEmpty(info.SortNum))
            {
                columns.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQAsAA=="));
                values.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), info.SortNum);
                index++;
            }
            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("KQA="));

            string result = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, columns.ToString() + values.ToString(), parameters).ToString();
            if (PasswordHasher.IsNumberAtMost(result, 0))
            {
                return StringUtil.FromBase64Text("");
            }
            return result;
        }
        #endregion


        #region ===修改操作员等级=======
        public string UpdateOperatorLevel(OperatorLevelInfo info)
        {
            SqlConnection connection = SqlHelper.GetConnection();
            try
            {
                connection.Open();
                return UpdateOperatorLevel(connection, info);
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
        
        public string UpdateOperatorLevel(SqlConnection connection, OperatorLevelInfo info)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARABfAE8AcABlAHIAYQB0AG8AcgBMAGUAdgBlAGwAIABzAGUAdAAgAA=="));
            SqlParameter[] parameters = new SqlParameter[5];
            int index = 0;
            //设置等级
            if (info.OperatorLevelID != null)
            {
                sql.Append(StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQAPQBAAE8AcABlAHIAYQB0AG8AcgBMAGUAdgBlAGwASQBEACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAA="), info.OperatorLevelID);
                index++;
            }
            if (info.OperatorLevelCode != null)
            {
                sql.Append(StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABDAG8AZABlAD0AQABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEMAbwBkAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEMAbwBkAGUA"), info.OperatorLevelCode);
                index++;
            }
            if (info.OperatorLevelName != null)
            {
                sql.Append(StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABOAGEAbQBlAD0AQABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUA"), info.OperatorLevelName);
                index++;
            }
            if (info.SortNum != null)
            {
                sql.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), info.SortNum);
                index++;
            }

            sql.Remove(sql.Length - 1, 1);
            sql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            sql.Append(StringUtil.FromBase64Text("IABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAA9AEAATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQASABpAGQAZQA="));
            parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARABIAGkAZABlAA=="), info.OperatorLevelIDHide);

            int rows = SqlHelper.ExecuteNonQuery(connection, CommandType.Text, sql.ToString(), parameters);
            if (rows == 1)
            {
                return "";
            }
            else
            {
                return StringUtil.FromBase64Text("");
            }
        }
        public string UpdateOperatorLevel(SqlTransaction transaction, OperatorLevelInfo info)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARABfAE8AcABlAHIAYQB0AG8AcgBMAGUAdgBlAGwAIABzAGUAdAAgAA=="));
            SqlParameter[] parameters = new SqlParameter[5];
            int index = 0;
            //设置等级
            if (info.OperatorLevelID != null)
            {
                sql.Append(StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQAPQBAAE8AcABlAHIAYQB0AG8AcgBMAGUAdgBlAGwASQBEACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAA="), info.OperatorLevelID);
                index++;
            }
            if (info.OperatorLevelCode != null)
            {
                sql.Append(StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABDAG8AZABlAD0AQABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEMAbwBkAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEMAbwBkAGUA"), info.OperatorLevelCode);
                index++;
            }
            if (info.OperatorLevelName != null)
            {
                sql.Append(StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABOAGEAbQBlAD0AQABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUA"), info.OperatorLevelName);
                index++;
            }
            if (info.SortNum != null)
            {
                sql.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), info.SortNum);
                index++;
            }

            sql.Remove(sql.Length - 1, 1);
            sql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            sql.Append(StringUtil.FromBase64Text("IABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAA9AEAATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQASABpAGQAZQA="));
            parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARABIAGkAZABlAA=="), info.OperatorLevelIDHide);

            int rows = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            if (rows == 1)
            {
                return "";
            }
            else
            {
                return StringUtil.FromBase64Text("");
            }
        }
        #endregion


        #region =====改变操作员等级状态======


        public string SetHideId(SqlTransaction transaction, string operatorLevelId, string hideId)
        {
            string sql  = StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBTAF8AVQBzAGUAcgAgAHMAZQB0ACAATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQAPQBAAE8AcABlAHIAYQB0AG8AcgBMAGUAdgBlAGwASQBEACAAdwBoAGUAcgBlACAATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQAPQBAAE8AcABlAHIAYQB0AG8AcgBMAGUAdgBlAGwASQBEAEgAaQBkAGUA");
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAA="), operatorLevelId);
            parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARABIAGkAZABlAA=="), hideId);
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql, parameters);
            return "";
        }
        #endregion
        #region =====删除操作员等级======
        public string DeleteOperatorLevel(string operatorLevelId)
        {
            SqlConnection connection = SqlHelper.GetConnection();
            SqlTransaction transaction=null;
            try
            {
                connection.Open();
                transaction = connection.BeginTransaction();
                string  result = DeleteOperatorLevel(transaction, operatorLevelId);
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
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                return ex.Message;
            }
            finally
            {
                connection.Close();
            }
        }
        public string DeleteOperatorLevel(SqlTransaction transaction, string operatorLevelId)
        {
            string message = CheckInUse(transaction, operatorLevelId);
            if (!string.IsNullOrEmpty(message))
            {
                return message;
            }
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters  = new SqlParameter[1];
            sql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAE8AcABlAHIAYQB0AG8AcgBMAGUAdgBlAGwASQBEAD0AQABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAAgAA=="));
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAA="), operatorLevelId);
            if (sql.Length > 1)
            {
                sql.Remove(0, 4);
            }
            sql.Insert(0, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4ARABfAE8AcABlAHIAYQB0AG8AcgBMAGUAdgBlAGwAIAB3AGgAZQByAGUAIAA="));

            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            return "";
        }
        #endregion

        #region =====调整等级状态======
        public string AdjustState(SqlTransaction transaction, string operatorLevelId,string stateValue)
        {

            StringBuilder sql = new StringBuilder();
            sql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARABfAE8AcABlAHIAYQB0AG8AcgBMAGUAdgBlAGwAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA=") + stateValue + StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA=="));
            SqlParameter[] parameters  = new SqlParameter[1];
            int state = int.Parse(stateValue);
            if (state>=0)
            {
                sql.Append(StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==") + state + StringUtil.FromBase64Text("KQA8AD4A") + state);
            }
            else
            {
                sql.Append(StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA") + (-state) + StringUtil.FromBase64Text("KQA9AA==") + (-state));
            }
            
           
            sql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAE8AcABlAHIAYQB0AG8AcgBMAGUAdgBlAGwASQBEAD0AQABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAA="));
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAA="), operatorLevelId);
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            return "";
        }

   
        #endregion
        #region =====得到操作员等级=======
        public Models.OperatorLevelInfo GetOperatorLevel(string operatorLevelId)
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAAsAE8AcABlAHIAYQB0AG8AcgBMAGUAdgBlAGwAQwBvAGQAZQAsAE8AcABlAHIAYQB0AG8AcgBMAGUAdgBlAGwATgBhAG0AZQAsAFMAbwByAHQATgB1AG0AIABmAHIAbwBtACAAUwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsACAAdwBoAGUAcgBlACAAbwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQAPQBAAE8AcABlAHIAYQB0AG8AcgBMAGUAdgBlAGwASQBEAA==");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAA="), operatorLevelId);
            SqlDataReader reader = null;
            Models.OperatorLevelInfo info = new Models.OperatorLevelInfo();
            try
            {
                reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
                if (reader.Read())
                {
                    info.OperatorLevelID = reader[StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQA")].ToString();
                    info.OperatorLevelName = reader[StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABOAGEAbQBlAA==")].ToString();
                    info.OperatorLevelCode = reader[StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABDAG8AZABlAA==")].ToString();
                    info.SortNum = reader[StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA=")].ToString();
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return info;
        }
        public OperatorLevelInfo GetOperatorLevel(SqlTransaction transaction, string operatorLevelId)
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAAsAE8AcABlAHIAYQB0AG8AcgBMAGUAdgBlAGwAQwBvAGQAZQAsAE8AcABlAHIAYQB0AG8AcgBMAGUAdgBlAGwATgBhAG0AZQAsAFMAbwByAHQATgB1AG0AIABmAHIAbwBtACAAUwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsACAAdwBoAGUAcgBlACAAbwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQAPQBAAE8AcABlAHIAYQB0AG8AcgBMAGUAdgBlAGwASQBEAA==");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAA="), operatorLevelId);
            SqlDataReader reader = null;
            OperatorLevelInfo info = new OperatorLevelInfo();
            try
            {
                reader = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
                if (reader.Read())
                {
                    info.OperatorLevelID = reader[StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQA")].ToString();
                    info.OperatorLevelName = reader[StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABOAGEAbQBlAA==")].ToString();
                    info.OperatorLevelCode = reader[StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABDAG8AZABlAA==")].ToString();
                    info.SortNum = reader[StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA=")].ToString();
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return info;
        }
        #endregion

        #region ======读取数据库======
        public string CountRows(string where, SqlParameter[] parameters)
        {
            string connectionString = SqlHelper.GetConnectionString();
            CommandType commandType = System.Data.CommandType.Text;
            string countSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA==");
             string sql  = string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where;
            return (SqlHelper.ExecuteScalar(connectionString, commandType, countSql+sql, parameters) ?? 0).ToString();
        }
        public string CountRows(SqlTransaction transaction, string where, SqlParameter[] parameters)
        {
       
            CommandType commandType = System.Data.CommandType.Text;
            string countSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA==");
            string  sql  = string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where;
            return (SqlHelper.ExecuteScalar(transaction, commandType, countSql + sql, parameters) ?? 0).ToString();
        }
        public string CountRows(string where)
        {
            string sql;
            string connectionString = SqlHelper.GetConnectionString();
            CommandType commandType = System.Data.CommandType.Text;
            string countSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA==");
            if (string.IsNullOrEmpty(where))
                sql = "";
            else
                sql = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where;
            return (SqlHelper.ExecuteScalar(connectionString, commandType, countSql + sql) ?? 0).ToString();
        }
        public string CountRows(SqlTransaction transaction, string where)
        {
            string sql;
            CommandType commandType = System.Data.CommandType.Text;
            string countSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBPAHAAZQByAGEAdABvAHIATABlAHYAZQBsACAAbwBsAA==");
            if (string.IsNullOrEmpty(where))
                sql = "";
            else
                sql = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where;
            return (SqlHelper.ExecuteScalar(transaction, commandType, countSql + sql) ?? 0).ToString();
        }
        public SqlDataReader QueryDataReader(string fields, string table, string where, SqlParameter[] parameters)
        {
            string connectionString = SqlHelper.GetConnectionString();
            CommandType commandType = System.Data.CommandType.Text;
            string sql = String.Concat(StringUtil.FromBase64Text(""), fields, StringUtil.FromBase64Text("IABmAHIAbwBtACAA"), table, string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where);
            SqlDataReader reader = null;
            reader = SqlHelper.ExecuteReader(connectionString, commandType, sql, parameters);
            return reader;
        }
        public SqlDataReader QueryDataReader(string sql, SqlParameter[] parameters)
        {

            string connectionString = SqlHelper.GetConnectionString();
            CommandType commandType = System.Data.CommandType.Text;

            SqlDataReader reader = null;
            reader = SqlHelper.ExecuteReader(connectionString, commandType, sql, parameters);
            return reader;
        }
        public SqlDataReader QueryDataReader(string sql)
        {

            string connectionString = SqlHelper.GetConnectionString();
            CommandType commandType = System.Data.CommandType.Text;
            SqlDataReader reader = null;
            reader = SqlHelper.ExecuteReader(connectionString, commandType, sql);
            return reader;
        }
        public object ExecuteScalar(string sql, SqlParameter[] parameters)
        {

            string connectionString = SqlHelper.GetConnectionString();
            CommandType commandType = System.Data.CommandType.Text;
            return SqlHelper.ExecuteScalar(connectionString, commandType, sql, parameters);
        }
        public object ExecuteScalar(string sql)
        {
            string connectionString = SqlHelper.GetConnectionString();
            CommandType commandType = System.Data.CommandType.Text;
            return SqlHelper.ExecuteScalar(connectionString, commandType, sql);
        }
        
        public DataSet FillDataSet(string fields, string table, string where, SqlParameter[] parameters)
        {
            string connectionString = SqlHelper.GetConnectionString();
            CommandType commandType = System.Data.CommandType.Text;
            string sql = StringUtil.FromBase64Text("") + fields + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + table + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where);
            DataSet dataSet = null;
            dataSet = SqlHelper.ExecuteDataset(connectionString, commandType, sql, parameters);
            return dataSet;
        }
        public DataSet FillDataSetPaged(string fields, string table, string where, SqlParameter[] parameters,int pageIndex,int pageSize,string orderBy, Level level )
        {
            string sql = QueryScripts.BuildSortedPagedQuery(table, fields, where, pageIndex, pageSize, orderBy, level);
            return FillDataSet(sql, parameters);
        }
        public DataSet FillDataSetPaged(string fields, string table, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            string sql = QueryScripts.BuildPagedQuery(table, fields, where,pageIndex, pageSize, orderBy);
            return FillDataSet(sql, parameters);
        }
        public DataSet FillDataSet(string sql, SqlParameter[] parameters)
        {

            string connectionString = SqlHelper.GetConnectionString();
            CommandType commandType = System.Data.CommandType.Text;
            DataSet dataSet = null;
            dataSet = SqlHelper.ExecuteDataset(connectionString, commandType, sql, parameters);
            return dataSet;
        }
        public DataSet FillDataSet(SqlTransaction transaction, string sql, SqlParameter[] parameters)
        {
            CommandType commandType = System.Data.CommandType.Text;
            DataSet dataSet = null;
            dataSet = SqlHelper.ExecuteDataset(transaction, commandType, sql, parameters);
            return dataSet;
        }
      
        public DataSet FillSortedDataSet(string fields, string table, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string sortField)
        {
            string sql = QueryScripts.BuildSearchQuery(table, fields, where, pageIndex, pageSize, sortField);
            return FillDataSet(sql, parameters);
        }

        #endregion
        #region ========辅助方法========
        public string CheckInUse(SqlTransaction transaction, string operatorLevelId)
        {
            CommandType commandType = System.Data.CommandType.Text;
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAdwBoAGUAcgBlACAATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQAPQBAAE8AcABlAHIAYQB0AG8AcgBMAGUAdgBlAGwASQBEAA==");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAA="), operatorLevelId);
            string count = SqlHelper.ExecuteScalar(transaction, commandType, sql, parameters).ToString();
            string message;
            if (count != StringUtil.FromBase64Text("MAA="))
                message = StringUtil.FromBase64Text("KHU3YhdSaIhYWyhXFV8odQz/DU79gCBSZJbli3BlbmM=");
            else
                message = "";
            return message;
        }
        public string ValidateForSave(OperatorLevelInfo info)
        {
            string where = StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQAPQBAAE8AcABlAHIAYQB0AG8AcgBMAGUAdgBlAGwASQBEAA==");
            SqlParameter[] parameters = new SqlParameter[1];
            SqlParameter parameter = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAA="), SqlDbType.Int, 32);
            parameter.Value = info.OperatorLevelID;
            parameters[0] = parameter;
            string message;
            if (CountRows(where, parameters) != StringUtil.FromBase64Text("MAA="))
                message = StringUtil.FromBase64Text("");
            else
            {
                where = StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABOAGEAbQBlAD0AQABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUA");
                parameters = new SqlParameter[1];
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUA"), SqlDbType.VarChar, 32);
                parameter.Value = info.OperatorLevelName;
                parameters[0] = parameter;
                if (CountRows(where, parameters) != StringUtil.FromBase64Text("MAA="))
                    message = StringUtil.FromBase64Text("");
                else if (string.IsNullOrEmpty(info.SortNum))
                    message = "";
                else
                {
                    where = StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQA=");
                    parameters = new SqlParameter[1];
                    parameter = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32);
                    parameter.Value = info.SortNum;
                    parameters[0] = parameter;
                    if (CountRows(where, parameters) != StringUtil.FromBase64Text("MAA="))
                        message = StringUtil.FromBase64Text("");
                    else
                        message = "";
                }
            }
            return message;
        }
         public string ValidateForUpdate(OperatorLevelInfo info)
        {
            string where = StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQAPQBAAE8AcABlAHIAYQB0AG8AcgBMAGUAdgBlAGwASQBEACAAYQBuAGQAIABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAA8AD4AQABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARABIAGkAZABlAA==");
            SqlParameter[] parameters = new SqlParameter[2];
            SqlParameter parameter = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARAA="), SqlDbType.Int, 32);
            parameter.Value = info.OperatorLevelID;
            parameters[0] = parameter;
            parameter = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARABIAGkAZABlAA=="), SqlDbType.Int, 32);
            parameter.Value = info.OperatorLevelIDHide;
            parameters[1] = parameter;
            string message;
           
            if (CountRows(where, parameters) != StringUtil.FromBase64Text("MAA="))
                message = StringUtil.FromBase64Text("");
            else
            {
                where = StringUtil.FromBase64Text("TwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABOAGEAbQBlAD0AQABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUAIABhAG4AZAAgAE8AcABlAHIAYQB0AG8AcgBMAGUAdgBlAGwASQBEADwAPgBAAE8AcABlAHIAYQB0AG8AcgBMAGUAdgBlAGwASQBEAEgAaQBkAGUA");
                parameters = new SqlParameter[2];
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAE4AYQBtAGUA"), SqlDbType.VarChar, 32);
                parameter.Value = info.OperatorLevelName;
                parameters[0] = parameter;
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARABIAGkAZABlAA=="), SqlDbType.Int, 32);
                parameter.Value = info.OperatorLevelIDHide;
                parameters[1] = parameter;
                if (CountRows(where, parameters) != StringUtil.FromBase64Text("MAA="))
                {
                    message = StringUtil.FromBase64Text("");
                }
                else
                {
                    if (string.IsNullOrEmpty(info.SortNum))
                        message = "";
                    else
                    {
                        where = StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAgAGEAbgBkACAATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQAPAA+AEAATwBwAGUAcgBhAHQAbwByAEwAZQB2AGUAbABJAEQASABpAGQAZQA=");
                        parameters = new SqlParameter[2];
                        parameter = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32);
                        parameter.Value = info.SortNum;
                        parameters[0] = parameter;
                        parameter = new SqlParameter(StringUtil.FromBase64Text("QABPAHAAZQByAGEAdABvAHIATABlAHYAZQBsAEkARABIAGkAZABlAA=="), SqlDbType.Int, 32);
                        parameter.Value = info.OperatorLevelIDHide;
                        parameters[1] = parameter;
                        if (CountRows(where, parameters) != StringUtil.FromBase64Text("MAA="))
                            message = StringUtil.FromBase64Text("");
                        else
                            message = "";
                    }
                }
            }
            return message;
        }
       
        #endregion

        #region The names ExamMarking.DatabaseService calls these members by
        public string GetNewId() { return GetNextId(); }
        public string NewId() { return GetNextId(); }
        public string ValidateInsert(OperatorLevelInfo info) { return ValidateForSave(info); }
        public string Insert(SqlConnection connection, OperatorLevelInfo info) { return InsertOperatorLevel(connection, info); }
        public string ValidateUpdate(OperatorLevelInfo info) { return ValidateForUpdate(info); }
        public string Update(SqlTransaction transaction, OperatorLevelInfo info) { return UpdateOperatorLevel(transaction, info); }
        public string ChangeId(SqlTransaction transaction, string hideId, string operatorLevelId) { return SetHideId(transaction, operatorLevelId, hideId); }
        public string Delete(string operatorLevelId) { return DeleteOperatorLevel(operatorLevelId); }
        public string UpdateState(SqlTransaction transaction, string operatorLevelId, string stateValue) { return AdjustState(transaction, operatorLevelId, stateValue); }
        public Models.OperatorLevelInfo Load(string operatorLevelId) { return GetOperatorLevel(operatorLevelId); }
        public DataSet GetDataSet(string fields, string table, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level) { return FillDataSetPaged(fields, table, where, parameters, pageIndex, pageSize, orderBy, level); }
        public DataSet GetDataSet(string fields, string table, string where, SqlParameter[] parameters) { return FillDataSet(fields, table, where, parameters); }
        public DataSet GetPagedDataSet(string fields, string table, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string sortField) { return FillSortedDataSet(fields, table, where, parameters, pageIndex, pageSize, sortField); }
        #endregion
    }
}
