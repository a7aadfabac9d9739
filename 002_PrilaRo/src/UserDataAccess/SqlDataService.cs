using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Models2;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// 登录关系数据访问类
    /// </summary>
    public class SqlDataService
    {
        /// <summary>
        /// 执行查询，返回第一行第一列
        /// </summary>
        public string GetScalarValue()
        {
            string strSql = StringUtil.FromBase64Text("");
            object result = SqlHelper.ExecuteScalar(SqlHelper.ProviderString(), CommandType.Text, strSql);
            return result.ToString();
        }

        /// <summary>
        /// 执行查询，返回第一行第一列
        /// </summary>
        public string GetScalarValueDuplicate()
        {
            string strSql = StringUtil.FromBase64Text("");
            object result = SqlHelper.ExecuteScalar(SqlHelper.ProviderString(), CommandType.Text, strSql);
            return result.ToString();
        }

        /// <summary>
        /// 插入数据库用户登录表
        /// </summary>
        /// <param name="parUser">用户实体</param>
        public string SaveLoginInfo(LoginCriteria parUser)
        {
            SqlConnection trans = SqlHelper.GetConnection();
            try
            {
                trans.Open();
                return SaveLoginInfo(trans, parUser);
            }
            catch (System.Exception ex)
            {
                return StringUtil.FromBase64Text("") + ex.Message;
            }
            finally
            {
                trans.Close();
            }
        }

        /// <summary>
        /// 插入数据库用户登录表
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="parUser">用户实体</param>
        public string SaveLoginInfo(SqlConnection conn, LoginCriteria parUser)
        {
            return "";
        }

        /// <summary>
        /// 插入数据库用户登录表
        /// </summary>
        /// <param name="tran">数据库事务处理</param>
        /// <param name="parUser">用户实体</param>
        public string SaveLoginInfo(SqlTransaction tran, LoginCriteria parUser)
        {
            return "";
        }

        /// <summary>
        /// 修改数据库用户登录表
        /// </summary>
        /// <param name="parUser">用户实体</param>
        public string UpdateLoginInfo(LoginCriteria parUser)
        {
            SqlConnection conn = SqlHelper.GetConnection();
            try
            {
                conn.Open();
                return UpdateLoginInfo(conn, parUser);
            }
            catch (System.Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 修改数据库用户登录表
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="parUser">用户实体</param>
        public string UpdateLoginInfo(SqlConnection conn, LoginCriteria parUser)
        {
            StringBuilder strSql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[6];
            strSql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ATABfAFUAcwBlAHIATABvAGcAaQBuAEwAbwBnACAAcwBlAHQAIAA="));
            int i = 0;
            if (parUser.UserID != null)
            {
                strSql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameters[i] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), parUser.UserID);
                i++;
            }
            if (parUser.UnitCode != null)
            {
                strSql.Append(StringUtil.FromBase64Text("VQBuAGkAdABDAG8AZABlAD0AQABVAG4AaQB0AEMAbwBkAGUALAA="));
                parameters[i] = new SqlParameter(StringUtil.FromBase64Text("QABVAG4AaQB0AEMAbwBkAGUA"), parUser.UnitCode);
                i++;
            }
            if (parUser.LoginTime != null)
            {
                strSql.Append(StringUtil.FromBase64Text(""));
                parameters[i] = new SqlParameter(StringUtil.FromBase64Text("QABMAG8AZwBpAG4AVABpAG0AZQA="), parUser.LoginTime);
                i++;
            }
            if (parUser.LoginIP != null)
            {
                strSql.Append(StringUtil.FromBase64Text(""));
                parameters[i] = new SqlParameter(StringUtil.FromBase64Text("QABMAG8AZwBpAG4ASQBQAA=="), parUser.LoginIP);
                i++;
            }
            if (parUser.Memo != null)
            {
                strSql.Append(StringUtil.FromBase64Text("TQBlAG0AbwA9AEAATQBlAG0AbwAsAA=="));
                parameters[i] = new SqlParameter(StringUtil.FromBase64Text("QABNAGUAbQBvAA=="), parUser.Memo);
                i++;
            }
            strSql.Remove(strSql.Length - 1, 1);
            strSql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            strSql.Append(StringUtil.FromBase64Text("IABVAHMAZQByAEwAbwBnAGkAbgBJAEQAPQBAAFUAcwBlAHIATABvAGcAaQBuAEkARABIAGkAZABlAA=="));
            parameters[i] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAbwBnAGkAbgBJAEQASABpAGQAZQA="), parUser.UserLoginIDHide);

            int result = SqlHelper.ExecuteNonQuery(conn, CommandType.Text, strSql.ToString(), parameters);
            if (result == 1)
                return "";
            else
                return StringUtil.FromBase64Text("");
        }

        /// <summary>
        /// 修改数据库用户登录表
        /// </summary>
        /// <param name="tran">数据库事务处理</param>
        /// <param name="parUser">用户实体</param>
        public string UpdateLoginInfo(SqlTransaction tran, LoginCriteria parUser)
        {
            StringBuilder strSql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[6];
            strSql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ATABfAFUAcwBlAHIATABvAGcAaQBuAEwAbwBnACAAcwBlAHQAIAA="));
            int i = 0;
            if (parUser.UserID != null)
            {
                strSql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameters[i] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), parUser.UserID);
                i++;
            }
            if (parUser.UnitCode != null)
            {
                strSql.Append(StringUtil.FromBase64Text("VQBuAGkAdABDAG8AZABlAD0AQABVAG4AaQB0AEMAbwBkAGUALAA="));
                parameters[i] = new SqlParameter(StringUtil.FromBase64Text("QABVAG4AaQB0AEMAbwBkAGUA"), parUser.UnitCode);
                i++;
            }
            if (parUser.LoginTime != null)
            {
                strSql.Append(StringUtil.FromBase64Text(""));
                parameters[i] = new SqlParameter(StringUtil.FromBase64Text("QABMAG8AZwBpAG4AVABpAG0AZQA="), parUser.LoginTime);
                i++;
            }
            if (parUser.LoginIP != null)
            {
                strSql.Append(StringUtil.FromBase64Text(""));
                parameters[i] = new SqlParameter(StringUtil.FromBase64Text("QABMAG8AZwBpAG4ASQBQAA=="), parUser.LoginIP);
                i++;
            }
            if (parUser.Memo != null)
            {
                strSql.Append(StringUtil.FromBase64Text("TQBlAG0AbwA9AEAATQBlAG0AbwAsAA=="));
                parameters[i] = new SqlParameter(StringUtil.FromBase64Text("QABNAGUAbQBvAA=="), parUser.Memo);
                i++;
            }
            strSql.Remove(strSql.Length - 1, 1);
            strSql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            strSql.Append(StringUtil.FromBase64Text("IABVAHMAZQByAEwAbwBnAGkAbgBJAEQAPQBAAFUAcwBlAHIATABvAGcAaQBuAEkARABIAGkAZABlAA=="));
            parameters[i] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAbwBnAGkAbgBJAEQASABpAGQAZQA="), parUser.UserLoginIDHide);

            int result = SqlHelper.ExecuteNonQuery(tran, CommandType.Text, strSql.ToString(), parameters);
            if (result == 1)
                return "";
            else
                return StringUtil.FromBase64Text("");
        }

        public string RunInTransaction(SqlTransaction tran, string UserLoginID, string state)
        {
            return "";
        }

        /// <summary>
        /// 删除用户登录记录
        /// </summary>
        /// <returns>string</returns>
        public string Delete(string UserLoginid)
        {
            SqlConnection trans = SqlHelper.GetConnection();
            SqlTransaction tran = null;
            try
            {
                trans.Open();
                tran = trans.BeginTransaction();
                string strSql = Delete(tran, UserLoginid);
                if (string.IsNullOrEmpty(strSql))
                    tran.Commit();
                else
                    tran.Rollback();
                return strSql;
            }
            catch (System.Exception ex)
            {
                if (tran != null)
                    tran.Rollback();
                return ex.Message;
            }
            finally
            {
                trans.Close();
            }
        }

        /// <summary>
        /// 删除用户登录记录
        /// </summary>
        /// <param name="tran">数据库事务处理</param>
        /// <param name="UserLoginID">登录ID</param>
        /// <returns>string</returns>
        public string Delete(SqlTransaction tran, string UserLoginID)
        {
            string strSql = CheckBeforeDelete(tran, UserLoginID);
            if (!string.IsNullOrEmpty(strSql))
                return strSql;

            StringBuilder strSqlUserLog = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[1];

            strSqlUserLog.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAFUAcwBlAHIATABvAGcAaQBuAEkARAA9AEAAVQBzAGUAcgBMAG8AZwBpAG4ASQBEACAA"));
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAbwBnAGkAbgBJAEQA"), UserLoginID);
            while (strSqlUserLog.Length > 1)
            {
                strSqlUserLog.Remove(0, 4);
                break;
            }
            strSqlUserLog.Insert(0, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4ATABfAFUAcwBlAHIATABvAGcAaQBuAEwAbwBnACAAdwBoAGUAcgBlACAA"));

            SqlHelper.ExecuteNonQuery(tran, CommandType.Text, strSqlUserLog.ToString(), parameters);

            return "";
        }

        /// <summary>
        /// 更新状态
        /// </summary>
        /// <param name="tran">数据库事务处理</param>
        /// <param name="UserLoginID">登录ID</param>
        /// <param name="state">状态增量</param>
        /// <returns>string</returns>
        public string UpdateLoginState(SqlTransaction tran, string UserLoginID, string state)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ATABfAFUAcwBlAHIATABvAGcAaQBuAEwAbwBnACAAcwBlAHQAIABzAHQAYQB0AGUAaQBkAD0AcwB0AGEAdABlAGkAZAArACgA")
                      + state + StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA=="));

            SqlParameter[] parameters = new SqlParameter[1];
            int i = int.Parse(state);
            if (i < 0)
            {
                strSql.Append(StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA")).Append(-i).Append(StringUtil.FromBase64Text("KQA9AA==")).Append(-i);
            }
            else
            {
                strSql.Append(StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==")).Append(i).Append(StringUtil.FromBase64Text("KQA8AD4A")).Append(i);
            }
            strSql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAFUAcwBlAHIATABvAGcAaQBuAEkARAA9AEAAVQBzAGUAcgBMAG8AZwBpAG4ASQBEAA=="));
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAbwBnAGkAbgBJAEQA"), UserLoginID);

            SqlHelper.ExecuteNonQuery(tran, CommandType.Text, strSql.ToString(), parameters);
            return "";
        }

        /// <summary>
        /// 返回用户实体，根据userLoginid
        /// </summary>
        /// <param name="LoginID">登录ID</param>
        /// <returns>返回用户实体</returns>
        public LoginCriteria GetLoginInfo(string LoginID)
        {
            string strSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABVAHMAZQByAEwAbwBnAGkAbgBJAEQALABVAHMAZQByAEkARAAsAFUAbgBpAHQAQwBvAGQAZQAsAEwAbwBnAGkAbgBUAGkAbQBlACwATABvAGcAaQBuAEkAUAAsAE0AZQBtAG8AIABmAHIAbwBtACAAUwBOAEwAXwBVAHMAZQByAEwAbwBnAGkAbgBMAG8AZwAgAHUAbABsACAAdwBoAGUAcgBlACAAdQBzAGUAcgBMAG8AZwBpAG4ASQBEAD0AQABVAHMAZQByAEwAbwBnAGkAbgBJAEQA");

            SqlParameter[] parameters = new SqlParameter[] {
                        new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAbwBnAGkAbgBJAEQA"), LoginID ) };
            LoginCriteria m = new LoginCriteria();
            SqlDataReader dr = null;
            try
            {
                string cnx = SqlHelper.ProviderString();
                dr = SqlHelper.ExecuteReader(cnx, CommandType.Text, strSql, parameters);
                if (dr.Read())
                {
                    m.UserLoginID = dr[StringUtil.FromBase64Text("VQBzAGUAcgBMAG8AZwBpAG4ASQBEAA==")].ToString();
                    m.UserID = dr[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                    m.UnitCode = dr[StringUtil.FromBase64Text("VQBuAGkAdABDAG8AZABlAA==")].ToString();
                    string chTime = dr[StringUtil.FromBase64Text("")].ToString();
                    if (!string.IsNullOrEmpty(chTime))
                        m.LoginTime = DateTime.Parse(chTime).ToString(StringUtil.FromBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAA="));
                    m.LoginIP = dr[StringUtil.FromBase64Text("")].ToString();
                    m.Memo = dr[StringUtil.FromBase64Text("TQBlAG0AbwA=")].ToString();
                }
            }
            finally
            {
                if (dr != null) dr.Close();
            }
            return m;
        }

        /// <summary>
        /// 返回用户实体，根据userLoginid
        /// </summary>
        /// <param name="tran">数据库事务处理</param>
        /// <param name="LoginID">登录ID</param>
        /// <returns>返回用户实体</returns>
        public LoginCriteria GetLoginInfo(SqlTransaction tran, string LoginID)
        {
            string strSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABVAHMAZQByAEwAbwBnAGkAbgBJAEQALABVAHMAZQByAEkARAAsAFUAbgBpAHQAQwBvAGQAZQAsAEwAbwBnAGkAbgBUAGkAbQBlACwATABvAGcAaQBuAEkAUAAsAE0AZQBtAG8AIABmAHIAbwBtACAAUwBOAEwAXwBVAHMAZQByAEwAbwBnAGkAbgBMAG8AZwAgAHUAbABsACAAdwBoAGUAcgBlACAAdQBzAGUAcgBMAG8AZwBpAG4ASQBEAD0AQABVAHMAZQByAEwAbwBnAGkAbgBJAEQA");

            SqlParameter[] parameters = new SqlParameter[] {
                        new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEwAbwBnAGkAbgBJAEQA"), LoginID ) };
            SqlDataReader dr = null;
            LoginCriteria m = new LoginCriteria();
            try
            {
                dr = SqlHelper.ExecuteReader(tran, CommandType.Text, strSql, parameters);

                if (dr.Read())
                {
                    m.UserLoginID = dr[StringUtil.FromBase64Text("VQBzAGUAcgBMAG8AZwBpAG4ASQBEAA==")].ToString();
                    m.UserID = dr[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                    m.UnitCode = dr[StringUtil.FromBase64Text("VQBuAGkAdABDAG8AZABlAA==")].ToString();
                    object objTime = dr[StringUtil.FromBase64Text("")];
                    string chTime = objTime.ToString();
                    if (!string.IsNullOrEmpty(chTime))
                        m.LoginTime = DateTime.Parse(chTime).ToString(StringUtil.FromBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAA="));
                    m.LoginIP = dr[StringUtil.FromBase64Text("")].ToString();
                    m.Memo = dr[StringUtil.FromBase64Text("TQBlAG0AbwA=")].ToString();
                }
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
            return m;
        }

        /// <summary>
        /// 统计登录记录数
        /// </summary>
        /// <param name="whereSql">where条件(例如:state=1 不含where)</param>
        /// <param name="parameters">参数(可为空)</param>
        /// <returns>count(*)</returns>
        public string CountUserLogins(string whereSql, SqlParameter[] parameters)
        {
            string cnx = SqlHelper.ProviderString();
            string sqlTxt = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEwAXwBVAHMAZQByAEwAbwBnAGkAbgBMAG8AZwAgAHUAbABsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAHMAbgBzAF8AdQBzAGUAcgAgAHUAcwAgAG8AbgAgAHUAbABsAC4AdQBzAGUAcgBpAGQAPQB1AHMALgB1AHMAZQByAGkAZAAgAA==");
            string whereTxt = string.IsNullOrEmpty(whereSql) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereSql;
            return (SqlHelper.ExecuteScalar(cnx, CommandType.Text, sqlTxt + whereTxt, parameters) ?? 0).ToString();
        }

        /// <summary>
        /// 统计登录记录数
        /// </summary>
        /// <param name="tran">数据库事务处理</param>
        /// <param name="whereSql">where条件(不含where)</param>
        /// <param name="parameters">参数(可为空)</param>
        /// <returns>count(*)</returns>
        public string CountUserLogins(SqlTransaction tran, string whereSql, SqlParameter[] parameters)
        {
            string sqlTxt = StringUtil.FromBase64Text("");
            string whereTxt = string.IsNullOrEmpty(whereSql) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereSql;
            return SqlHelper.ExecuteScalar(tran, CommandType.Text, sqlTxt + whereTxt, parameters).ToString();
        }

        /// <summary>
        /// 统计登录记录数
        /// </summary>
        /// <param name="whereSql">where条件(不含where)</param>
        /// <returns>count(*)</returns>
        public string CountUserLogins(string whereSql)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.ProviderString(), CommandType.Text, StringUtil.FromBase64Text("") + (string.IsNullOrEmpty(whereSql) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereSql)).ToString();
        }

        /// <summary>
        /// 统计登录记录数
        /// </summary>
        /// <param name="tran">数据库事务处理</param>
        /// <param name="whereSql">where条件(不含where)</param>
        /// <returns>count(*)</returns>
        public string CountUserLogins(SqlTransaction tran, string whereSql)
        {
            string sqlTxt = StringUtil.FromBase64Text("");
            string whereTxt = string.IsNullOrEmpty(whereSql) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereSql;
            return SqlHelper.ExecuteScalar(tran, CommandType.Text, sqlTxt + whereTxt).ToString();
        }

        /// <summary>
        /// 获取DataReader
        /// </summary>    
        /// <param name="tblName">表名</param>
        /// <param name="colName">列名</param>
        /// <param name="whereSql">查询条件(不含Where)</param>
        /// <param name="parameters">参数</param>
        /// <returns>DataReader</returns>
        public SqlDataReader ReadLoginLogs(string tblName, string colName, string whereSql, SqlParameter[] parameters)
        {
            string ConnectionString = SqlHelper.ProviderString();
            string[] strArray = new string[]{StringUtil.FromBase64Text(""),tblName,StringUtil.FromBase64Text("IABmAHIAbwBtACAA"),colName,
            string.IsNullOrEmpty(whereSql)?"":StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=")+whereSql};
            return SqlHelper.ExecuteReader(ConnectionString,
                CommandType.Text,
                string.Concat(strArray), parameters);
        }

        /// <summary>
        /// 获取DataReader
        /// </summary>    
        /// <param name="SQL">查询语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>DataReader</returns>
        public SqlDataReader ReadLoginLogs(string SQL, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteReader(SqlHelper.ProviderString(), CommandType.Text, SQL, parameters);
        }

        /// <summary>
        /// 获取DataReader
        /// </summary>    
        /// <param name="SQL">查询语句</param>
        /// <returns>DataReader</returns>
        public SqlDataReader ReadLoginLogs(string SQL)
        {
            return SqlHelper.ExecuteReader(SqlHelper.ProviderString(), CommandType.Text, SQL);
        }

        /// <summary>
        /// 执行查询，返回第一行第一列
        /// </summary>
        /// <param name="SqlStr">查询语句</param>
        /// <param name="parameters">参数</param>
        public object QueryScalar(string SqlStr, SqlParameter[] parameters)
        {                  
            return SqlHelper.ExecuteScalar(SqlHelper.ProviderString(), CommandType.Text, SqlStr, parameters);
        }

        /// <summary>
        /// 执行查询，返回第一行第一列
        /// </summary>
        /// <param name="SqlStr">查询语句</param>
        public object QueryScalar(string SqlStr)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.ProviderString(), CommandType.Text, SqlStr);
        }

        /// <summary>
        /// 获取分页DataSet
        /// </summary>    
        /// <param name="tblName">表名</param>
        /// <param name="colName">列名</param>
        /// <param name="whereSql">查询条件(不含Where)</param>
        /// <param name="parameters">参数</param>
        ///<param name="pageNumber">页数</param>
        ///<param name="pageSize">每页数量</param>
        /// <param name="orderBy">排序(不含Order by)</param>
        /// <param name="sort">排序方式</param>
        /// <returns>DataSet</returns>
        public DataSet LoadLogDataSet(string tblName, string colName, string whereSql, SqlParameter[] parameters, int pageNumber, int pageSize, string orderBy, Level sort)
        {
            string getTxt = QueryScripts.BuildSortedPagedQuery(colName, tblName, whereSql, pageNumber, pageSize, orderBy, sort);
            return LoadLogDataSet(getTxt, parameters);
        }

        /// <summary>
        /// 获取分页DataSet
        /// </summary>    
        /// <param name="tblName">表名</param>
        /// <param name="colName">列名</param>
        /// <param name="whereSql">查询条件(不含Where)</param>
        /// <param name="parameters">参数</param>
        ///<param name="pageNumber">页数</param>
        ///<param name="pageSize">每页数量</param>
        /// <param name="orderBy">排序(不含Order by)</param>
        /// <returns>DataSet</returns>
        public DataSet LoadLogDataSet(string tblName, string colName, string whereSql, SqlParameter[] parameters, int pageNumber, int pageSize, string orderBy)
        {
            SqlParameter[] parametersNew = parameters;
            string getTxt = QueryScripts.BuildPagedQuery(colName, tblName, whereSql, pageNumber, pageSize, orderBy);
            return LoadLogDataSet(getTxt, parametersNew);   
        }

        /// <summary>
        /// 获取DataSet
        /// </summary>    
        /// <param name="tblName">表名</param>
        /// <param name="colName">列名</param>
        /// <param name="whereSql">查询条件(不含Where)</param>
        /// <param name="parameters">参数</param>
        /// <returns>DataSet</returns>
        public DataSet LoadLogDataSet(string tblName, string colName, string whereSql, SqlParameter[] parameters)
        {
            string ConnectionString = SqlHelper.ProviderString();
            string[] strArray = new string[]{StringUtil.FromBase64Text(""),tblName,StringUtil.FromBase64Text("IABmAHIAbwBtACAA"),colName,
            string.IsNullOrEmpty(whereSql)?"":StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=")+whereSql};
            return SqlHelper.ExecuteDataset(ConnectionString,
                CommandType.Text,
                string.Concat(strArray), parameters);
        }

        /// <summary>
        /// 获取DataSet
        /// </summary>    
        /// <param name="SQL">查询语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>DataSet</returns>
        public DataSet LoadLogDataSet(string SQL, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataset(SqlHelper.ProviderString(), CommandType.Text, SQL, parameters);
        }

        /// <summary>
        /// 获取DataSet
        /// </summary>    
        /// <param name="tran">数据库事务处理</param>
        /// <param name="SQL">查询语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>DataSet</returns>
        public DataSet LoadLogDataSet(SqlTransaction tran, string SQL, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataset(tran, CommandType.Text, SQL, parameters);
        }

        /// <summary>
        /// 获取分页DataSet
        /// </summary>    
        /// <param name="tblName">表名</param>
        /// <param name="colName">列名</param>
        /// <param name="whereSql">查询条件(不含Where)</param>
        /// <param name="parameters">参数</param>
        ///<param name="pageNumber">页数</param>
        ///<param name="pageSize">每页数量</param>
        /// <param name="orderBy">排序(不含Order by)</param>
        /// <returns>DataSet</returns>
        public DataSet LoadLogDataSetPaged(string tblName, string colName, string whereSql, SqlParameter[] parameters, int pageNumber, int pageSize, string orderBy)
        {
            SqlParameter[] parametersNew = parameters;
            string getTxt = QueryScripts.BuildSearchQuery(colName, tblName, whereSql, pageNumber, pageSize, orderBy);
            return LoadLogDataSet(getTxt, parametersNew);    
        }

        public string CheckBeforeDelete(SqlTransaction tran, string UserLoginID)
        {
            return "";
        }

        public string ValidateLoginInfo(LoginCriteria parUser)
        {
            return "";
        }

        public string FormatLoginInfo(LoginCriteria parUser)
        {
            return "";
        }
    }
}
