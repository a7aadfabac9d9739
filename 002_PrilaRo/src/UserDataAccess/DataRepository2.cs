using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using System.Text;

namespace UserDataAccess
{
    /// <summary>
    /// 用于操作[SNRel_UserInGroup]表
    /// 关联 SNRel_UserInGroup ，组ID对应用户ID
    /// </summary>
    public class DataRepository2
	{
		/// <summary>本类构造函数</summary>
		public DataRepository2() { }


        /// <summary>
        /// 获取下一个可能的序列
        /// </summary>
        /// <returns>序列号</returns>
        public string GetNextSortNumber()
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4AUgBlAGwAXwBVAHMAZQByAEkAbgBHAHIAbwB1AHAAIAByAHUAZwA=");
            object result = App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return result.ToString();
        }
        public string ExecuteBlankScalar() {
            string sql = StringUtil.FromBase64Text("");
            object result = App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return result.ToString();
        }
        /// <summary>
        /// SNRel_UserInGroup_INSERT
        /// </summary>
        /// <param name="userGroup"></param>
        /// <returns>返回操作结果</returns>
        public string AddUserToGroup(Models2.CommandRequest3 userGroup)
        {
            SqlConnection conn = App.Data2.SqlHelper.GetConnection();
            try
            {
                conn.Open();
                return AddUserToGroup(conn, userGroup);
            }
            catch (Exception ex) 
            {
                return StringUtil.FromBase64Text("")+ex.Message;
            }
            finally {
                conn.Close();
            }
        }

        /// <summary>
        /// SNRel_UserInGroup_INSERT
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="userGroup"></param>
        /// <returns>返回操作结果</returns>
        public string AddUserToGroup(SqlConnection connection, Models2.CommandRequest3 userGroup)
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder values = new StringBuilder();

            sql.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            sql.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ARwByAG8AdQBwACgA"));
            values.Append(StringUtil.FromBase64Text(""));
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[3];
            int index = 0;
            if (string.IsNullOrEmpty(userGroup.GroupID) == false)
            {
                sql.Append(StringUtil.FromBase64Text("RwByAG8AdQBwAEkARAAsAA==")); values.Append(StringUtil.FromBase64Text("QABHAHIAbwB1AHAASQBEACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABHAHIAbwB1AHAASQBEAA=="), userGroup.GroupID);
                index = index + 1;
            }
            if (string.IsNullOrEmpty(userGroup.UserID) == false)
            {
                sql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA=")); values.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userGroup.UserID);
                index = index + 1;
            }
            sql.Remove(sql.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            sql.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
            string result = App.Data2.SqlHelper.ExecuteScalar(connection, CommandType.Text, sql.ToString() + values.ToString(), parameters).ToString();
            if (App.Data2.PasswordHasher.IsNumberAtMost(result, 0))
                return StringUtil.FromBase64Text("");
            else
                return result;
        }


            
        /// <summary>
        /// SNRel_UserInGroup_INSERT
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="userGroup"></param>
        /// <returns>返回操作结果</returns>
        public string AddUserToGroup(SqlTransaction transaction, Models2.CommandRequest3 userGroup)
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder values = new StringBuilder();

            sql.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            sql.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ARwByAG8AdQBwACgA"));
            values.Append(StringUtil.FromBase64Text(""));
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[3];
            int index = 0;
            if (string.IsNullOrEmpty(userGroup.GroupID) == false)
            {
                sql.Append(StringUtil.FromBase64Text("RwByAG8AdQBwAEkARAAsAA==")); values.Append(StringUtil.FromBase64Text("QABHAHIAbwB1AHAASQBEACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABHAHIAbwB1AHAASQBEAA=="), userGroup.GroupID);
                index = index + 1;
            }
            if (string.IsNullOrEmpty(userGroup.UserID) == false)
            {
                sql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA=")); values.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userGroup.UserID);
                index = index + 1;
            }
            sql.Remove(sql.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            sql.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
            string result = App.Data2.SqlHelper.ExecuteScalar(transaction, CommandType.Text, sql.ToString() + values.ToString(), parameters).ToString();
            if (App.Data2.PasswordHasher.IsNumberAtMost(result, 0))
                return StringUtil.FromBase64Text("");
            else
                return result;
        }
           




