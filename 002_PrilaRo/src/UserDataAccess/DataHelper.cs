using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Data.SqlClient;
namespace UserDataAccess
{
    public class DataHelper
    {
        public string GetDefaultScalar()
        {
            string sql = StringUtil.FromBase64Text("");
            return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, sql).ToString();
        }
        public string GetNextLevelNumber()
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAVQBzAGUAcgBMAGUAdgBlAGwASQBEACkALAAwACkAKwAxACAAZgByAG8AbQAgAFMATgBEAF8AVQBzAGUAcgBMAGUAdgBlAGwAIAB1AHMAbAA=");
            return (App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, sql) ?? "").ToString();
        }
        public string SaveUserLevel(Models2.QueryRequest8 ox)
        {
            SqlConnection conn = App.Data2.SqlHelper.GetConnection();
            try
            {
                conn.Open();
                return this.SaveUserLevel(conn, ox);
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
        public string SaveUserLevel(SqlConnection conn, Models2.QueryRequest8 ox)
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();
            sb.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBVAHMAZQByAEwAZQB2AGUAbAAoAA=="));
            sb2.Append(StringUtil.FromBase64Text(""));
            SqlParameter[] myParams = new SqlParameter[4];
            int paramIndex = 0;
            if (!string.IsNullOrEmpty(ox.UserLevelID))
            {
                sb.Append(StringUtil.FromBase64Text(""));
                sb2.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABJAEQALAA="));
                myParams[paramIndex] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABJAEQA"), ox.UserLevelID);
                paramIndex++;
            }
            if (!string.IsNullOrEmpty(ox.UserLevelCode))
            {
                sb.Append(StringUtil.FromBase64Text(""));
                sb2.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABDAG8AZABlACwA"));
                myParams[paramIndex] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABDAG8AZABlAA=="), ox.UserLevelCode);
                paramIndex++;
            }
            if (!string.IsNullOrEmpty(ox.UserLevelName))
            {
                sb.Append(StringUtil.FromBase64Text(""));
                sb2.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABOAGEAbQBlACwA"));
                myParams[paramIndex] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABOAGEAbQBlAA=="), ox.UserLevelName);
                paramIndex++;
            }
            if (!string.IsNullOrEmpty(ox.SortNum))
            {
                sb.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQAsAA=="));
                sb2.Append(StringUtil.FromBase64Text(""));
                myParams[paramIndex] = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), ox.SortNum);
                paramIndex++;
            }
            sb.Remove(sb.Length - 1, 1);
            sb2.Remove(sb2.Length - 1, 1);
            sb.Append(StringUtil.FromBase64Text("KQA="));
            sb2.Append(StringUtil.FromBase64Text("KQA="));
            string returnStr = App.Data2.SqlHelper.ExecuteNonQuery(conn, CommandType.Text, sb.ToString() + sb2.ToString(), myParams).ToString();
            if (App.Data2.PasswordHasher.IsNumberAtMost(returnStr, 0))
            {
                return StringUtil.FromBase64Text("");
            }
            else
            {
                return returnStr;
            }
        }
        public string SaveUserLevel(SqlTransaction tran, Models2.QueryRequest8 ox)
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();
            sb.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBVAHMAZQByAEwAZQB2AGUAbAAoAA=="));
            sb2.Append(StringUtil.FromBase64Text(""));
            SqlParameter[] myParams = new SqlParameter[4];
            int paramIndex = 0;
            if (!string.IsNullOrEmpty(ox.UserLevelID))
            {
                sb.Append(StringUtil.FromBase64Text(""));
                sb2.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABJAEQALAA="));
                myParams[paramIndex] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABJAEQA"), ox.UserLevelID);
                paramIndex++;
            }
            if (!string.IsNullOrEmpty(ox.UserLevelCode))
            {
                sb.Append(StringUtil.FromBase64Text(""));
                sb2.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABDAG8AZABlACwA"));
                myParams[paramIndex] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABDAG8AZABlAA=="), ox.UserLevelCode);
                paramIndex++;
            }
            if (!string.IsNullOrEmpty(ox.UserLevelName))
            {
                sb.Append(StringUtil.FromBase64Text(""));
                sb2.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABOAGEAbQBlACwA"));
                myParams[paramIndex] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABOAGEAbQBlAA=="), ox.UserLevelName);
                paramIndex++;
            }
            if (!string.IsNullOrEmpty(ox.SortNum))
            {
                sb.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQAsAA=="));
                sb2.Append(StringUtil.FromBase64Text(""));
                myParams[paramIndex] = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), ox.SortNum);
                paramIndex++;
            }
            sb.Remove(sb.Length - 1, 1);
            sb2.Remove(sb2.Length - 1, 1);
            sb.Append(StringUtil.FromBase64Text("KQA="));
            sb2.Append(StringUtil.FromBase64Text("KQA="));
            string returnStr = App.Data2.SqlHelper.ExecuteNonQuery(tran, CommandType.Text, sb.ToString() + sb2.ToString(), myParams).ToString();
            if (App.Data2.PasswordHasher.IsNumberAtMost(returnStr, 0))
            {
                return StringUtil.FromBase64Text("");
            }
            else
            {
                return returnStr;
            }
        }
        public string UpdateUserLevel(Models2.QueryRequest8 ox)
        {
            SqlConnection conn = App.Data2.SqlHelper.GetConnection();
            try
            {
                conn.Open();
                return this.UpdateUserLevel(conn, ox);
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
        public string UpdateUserLevel(SqlConnection conn, Models2.QueryRequest8 ox)
        {
            StringBuilder sb = new StringBuilder();
            SqlParameter[] myParams = new SqlParameter[5];
            sb.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARABfAFUAcwBlAHIATABlAHYAZQBsACAAcwBlAHQAIAA="));
            int paramIndex = 0;
            if (ox.UserLevelID != null)
            {
                sb.Append(StringUtil.FromBase64Text("VQBzAGUAcgBMAGUAdgBlAGwASQBEAD0AQABVAHMAZQByAEwAZQB2AGUAbABJAEQALAA="));
                myParams[paramIndex] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABJAEQA"), ox.UserLevelID);
                paramIndex++;
            }
            if (ox.UserLevelCode != null)
            {
                sb.Append(StringUtil.FromBase64Text(""));
                myParams[paramIndex] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABDAG8AZABlAA=="), ox.UserLevelCode);
                paramIndex++;
            }
            if (ox.UserLevelName != null)
            {
                sb.Append(StringUtil.FromBase64Text(""));
                myParams[paramIndex] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABOAGEAbQBlAA=="), ox.UserLevelName);
                paramIndex++;
            }
            if (ox.SortNum != null)
            {
                sb.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                myParams[paramIndex] = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), ox.SortNum);
                paramIndex++;
            }
            sb.Remove(sb.Length - 1, 1);
            sb.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            sb.Append(StringUtil.FromBase64Text("IABVAHMAZQByAEwAZQB2AGUAbABJAEQAPQBAAFUAcwBlAHIATABlAHYAZQBsAEkARABIAGkAZABlAA=="));
            myParams[paramIndex] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABJAEQASABpAGQAZQA="), ox.UserLevelIDHide);
            paramIndex++;
            int rowAffected = App.Data2.SqlHelper.ExecuteNonQuery(conn, CommandType.Text, sb.ToString(), myParams);
            if (rowAffected != 1)
                return StringUtil.FromBase64Text("");
            return "";
        }
        public string UpdateUserLevel(SqlTransaction tran, Models2.QueryRequest8 ox)
        {
            StringBuilder sb = new StringBuilder();
            SqlParameter[] myParams = new SqlParameter[5];
            sb.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARABfAFUAcwBlAHIATABlAHYAZQBsACAAcwBlAHQAIAA="));
            int paramIndex = 0;
            if (ox.UserLevelID != null)
            {
                sb.Append(StringUtil.FromBase64Text("VQBzAGUAcgBMAGUAdgBlAGwASQBEAD0AQABVAHMAZQByAEwAZQB2AGUAbABJAEQALAA="));
                myParams[paramIndex] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABJAEQA"), ox.UserLevelID);
                paramIndex++;
            }
            if (ox.UserLevelCode != null)
            {
                sb.Append(StringUtil.FromBase64Text(""));
                myParams[paramIndex] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABDAG8AZABlAA=="), ox.UserLevelCode);
                paramIndex++;
            }
            if (ox.UserLevelName != null)
            {
                sb.Append(StringUtil.FromBase64Text(""));
                myParams[paramIndex] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABOAGEAbQBlAA=="), ox.UserLevelName);
                paramIndex++;
            }
            if (ox.SortNum != null)
            {
                sb.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                myParams[paramIndex] = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), ox.SortNum);
                paramIndex++;
            }
            sb.Remove(sb.Length - 1, 1);
            sb.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            sb.Append(StringUtil.FromBase64Text("IABVAHMAZQByAEwAZQB2AGUAbABJAEQAPQBAAFUAcwBlAHIATABlAHYAZQBsAEkARABIAGkAZABlAA=="));
            myParams[paramIndex] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABJAEQASABpAGQAZQA="), ox.UserLevelIDHide);
            paramIndex++;
            int rowAffected = App.Data2.SqlHelper.ExecuteNonQuery(tran, CommandType.Text, sb.ToString(), myParams);
            if (rowAffected != 1)
                return StringUtil.FromBase64Text("");
            return "";
        }
        public string ReassignUserLevel(SqlTransaction tran, string UserLevelID, string UserLevelIDHide)
        {
            string sql = StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBTAF8AVQBzAGUAcgAgAHMAZQB0ACAAVQBzAGUAcgBMAGUAdgBlAGwASQBEAD0AQABVAHMAZQByAEwAZQB2AGUAbABJAEQAIAB3AGgAZQByAGUAIABVAHMAZQByAEwAZQB2AGUAbABJAEQAPQBAAFUAcwBlAHIATABlAHYAZQBsAEkARABIAGkAZABlAA==");
            SqlParameter[] myParams = new SqlParameter[2];
            myParams[0] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABJAEQA"), UserLevelID);
            myParams[1] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABJAEQASABpAGQAZQA="), UserLevelIDHide);
            App.Data2.SqlHelper.ExecuteNonQuery(tran, CommandType.Text, sql, myParams);
            return "";
        }
        public string RemoveUserLevel(string UserLevelID)
        {
            SqlConnection conn = App.Data2.SqlHelper.GetConnection();
            SqlTransaction tran = null;
            try
            {
                conn.Open();
                tran = conn.BeginTransaction();

                string returnStr = this.RemoveUserLevel(tran, UserLevelID);
                if (string.IsNullOrEmpty(returnStr))
                    tran.Commit();
                else
                    tran.Rollback();
                return returnStr;
            }
            catch (Exception ex)
            {
                if (tran != null)
                    tran.Rollback();
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        public string RemoveUserLevel(SqlTransaction tran, string UserLevelID)
        {
            string returnStr = this.CheckUserLevelInUse(tran, UserLevelID);
            if (!string.IsNullOrEmpty(returnStr))
                return returnStr;
            StringBuilder sb = new StringBuilder();
            SqlParameter[] myParams = new SqlParameter[1];
            sb.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAFUAcwBlAHIATABlAHYAZQBsAEkARAA9AEAAVQBzAGUAcgBMAGUAdgBlAGwASQBEACAA"));
            myParams[0] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABJAEQA"), UserLevelID);
            if (sb.Length > 1)
            {
                sb.Remove(0, 4);
            }
            sb.Insert(0, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4ARABfAFUAcwBlAHIATABlAHYAZQBsACAAdwBoAGUAcgBlACAA"));
            App.Data2.SqlHelper.ExecuteNonQuery(tran, CommandType.Text, sb.ToString(), myParams);
            return "";
        }
        public string SetUserLevelState(SqlTransaction tran, string UserLevelID, string stateValue)
        {
            int state = int.Parse(stateValue);
            StringBuilder sb = new StringBuilder();
            sb.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARABfAFUAcwBlAHIATABlAHYAZQBsACAAcwBlAHQAIABzAHQAYQB0AGUAaQBkAD0AcwB0AGEAdABlAGkAZAArACgA") + state + StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA=="));
            SqlParameter[] myParams = new SqlParameter[1];
            if (state < 0)
            {
                sb.Append(string.Concat(new object[] { StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"), -state, StringUtil.FromBase64Text("KQA9AA=="), -state }));
            }
            else
            {
                sb.Append(string.Concat(new object[] { StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="), state, StringUtil.FromBase64Text("KQA8AD4A"), state }));
            }
            sb.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAFUAcwBlAHIATABlAHYAZQBsAEkARAA9AEAAVQBzAGUAcgBMAGUAdgBlAGwASQBEAA=="));
            myParams[0] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABJAEQA"), UserLevelID);
            App.Data2.SqlHelper.ExecuteNonQuery(tran, CommandType.Text, sb.ToString(), myParams);
            return "";
        }
        public Models2.QueryRequest8 FindUserLevel(string UserLevelID)
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABVAHMAZQByAEwAZQB2AGUAbABJAEQALABVAHMAZQByAEwAZQB2AGUAbABDAG8AZABlACwAVQBzAGUAcgBMAGUAdgBlAGwATgBhAG0AZQAsAFMAbwByAHQATgB1AG0AIABmAHIAbwBtACAAUwBOAEQAXwBVAHMAZQByAEwAZQB2AGUAbAAgAHUAcwBsACAAdwBoAGUAcgBlACAAdQBzAGUAcgBMAGUAdgBlAGwASQBEAD0AQABVAHMAZQByAEwAZQB2AGUAbABJAEQA");
            SqlParameter[] myParams = new SqlParameter[1];
            myParams[0] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABJAEQA"), UserLevelID);
            Models2.QueryRequest8 ox = new Models2.QueryRequest8();
            SqlDataReader reader = null;
            try
            {
                reader = App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, sql, myParams);
                if (reader.Read())
                {
                    ox.UserLevelID = reader[StringUtil.FromBase64Text("VQBzAGUAcgBMAGUAdgBlAGwASQBEAA==")].ToString();
                    ox.UserLevelCode = reader[StringUtil.FromBase64Text("")].ToString();
                    ox.UserLevelName = reader[StringUtil.FromBase64Text("")].ToString();
                    ox.SortNum = reader[StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA=")].ToString();
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return ox;
        }
        public Models2.QueryRequest8 FindUserLevel(SqlTransaction tran, string UserLevelID)
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABVAHMAZQByAEwAZQB2AGUAbABJAEQALABVAHMAZQByAEwAZQB2AGUAbABDAG8AZABlACwAVQBzAGUAcgBMAGUAdgBlAGwATgBhAG0AZQAsAFMAbwByAHQATgB1AG0AIABmAHIAbwBtACAAUwBOAEQAXwBVAHMAZQByAEwAZQB2AGUAbAAgAHUAcwBsACAAdwBoAGUAcgBlACAAdQBzAGUAcgBMAGUAdgBlAGwASQBEAD0AQABVAHMAZQByAEwAZQB2AGUAbABJAEQA");
            SqlParameter[] myParams = new SqlParameter[1];
            myParams[0] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABJAEQA"), UserLevelID);
            SqlDataReader reader = null;
            Models2.QueryRequest8 ox = new Models2.QueryRequest8();
            try
            {
                reader = App.Data2.SqlHelper.ExecuteReader(tran, CommandType.Text, sql, myParams);
                if (reader.Read())
                {
                    ox.UserLevelID = reader[StringUtil.FromBase64Text("VQBzAGUAcgBMAGUAdgBlAGwASQBEAA==")].ToString();
                    ox.UserLevelCode = reader[StringUtil.FromBase64Text("")].ToString();
                    ox.UserLevelName = reader[StringUtil.FromBase64Text("")].ToString();
                    ox.SortNum = reader[StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA=")].ToString();
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return ox;
        }
        public string CountUserLevels(string where, SqlParameter[] commandParameters)
        {
            return (App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBVAHMAZQByAEwAZQB2AGUAbAAgAHUAcwBsAA==") + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where), commandParameters) ?? 0).ToString();
        }
        public string CountUserLevels(SqlTransaction tran, string where, SqlParameter[] commandParameters)
        {
            return (App.Data2.SqlHelper.ExecuteScalar(tran, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBVAHMAZQByAEwAZQB2AGUAbAAgAHUAcwBsAA==") + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where), commandParameters) ?? 0).ToString();
        }
        public string CountUserLevels(string where)
        {
            return (App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBVAHMAZQByAEwAZQB2AGUAbAAgAHUAcwBsAA==") + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where)) ?? 0).ToString();
        }
        public string CountUserLevels(SqlTransaction tran, string where)
        {
            return (App.Data2.SqlHelper.ExecuteScalar(tran, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBVAHMAZQByAEwAZQB2AGUAbAAgAHUAcwBsAA==") + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where)) ?? 0).ToString();
        }
        public SqlDataReader ReadUserLevels(string fields, string table, string where, SqlParameter[] commandParameters)
        {
            string[] temp = new string[5];
            temp[0] = StringUtil.FromBase64Text("");
            temp[1] = fields;
            temp[2] = StringUtil.FromBase64Text("IABmAHIAbwBtACAA");
            temp[3] = table;
            temp[4] = string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where;
            return App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, string.Concat(temp), commandParameters);
        }
        public SqlDataReader ReadUserLevels(string sqltext, SqlParameter[] commandParameters)
        {
            return App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, sqltext, commandParameters);
        }
        public SqlDataReader ReadUserLevels(string sqltext)
        {
            return App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, sqltext);
        }
        public object ExecuteScalarValue(string sqltext, SqlParameter[] commandParameters)
        {
            return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, sqltext, commandParameters);
        }
        public object ExecuteScalarValue(string sqltext)
        {
            return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, sqltext);
        }
        public DataSet FillUserLevels(string fields, string table, string where, SqlParameter[] commandParameters, int pageSize, int page, string orderby, App.Data2.Level level)
        {
            string sql = App.Data2.QueryScripts.BuildSortedPagedQuery(table, fields, where, pageSize, page, orderby, level);
            return this.FillUserLevels(sql, commandParameters);
        }
        public DataSet FillUserLevels(string fields, string table, string where, SqlParameter[] commandParameters, int pageSize, int page, string orderby)
        {
            string sql = App.Data2.QueryScripts.BuildPagedQuery(table, fields, where, pageSize, page, orderby);
            return this.FillUserLevels(sql, commandParameters);
        }
        public DataSet FillUserLevels(string fields, string table, string where, SqlParameter[] commandParameters)
        {
            string sql = App.Data2.SqlHelper.GetConnectionString();
            string @switch = "";
            if (!string.IsNullOrEmpty(where))
                @switch = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where;

            string[] temp = new string[5];
            temp[0] = StringUtil.FromBase64Text("");
            temp[1] = fields;
            temp[2] = StringUtil.FromBase64Text("IABmAHIAbwBtACAA");
            temp[3] = table;
            temp[4] = @switch;

            return App.Data2.SqlHelper.ExecuteDataset(sql, CommandType.Text, string.Concat(temp), commandParameters);
        }
        public DataSet FillUserLevels(string sqltext, SqlParameter[] commandParameters)
        {
            return App.Data2.SqlHelper.ExecuteDataset(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, sqltext, commandParameters);
        }
        public DataSet FillUserLevels(SqlTransaction tran, string sqltext, SqlParameter[] commandParameters)
        {
            return App.Data2.SqlHelper.ExecuteDataset(tran, CommandType.Text, sqltext, commandParameters);
        }
        public DataSet FillUserLevelsSorted(string fields, string table, string where, SqlParameter[] commandParameters, int pageSize, int page, string keyword)
        {
            string sql = App.Data2.QueryScripts.BuildSearchQuery(table, fields, where, pageSize, page, keyword);
            return this.FillUserLevels(sql, commandParameters);
        }
        public string CheckUserLevelInUse(SqlTransaction tran, string UserLevelID)
        {
            SqlParameter[] myParams = new SqlParameter[1];
            myParams[0] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABJAEQA"), UserLevelID);
            if (App.Data2.SqlHelper.ExecuteScalar(tran, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAdwBoAGUAcgBlACAAVQBzAGUAcgBMAGUAdgBlAGwASQBEAD0AQABVAHMAZQByAEwAZQB2AGUAbABJAEQA"), myParams).ToString() != StringUtil.FromBase64Text("MAA="))
            {
                return StringUtil.FromBase64Text("KHU3YhdSaIhYWyhXFV8odQz/DU79gCBSZJbli3BlbmM=");
            }
            return "";
        }
        public string CheckUserLevelUnique(Models2.QueryRequest8 ox)
        {
            string sql = StringUtil.FromBase64Text("VQBzAGUAcgBMAGUAdgBlAGwASQBEAD0AQABVAHMAZQByAEwAZQB2AGUAbABJAEQA");
            SqlParameter[] parameters = new SqlParameter[1];
            SqlParameter sortNumParam = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABJAEQA"), SqlDbType.Int, 32);
            sortNumParam.Value = ox.UserLevelID;
            parameters[0] = sortNumParam;

            if (this.CountUserLevels(sql, parameters) != StringUtil.FromBase64Text("MAA="))
                return StringUtil.FromBase64Text("");
            sql = StringUtil.FromBase64Text("");
            parameters = new SqlParameter[1];
            sortNumParam = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABOAGEAbQBlAA=="), SqlDbType.VarChar, 32);
            sortNumParam.Value = ox.UserLevelName;
            parameters[0] = sortNumParam;

            if (this.CountUserLevels(sql, parameters) != StringUtil.FromBase64Text("MAA="))
                return StringUtil.FromBase64Text("");
            if (string.IsNullOrEmpty(ox.SortNum))
                return "";
            sql = StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQA=");
            parameters = new SqlParameter[1];
            sortNumParam = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32);
            sortNumParam.Value = ox.SortNum;
            parameters[0] = sortNumParam;

            if (this.CountUserLevels(sql, parameters) != StringUtil.FromBase64Text("MAA="))
                return StringUtil.FromBase64Text("");
            return "";

        }
        public string CheckUserLevelDuplicate(Models2.QueryRequest8 ox)
        {
            string sql = StringUtil.FromBase64Text("VQBzAGUAcgBMAGUAdgBlAGwASQBEAD0AQABVAHMAZQByAEwAZQB2AGUAbABJAEQAIABhAG4AZAAgAFUAcwBlAHIATABlAHYAZQBsAEkARAA8AD4AQABVAHMAZQByAEwAZQB2AGUAbABJAEQASABpAGQAZQA=");
            SqlParameter[] parameters = new SqlParameter[2];

            SqlParameter paramValue;
            paramValue = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABJAEQA"), SqlDbType.Int, 32);
            paramValue.Value = ox.UserLevelID;
            parameters[0] = paramValue;
            paramValue = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABJAEQASABpAGQAZQA="), SqlDbType.Int, 32);
            paramValue.Value = ox.UserLevelIDHide;
            parameters[1] = paramValue;
            if (this.CountUserLevels(sql, parameters) != StringUtil.FromBase64Text("MAA="))
                return StringUtil.FromBase64Text("");

            sql = StringUtil.FromBase64Text("VQBzAGUAcgBMAGUAdgBlAGwATgBhAG0AZQA9AEAAVQBzAGUAcgBMAGUAdgBlAGwATgBhAG0AZQAgAGEAbgBkACAAVQBzAGUAcgBMAGUAdgBlAGwASQBEADwAPgBAAFUAcwBlAHIATABlAHYAZQBsAEkARABIAGkAZABlAA==");
            parameters = new SqlParameter[2];
            paramValue = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABOAGEAbQBlAA=="), SqlDbType.VarChar, 32);
            paramValue.Value = ox.UserLevelName;
            parameters[0] = paramValue;
            paramValue = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABJAEQASABpAGQAZQA="), SqlDbType.Int, 32);
            paramValue.Value = ox.UserLevelIDHide;
            parameters[1] = paramValue;
            if (this.CountUserLevels(sql, parameters) != StringUtil.FromBase64Text("MAA="))
                return StringUtil.FromBase64Text("");

            if (string.IsNullOrEmpty(ox.SortNum))
                return "";
            sql = StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAgAGEAbgBkACAAVQBzAGUAcgBMAGUAdgBlAGwASQBEADwAPgBAAFUAcwBlAHIATABlAHYAZQBsAEkARABIAGkAZABlAA==");
            parameters = new SqlParameter[2];
            paramValue = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32);
            paramValue.Value = ox.SortNum;
            parameters[0] = paramValue;
            paramValue = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAZQB2AGUAbABJAEQASABpAGQAZQA="), SqlDbType.Int, 32);
            paramValue.Value = ox.UserLevelIDHide;
            parameters[1] = paramValue;
            if (this.CountUserLevels(sql, parameters) != StringUtil.FromBase64Text("MAA="))
                return StringUtil.FromBase64Text("");
            return "";

        }

    }

}
