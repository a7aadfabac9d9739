using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using App.Data2;
using Models2;


namespace UserDataAccess
{
    /// <summary>
    /// 中心表相关程序类
    /// </summary>
    public class SqlStore
    {
        #region 查询同步发布的Article信息
        /// <summary>
        /// 查询本机本地数据的Articl 同步发布的 最后一条记录UserID
        /// </summary>
        /// <returns></returns>
        public string GetScalarText()
        {
            string sql = "SELECT Top(1)UserID,ClassID FROM Article WHERE ISNULL(state,0)=1 AND (CASE WHEN ISNULL(CenterID,'') = '' THEN Id else CenterID END)='" + TempConfig.TARGET_CONFIG1.ArticleOID + "' AND ID<999999999 AND ( ClassID between '99998' and '99999') ORDER BY Createdate DESC ";

            object values = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return values.ToString();
        }
        /// <summary>
        /// 同查询同步发布的Article 最后一条记录Id
        /// </summary>
        /// <returns></returns>
        public string GetDefaultScalarText()
        {
            string sql = "SELECT Top(1)Id FROM Article WHERE ISNULL(state,0)=1 AND (CASE WHEN ISNULL(CenterID,'') = '' THEN Id else CenterID END)='" + TempConfig.TARGET_CONFIG1.ArticleOID + "' AND ID<999999999 AND ( ClassID between '99998' and '99999') ORDER BY Createdate DESC ";

            object values = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return values.ToString();
        }
        #endregion

        #region 插入文件夹用户关联记录
        public string SaveRecord(QueryRequest2 request)
        {
            SqlConnection conn = SqlHelper.GetConnection();
            try
            {
                conn.Open();
                return SaveRecord(conn, request);
            }
            catch (Exception ex)
            {
                return Currentconfig.ConnectDataStringERROR + ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// 插入文件夹用户关联记录
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="request"></param>
        /// <returns>新记录的ID</returns>
        public string SaveRecord(SqlConnection conn, QueryRequest2 request)
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder sqlValues = new StringBuilder();
            sql.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            sql.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABWAGkAZQB3AFUAcwBlAHIAKAA="));
            sqlValues.Append(" VALUES(");
            SqlParameter[] paras = new SqlParameter[3];
            int index = 0;

            if (!string.IsNullOrEmpty(request.UserId))
            {
                sql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
                sqlValues.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
                paras[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), request.UserId);
                index++;
            }
            if (!string.IsNullOrEmpty(request.FileBoxId))
            {
                sql.Append(StringUtil.FromBase64Text("RgBpAGwAZQBCAG8AeABJAEQALAA="));
                sqlValues.Append(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAAsAA=="));
                paras[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), request.FileBoxId);
                index++;
            }

            sql.Remove(sql.Length - 1, 1);//删除最后","一个字符串
            sqlValues.Remove(sqlValues.Length - 1, 1);
            sql.Append(StringUtil.FromBase64Text("KQA="));
            sqlValues.Append(StringUtil.FromBase64Text("KQA="));
            sqlValues.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

            string newId = SqlHelper.ExecuteScalar(conn, CommandType.Text, sql.ToString() + sqlValues.ToString(), paras).ToString();
            if (PasswordHasher.IsNumberAtMost(newId, 0))
            {
                return StringUtil.FromBase64Text("");
            }
            return newId;
        }
        public string SaveRecord(SqlTransaction trans, QueryRequest2 request)
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder sqlValues = new StringBuilder();
            sql.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            sql.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABWAGkAZQB3AFUAcwBlAHIAKAA="));
            sqlValues.Append(" VALUES(");
            SqlParameter[] paras = new SqlParameter[3];
            int index = 0;

            if (!string.IsNullOrEmpty(request.UserId))
            {
                sql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
                sqlValues.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
                paras[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), request.UserId);
                index++;
            }
            if (!string.IsNullOrEmpty(request.FileBoxId))
            {
                sql.Append(StringUtil.FromBase64Text("RgBpAGwAZQBCAG8AeABJAEQALAA="));
                sqlValues.Append(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAAsAA=="));
                paras[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), request.FileBoxId);
                index++;
            }

            sql.Remove(sql.Length - 1, 1);//删除最后","一个字符串
            sqlValues.Remove(sqlValues.Length - 1, 1);
            sql.Append(StringUtil.FromBase64Text("KQA="));
            sqlValues.Append(StringUtil.FromBase64Text("KQA="));
            sqlValues.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