        /// <summary>
        /// SNRel_UserInGroup_UPDATE
        /// </summary>
        /// <param name="userGroup"></param>
        /// <returns>返回操作结果</returns>
        public string UpdateUserGroup(Models2.CommandRequest3 userGroup)
        {
            System.Data.SqlClient.SqlConnection conn = App.Data2.SqlHelper.GetConnection();
            try
            {
                conn.Open();
                return UpdateUserGroup(conn, userGroup);
            }
            catch (Exception ex) {
                return ex.Message;
            }
            finally {
                conn.Close();
            }
        }

        /// <summary>
        /// SNRel_UserInGroup_UPDATE
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="userGroup"></param>
        /// <returns>返回操作结果</returns>
        public string UpdateUserGroup(SqlConnection connection, Models2.CommandRequest3 userGroup)
        {
            StringBuilder sql = new StringBuilder();
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[4];

            sql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAEkAbgBHAHIAbwB1AHAAIABzAGUAdAAgAA=="));
            int index = 0;
            if (null != userGroup.GroupID)
            {
                sql.Append(StringUtil.FromBase64Text("RwByAG8AdQBwAEkARAA9AEAARwByAG8AdQBwAEkARAAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABHAHIAbwB1AHAASQBEAA=="), userGroup.GroupID);
                index = index + 1;
            }
            if (null != userGroup.UserID)
            {
                sql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userGroup.UserID);
                index = index + 1;
            }
            sql.Remove(sql.Length - 1, 1);

            sql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=")); sql.Append(StringUtil.FromBase64Text("IABJAEQAPQBAAEkARABIAGkAZABlAA=="));
            parameters[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABJAEQASABpAGQAZQA="), userGroup.IDHide);
            index = index + 1;
            int rows = App.Data2.SqlHelper.ExecuteNonQuery(connection, CommandType.Text, sql.ToString(), parameters);
            if (rows != 1)
                return StringUtil.FromBase64Text("");
            else
                return "";
        }
            
