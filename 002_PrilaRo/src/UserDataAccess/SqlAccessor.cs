using System;
using System.Text;

using System.Data;
using System.Data.SqlClient;

using App.Data2;
using Models2;

namespace UserDataAccess
{
    public class SqlAccessor
    {
        public string ExecuteScalarText(SqlTransaction tran)
        {
            string sqlCommand = StringUtil.FromBase64Text("");
            object returnValue;
            if (tran == null)
                returnValue = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sqlCommand);
            else
                returnValue = SqlHelper.ExecuteScalar(tran, CommandType.Text, sqlCommand);
            return returnValue.ToString();
        }

        /// <summary>
        /// 获取远程教学通知信息的下一个编号
        /// </summary>
        /// <param name="tran"></param>
        /// <returns></returns>
        public string GetNextIdText(SqlTransaction tran)
        {
            string sqlCommand = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUgBlAG0AbwB0AGUAVABlAGEAYwBoAEkAbgBmAG8AKQAsADAAKQArADEAIABmAHIAbwBtACAAUwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAgAHIAdABpAA==");
            object returnValue;
            if (tran == null)
                returnValue = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sqlCommand);
            else
                returnValue = SqlHelper.ExecuteScalar(tran, CommandType.Text, sqlCommand);
            return returnValue.ToString();
        }

        /// <summary>
        /// 保存远程教学通知信息
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="conn"></param>
        /// <param name="remoteTeachInfo"></param>
        /// <returns></returns>
        public string SaveInfo(SqlTransaction tran, SqlConnection conn, QueryRequest14 remoteTeachInfo)
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder prara = new StringBuilder();
            sb.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAoAA=="));
            prara.Append(StringUtil.FromBase64Text(""));
            SqlParameter[] prarams = new SqlParameter[5];
            int i = 0;
            if (!string.IsNullOrEmpty(remoteTeachInfo.ExamID))
            {
                sb.Append(StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAEkAbgBmAG8ALAA="));
                prara.Append(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAsAA=="));
                prarams[i] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwA="), remoteTeachInfo.ExamID);
                i++;
            }
            if (!string.IsNullOrEmpty(remoteTeachInfo.RemoteTeachingID))
            {
                sb.Append(StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAAsAA=="));
                prara.Append(StringUtil.FromBase64Text(""));
                prarams[i] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAA=="), remoteTeachInfo.RemoteTeachingID);
                i++;
            }
            if (!string.IsNullOrEmpty(remoteTeachInfo.InfoTitle))
            {
                sb.Append(StringUtil.FromBase64Text("SQBuAGYAbwBUAGkAdABsAGUALAA="));
                prara.Append(StringUtil.FromBase64Text("QABJAG4AZgBvAFQAaQB0AGwAZQAsAA=="));
                prarams[i] = new SqlParameter(StringUtil.FromBase64Text("QABJAG4AZgBvAFQAaQB0AGwAZQA="), remoteTeachInfo.InfoTitle);
                i++;
            }
            if (!string.IsNullOrEmpty(remoteTeachInfo.InfoType))
            {
                sb.Append(StringUtil.FromBase64Text(""));
                prara.Append(StringUtil.FromBase64Text("QABJAG4AZgBvAFQAeQBwAGUALAA="));
                prarams[i] = new SqlParameter(StringUtil.FromBase64Text(""), remoteTeachInfo.InfoType);
                i++;
            }
            if (!string.IsNullOrEmpty(remoteTeachInfo.InfoContent))
            {
                sb.Append(StringUtil.FromBase64Text("SQBuAGYAbwBDAG8AbgB0AGUAbgB0ACwA"));
                prara.Append(StringUtil.FromBase64Text("QABJAG4AZgBvAEMAbwBuAHQAZQBuAHQALAA="));
                prarams[i] = new SqlParameter(StringUtil.FromBase64Text("QABJAG4AZgBvAEMAbwBuAHQAZQBuAHQA"), remoteTeachInfo.InfoContent);
                i++;
            }
            sb.Remove(sb.Length - 1, 1);
            prara.Remove(prara.Length - 1, 1);
            sb.Append(StringUtil.FromBase64Text("KQA="));
            prara.Append(StringUtil.FromBase64Text("KQA="));

            string result;
            if (tran != null)
            {
                result = SqlHelper.ExecuteNonquery(tran, CommandType.Text, sb.ToString() + prara.ToString(), prarams).ToString();
            }
            else
            {
                if (conn == null)
                    result = SqlHelper.ExecuteNonquery(SqlHelper.GetConnectionString(), CommandType.Text, sb.ToString() + prara.ToString(), prarams).ToString();
                else
                    result = SqlHelper.ExecuteNonquery(conn, CommandType.Text, sb.ToString() + prara.ToString(), prarams).ToString();
            }

            if (PasswordHasher.IsNumberAtMost(result, 0))
                return StringUtil.FromBase64Text("");
            return result;
        }

        /// <summary>
        /// 编辑远程教学通知信息
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="conn"></param>
        /// <param name="remoteTeachInfo"></param>
        /// <returns></returns>
        public string UpdateInfo(SqlTransaction tran, SqlConnection conn, QueryRequest14 remoteTeachInfo)
        {
            StringBuilder sbBuilder = new StringBuilder();
            int prarnum = 6;
            SqlParameter[] prarams = new SqlParameter[prarnum];
            sbBuilder.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUABfAFIAZQBtAG8AdABlAFQAZQBhAGMAaABJAG4AZgBvACAAcwBlAHQAIAA="));
            int i = 0;
            if (remoteTeachInfo.ExamID != null)
            {
                sbBuilder.Append(StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAEkAbgBmAG8APQBAAFIAZQBtAG8AdABlAFQAZQBhAGMAaABJAG4AZgBvACwA"));
                prarams[i] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwA="), remoteTeachInfo.ExamID);
                i++;
            }
            if (remoteTeachInfo.RemoteTeachingID != null)
            {
                sbBuilder.Append(StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA9AEAAUgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAAsAA=="));
                prarams[i] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAA=="), remoteTeachInfo.RemoteTeachingID);
                i++;
            }
            if (remoteTeachInfo.InfoTitle != null)
            {
                sbBuilder.Append(StringUtil.FromBase64Text("SQBuAGYAbwBUAGkAdABsAGUAPQBAAEkAbgBmAG8AVABpAHQAbABlACwA"));
                prarams[i] = new SqlParameter(StringUtil.FromBase64Text("QABJAG4AZgBvAFQAaQB0AGwAZQA="), remoteTeachInfo.InfoTitle);
                i++;
            }
            if (remoteTeachInfo.InfoType != null)
            {
                sbBuilder.Append(StringUtil.FromBase64Text("SQBuAGYAbwBUAHkAcABlAD0AQABJAG4AZgBvAFQAeQBwAGUALAA="));
                prarams[i] = new SqlParameter(StringUtil.FromBase64Text(""), remoteTeachInfo.InfoType);
                i++;
            }
            if (remoteTeachInfo.InfoContent != null)
            {
                sbBuilder.Append(StringUtil.FromBase64Text("SQBuAGYAbwBDAG8AbgB0AGUAbgB0AD0AQABJAG4AZgBvAEMAbwBuAHQAZQBuAHQALAA="));
                prarams[i] = new SqlParameter(StringUtil.FromBase64Text("QABJAG4AZgBvAEMAbwBuAHQAZQBuAHQA"), remoteTeachInfo.InfoContent);
                i++;
            }
            sbBuilder.Remove(sbBuilder.Length - 1, 1);
            sbBuilder.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            sbBuilder.Append(StringUtil.FromBase64Text("IABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwA9AEAAUgBlAG0AbwB0AGUAVABlAGEAYwBoAEkAbgBmAG8ASABpAGQAZQA="));
            prarams[i] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwBIAGkAZABlAA=="), remoteTeachInfo.RemoteTeachInfoHide);
            i = i + 1;

            int result;
            if (tran != null)
            {
                result = SqlHelper.ExecuteNonquery(tran, CommandType.Text, sbBuilder.ToString(), prarams);
            }
            else
            {
                if (conn == null)
                    result = SqlHelper.ExecuteNonquery(SqlHelper.GetConnectionString(), CommandType.Text, sbBuilder.ToString(), prarams);
                else
                    result = SqlHelper.ExecuteNonquery(conn, CommandType.Text, sbBuilder.ToString(), prarams);
            }

            if (result != 1)
                return StringUtil.FromBase64Text("");
            return "";
        }

        public string CheckTransaction(SqlTransaction tran, string remoteTeachInfoID, string value)
        {
            if (tran == null)
                throw new ArgumentNullException(StringUtil.FromBase64Text(""));
            return "";
        }

        public string ExecuteInTransaction(string remoteTeachInfoID)
        {
            SqlConnection conn = SqlHelper.GetConnection();
            SqlTransaction tran = null;
            try
            {
                conn.Open();
                tran = conn.BeginTransaction();
                string result = DeleteRecord(tran, remoteTeachInfoID);
                if (!string.IsNullOrEmpty(result))
                    tran.Rollback();
                else
                    tran.Commit();
                return result;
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

        /// <summary>
        /// 删除远程教学通知信息
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="remoteTeachInfoID"></param>
        /// <returns></returns>
        public string DeleteRecord(SqlTransaction tran, string remoteTeachInfoID)
        {
            if (tran == null)
                throw new ArgumentNullException(StringUtil.FromBase64Text(""));

            string check = GetPlaceholder(tran, remoteTeachInfoID);
            if (!string.IsNullOrEmpty(check))
                return check;

            StringBuilder sb = new StringBuilder();
            SqlParameter[] prarams = new SqlParameter[1];
            sb.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAFIAZQBtAG8AdABlAFQAZQBhAGMAaABJAG4AZgBvAD0AQABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAgAA=="));
            prarams[0] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwA="), remoteTeachInfoID);
            if (sb.Length > 1)
                sb.Remove(0, 4);
            sb.Insert(0, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4AUABfAFIAZQBtAG8AdABlAFQAZQBhAGMAaABJAG4AZgBvACAAdwBoAGUAcgBlACAA"));
            SqlHelper.ExecuteNonquery(tran, CommandType.Text, sb.ToString(), prarams);
            return "";
        }

        /// <summary>
        /// 更新远程教学通知信息的状态
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="remoteTeachInfoID"></param>
        /// <param name="stateid"></param>
        /// <returns></returns>
        public string UpdateState(SqlTransaction tran, string remoteTeachInfoID, string stateid)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUABfAFIAZQBtAG8AdABlAFQAZQBhAGMAaABJAG4AZgBvACAAcwBlAHQAIABzAHQAYQB0AGUAaQBkAD0AcwB0AGEAdABlAGkAZAArACgA")
                + stateid + StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA=="));
            SqlParameter[] prarams = new SqlParameter[1];
            int state = int.Parse(stateid);
            if (!(state < 0))
            {
                sb.Append(string.Concat(StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="), state, StringUtil.FromBase64Text("KQA8AD4A"), state));
                sb.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAFIAZQBtAG8AdABlAFQAZQBhAGMAaABJAG4AZgBvAD0AQABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwA="));
                prarams[0] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwA="), remoteTeachInfoID);
            }
            else
            {
                sb.Append(string.Concat(StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"), -state, StringUtil.FromBase64Text("KQA9AA=="), -state));
                sb.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAFIAZQBtAG8AdABlAFQAZQBhAGMAaABJAG4AZgBvAD0AQABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwA="));
                prarams[0] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwA="), remoteTeachInfoID);
            }

            if (tran == null)
                SqlHelper.ExecuteNonquery(SqlHelper.GetConnectionString(), CommandType.Text, sb.ToString(), prarams);
            else
                SqlHelper.ExecuteNonquery(tran, CommandType.Text, sb.ToString(), prarams);
            return "";
        }

        /// <summary>
        /// 根据编号获取远程信息
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="remoteTeachInfoID"></param>
        /// <returns></returns>
        public Models.QueryRequest14 LoadInfo(SqlTransaction tran, string remoteTeachInfoID)
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAsAFIAZQBtAG8AdABlAFQAZQBhAGMAaABpAG4AZwBJAEQALABJAG4AZgBvAFQAaQB0AGwAZQAsAEkAbgBmAG8AVAB5AHAAZQAsAEkAbgBmAG8AQwBvAG4AdABlAG4AdAAgAGYAcgBvAG0AIABTAE4AUABfAFIAZQBtAG8AdABlAFQAZQBhAGMAaABJAG4AZgBvACAAcgB0AGkAIAB3AGgAZQByAGUAIAByAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwA9AEAAUgBlAG0AbwB0AGUAVABlAGEAYwBoAEkAbgBmAG8A");
            int prarnum = 1;
            SqlParameter[] prarams = new SqlParameter[prarnum];
            prarams[0] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwA="), remoteTeachInfoID);
            SqlDataReader sdr = null;
            Models.QueryRequest14 remoteTeachInfo = new Models.QueryRequest14();
            try
            {
                if (tran == null)
                    sdr = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, prarams);
                else
                    sdr = SqlHelper.ExecuteReader(tran, CommandType.Text, sql, prarams);

                if (sdr.Read())
                {
                    remoteTeachInfo.ExamID = sdr[StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAEkAbgBmAG8A")].ToString();
                    remoteTeachInfo.RemoteTeachingID = sdr[StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA=")].ToString();
                    remoteTeachInfo.InfoTitle = sdr[StringUtil.FromBase64Text("SQBuAGYAbwBUAGkAdABsAGUA")].ToString();
                    remoteTeachInfo.InfoType = sdr[StringUtil.FromBase64Text("SQBuAGYAbwBUAHkAcABlAA==")].ToString();
                    remoteTeachInfo.InfoContent = sdr[StringUtil.FromBase64Text("SQBuAGYAbwBDAG8AbgB0AGUAbgB0AA==")].ToString();
                }
            }
            finally
            {
                if (sdr != null)
                    sdr.Close();
            }
            return remoteTeachInfo;
        }

        public string CountRecords(SqlTransaction tran, string where, SqlParameter[] prarams)
        {
            if (tran == null)
                return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text,
                    StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAgAHIAdABpAA==")
                    + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where), prarams).ToString();
            return SqlHelper.ExecuteScalar(tran, CommandType.Text,
                StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAgAHIAdABpAA==")
                + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where), prarams).ToString();
        }

        public string CountRecords(SqlTransaction tran, string where)
        {
            if (tran == null)
                return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text,
                    StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAgAHIAdABpAA==")
                    + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where)).ToString();
            return SqlHelper.ExecuteScalar(tran, CommandType.Text,
                StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAgAHIAdABpAA==")
                + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where)).ToString();
        }

        public SqlDataReader QueryReaderWithFilter(SqlTransaction tran, string sqlSelect, string sqlFrom, string sqlWhere, SqlParameter[] prarams)
        {
            if (tran != null)
            {
                return SqlHelper.ExecuteReader(tran, CommandType.Text,
                    StringUtil.FromBase64Text("") + sqlSelect + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + sqlFrom
                    + (string.IsNullOrEmpty(sqlWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + sqlWhere), prarams);
            }
            else
            {
                return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text,
                    StringUtil.FromBase64Text("") + sqlSelect + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + sqlFrom
                    + (string.IsNullOrEmpty(sqlWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + sqlWhere), prarams);
            }
        }

        public SqlDataReader QueryReader(SqlTransaction tran, string sql, SqlParameter[] prarams)
        {
            if (tran == null)
            {
                return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, prarams);
            }
            else
            {
                return SqlHelper.ExecuteReader(tran, CommandType.Text, sql, prarams);
            }
        }

        public SqlDataReader QueryReader(SqlTransaction tran, string sql)
        {
            if (tran != null)
                return SqlHelper.ExecuteReader(tran, CommandType.Text, sql);
            else
                return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        public object ExecuteScalar(SqlTransaction tran, string sql, SqlParameter[] prarams)
        {
            if (tran == null)
            {
                return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql, prarams);
            }
            else
            {
                return SqlHelper.ExecuteScalar(tran, CommandType.Text, sql, prarams);
            }
        }

        public object ExecuteScalar(SqlTransaction tran, string sql)
        {
            if (tran == null)
            {
                return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
            }
            else
            {
                return SqlHelper.ExecuteScalar(tran, CommandType.Text, sql);
            }
        }

        public DataSet QueryDataSetPagedWithSort(SqlTransaction tran, string sqlSelect, string sqlFrom, string sqlWhere,
            SqlParameter[] prarams, int top, int pageIndex, string orderBy, Level level)
        {
            string sql = QueryScripts.BuildSortedPagedQuery(sqlFrom, sqlSelect, sqlWhere, top, pageIndex, orderBy, level);
            return QueryDataSet(tran, sql, prarams);
        }

        public DataSet QueryDataSetPaged(SqlTransaction tran, string sqlSelect, string sqlFrom, string sqlWhere,
            SqlParameter[] prarams, int top, int pageIndex, string orderBy)
        {
            string sql = QueryScripts.BuildPagedQuery(sqlFrom, sqlSelect, sqlWhere, top, pageIndex, orderBy);
            return QueryDataSet(tran, sql, prarams);
        }

        public DataSet QueryDataSet(SqlTransaction tran, string sqlSelect, string sqlFrom,
            string sqlWhere, SqlParameter[] prarams)
        {
            if (tran == null)
                return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text,
                    StringUtil.FromBase64Text("") + sqlSelect + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + sqlFrom +
                    (string.IsNullOrEmpty(sqlWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + sqlWhere), prarams);
            return SqlHelper.ExecuteDataset(tran, CommandType.Text,
                StringUtil.FromBase64Text("") + sqlSelect + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + sqlFrom +
                (string.IsNullOrEmpty(sqlWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + sqlWhere), prarams);
        }

        public DataSet QueryDataSet(SqlTransaction tran, string sql, SqlParameter[] prarams)
        {
            if (tran == null)
                return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, sql, prarams);
            return SqlHelper.ExecuteDataset(tran, CommandType.Text, sql, prarams);
        }

        public DataSet QueryDataSetWithOrder(SqlTransaction tran, string sqlSelect, string sqlFrom,
            string sqlWhere, SqlParameter[] prarams, string orderBy)
        {
            if (tran == null)
                return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text,
                    StringUtil.FromBase64Text("") + sqlSelect + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + sqlFrom +
                    (string.IsNullOrEmpty(sqlWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + sqlWhere) +
                    (string.IsNullOrEmpty(orderBy) ? "" : StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderBy), prarams);
            return SqlHelper.ExecuteDataset(tran, CommandType.Text,
                StringUtil.FromBase64Text("") + sqlSelect + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + sqlFrom +
                (string.IsNullOrEmpty(sqlWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + sqlWhere) +
                (string.IsNullOrEmpty(orderBy) ? "" : StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderBy), prarams);
        }

        public DataSet QueryDataSetWithOrder(SqlTransaction tran, string sql, SqlParameter[] prarams,
            string orderBy)
        {
            if (tran == null)
                return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text,
                    sql + (string.IsNullOrEmpty(orderBy) ? "" : StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderBy), prarams);

            return SqlHelper.ExecuteDataset(tran, CommandType.Text,
                sql + (string.IsNullOrEmpty(orderBy) ? "" : StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderBy), prarams);
        }

        public DataSet QueryDataSetPagedByText(SqlTransaction tran, string sqlSelect, string sqlFrom, string sqlWhere,
            SqlParameter[] prarams, int top, int pageIndex, string orderBy)
        {
            string sql = QueryScripts.BuildSearchQuery(sqlFrom, sqlSelect, sqlWhere, top, pageIndex, orderBy);
            return QueryDataSet(tran, sql, prarams);
        }

        public string GetPlaceholder(SqlTransaction tran, string remoteTeachInfoID)
        {
            return "";
        }

        public string ValidateInsertKey(SqlTransaction tran, QueryRequest14 remoteTeachInfo)
        {
            string where = StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAEkAbgBmAG8APQBAAFIAZQBtAG8AdABlAFQAZQBhAGMAaABJAG4AZgBvAA==");
            SqlParameter[] prarams = new SqlParameter[1];
            SqlParameter sp = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwA="), SqlDbType.BigInt);
            sp.Value = remoteTeachInfo.ExamID;
            prarams[0] = sp;
            if (CountRecords(tran, where, prarams) != StringUtil.FromBase64Text("MAA="))
                return StringUtil.FromBase64Text("");
            return "";
        }

        public string ValidateUpdateKey(SqlTransaction tran, QueryRequest14 remoteTeachInfo)
        {
            string where = StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAEkAbgBmAG8APQBAAFIAZQBtAG8AdABlAFQAZQBhAGMAaABJAG4AZgBvACAAYQBuAGQAIABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwA8AD4AQABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwBIAGkAZABlAA==");
            SqlParameter[] prarams = new SqlParameter[2];
            SqlParameter sp = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwA="), SqlDbType.BigInt);
            sp.Value = remoteTeachInfo.ExamID;
            prarams[0] = sp;
            sp = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwBIAGkAZABlAA=="), SqlDbType.BigInt);
            sp.Value = remoteTeachInfo.RemoteTeachInfoHide;
            prarams[1] = sp;
            if (CountRecords(tran, where, prarams) != StringUtil.FromBase64Text("MAA="))
                return StringUtil.FromBase64Text("");
            return "";
        }

        #region The names ExamMarking.DatabaseGateway3 calls these members by
        public string GetNewId(SqlTransaction tran) { return GetNextIdText(tran); }
        public string ValidateInsert(SqlTransaction tran, QueryRequest14 remoteTeachInfo) { return ValidateInsertKey(tran, remoteTeachInfo); }
        public string Insert(SqlTransaction tran, SqlConnection conn, QueryRequest14 remoteTeachInfo) { return SaveInfo(tran, conn, remoteTeachInfo); }
        public string ValidateUpdate(SqlTransaction tran, QueryRequest14 remoteTeachInfo) { return ValidateUpdateKey(tran, remoteTeachInfo); }
        public string Update(SqlTransaction tran, SqlConnection conn, QueryRequest14 remoteTeachInfo) { return UpdateInfo(tran, conn, remoteTeachInfo); }
        public string ChangeId(SqlTransaction tran, string remoteTeachInfoID, string value) { return CheckTransaction(tran, remoteTeachInfoID, value); }
        public string Delete(string remoteTeachInfoID) { return ExecuteInTransaction(remoteTeachInfoID); }
        public string ChangeState(SqlTransaction tran, string remoteTeachInfoID, string stateid) { return UpdateState(tran, remoteTeachInfoID, stateid); }
        public Models.QueryRequest14 Load(SqlTransaction tran, string remoteTeachInfoID) { return LoadInfo(tran, remoteTeachInfoID); }
        public DataSet QueryDataSet(SqlTransaction tran, string sqlSelect, string sqlFrom, string sqlWhere, SqlParameter[] prarams, int top, int pageIndex, string orderBy, Level level) { return QueryDataSetPagedWithSort(tran, sqlSelect, sqlFrom, sqlWhere, prarams, top, pageIndex, orderBy, level); }
        public DataSet QueryDataSet(SqlTransaction tran, string sqlSelect, string sqlFrom, string sqlWhere, SqlParameter[] prarams, string orderBy) { return QueryDataSetWithOrder(tran, sqlSelect, sqlFrom, sqlWhere, prarams, orderBy); }
        public DataSet QueryPage(SqlTransaction tran, string sqlSelect, string sqlFrom, string sqlWhere, SqlParameter[] prarams, int top, int pageIndex, string orderBy) { return QueryDataSetPagedByText(tran, sqlSelect, sqlFrom, sqlWhere, prarams, top, pageIndex, orderBy); }
        #endregion
    }
}
