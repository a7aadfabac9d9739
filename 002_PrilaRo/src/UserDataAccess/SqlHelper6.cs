using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using App.Data2;
using Models2;

namespace UserDataAccess
{
    public class SqlHelper6
    {
        #region SqlHelper6 创建方法
        public SqlHelper6()
        {
        }
        #endregion

        #region 取最大值
        /// <summary>
        /// 取下一个排序号
        /// </summary>
        public string NextSortNo()
        {
            string strSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4AUgBlAGwAXwBVAHMAZQByAE0AYQByAGsAaQBuAGcAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAIAByAHUAcQA=");
            object obj = SqlHelper.ExecuteScalar(SqlHelper.ConnectionString(), CommandType.Text, strSql);
            return obj.ToString();
        }

        /// <summary>
        /// 取下一个编号
        /// </summary>
        public string NextId()
        {
            string strSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgASQBEACkALAAwACkAKwAxACAAZgByAG8AbQAgAFMATgBSAGUAbABfAFUAcwBlAHIATQBhAHIAawBpAG4AZwBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQAgAHIAdQBxAA==");
            object obj = SqlHelper.ExecuteScalar(SqlHelper.ConnectionString(), CommandType.Text, strSql);
            return obj.ToString();
        }
        #endregion

        #region 添加
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public string SaveRelation(Request2 m)
        {
            SqlConnection conn = SqlHelper.CreateSqlConnection();
            try
            {
                conn.Open();
                return SaveRelation(conn, m);
            }
            catch (Exception myError)
            {
                return myError.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="m"></param>
        /// <returns>新记录编号</returns>
        public string SaveRelation(SqlConnection conn, Request2 m)
        {
            StringBuilder strB = new StringBuilder();
            StringBuilder strB2 = new StringBuilder();
            strB.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            strB.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACgA"));
            strB2.Append(" values ( ");
            SqlParameter[] parameter = new SqlParameter[3];
            int i = 0;
            if (!string.IsNullOrEmpty(m.QuestType))
            {
                strB.Append(StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwA"));
                strB2.Append(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQALAA="));
                parameter[i] = new SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQA"), m.QuestType);
                i++;
            }
            if (!string.IsNullOrEmpty(m.UserId))
            {
                strB.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
                strB2.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
                parameter[i] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), m.UserId);
                i++;
            }
            strB.Remove(strB.Length - 1, 1);
            strB2.Remove(strB2.Length - 1, 1);
            strB.Append(StringUtil.FromBase64Text("KQA="));
            strB2.Append(StringUtil.FromBase64Text("KQA="));
            strB2.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
            string strId = SqlHelper.ExecuteScalar(conn, CommandType.Text, strB.ToString() + strB2.ToString(), parameter).ToString();
            if (PasswordHasher.IsNumberAtMost(strId, 0))
            {
                return "";
            }
            return strId;
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="m"></param>
        /// <returns>新记录编号</returns>
        public string SaveRelation(SqlTransaction tr, Request2 m)
        {
            StringBuilder strB = new StringBuilder();
            StringBuilder strB2 = new StringBuilder();
            strB.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            strB.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACgA"));
            strB2.Append(" values ( ");
            SqlParameter[] parameter = new SqlParameter[3];
            int i = 0;
            if (!string.IsNullOrEmpty(m.QuestType))
            {
                strB.Append(StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwA"));
                strB2.Append(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQALAA="));
                parameter[i] = new SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQA"), m.QuestType);
                i++;
            }
            if (!string.IsNullOrEmpty(m.UserId))
            {
                strB.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
                strB2.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
                parameter[i] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), m.UserId);
                i++;
            }
            strB.Remove(strB.Length - 1, 1);
            strB2.Remove(strB2.Length - 1, 1);
            strB.Append(StringUtil.FromBase64Text("KQA="));
            strB2.Append(StringUtil.FromBase64Text("KQA="));
            strB2.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
            object obj = SqlHelper.ExecuteScalar(tr, CommandType.Text, strB.ToString() + strB2.ToString(), parameter);
            string strId = obj.ToString();
            if (PasswordHasher.IsNumberAtMost(strId, 0))
            {
                return "";
            }
            return strId;
        }
        #endregion

        #region 修改
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public string UpdateRelation(Request2 m)
        {
            SqlConnection conn = SqlHelper.CreateSqlConnection();
            try
            {
                conn.Open();
                return UpdateRelation(conn, m);
            }
            catch (Exception myError)
            {
                return myError.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="m"></param>
        /// <returns></returns>
        public string UpdateRelation(SqlConnection conn, Request2 m)
        {
            StringBuilder strB = new StringBuilder();
            SqlParameter[] parameter = new SqlParameter[4];
            strB.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAE0AYQByAGsAaQBuAGcAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAIABzAGUAdAAgAA=="));
            int j = 0;
            if (m.QuestType != null)
            {
                strB.Append(StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AQABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQALAA="));
                parameter[j] = new SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQA"), m.QuestType);
                j++;
            }
            if (m.UserId != null)
            {
                strB.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameter[j] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), m.UserId);
                j++;
            }
            strB.Remove(strB.Length - 1, 1);
            strB.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            strB.Append(StringUtil.FromBase64Text("IABJAEQAPQBAAEkARABIAGkAZABlAA=="));
            parameter[j] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQASABpAGQAZQA="), m.IDHide);
            int o;
            o = SqlHelper.ExecuteNonQuery(conn, CommandType.Text, strB.ToString(), parameter);
            if (o == 1)
            {
                return "";
            }
            else
                return "";
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="m"></param>
        /// <returns></returns>
        public string UpdateRelation(SqlTransaction tr, Request2 m)
        {
            StringBuilder strB = new StringBuilder();
            SqlParameter[] parameter = new SqlParameter[4];
            strB.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAE0AYQByAGsAaQBuAGcAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAIABzAGUAdAAgAA=="));
            int j = 0;
            if (m.QuestType != null)
            {
                strB.Append(StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AQABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQALAA="));
                parameter[j] = new SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQA"), m.QuestType);
                j++;
            }
            if (m.UserId != null)
            {
                strB.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameter[j] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), m.UserId);
                j++;
            }
            strB.Remove(strB.Length - 1, 1);
            strB.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            strB.Append(StringUtil.FromBase64Text("IABJAEQAPQBAAEkARABIAGkAZABlAA=="));
            parameter[j] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQASABpAGQAZQA="), m.IDHide);
            int o;
            o = SqlHelper.ExecuteNonQuery(tr, CommandType.Text, strB.ToString(), parameter);
            if (o == 1)
            {
                return "";
            }
            else
                return "";
        }
        #endregion

        #region 删除
        public string RemoveRelationStub(SqlTransaction tr, string id, string value)
        {
            return "";
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string DeleteRelation(string id)
        {
            SqlConnection conn = SqlHelper.CreateSqlConnection();
            SqlTransaction tr = null;
            try
            {
                conn.Open();
                tr = conn.BeginTransaction();
                string strResult = DeleteRelation(tr, id);
                if (string.IsNullOrEmpty(strResult))
                    tr.Commit();
                else
                    tr.Rollback();
                return strResult;
            }
            catch (Exception myError)
            {
                if (tr != null)
                    tr.Rollback();
                return myError.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public string DeleteRelation(SqlTransaction tr, string id)
        {
            string strResult = FindExistingId(tr, id);
            if (!string.IsNullOrEmpty(strResult))
                return strResult;
            StringBuilder strB = new StringBuilder();
            SqlParameter[] parameter = new SqlParameter[1];
            strB.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEkARAA9AEAASQBEACAA"));
            parameter[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);
            if (strB.Length > 1)
                strB.Remove(0, 4);
            strB.Insert(0, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAE0AYQByAGsAaQBuAGcAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAIAB3AGgAZQByAGUAIAA="));
            SqlHelper.ExecuteNonQuery(tr, CommandType.Text, strB.ToString(), parameter);
            return "";
        }
        #endregion

        #region 改变状态
        /// <summary>
        /// 按位调整状态值
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="id"></param>
        /// <param name="value">正数置位，负数清位</param>
        /// <returns></returns>
        public string AdjustStated(SqlTransaction tr, string id, string value)
        {
            StringBuilder strB = new StringBuilder();
            strB.Append(string.Concat(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAE0AYQByAGsAaQBuAGcAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA="), value, StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA==")));
            SqlParameter[] parameter = new SqlParameter[1];
            int n = int.Parse(value);
            if (n < 0)
            {
                strB.Append(string.Concat(new object[] { StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"), -n, StringUtil.FromBase64Text("KQA9AA=="), -n }));
                strB.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEkARAA9AEAASQBEAA=="));
                parameter[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);
            }
            else
            {
                strB.Append(string.Concat(new object[] { StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="), n, StringUtil.FromBase64Text("KQA8AD4A"), n }));
                strB.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEkARAA9AEAASQBEAA=="));
                parameter[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);
            }
            SqlHelper.ExecuteNonQuery(tr, CommandType.Text, strB.ToString(), parameter);
            return "";
        }
        #endregion

        #region 得到信息
        /// <summary>
        /// 得到信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Models.Request2 LoadRelation(string id)
        {
            string strSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABJAEQALABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQALABVAHMAZQByAEkARAAgAGYAcgBvAG0AIABTAE4AUgBlAGwAXwBVAHMAZQByAE0AYQByAGsAaQBuAGcAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAIAByAHUAcQAgAHcAaABlAHIAZQAgAGkARAA9AEAASQBEAA==");
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);
            Models.Request2 m = new Models.Request2();
            SqlDataReader rd = null;
            try
            {
                rd = SqlHelper.ExecuteReader(SqlHelper.ConnectionString(), CommandType.Text, strSql, parameter);
                if (rd.Read())
                {
                    m.ID = rd[StringUtil.FromBase64Text("SQBEAA==")].ToString();
                    m.QuestType = rd[StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA==")].ToString();
                    m.UserId = rd[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                }
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
            return m;
        }

        /// <summary>
        /// 得到信息
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public Request2 LoadRelation(SqlTransaction tr, string id)
        {
            string strSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABJAEQALABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQALABVAHMAZQByAEkARAAgAGYAcgBvAG0AIABTAE4AUgBlAGwAXwBVAHMAZQByAE0AYQByAGsAaQBuAGcAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAIAByAHUAcQAgAHcAaABlAHIAZQAgAGkARAA9AEAASQBEAA==");
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);
            SqlDataReader rd = null;
            Request2 m = new Request2();
            try
            {
                rd = SqlHelper.ExecuteReader(tr, CommandType.Text, strSql, parameter);
                if (rd.Read())
                {
                    m.ID = rd[StringUtil.FromBase64Text("SQBEAA==")].ToString();
                    m.QuestType = rd[StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA==")].ToString();
                    m.UserId = rd[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                }
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
            return m;
        }
        #endregion

        #region 记录数
        /// <summary>
        /// 记录数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public string CountRelations(string strWhere, SqlParameter[] parameters)
        {
            string strConn = SqlHelper.ConnectionString();
            string strSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA");
            string strCondition;
            if (string.IsNullOrEmpty(strWhere))
                strCondition = "";
            else
                strCondition = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere;
            return SqlHelper.ExecuteScalar(strConn, CommandType.Text, strSql + strCondition, parameters).ToString();
        }

        /// <summary>
        /// 记录数
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="strWhere"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public string CountRelations(SqlTransaction tr, string strWhere, SqlParameter[] parameters)
        {
            string strSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA");
            string strCondition;
            if (string.IsNullOrEmpty(strWhere))
                strCondition = "";
            else
                strCondition = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere;
            return SqlHelper.ExecuteScalar(tr, CommandType.Text, strSql + strCondition, parameters).ToString();
        }

        /// <summary>
        /// 记录数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public string CountRelations(string strWhere)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.ConnectionString(), CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA") + (string.IsNullOrEmpty(strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere)).ToString();
        }

        /// <summary>
        /// 记录数
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public string CountRelations(SqlTransaction tr, string strWhere)
        {
            return SqlHelper.ExecuteScalar(tr, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA") + (string.IsNullOrEmpty(strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere)).ToString();
        }
        #endregion

        #region 查询
        /// <summary>
        /// 查询，返回读取器
        /// </summary>
        /// <param name="strFields"></param>
        /// <param name="strTable"></param>
        /// <param name="strWhere"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public SqlDataReader QueryRelationReader(string strFields, string strTable, string strWhere, SqlParameter[] parameters)
        {
            string strConn = SqlHelper.ConnectionString();
            string[] by = new string[5];
            by[0] = "";
            by[1] = strFields;
            by[2] = StringUtil.FromBase64Text("IABmAHIAbwBtACAA");
            by[3] = strTable;
            if (string.IsNullOrEmpty(strWhere))
                by[4] = "";
            else
                by[4] = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere;
            return SqlHelper.ExecuteReader(strConn, CommandType.Text, string.Concat(by), parameters);
        }

        public SqlDataReader QueryRelationReader(string strSql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteReader(SqlHelper.ConnectionString(), CommandType.Text, strSql, parameters);
        }

        public SqlDataReader QueryRelationReader(string strSql)
        {
            return SqlHelper.ExecuteReader(SqlHelper.ConnectionString(), CommandType.Text, strSql);
        }

        public object ExecuteScalarQuery(string strSql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.ConnectionString(), CommandType.Text, strSql, parameters);
        }

        public object ExecuteScalarQuery(string strSql)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.ConnectionString(), CommandType.Text, strSql);
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        public DataSet QueryDataSet(string strFields, string strTable, string strWhere, SqlParameter[] parameters, int pageIndex, int pageSize, string strOrder, Level level)
        {
            string strSql = QueryScripts.BuildSortedPagedQuery(strTable, strFields, strWhere, pageIndex, pageSize, strOrder, level);
            return QueryDataSet(strSql, parameters);
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        public DataSet QueryDataSet(string strFields, string strTable, string strWhere, SqlParameter[] parameters, int pageIndex, int pageSize, string strOrder)
        {
            string strSql = QueryScripts.BuildPagedQuery(strTable, strFields, strWhere, pageIndex, pageSize, strOrder);
            return QueryDataSet(strSql, parameters);
        }

        /// <summary>
        /// 查询
        /// </summary>
        public DataSet QueryDataSet(string strFields, string strTable, string strWhere, SqlParameter[] parameters)
        {
            string strConn = SqlHelper.ConnectionString();
            string[] by = new string[5];
            by[0] = "";
            by[1] = strFields;
            by[2] = StringUtil.FromBase64Text("IABmAHIAbwBtACAA");
            by[3] = strTable;
            by[4] = string.IsNullOrEmpty(strWhere) ? "" : string.Concat(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="), strWhere);
            return SqlHelper.ExecuteDataset(strConn, CommandType.Text, string.Concat(by), parameters);
        }

        public DataSet QueryDataSet(string strSql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataset(SqlHelper.ConnectionString(), CommandType.Text, strSql, parameters);
        }

        public DataSet QueryDataSet(SqlTransaction tr, string strSql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataset(tr, CommandType.Text, strSql, parameters);
        }

        /// <summary>
        /// 分页检索
        /// </summary>
        public DataSet QueryDataSetPaged(string strFields, string strTable, string strWhere, SqlParameter[] parameters, int pageIndex, int pageSize, string strOrder)
        {
            string strSql = QueryScripts.BuildSearchQuery(strTable, strFields, strWhere, pageIndex, pageSize, strOrder);
            return QueryDataSet(strSql, parameters);
        }
        #endregion

        #region 校验
        public string FindExistingId(SqlTransaction tr, string id)
        {
            return "";
        }

        /// <summary>
        /// 检查编号是否重复
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public string CheckDuplicate(Request2 m)
        {
            string strWhere = StringUtil.FromBase64Text("SQBEAD0AQABJAEQA");
            SqlParameter[] parameter = new SqlParameter[1];
            SqlParameter p = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), SqlDbType.BigInt, 32);
            p.Value = m.ID;
            parameter[0] = p;
            if (CountRelations(strWhere, parameter) != StringUtil.FromBase64Text("MAA="))
            {
                return "";
            }
            return "";
        }

        /// <summary>
        /// 修改时检查编号是否与其他记录重复
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public string CheckDuplicateExceptSelf(Request2 m)
        {
            string strWhere = StringUtil.FromBase64Text("SQBEAD0AQABJAEQAIABhAG4AZAAgAEkARAA8AD4AQABJAEQASABpAGQAZQA=");
            SqlParameter[] parameter = new SqlParameter[2];
            SqlParameter p = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), SqlDbType.BigInt, 32);
            p.Value = m.ID;
            parameter[0] = p;
            p = new SqlParameter(StringUtil.FromBase64Text("QABJAEQASABpAGQAZQA="), SqlDbType.BigInt, 32);
            p.Value = m.IDHide;
            parameter[1] = p;
            if (CountRelations(strWhere, parameter) != StringUtil.FromBase64Text("MAA="))
            {
                return "";
            }
            return "";
        }
        #endregion

        #region The names ExamMarking.DataGateway7 calls these members by
        public string GetNewId() { return NextId(); }
        public string ValidateInsert(Request2 m) { return CheckDuplicate(m); }
        public string Insert(SqlConnection conn, Request2 m) { return SaveRelation(conn, m); }
        public string ValidateUpdate(Request2 m) { return CheckDuplicateExceptSelf(m); }
        public string Update(SqlTransaction tr, Request2 m) { return UpdateRelation(tr, m); }
        public string ChangeId(SqlTransaction tr, string id, string value) { return RemoveRelationStub(tr, id, value); }
        public string Delete(string id) { return DeleteRelation(id); }
        public Models.Request2 Load(string id) { return LoadRelation(id); }
        public string Count(string strWhere, SqlParameter[] parameters) { return CountRelations(strWhere, parameters); }
        public DataSet FetchDataSet(string strFields, string strTable, string strWhere, SqlParameter[] parameters, int pageIndex, int pageSize, string strOrder, Level level) { return QueryDataSet(strFields, strTable, strWhere, parameters, pageIndex, pageSize, strOrder, level); }
        public DataSet FetchDataSet(string strFields, string strTable, string strWhere, SqlParameter[] parameters) { return QueryDataSet(strFields, strTable, strWhere, parameters); }
        public DataSet FetchFiltered(string strFields, string strTable, string strWhere, SqlParameter[] parameters, int pageIndex, int pageSize, string strOrder) { return QueryDataSetPaged(strFields, strTable, strWhere, parameters, pageIndex, pageSize, strOrder); }
        #endregion
    }

}