        /// <summary>
        /// SNRel_UserInGroup_UPDATE
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="userGroup"></param>
        /// <returns>返回操作结果</returns>
        public string UpdateUserGroup(SqlTransaction transaction, Models2.CommandRequest3 userGroup)
        {
            StringBuilder sql = new StringBuilder();
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[4];

            sql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAEkAbgBHAHIAbwB1AHAAIABzAGUAdAAgAA=="));
            int index = 0;
            if (null != userGroup.GroupID)
            {
                sql.Append(StringUtil.FromBase64Text("RwByAG8AdQBwAEkARAA9AEAARwByAG8AdQBwAEkARAAsAA=="));
                parameters[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABHAHIAbwB1AHAASQBEAA=="), userGroup.GroupID);
                index = index + 1;
            }
            if (null != userGroup.UserID)
            {
                sql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameters[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userGroup.UserID);
                index = index + 1;
            }
            sql.Remove(sql.Length - 1, 1);
            sql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            sql.Append(StringUtil.FromBase64Text("IABJAEQAPQBAAEkARABIAGkAZABlAA=="));

            parameters[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABJAEQASABpAGQAZQA="), userGroup.IDHide);
            index = index + 1;
            int rows = App.Data2.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            if (rows != 1)
                return StringUtil.FromBase64Text("");
            else
                return "";
        }
            
        /// <summary>
        /// After a row's id changed: nothing else keeps it, so nothing follows.
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>返回操作结果</returns>
        public string UpdateGroupIdReferences(SqlTransaction transaction, string id, string value)
        {
            return "";
        }



        /// <summary>
        /// 删除一个用户组
        /// </summary>
        /// <param name="id">组Id</param>
        /// <returns>返回操作结果</returns>
        public string DeleteUserGroups(string id)
        {
            SqlConnection conn = App.Data2.SqlHelper.GetConnection();
            SqlTransaction transaction = null;
            try
            {
                conn.Open();
                transaction = conn.BeginTransaction();
                string result = DeleteUserGroups(transaction, id);
                if (string.IsNullOrEmpty(result))
                {
                    transaction.Commit();
                }
                else
                    transaction.Rollback();
                return result;
            }
            catch (Exception ex) {
                if (transaction != null)
                    transaction.Rollback();
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        public string DeleteUserGroups(SqlTransaction transaction,string id)
        {
            string result = CheckUserGroupBeforeDelete(transaction, id);
            if (!string.IsNullOrEmpty(result)) { return result; }
          
            StringBuilder sql = new StringBuilder();

            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
            sql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEkARAA9AEAASQBEACAA"));
            parameters[0] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);
            if (sql.Length > 1)
            {
                sql.Remove(0, 4);
            }
            sql.Insert(0, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAEkAbgBHAHIAbwB1AHAAIAB3AGgAZQByAGUAIAA="));
            int rows = 
                App.Data2.SqlHelper.ExecuteNonQuery(
                transaction, 
                CommandType.Text, 
                sql.ToString(),
                parameters);
           
            return "";
        }

        public string UpdateUserGroupState(SqlTransaction transaction, string id, string state)
        {
            StringBuilder sql = new StringBuilder();
            int stateValue = int.Parse(state);
            sql.Append(string.Concat(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAEkAbgBHAHIAbwB1AHAAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA="), stateValue, StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA==")));
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];

            if (stateValue >= 0)
            {
                sql.Append(string.Concat(StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="), stateValue, StringUtil.FromBase64Text("KQA8AD4A"), stateValue));
            }
            else {
                sql.Append(string.Concat(StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"), -stateValue, StringUtil.FromBase64Text("KQA9AA=="), -stateValue));
            }
            sql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEkARAA9AEAASQBEAA=="));
            parameters[0] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);
            int rows = App.Data2.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);

            return "";
        }


        /// <summary>
        /// 选择一个用户组
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Models2.CommandRequest3 GetUserGroup(string id)
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABJAEQALABHAHIAbwB1AHAASQBEACwAVQBzAGUAcgBJAEQAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ARwByAG8AdQBwACAAcgB1AGcAIAB3AGgAZQByAGUAIABpAEQAPQBAAEkARAA=");
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
            parameters[0] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);
            Models2.CommandRequest3 userGroup = new Models2.CommandRequest3();
            System.Data.SqlClient.SqlDataReader reader = null;
            try
            {
                reader =
                    App.Data2.SqlHelper.ExecuteReader(
                    App.Data2.SqlHelper.GetConnectionString(),
                    CommandType.Text,
                    sql,
                    parameters);
                if (reader.Read())
                {
                    userGroup.ID = reader[StringUtil.FromBase64Text("SQBEAA==")].ToString();
                    userGroup.GroupID = reader[StringUtil.FromBase64Text("")].ToString();
                    userGroup.UserID = reader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                }
            }
            finally
            {
                if (null != reader) reader.Close();
            }

            return userGroup;
        }

        /// <summary>
        /// 选择一个用户组
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Models2.CommandRequest3
            GetUserGroup(SqlTransaction transaction,string id)
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABJAEQALABHAHIAbwB1AHAASQBEACwAVQBzAGUAcgBJAEQAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ARwByAG8AdQBwACAAcgB1AGcAIAB3AGgAZQByAGUAIABpAEQAPQBAAEkARAA=");
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
            parameters[0] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);
            System.Data.SqlClient.SqlDataReader reader = null;
            Models2.CommandRequest3 userGroup = new Models2.CommandRequest3();
            try
            {
                reader =
                    App.Data2.SqlHelper.ExecuteReader(
                    transaction,
                    CommandType.Text,
                    sql,
                    parameters);
                if (reader.Read())
                {
                    userGroup.ID = reader[StringUtil.FromBase64Text("SQBEAA==")].ToString();
                    userGroup.GroupID = reader[StringUtil.FromBase64Text("")].ToString();
                    userGroup.UserID = reader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                }
            }
            finally
            {
                if (null != reader) reader.Close();
            }

            return userGroup;
        }