            string newId = SqlHelper.ExecuteScalar(trans, CommandType.Text, sql.ToString() + sqlValues.ToString(), paras).ToString();
            if (PasswordHasher.IsNumberAtMost(newId, 0))
            {
                return StringUtil.FromBase64Text("");
            }
            return newId;
        }
        #endregion
        #region 修改文件夹用户关联记录
        /// <summary>
        /// 修改文件夹用户关联记录
        /// </summary>
        /// <returns></returns>
        public string UpdateRecord(QueryRequest2 request)
        {
            SqlConnection conn = SqlHelper.GetConnection();
            try
            {
                conn.Open();
                return UpdateRecord(conn, request);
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
        /// <summary>
        /// 修改文件夹用户关联记录
        /// </summary>
        /// <returns></returns>
        public string UpdateRecord(SqlConnection conn, QueryRequest2 request)
        {
            StringBuilder sql = new StringBuilder();
            SqlParameter[] param = new SqlParameter[4];

            sql.Append(" UPDATE SN_ReFileBox SET ");
            int index = 0;
            if (request.UserId != null)
            {
                sql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                param[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), request.UserId);
                index++;
            }
            if (request.FileBoxId != null)
            {
                sql.Append("CenterID=" + StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA=") + ",");
                param[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), request.FileBoxId);
                index++;
            }
            sql.Remove(sql.Length - 1, 1);//删除最后","一个字符串
            sql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            sql.Append(StringUtil.FromBase64Text("IABJAEQAPQBAAEkARABIAGkAZABlAA=="));
            param[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQASABpAGQAZQA="), request.IdHide);
            index++;

            int count = SqlHelper.ExecuteNonQuery(conn, CommandType.Text, sql.ToString(), param);

            bool iserror = (count != 1);
            if (iserror)
            {
                return ToolUIUtils.Res("ModifyFailed");
            }
            return "";
        }
        public string UpdateRecord(SqlTransaction trans, QueryRequest2 request)
        {
            StringBuilder sql = new StringBuilder();
            SqlParameter[] param = new SqlParameter[4];

            sql.Append(" UPDATE SN_ReFileBox SET ");
            int index = 0;
            if (request.UserId != null)
            {
                sql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                param[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), request.UserId);
                index++;
            }
            if (request.FileBoxId != null)
            {
                sql.Append("CenterID=" + StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA=") + ",");
                param[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), request.FileBoxId);
                index++;
            }
            sql.Remove(sql.Length - 1, 1);//删除最后","一个字符串
            sql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            sql.Append(StringUtil.FromBase64Text("IABJAEQAPQBAAEkARABIAGkAZABlAA=="));
            param[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQASABpAGQAZQA="), request.IdHide);
            index++;

            int count = SqlHelper.ExecuteNonQuery(trans, CommandType.Text, sql.ToString(), param);

            bool iserror = (count != 1);
            if (iserror)
            {
                return ToolUIUtils.Res("ModifyFailed");
            }
            return "";
        }

        public string ChangeId(SqlTransaction trans, string id, string linkId)
        {
            return "";
        }
        #endregion

        public string DeleteRecord(string id)
        {
            SqlConnection conn = SqlHelper.GetConnection();
            SqlTransaction myTrans = null;
            try
            {
                conn.Open();
                myTrans = conn.BeginTransaction();
                string retval = DeleteRecord(myTrans, id);
                if (string.IsNullOrEmpty(retval))
                {
                    myTrans.Commit();
                }
                else
                    myTrans.Rollback();
                return retval;
            }
            catch (Exception ex)
            {
                if (myTrans != null)
                    myTrans.Rollback();
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }
        public string DeleteRecord(SqlTransaction trans, string id)
        {
            SqlTransaction myTrans = trans;
            string retval = FindExistingId(myTrans, id);
            if (!string.IsNullOrEmpty(retval))
            {
                return retval;
            }

            StringBuilder sql = new StringBuilder();
            SqlParameter[] param = new SqlParameter[1];
            sql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEkARAA9AEAASQBEACAA"));
            param[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);
            if (sql.Length > 1)
            {
                sql.Remove(0, 4);
            }
            sql.Insert(0, " or Id=@Id" + " or Id=@Id");
            int count = SqlHelper.ExecuteNonQuery(trans, CommandType.Text, sql.ToString(), param);
            return "";
        }

        /// <summary>
        /// 更新记录状态
        /// </summary>
        /// <returns></returns>
        public string UpdateRecordState(SqlTransaction trans, string id, string state)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE SN_ReFileBox SET sum = '" + state + StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA=="));

            SqlParameter[] param = new SqlParameter[1];
            int stateValue = int.Parse(state);
            if (stateValue < 0)
            {
                sql.Append(string.Concat(new object[] {
                    StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"),
                    -stateValue,
                    StringUtil.FromBase64Text("KQA9AA=="),
                    -stateValue }));
            }
            else
            {
                sql.Append(string.Concat(new object[] {
                    StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="),
                    stateValue,
                    StringUtil.FromBase64Text("KQA8AD4A"),
                    stateValue }));
            }
            sql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEkARAA9AEAASQBEAA=="));
            param[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);

            int count = SqlHelper.ExecuteNonQuery(trans, CommandType.Text, sql.ToString(), param);
            return "";
        }


        #region 获得记录

        /// <summary>
        /// 根据ID获得记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public QueryRequest2 LoadRecord(string id)
        {
            string strSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABJAEQALABVAHMAZQByAEkARAAsAEYAaQBsAGUAQgBvAHgASQBEACAAZgByAG8AbQAgAFMATgBSAGUAbABfAEYAaQBsAGUAQgBvAHgAVgBpAGUAdwBVAHMAZQByACAAcgBmAHYAIAB3AGgAZQByAGUAIABpAEQAPQBAAEkARAA=");

            SqlParameter[] param ={
                                      new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id)
                                  };

            QueryRequest2 v = new QueryRequest2();
            SqlDataReader rdr = null;
            try
            {
                string connstring = SqlHelper.GetConnectionString();
                rdr = SqlHelper.ExecuteReader(connstring, CommandType.Text, strSql, param);
                if (rdr.Read())
                {
                    v.Id = rdr[StringUtil.FromBase64Text("SQBEAA==")].ToString();
                    v.UserId = rdr[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                    v.FileBoxId = rdr[StringUtil.FromBase64Text("RgBpAGwAZQBCAG8AeABJAEQA")].ToString();
                }
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Close();
                }
            }

            return v;

        }

        /// <summary>
        /// 根据ID获得记录
        /// </summary>
        /// <param name="trans"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public QueryRequest2 LoadRecord(SqlTransaction trans, string id)
        {
            string strSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABJAEQALABVAHMAZQByAEkARAAsAEYAaQBsAGUAQgBvAHgASQBEACAAZgByAG8AbQAgAFMATgBSAGUAbABfAEYAaQBsAGUAQgBvAHgAVgBpAGUAdwBVAHMAZQByACAAcgBmAHYAIAB3AGgAZQByAGUAIABpAEQAPQBAAEkARAA=");

            SqlParameter[] param ={
                                      new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id)
                                  };


            SqlDataReader rdr = null;
            QueryRequest2 v = new QueryRequest2();
            try
            {
                SqlTransaction curTrans = trans;
                rdr = SqlHelper.ExecuteReader(curTrans, CommandType.Text, strSql, param);
                if (rdr.Read())
                {
                    v.Id = rdr[StringUtil.FromBase64Text("SQBEAA==")].ToString();
                    v.UserId = rdr[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                    v.FileBoxId = rdr[StringUtil.FromBase64Text("RgBpAGwAZQBCAG8AeABJAEQA")].ToString();
                }
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Close();
                }
            }

            return v;

        }

        #endregion



        /// <summary>
        /// 根据条件查询记录数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public string CountRecords(string strWhere, SqlParameter[] parameters)
        {
            string connstring = SqlHelper.GetConnectionString();
            string countSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABWAGkAZQB3AFUAcwBlAHIAIAByAGYAdgA=");
            string cmdText;
            if (!string.IsNullOrEmpty(strWhere))
            {
                cmdText = countSql + StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere;
            }
            else
            {
                cmdText = countSql;
            }
            return SqlHelper.ExecuteScalar(connstring, CommandType.Text, cmdText, parameters).ToString();
        }

        /// <summary>
        /// 根据条件查询记录数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public string CountRecords(SqlTransaction trans, string strWhere, SqlParameter[] parameters)
        {
            SqlTransaction curTrans = trans;
            string cmdText;
            if (!string.IsNullOrEmpty(strWhere))
            {
                cmdText = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere;
            }
            else
            {
                cmdText = "";
            }
            return SqlHelper.ExecuteScalar(curTrans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABWAGkAZQB3AFUAcwBlAHIAIAByAGYAdgA=") + cmdText, parameters).ToString();
        }

        /// <summary>
        /// 根据条件查询记录数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public string CountRecords(string strWhere)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABWAGkAZQB3AFUAcwBlAHIAIAByAGYAdgA=") + (string.IsNullOrEmpty(strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere)).ToString();
        }

        /// <summary>
        /// 根据条件查询记录数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public string CountRecords(SqlTransaction trans, string strWhere)
        {
            return SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABWAGkAZQB3AFUAcwBlAHIAIAByAGYAdgA=") + (string.IsNullOrEmpty(strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere)).ToString();
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public SqlDataReader ReadRecords(string columns, string table, string strWhere, SqlParameter[] parameters)
        {
            string cs = SqlHelper.GetConnectionString();
            return SqlHelper.ExecuteReader(cs, CommandType.Text,
                "SELECT TOP " + columns +
                StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + table +
                (string.IsNullOrEmpty(strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere), parameters);

        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <returns></returns>
        public SqlDataReader ReadRecords(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <returns></returns>
        public SqlDataReader ReadRecords(string sql)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }



        #region 表中 数据统计

        /// <summary>
        /// 统计表中数据
        /// </summary>
        /// <returns></returns>
        public object ExecuteScalarQuery(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }
        /// <summary>
        /// 统计表中数据
        /// </summary>
        /// <returns></returns>
        public object ExecuteScalarQuery(string sql)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }
        #endregion

        #region 获得数据表中数据列表
        /// <summary>
        /// 获得数据表中分页数据列表
        /// </summary>
        /// <returns>返回数据集</returns>
        public DataSet FillDataSet(string columns, string table,
                                      string strWhere, SqlParameter[] parameters,
                                      int pageIndex, int pageSize, string orderBy,
                                      Level level)
        {
            string query = table;
            string ss = QueryScripts.BuildSortedPagedQuery(query, columns, strWhere, pageIndex, pageSize, orderBy, level);
            return FillDataSet(ss, parameters);
        }


        /// <summary>
        /// 获得数据表中分页数据列表
        /// </summary>
        /// <returns>返回数据集</returns>
        public DataSet FillDataSet(string columns, string table,
                                      string strWhere, SqlParameter[] parameters,
                                      int pageIndex, int pageSize, string orderBy)
        {
            string ss = QueryScripts.BuildPagedQuery(table, columns, strWhere, pageIndex, pageSize, orderBy);
            return FillDataSet(ss, parameters);
        }
        /// <summary>
        /// 获得数据表中不分页数据列表
        /// </summary>
        /// <returns>返回数据集</returns>
        public DataSet FillDataSet(string columns, string table,
                                              string strWhere, SqlParameter[] parameters)
        {
            string cs = SqlHelper.GetConnectionString();
            return SqlHelper.ExecuteDataset(cs, CommandType.Text,
                "SELECT TOP " + columns +
                StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + table +
                (string.IsNullOrEmpty(strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere), parameters);
        }




        /// <summary>
        /// 获得数据表中不分页数据列表
        /// </summary>
        /// <returns>返回数据集</returns>
        public DataSet FillDataSet(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }
        /// <summary>
        /// 获得数据表中不分页数据列表
        /// </summary>
        /// <returns>返回数据集</returns>
        public DataSet FillDataSet(SqlTransaction trans, string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataset(trans, CommandType.Text, sql, parameters);
        }
        #endregion

        #region 获得分页数据列表
        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        /// <returns></returns>
        public DataSet FillPagedDataSet(string columns, string table,
                                      string strWhere, SqlParameter[] parameters,
                                      int pageIndex, int pageSize, string orderBy)
        {
            string query = table;
            string ss = QueryScripts.BuildSearchQuery(query, columns, strWhere, pageIndex, pageSize, orderBy);
            return FillDataSet(ss, parameters);
        }




        #endregion


        public string FindExistingId(SqlTransaction trans, string id)
        {
            return "";
        }

        #region 检查记录
        /// <summary>
        /// 检查记录是否存在
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public string CheckRecordExists(QueryRequest2 request)
        {
            string t = StringUtil.FromBase64Text("SQBEAD0AQABJAEQA");
            SqlParameter[] prams = new SqlParameter[1];
            prams[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), SqlDbType.BigInt, 32);
            prams[0].Value = request.Id;
            if (CountRecords(t, prams) != StringUtil.FromBase64Text("MAA="))
            {
                return StringUtil.FromBase64Text("");
            }
            return "";
        }
        /// <summary>
        /// 检查是否有重复记录
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public string CheckDuplicateRecord(QueryRequest2 request)
        {
            string t = StringUtil.FromBase64Text("SQBEAD0AQABJAEQAIABhAG4AZAAgAEkARAA8AD4AQABJAEQASABpAGQAZQA=");
            SqlParameter[] prams = new SqlParameter[2];
            prams[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), SqlDbType.BigInt, 32);
            prams[0].Value = request.Id;

            prams[1] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQASABpAGQAZQA="), SqlDbType.BigInt, 32);
            prams[1].Value = request.IdHide;

            if (CountRecords(t, prams) != StringUtil.FromBase64Text("MAA="))
            {
                return ToolUIUtils.Res("CategoryCanNotUpdate");
            }
            return "";
        }
        #endregion
    }
}
