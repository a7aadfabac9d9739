using System;
using System.Collections.Generic;
using System.Text;
using Models2;
using App.Data2;
using System.Data.SqlClient;
using System.Data;

namespace UserDataAccess
{
    public class DataProvider
    {
        public DataProvider() { }

        public string GetNextSortNum()
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ARABfAEoAbwBiACAAagBiAA==");
            object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return result.ToString();
        }

        public string GetNextJobId()
        {
            string sql = StringUtil.FromBase64Text("");
            object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return result.ToString();
        }
        public string GetNextJobId(SqlTransaction transaction)
        {
            string sql = StringUtil.FromBase64Text("");
            object result = SqlHelper.ExecuteScalar(transaction, CommandType.Text, sql);
            return result.ToString();
        }

        #region 添加岗位
        public string InsertJob(JobQuery job)
        {
            SqlConnection connection = SqlHelper.GetConnection();

            try
            {
                connection.Open();
                return InsertJob(connection, job);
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

        public string InsertJob(SqlConnection connection, JobQuery job)
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            columns.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBKAG8AYgAoAA=="));
            values.Append(StringUtil.FromBase64Text(""));
            SqlParameter[] parameters = new SqlParameter[3];
            int index = 0;
            if (!string.IsNullOrEmpty(job.JobID))
            {
                columns.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABKAG8AYgBJAEQALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQA"), job.JobID);
                index++;
            }
            if (!string.IsNullOrEmpty(job.JobName))
            {
                columns.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBOAGEAbQBlAA=="), job.JobName);
                index++;
            }
            if (!string.IsNullOrEmpty(job.SortNum))
            {
                columns.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQAsAA=="));
                values.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), job.SortNum);
                index++;
            }
            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("KQA="));

            int rows = SqlHelper.ExecuteNonQuery(connection, CommandType.Text, columns.ToString() + values.ToString(), parameters);
            string result = rows.ToString();
            if (PasswordHasher.IsNumberAtMost(result, 0))
            {
                return StringUtil.FromBase64Text("");
            }
            return result;
        }

        public string InsertJob(SqlTransaction transaction, JobQuery job)
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            columns.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBKAG8AYgAoAA=="));
            values.Append(StringUtil.FromBase64Text(""));
            SqlParameter[] parameters = new SqlParameter[3];
            int index = 0;
            if (!String.IsNullOrEmpty(job.JobID))
            {
                columns.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABKAG8AYgBJAEQALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQA"), job.JobID);
                index++;
            }
            if (!String.IsNullOrEmpty(job.JobName))
            {
                columns.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBOAGEAbQBlAA=="), job.JobName);
                index++;
            }
            string sortNum = job.SortNum;
            if (!String.IsNullOrEmpty(sortNum))
            {
                columns.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQAsAA=="));
                values.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), job.SortNum);
                index++;
            }

            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("KQA="));

            int rows = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, columns.ToString() + values.ToString(), parameters);
            string result = rows.ToString();
            if (PasswordHasher.IsNumberAtMost(result, 0))
            {
                return StringUtil.FromBase64Text("");
            }
            return result;
        }
        #endregion
        #region 修改岗位
        public string UpdateJob(JobQuery job)
        {
            SqlConnection connection = SqlHelper.GetConnection();

            try
            {
                connection.Open();
                return UpdateJob(connection, job);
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

        public string UpdateJob(SqlConnection connection, JobQuery job)
        {
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[4];
            sql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARABfAEoAbwBiACAAcwBlAHQAIAA="));
            int index = 0;

            if (job.JobID != null)
            {
                sql.Append(StringUtil.FromBase64Text("SgBvAGIASQBEAD0AQABKAG8AYgBJAEQALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQA"), job.JobID);
                index++;
            }

            if (job.JobName != null)
            {
                sql.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBOAGEAbQBlAA=="), job.JobName);
                index++;
            }

            if (job.SortNum != null)
            {
                sql.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), job.SortNum);
                index++;
            }

            sql.Remove(sql.Length - 1, 1);
            sql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            sql.Append(StringUtil.FromBase64Text("IABKAG8AYgBJAEQAPQBAAEoAbwBiAEkARABIAGkAZABlAA=="));
            parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQASABpAGQAZQA="), job.JobIDHide);
            index++;

            int rows = SqlHelper.ExecuteNonQuery(connection, CommandType.Text, sql.ToString(), parameters);
            if (rows != 1)
            {
                return StringUtil.FromBase64Text("");
            }
            return "";
        }

        public string UpdateJob(SqlTransaction transaction, JobQuery job)
        {
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[4];
            sql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARABfAEoAbwBiACAAcwBlAHQAIAA="));
            int index = 0;

            if (job.JobID != null)
            {
                sql.Append(StringUtil.FromBase64Text("SgBvAGIASQBEAD0AQABKAG8AYgBJAEQALAA="));
                parameters[index++] = new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQA"), job.JobID);
            }

            if (job.JobName != null)
            {
                sql.Append(StringUtil.FromBase64Text(""));
                parameters[index++] = new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBOAGEAbQBlAA=="), job.JobName);
            }

            if (job.SortNum != null)
            {
                sql.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parameters[index++] = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), job.SortNum);
            }

            sql.Remove(sql.Length - 1, 1);
            sql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            sql.Append(StringUtil.FromBase64Text("IABKAG8AYgBJAEQAPQBAAEoAbwBiAEkARABIAGkAZABlAA=="));
            parameters[index++] = new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQASABpAGQAZQA="), job.JobIDHide);

            int rows = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            if (rows != 1)
            {
                return StringUtil.FromBase64Text("");
            }
            return "";
        }

        public string RelinkJob(SqlTransaction transaction, string jobId, string oldJobId)
        {
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBQAF8AVAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZAAgAHMAZQB0ACAASgBvAGIASQBEAD0AQABKAG8AYgBJAEQAIAB3AGgAZQByAGUAIABKAG8AYgBJAEQAPQBAAEoAbwBiAEkARABIAGkAZABlAA=="), new SqlParameter[2] { new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQA"), jobId), new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQASABpAGQAZQA="), oldJobId) });
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBSAGUAbABfAFUAcwBlAHIASQBuAEoAbwBiACAAcwBlAHQAIABKAG8AYgBJAEQAPQBAAEoAbwBiAEkARAAgAHcAaABlAHIAZQAgAEoAbwBiAEkARAA9AEAASgBvAGIASQBEAEgAaQBkAGUA"), new SqlParameter[2] { new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQA"), jobId), new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQASABpAGQAZQA="), oldJobId) });
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBSAGUAbABfAEoAbwBiAEoAbwBpAG4AUwB1AGIAagBlAGMAdAAgAHMAZQB0ACAASgBvAGIASQBEAD0AQABKAG8AYgBJAEQAIAB3AGgAZQByAGUAIABKAG8AYgBJAEQAPQBAAEoAbwBiAEkARABIAGkAZABlAA=="), new SqlParameter[2] { new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQA"), jobId), new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQASABpAGQAZQA="), oldJobId) });
            return "";
        }

        #endregion

        #region 删除岗位和用户与岗位关系

        public string DeleteJob(string jobId) //删除岗位和用户与岗位关系
        {
            SqlConnection connection = SqlHelper.GetConnection();
            SqlTransaction transaction = null;

            try
            {
                connection.Open();
                transaction = connection.BeginTransaction();
                string result = DeleteJob(transaction, jobId);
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

        public string DeleteJob(SqlTransaction transaction, string jobId) //删除岗位和用户与岗位关系
        {
            string result = ClearUserJobLinks(transaction, jobId);
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }

            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[1];
            sql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEoAbwBiAEkARAA9AEAASgBvAGIASQBEACAA"));
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQA"), jobId);

            if (sql.Length > 1)
            {
                sql.Remove(0, 4);
            }
            sql.Insert(0, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4ARABfAEoAbwBiACAAdwBoAGUAcgBlACAA"));

            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);

            return "";
        }


        #endregion

        public string ReplaceJobSubjects(string jobId, string subjectIds)
        {
            using (SqlConnection connection = SqlHelper.GetConnection())
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    string result = ReplaceJobSubjects(transaction, jobId, subjectIds, jobId);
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
                    transaction.Rollback();
                    return StringUtil.FromBase64Text("") + ex.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        public string DeleteJobSubjectLinks(SqlTransaction transaction, string jobId)
        {
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBKAG8AYgBKAG8AaQBuAFMAdQBiAGoAZQBjAHQAIAB3AGgAZQByAGUAIABKAG8AYgBJAEQAPQA=") + "@JobID", new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQA"), jobId) });
            return "";
        }

        public string ReplaceJobSubjects(SqlTransaction transaction, string jobId, string subjectIds, string oldJobId)
        {
            string result = DeleteJobSubjectLinks(transaction, oldJobId);
            if (!String.IsNullOrEmpty(result))
            {
                return result;
            }

            if (String.IsNullOrEmpty(subjectIds))
            {
                return "";
            }

            char[] separators = new char[1];
            separators[0] = ',';
            string[] subjects = subjectIds.Split(separators);
            string sql = StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACgASgBvAGIASQBEACwAUwB1AGIAagBlAGMAdABJAEQAKQB2AGEAbAB1AGUAcwAoAEAASgBvAGIASQBEACwAQABTAHUAYgBqAGUAYwB0AEkARAApAA==");
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQA"), jobId);
            parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABTAHUAYgBqAGUAYwB0AEkARAA="), jobId);

            for (int i = 0; i < subjects.Length; i++)
            {
                string subjectId = subjects[i];
                if (subjectId.Length != 0)
                {
                    parameters[1].Value = subjectId;
                    SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql, parameters);
                }
            }
            return "";
        }
        #region 修改Job状态
        /// <summary>
        /// 修改Job的状态
        /// </summary>
        public string AdjustJobState(SqlTransaction transaction, string jobId, string stateDelta)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARABfAEoAbwBiACAAcwBlAHQAIABzAHQAYQB0AGUAaQBkAD0AcwB0AGEAdABlAGkAZAArACgA") + stateDelta + StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA=="));
            SqlParameter[] parameters = new SqlParameter[1];
            int delta = int.Parse(stateDelta);
            if (delta < 0)
            {
                sql.Append(StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA") + (-delta) + StringUtil.FromBase64Text("KQA9AA==") + (-delta));
            }
            else
            {
                sql.Append(StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==") + delta + StringUtil.FromBase64Text("KQA8AD4A") + delta);
            }
            sql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEoAbwBiAEkARAA9AEAASgBvAGIASQBEAA=="));
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQA"), jobId);
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            return "";
        }

        #endregion
        /// <summary>
        /// 根据JobID获取Job信息
        /// </summary>
        public Models.JobQuery LoadJob(string jobId)
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABKAG8AYgBJAEQALABKAG8AYgBOAGEAbQBlACwAUwBvAHIAdABOAHUAbQAgAGYAcgBvAG0AIABTAE4ARABfAEoAbwBiACAAagBiACAAdwBoAGUAcgBlACAAagBvAGIASQBEAD0AQABKAG8AYgBJAEQA");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQA"), jobId) };
            Models.JobQuery job = new Models.JobQuery();
            SqlDataReader reader = null;
            try
            {
                reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
                if (reader.Read())
                {
                    job.JobID = reader[StringUtil.FromBase64Text("SgBvAGIASQBEAA==")].ToString();
                    job.JobName = reader[StringUtil.FromBase64Text("")].ToString();
                    job.SortNum = reader[StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA=")].ToString();
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return job;
        }

        #region 根据Job ID获取Job（事务）
        /// <summary>
        /// 获取Job
        /// </summary>
        public JobQuery LoadJob(SqlTransaction transaction, string jobId)
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABKAG8AYgBJAEQALABKAG8AYgBOAGEAbQBlACwAUwBvAHIAdABOAHUAbQAgAGYAcgBvAG0AIABTAE4ARABfAEoAbwBiACAAagBiACAAdwBoAGUAcgBlACAAagBvAGIASQBEAD0AQABKAG8AYgBJAEQA");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQA"), jobId) };

            SqlDataReader reader = null;
            JobQuery job = new JobQuery();
            try
            {
                reader = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
                if (reader.Read())
                {
                    job.JobID = reader[StringUtil.FromBase64Text("SgBvAGIASQBEAA==")].ToString();
                    job.JobName = reader[StringUtil.FromBase64Text("")].ToString();
                    job.SortNum = reader[StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA=")].ToString();
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return job;
        }
        #endregion

        #region 获取job数量
        public string CountJobs(string whereClause, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("") + (string.IsNullOrEmpty(whereClause) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereClause), parameters).ToString();
        }
        public string CountJobs(SqlTransaction transaction, string whereClause, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteScalar(transaction, CommandType.Text, StringUtil.FromBase64Text("") + (string.IsNullOrEmpty(whereClause) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereClause), parameters).ToString();
        }

        public string CountJobs(string whereClause)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("") + (string.IsNullOrEmpty(whereClause) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereClause)).ToString();
        }
        public string CountJobs(SqlTransaction transaction, string whereClause)
        {
            return SqlHelper.ExecuteScalar(transaction, CommandType.Text, StringUtil.FromBase64Text("") + (string.IsNullOrEmpty(whereClause) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereClause)).ToString();
        }
        #endregion

        #region 获取Job列表数据
        public SqlDataReader ReadJobs(string fields, string tables, string whereClause, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("") +
                 fields + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tables + (string.IsNullOrEmpty(whereClause) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereClause), parameters);
        }
        public SqlDataReader ReadJobs(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }
        public SqlDataReader ReadJobs(string sql)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }
        #endregion

        public Object QueryScalar(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }
        public Object QueryScalar(string sql)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        #region 获取DataSet数据集（共4种重载）
        public DataSet FillDataSet(string fields, string tables, string whereClause, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, App.Data2.Level level)
        {
            string sql = App.Data2.QueryScripts.BuildSortedPagedQuery(tables, fields, whereClause, pageIndex, pageSize, orderBy, level);
            return FillDataSet(sql, parameters);
        }
        public DataSet FillDataSet(string fields, string tables, string whereClause, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            string sql = App.Data2.QueryScripts.BuildPagedQuery(tables, fields, whereClause, pageIndex, pageSize, orderBy);
            return FillDataSet(sql, parameters);
        }

        public DataSet FillDataSet(string fields, string tables, string whereClause, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text,
                StringUtil.FromBase64Text("") + fields + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tables + (string.IsNullOrEmpty(whereClause) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereClause), parameters);
        }
        public DataSet FillDataSet(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }
        #endregion

        public DataSet FillDataSet(SqlTransaction transaction, string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataset(transaction, CommandType.Text, sql, parameters);
        }

        #region 获取DataSet分页数据集（自定义表关联语句）
        public DataSet FillPagedDataSet(string fields, string tables, string whereClause, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {

            string sql = App.Data2.QueryScripts.BuildSearchQuery(tables, fields, whereClause, pageIndex, pageSize, orderBy);

            return FillDataSet(sql, parameters);
        }
        #endregion

        public string GetSubjectNames(string jobId)
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABTAHUAYgBqAGUAYwB0AEkARAAgAGYAcgBvAG0AIABTAE4AUgBlAGwAXwBKAG8AYgBKAG8AaQBuAFMAdQBiAGoAZQBjAHQAIABzAGcAIAB3AGgAZQByAGUAIABKAG8AYgBJAEQAPQBAAEoAbwBiAEkARAA=");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQA"), jobId) };
            SqlDataReader reader = null;
            try
            {
                reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
                StringBuilder result = new StringBuilder();
                bool first = true;
                while (reader.Read())
                {
                    if (first)
                    {
                        result.Append(reader[StringUtil.FromBase64Text("UwB1AGIAagBlAGMAdABJAEQA")].ToString());
                        first = false;
                    }
                    else
                    {
                        result.Append(StringUtil.FromBase64Text("LAA=") + reader[StringUtil.FromBase64Text("UwB1AGIAagBlAGMAdABJAEQA")].ToString());
                    }
                }

                return result.ToString();
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        public string ClearUserJobLinks(SqlTransaction transaction, string jobId)
        {
            if (SqlHelper.ExecuteScalar(transaction, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAHkAcABlAGQAUwB0AGEAbgBkAGEAcgBkACAAdABzACAAdwBoAGUAcgBlACAASgBvAGIASQBEAD0AQABKAG8AYgBJAEQA"), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQA"), jobId) }).ToString() != StringUtil.FromBase64Text("MAA="))
            {
                return StringUtil.FromBase64Text("");
            }
            if (SqlHelper.ExecuteScalar(transaction, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACAAcgBmAHMAIAB3AGgAZQByAGUAIABKAG8AYgBJAEQAPQBAAEoAbwBiAEkARAA="), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQA"), jobId) }).ToString() != StringUtil.FromBase64Text("MAA="))
            {
                return StringUtil.FromBase64Text("");
            }
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAEkAbgBKAG8AYgAgAHcAaABlAHIAZQAgAEoAbwBiAEkARAA9AEAASgBvAGIASQBEAA=="), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQA"), jobId) });
            return "";
        }

        public string ValidateJob(JobQuery job)
        {
            if (CountJobs(StringUtil.FromBase64Text("SgBvAGIASQBEAD0AQABKAG8AYgBJAEQA"), new SqlParameter[] {
                new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQA"), System.Data.SqlDbType.Int, 32) { Value = job.JobID } }) != StringUtil.FromBase64Text("MAA="))
            {
                return StringUtil.FromBase64Text("");
            }

            if (CountJobs(StringUtil.FromBase64Text(""), new SqlParameter[] {
                new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBOAGEAbQBlAA=="), System.Data.SqlDbType.VarChar, 32) { Value = job.JobName } }) != StringUtil.FromBase64Text("MAA="))
            {
                return StringUtil.FromBase64Text("");
            }

            if (String.IsNullOrEmpty(job.SortNum))
            {
                return "";
            }

            if (CountJobs(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQA="), new SqlParameter[] {
                new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), System.Data.SqlDbType.Int, 32) { Value = job.SortNum } }) != StringUtil.FromBase64Text("MAA="))
            {
                return StringUtil.FromBase64Text("");
            }

            return "";
        }
        public string CheckJobDuplicate(JobQuery job)
        {
            string idWhere = StringUtil.FromBase64Text("SgBvAGIASQBEAD0AQABKAG8AYgBJAEQAIABhAG4AZAAgAEoAbwBiAEkARAA8AD4AQABKAG8AYgBJAEQASABpAGQAZQA=");
            SqlParameter[] parameters = new SqlParameter[] {
                new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQA"), System.Data.SqlDbType.Int, 32) { Value = job.JobID },
                new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQASABpAGQAZQA="), System.Data.SqlDbType.Int, 32) { Value = job.JobIDHide } };
            if (CountJobs(idWhere, parameters) != StringUtil.FromBase64Text("MAA="))
            {
                return StringUtil.FromBase64Text("");
            }

            parameters = new SqlParameter[] {
                new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBOAGEAbQBlAA=="), System.Data.SqlDbType.VarChar, 32) { Value = job.JobName },
                new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQASABpAGQAZQA="), System.Data.SqlDbType.Int, 32) { Value = job.JobIDHide } };
            if (CountJobs(StringUtil.FromBase64Text(""), parameters) != StringUtil.FromBase64Text("MAA="))
            {
                return StringUtil.FromBase64Text("");
            }

            //SortNum为空时不校验
            if (String.IsNullOrEmpty(job.SortNum))
            {
                return "";
            }

            string sortWhere = StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAgAGEAbgBkACAASgBvAGIASQBEADwAPgBAAEoAbwBiAEkARABIAGkAZABlAA==");
            parameters = new SqlParameter[] {
                new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), System.Data.SqlDbType.Int, 32) { Value = job.SortNum },
                new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQASABpAGQAZQA="), System.Data.SqlDbType.Int, 32) { Value = job.JobIDHide } };
            if (CountJobs(sortWhere, parameters) != StringUtil.FromBase64Text("MAA=")) //验证SortNum是否重复
            {
                return StringUtil.FromBase64Text("");
            }
            return "";
        }

        #region The names ExamMarking.DatabaseGateway11 calls these members by
        public string GetNewId() { return GetNextJobId(); }
        public string GetNextSortNumber() { return GetNextSortNum(); }
        public string ValidateInsert(JobQuery job) { return ValidateJob(job); }
        public string ValidateUpdate(JobQuery job) { return CheckJobDuplicate(job); }
        public string Insert(SqlTransaction transaction, JobQuery job) { return InsertJob(transaction, job); }
        public string Update(SqlTransaction transaction, JobQuery job) { return UpdateJob(transaction, job); }
        public string ReplaceSubjects(SqlTransaction transaction, string jobId, string subjectIds, string oldJobId) { return ReplaceJobSubjects(transaction, jobId, subjectIds, oldJobId); }
        public string ReplaceSubjects(string jobId, string subjectIds) { return ReplaceJobSubjects(jobId, subjectIds); }
        public string ChangeId(SqlTransaction transaction, string jobId, string oldJobId) { return RelinkJob(transaction, jobId, oldJobId); }
        public string Delete(string jobId) { return DeleteJob(jobId); }
        public string UpdateState(SqlTransaction transaction, string jobId, string stateDelta) { return AdjustJobState(transaction, jobId, stateDelta); }
        public Models.JobQuery Load(string jobId) { return LoadJob(jobId); }
        public string Count(string whereClause, SqlParameter[] parameters) { return CountJobs(whereClause, parameters); }
        public DataSet QueryDataSet(string fields, string tables, string whereClause, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, App.Data2.Level level) { return FillDataSet(fields, tables, whereClause, parameters, pageIndex, pageSize, orderBy, level); }
        public DataSet QueryDataSet(string fields, string tables, string whereClause, SqlParameter[] parameters) { return FillDataSet(fields, tables, whereClause, parameters); }
        public DataSet QueryPagedDataSetFiltered(string fields, string tables, string whereClause, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy) { return FillPagedDataSet(fields, tables, whereClause, parameters, pageIndex, pageSize, orderBy); }
        public string GetJobSubjects(string jobId) { return GetSubjectNames(jobId); }
        #endregion
    }
}