        #region 业务相关
        /// <summary>
        /// 返回一个整数
        /// </summary>
        /// <param name="where"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public string CountUserGroups(string where, System.Data.SqlClient.SqlParameter[] parameters)
        {
            return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("")+(string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where), parameters).ToString();
        }

        /// <summary>
        /// 返回一个整数
        /// </summary>
        /// <param name="where"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public string CountUserGroups(SqlTransaction transaction, string where, System.Data.SqlClient.SqlParameter[] parameters)
        {
            return App.Data2.SqlHelper.ExecuteScalar(transaction, CommandType.Text, StringUtil.FromBase64Text("") + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where), parameters).ToString();
        }

        /// <summary>
        /// 返回一个整数
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public string CountUserGroups(string where)
        {
            return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("") + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where)).ToString();
        }

        /// <summary>
        /// 返回一个整数
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public string CountUserGroups(SqlTransaction transaction, string where)
        {
            return App.Data2.SqlHelper.ExecuteScalar(transaction, CommandType.Text, StringUtil.FromBase64Text("") + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where)).ToString();
        }

        /// <summary>
        /// 返回SqlDataReader
        /// </summary>
        /// <param name="fields">需要返回列的列名</param>
        /// <param name="tableName">tablename(表名)</param>
        /// <param name="condition">条件(不含"where")</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        public System.Data.SqlClient.SqlDataReader GetUserGroupReader(string fields, string tableName, string condition, System.Data.SqlClient.SqlParameter[] parameters)
        {
            string connectionString = App.Data2.SqlHelper.GetConnectionString();
            return App.Data2.SqlHelper.ExecuteReader(connectionString, CommandType.Text, StringUtil.FromBase64Text("")+fields+StringUtil.FromBase64Text("IABmAHIAbwBtACAA")+tableName+(string.IsNullOrEmpty(condition) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + condition), parameters);
        }
        /// <summary>
        /// 返回SqlDataReader
        /// </summary>
        /// <param name="sql">完成的sql语句(含参数)</param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public System.Data.SqlClient.SqlDataReader GetUserGroupReader(string sql, System.Data.SqlClient.SqlParameter[] parameters)
        {
            string connectionString = App.Data2.SqlHelper.GetConnectionString();
            return App.Data2.SqlHelper.ExecuteReader(connectionString, CommandType.Text, sql, parameters);
        }
        /// <summary>
        /// 返回SqlDataReader
        /// </summary>
        /// <param name="sql">完成的sql语句(无参数)</param>
        /// <returns></returns>
        public System.Data.SqlClient.SqlDataReader GetUserGroupReader(string sql)
        {
            string connectionString = App.Data2.SqlHelper.GetConnectionString();
            return App.Data2.SqlHelper.ExecuteReader(connectionString, CommandType.Text, sql);
        }

        /// <summary>
        /// 返回一个单一对象
        /// </summary>
        /// <param name="sql">完成的sql语句(含参数)</param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public object GetScalarValue(string sql, System.Data.SqlClient.SqlParameter[] parameters)
        {
            string connectionString = App.Data2.SqlHelper.GetConnectionString();
            return App.Data2.SqlHelper.ExecuteScalar(connectionString, CommandType.Text, sql, parameters);
        }
        /// <summary>
        /// 返回一个单一对象
        /// </summary>
        /// <param name="sql">完成的sql语句(无参数)</param>
        /// <returns></returns>
        public object GetScalarValue(string sql)
        {
            string connectionString = App.Data2.SqlHelper.GetConnectionString();
            return App.Data2.SqlHelper.ExecuteScalar(connectionString, CommandType.Text, sql);
        }

        /// <summary>
        /// 根据各种参数返回一个Dataset
        /// </summary>
        /// <param name="fields">表字段集合,若为-,则所有列.若为'',则只对表进行查询(连接多个表里用-,)</param>
        /// <param name="tableName">表名</param>
        /// <param name="condition">条件</param>
        /// <param name="parameters">参数</param>
        /// <param name="startIndex">返回表集开始的顺序</param>
        /// <param name="count">返回表集的数目</param>
        /// <param name="name">新返回表的名称</param>
        /// <returns>数据集</returns>
        public System.Data.DataSet GetUserGroupDataSet(string fields, string tableName, string condition,
            System.Data.SqlClient.SqlParameter[] parameters, int startIndex, int count, string name, App.Data2.Level level) 
        {
            string sql = App.Data2.QueryScripts.BuildSortedPagedQuery(tableName, fields, condition, startIndex, count, name, level);
            return GetUserGroupDataSet(sql, parameters);
        }

        /// <summary>
        /// 根据各种参数返回一个Dataset
        /// </summary>
        /// <param name="fields">表字段集合,若为-,则所有列.若为'',则只对表进行查询(连接多个表里用-,)</param>
        /// <param name="tableName">表名</param>
        /// <param name="condition">条件</param>
        /// <param name="parameters">参数</param>
        /// <param name="startIndex">返回表集开始的顺序</param>
        /// <param name="count">返回表集的数目</param>
        /// <param name="name">新返回表的名称</param>
        /// <returns>数据集</returns>
        public System.Data.DataSet GetUserGroupDataSet(string fields, string tableName, string condition, System.Data.SqlClient.SqlParameter[] parameters, int startIndex, int count, string name)
        {
            string sql = App.Data2.QueryScripts.BuildPagedQuery(tableName, fields, condition, startIndex, count, name);
            return GetUserGroupDataSet(sql, parameters);
        }

        /// <summary>
        /// 根据各种参数返回一个Dataset
        /// </summary>
        /// <param name="fields">表字段集合,若为-,则所有列.若为'',则只对表进行查询(连接多个表里用-,)</param>
        /// <param name="tableName">表名</param>
        /// <param name="condition">条件</param>
        /// <param name="parameters">参数</param>
        /// <returns>数据集</returns>
        public System.Data.DataSet GetUserGroupDataSet(string fields, string tableName, string condition, System.Data.SqlClient.SqlParameter[] parameters)
        {
            string connectionString = App.Data2.SqlHelper.GetConnectionString();
            string [] parts = new string[5]{
                StringUtil.FromBase64Text("")
                ,fields 
                , StringUtil.FromBase64Text("IABmAHIAbwBtACAA")
                , tableName 
                ,(string.IsNullOrEmpty(condition)) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + condition 
            }
            ;
            return App.Data2.SqlHelper.ExecuteDataset(connectionString, CommandType.Text, string.Concat(parts), parameters);
        }
        /// <summary>
        /// 返回查询DataSet集
        /// </summary>
        /// <param name="sql">完成的sql语句(含参数)</param>
        /// <param name="parameters">参数</param>
        /// <returns>数据集</returns>
        public System.Data.DataSet GetUserGroupDataSet(string sql, System.Data.SqlClient.SqlParameter[] parameters)
        {
            string connectionString = App.Data2.SqlHelper.GetConnectionString();
            return App.Data2.SqlHelper.ExecuteDataset(connectionString, CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// 返回查询DataSet集
        /// </summary>
        /// <param name="sql">完成的sql语句(含参数)</param>
        /// <param name="parameters">参数</param>
        /// <returns>数据集</returns>
        public System.Data.DataSet GetUserGroupDataSet(System.Data.SqlClient.SqlTransaction transaction, string sql, System.Data.SqlClient.SqlParameter[] parameters)
        {
            return App.Data2.SqlHelper.ExecuteDataset(transaction, CommandType.Text, sql, parameters);
        }
        /// <summary>
        /// 根据各种参数返回一个Dataset集
        /// </summary>
        /// <param name="fields">表字段集合,若为-,则所有列.若为'',则只对表进行查询(连接多个表里用-,)</param>
        /// <param name="tableName">表名</param>
        /// <param name="condition">条件</param>
        /// <param name="parameters">参数</param>
        /// <param name="startIndex">返回表集开始的顺序</param>
        /// <param name="count">返回表集的数目</param>
        /// <param name="name">新返回表的名称</param>
        /// <returns></returns>
        public System.Data.DataSet GetPagedUserGroupData(string fields, string tableName, string condition, 
            System.Data.SqlClient.SqlParameter[] parameters, int startIndex, int count, string name)
        {
            string sql = App.Data2.QueryScripts.BuildSearchQuery(tableName, fields, condition, startIndex, count, name);
            return GetUserGroupDataSet(sql, parameters);
        }

        public string CheckUserGroupBeforeDelete(SqlTransaction transaction, string id)
        {
            return "";
        }

        public string ValidateUniqueId(Models2.CommandRequest3 userGroup)
        {
            string where = StringUtil.FromBase64Text("SQBEAD0AQABJAEQA");
            System.Data.SqlClient.SqlParameter[] sps = new System.Data.SqlClient.SqlParameter[1];
            string paramName = StringUtil.FromBase64Text("QABJAEQA");
            sps[0] = new System.Data.SqlClient.SqlParameter(paramName, System.Data.SqlDbType.BigInt, 32); sps[0].Value = userGroup.ID;
            if (CountUserGroups(where, sps) != StringUtil.FromBase64Text("MAA="))
            {
                return StringUtil.FromBase64Text("");
            }
            return "";
        }

        public string ValidateUserGroupLink(Models2.CommandRequest3 userGroup)
        {
            string where = StringUtil.FromBase64Text("SQBEAD0AQABJAEQAIABhAG4AZAAgAEkARAA8AD4AQABJAEQASABpAGQAZQA=");
            System.Data.SqlClient.SqlParameter[] sps = new System.Data.SqlClient.SqlParameter[2];
            sps[0] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), System.Data.SqlDbType.BigInt, 32); sps[0].Value = userGroup.ID; sps[1] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABJAEQASABpAGQAZQA="), System.Data.SqlDbType.BigInt, 32); sps[1].Value = userGroup.IDHide;
            if (CountUserGroups(where, sps) != StringUtil.FromBase64Text("MAA="))
            {
                return StringUtil.FromBase64Text("");
            }
            return "";
        }

        #endregion
        

	}
}
