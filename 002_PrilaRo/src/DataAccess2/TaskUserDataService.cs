using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using QueryBuilder = App.Data.QueryBuilder;
using TwelveSlotRecord = Models2.TwelveSlotRecord;
using WebHelpers = App.Data.WebHelpers;
using SqlHelper = App.Data.SqlHelper;
using LevelState = App.Data.LevelState;

namespace DataAccess2
{
    public class TaskUserDataService
    {
        public TaskUserDataService()
        {
        }

        public string ExecuteScalarQuery()
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4AUABfAEwAZQBhAHIAbgBUAGEAcwBrAFUAcwBlAHIAIABsAHQAdQA=");
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql).ToString();
        }

        public string ExecuteTaskUserScalar()
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgATABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQAKQAsADAAKQArADEAIABmAHIAbwBtACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUA");
            object obj = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return obj.ToString();
        }

        public string AddTaskUser(TwelveSlotRecord record)
        {
            SqlConnection connection = SqlHelper.CreateConnection();
            try
            {
                connection.Open();
                return AddTaskUser(null, connection, record);
            }
            catch (Exception ie)
            {
                return TextCodec.DecodeBase64("") + ie.Message; ;
            }
            finally
            {
                connection.Close();
            }
        }

        public string AddTaskUser(SqlTransaction transaction, SqlConnection connection, TwelveSlotRecord record)
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            columns.Append(TextCodec.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            columns.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACgA"));
            values.Append(TextCodec.DecodeBase64(""));
            SqlParameter[] parameters = new SqlParameter[9];
            int i = 0;

            if (!string.IsNullOrEmpty(record.LearnTaskID))
            {
                columns.Append(TextCodec.DecodeBase64("TABlAGEAcgBuAFQAYQBzAGsASQBEAD0AQABMAGUAYQByAG4AVABhAHMAawBJAEQALAA=")); values.Append(TextCodec.DecodeBase64("QABMAGUAYQByAG4AVABhAHMAawBJAEQALAA="));
                parameters[i++] = new SqlParameter(TextCodec.DecodeBase64("QABMAGUAYQByAG4AVABhAHMAawBJAEQA"), record.LearnTaskID);
            }

            if (!string.IsNullOrEmpty(record.UserID))
            {
                columns.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQALAA="));
                values.Append(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAAsAA=="));
                parameters[i++] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), record.UserID);
            }

            #region LearnTaskName

            if (!string.IsNullOrEmpty(record.LearnTaskName))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABMAGUAYQByAG4AVABhAHMAawBOAGEAbQBlACwA"));
                parameters[i++] = new SqlParameter(TextCodec.DecodeBase64("QABMAGUAYQByAG4AVABhAHMAawBOAGEAbQBlAA=="), record.LearnTaskName);
            }

            #endregion

            if (!string.IsNullOrEmpty(record.TimeCost))
            {
                columns.Append(TextCodec.DecodeBase64("VABpAG0AZQBDAG8AcwB0ACwA"));
                values.Append(TextCodec.DecodeBase64("QABUAGkAbQBlAEMAbwBzAHQALAA="));
                parameters[i++] = new SqlParameter(TextCodec.DecodeBase64("QABUAGkAbQBlAEMAbwBzAHQA"), record.TimeCost);
            }

            if (!string.IsNullOrEmpty(record.LoginIP))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABMAG8AZwBpAG4ASQBQAA=="));
                parameters[i++] = new SqlParameter(TextCodec.DecodeBase64("QABMAG8AZwBpAG4ASQBQAA=="), record.LoginIP);
            }

            if (!string.IsNullOrEmpty(record.LoginTime))
            {
                columns.Append(TextCodec.DecodeBase64("QABMAG8AZwBpAG4AVABpAG0AZQAsAA=="));
                values.Append(TextCodec.DecodeBase64("QABMAG8AZwBpAG4AVABpAG0AZQAsAA=="));
                parameters[i++] = new SqlParameter(TextCodec.DecodeBase64("QABMAG8AZwBpAG4AVABpAG0AZQA="), record.LoginTime);
            }

            if (!string.IsNullOrEmpty(record.MinUpdateTime))
            {
                columns.Append(TextCodec.DecodeBase64("TQBpAG4AVQBwAGEAdABlAFQAaQBtAGUALAA="));
                values.Append(TextCodec.DecodeBase64("QABNAGkAbgBVAHAAYQB0AGUAVABpAG0AZQAsAA=="));
                parameters[i++] = new SqlParameter(TextCodec.DecodeBase64("QABNAGkAbgBVAHAAYQB0AGUAVABpAG0AZQA="), record.MinUpdateTime);
            }

            if (!string.IsNullOrEmpty(record.Experience))
            {
                columns.Append(TextCodec.DecodeBase64("RQB4AHAAZQByAGkAZQBuAGMAZQAsAA=="));
                values.Append(TextCodec.DecodeBase64(""));
                parameters[i++] = new SqlParameter(TextCodec.DecodeBase64(""), record.Experience);
            }

            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(TextCodec.DecodeBase64("KQA="));
            values.Append(TextCodec.DecodeBase64("KQA="));
            values.Append(TextCodec.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

            string result;
            if (transaction != null)
                result = SqlHelper.ExecuteScalar(transaction, CommandType.Text, columns.ToString() + values.ToString(), parameters).ToString();
            else if (connection != null)
                result = SqlHelper.ExecuteScalar(connection, CommandType.Text, columns.ToString() + values.ToString(), parameters).ToString();
            else
                result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, columns.ToString() + values.ToString(), parameters).ToString();

            if (!(WebHelpers.IsNumericAtMost(result, 0)))
            {
                return result;
            }

            return TextCodec.DecodeBase64("");
        }

        public string EditTaskUser(TwelveSlotRecord record)
        {
            SqlConnection connection = SqlHelper.CreateConnection();
            try
            {
                connection.Open();
                return EditTaskUser(null, connection, record);
            }
            catch (Exception ie)
            {
                return ie.Message; ;
            }
            finally
            {
                connection.Close();
            }
        }

        public string EditTaskUser(SqlTransaction transaction, SqlConnection connection, TwelveSlotRecord record)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUABfAEwAZQBhAHIAbgBUAGEAcwBrAFUAcwBlAHIAIABzAGUAdAAgAA=="));
            int i = 0;
            SqlParameter[] parameters = new SqlParameter[9];

            if (null != record.LearnTaskID)
            {
                sql.Append(TextCodec.DecodeBase64("TABlAGEAcgBuAFQAYQBzAGsASQBEAD0AQABMAGUAYQByAG4AVABhAHMAawBJAEQALAA="));
                parameters[i++] = new SqlParameter(TextCodec.DecodeBase64("QABMAGUAYQByAG4AVABhAHMAawBJAEQA"), record.LearnTaskID);
            }

            if (!(null == record.UserID))
            {
                sql.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameters[i++] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), record.UserID);
            }

            if (!(record.LearnTaskName == null))
            {
                sql.Append(TextCodec.DecodeBase64(""));
                parameters[i++] = new SqlParameter(TextCodec.DecodeBase64("QABMAGUAYQByAG4AVABhAHMAawBOAGEAbQBlAA=="), record.LearnTaskName);
            }

            if (!(null == record.TimeCost))
            {
                sql.Append(TextCodec.DecodeBase64("VABpAG0AZQBDAG8AcwB0AD0AQABUAGkAbQBlAEMAbwBzAHQALAA="));
                parameters[i++] = new SqlParameter(TextCodec.DecodeBase64("QABUAGkAbQBlAEMAbwBzAHQA"), record.TimeCost);
            }

            if (!(null == record.LoginIP))
            {
                sql.Append(TextCodec.DecodeBase64(""));
                parameters[i++] = new SqlParameter(TextCodec.DecodeBase64("QABMAG8AZwBpAG4ASQBQAA=="), record.LoginIP);
            }

            if (!(null == record.LoginTime))
            {
                sql.Append(TextCodec.DecodeBase64(""));
                parameters[i++] = new SqlParameter(TextCodec.DecodeBase64("QABMAG8AZwBpAG4AVABpAG0AZQA="), record.LoginTime);
            }

            if (!(null == record.MinUpdateTime))
            {
                sql.Append(TextCodec.DecodeBase64("TQBpAG4AVQBwAGEAdABlAFQAaQBtAGUAPQBAAE0AaQBuAFUAcABhAHQAZQBUAGkAbQBlACwA"));
                parameters[i++] = new SqlParameter(TextCodec.DecodeBase64("QABNAGkAbgBVAHAAYQB0AGUAVABpAG0AZQA="), record.MinUpdateTime);
            }

            if (!(null == record.Experience))
            {
                sql.Append(TextCodec.DecodeBase64("RQB4AHAAZQByAGkAZQBuAGMAZQA9AEAARQB4AHAAZQByAGkAZQBuAGMAZQAsAA=="));
                parameters[i++] = new SqlParameter(TextCodec.DecodeBase64(""), record.Experience);
            }

            sql.Remove(sql.Length - 1, 1);

            sql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            sql.Append(TextCodec.DecodeBase64("IABMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAA9AEAATABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQASABpAGQAZQA="));
            parameters[i++] = new SqlParameter(TextCodec.DecodeBase64("QABMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARABIAGkAZABlAA=="), record.LearnTaskUserIDHide);

            int rows;
            if (transaction != null)
                rows = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            else if (connection != null)
                rows = SqlHelper.ExecuteNonQuery(connection, CommandType.Text, sql.ToString(), parameters);
            else
                rows = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text, sql.ToString(), parameters);

            if (1 == rows)
                return "";
            else
                return TextCodec.DecodeBase64("");
        }

        public string ValidateTaskUser(SqlTransaction transaction, string learnTaskUserId, string value)
        {
            return "";
        }

        public string RemoveTaskUser(string learnTaskUserId)
        {
            SqlConnection connection = SqlHelper.CreateConnection();
            SqlTransaction transaction = null;
            try
            {
                connection.Open();
                transaction = connection.BeginTransaction();

                string message = RemoveTaskUser(transaction, learnTaskUserId);
                if (string.IsNullOrEmpty(message))
                {
                    transaction.Commit();
                }
                else
                { 
                    transaction.Rollback();   
                }
                return message;
            }
            catch (Exception ie)
            {
                if (transaction != null)
                    transaction.Rollback();
                return ie.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        public string RemoveTaskUser(SqlTransaction transaction, string learnTaskUserId)
        {
            string message = CheckTaskUserExists(transaction, learnTaskUserId);
            if (!string.IsNullOrEmpty(message))
            {
                return message;
            }

            StringBuilder sb = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[1];
            sb.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAEwAZQBhAHIAbgBUAGEAcwBrAFUAcwBlAHIASQBEAD0AQABMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAAgAA=="));
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAA="), learnTaskUserId);

            if (sb.Length > 1)
            {
                sb.Remove(0, 4);
            }
            sb.Insert(0, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUABfAEwAZQBhAHIAbgBUAGEAcwBrAFUAcwBlAHIAIAB3AGgAZQByAGUAIAA="));

            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sb.ToString(), parameters);
            return "";
        }

        public string UpdateTaskUserState(SqlTransaction transaction, string learnTaskUserId, string stateValue)
        { 
            StringBuilder sql = new StringBuilder();

            int state = int.Parse(stateValue);
            sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUABfAEwAZQBhAHIAbgBUAGEAcwBrAFUAcwBlAHIAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA=") + state + TextCodec.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA=="));
            SqlParameter[] parameters = new SqlParameter[1];

            if (state < 0)
            {
                sql.Append(TextCodec.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA") + (-state) + TextCodec.DecodeBase64("KQA9AA==") + (-state));
            }
            else
            {
                sql.Append(TextCodec.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==") + state + TextCodec.DecodeBase64("KQA8AD4A") + state);
            }
            sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAEwAZQBhAHIAbgBUAGEAcwBrAFUAcwBlAHIASQBEAD0AQABMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAA="));
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAA="), learnTaskUserId);

            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            return "";
        }

        public TwelveSlotRecord LoadTaskUser(SqlTransaction transaction, string learnTaskUserId)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAAsAEwAZQBhAHIAbgBUAGEAcwBrAEkARAAsAFUAcwBlAHIASQBEACwATABlAGEAcgBuAFQAYQBzAGsATgBhAG0AZQAsAFQAaQBtAGUAQwBvAHMAdAAsAEwAbwBnAGkAbgBJAFAALABMAG8AZwBpAG4AVABpAG0AZQAsAE0AaQBuAFUAcABhAHQAZQBUAGkAbQBlACwARQB4AHAAZQByAGkAZQBuAGMAZQAgAGYAcgBvAG0AIABTAE4AUABfAEwAZQBhAHIAbgBUAGEAcwBrAFUAcwBlAHIAIABsAHQAdQAgAHcAaABlAHIAZQAgAGwAZQBhAHIAbgBUAGEAcwBrAFUAcwBlAHIASQBEAD0AQABMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAA=");

            SqlParameter[] parameters = new SqlParameter[1];

            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAA="), learnTaskUserId);

            TwelveSlotRecord record = new TwelveSlotRecord();
            SqlDataReader dr = null;

            try
            {
                if (transaction != null)
                    dr = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
                else
                    dr = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
                if (dr.Read())
                {
                    record.LearnTaskUserID = dr[TextCodec.DecodeBase64("TABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQA")].ToString();
                    record.LearnTaskID = dr[TextCodec.DecodeBase64("TABlAGEAcgBuAFQAYQBzAGsASQBEAA==")].ToString();
                    record.UserID = dr[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
                    record.LearnTaskName = dr[TextCodec.DecodeBase64("")].ToString();
                    record.TimeCost = dr[TextCodec.DecodeBase64("VABpAG0AZQBDAG8AcwB0AA==")].ToString();
                    record.LoginIP = dr[TextCodec.DecodeBase64("")].ToString();
                    string loginTime = dr[TextCodec.DecodeBase64("")].ToString();
                    if (!(string.IsNullOrEmpty(loginTime)))
                        record.LoginTime = DateTime.Parse(loginTime).ToString("");
                    record.MinUpdateTime = dr[TextCodec.DecodeBase64("")].ToString();
                    record.Experience = dr[TextCodec.DecodeBase64("RQB4AHAAZQByAGkAZQBuAGMAZQA=")].ToString();
                }
            }
            finally
            {
                if (dr != null) dr.Close();
            }
            return record;
        }

        public string CountTaskUsers(string whereClause, SqlParameter[] parameters)
        {
            return (SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUAIAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4AUwBfAFUAcwBlAHIAIAB1AHMAIABvAG4AIABsAHQAdQAuAFUAcwBlAHIASQBEAD0AdQBzAC4AVQBzAGUAcgBJAEQAIAA=") + (string.IsNullOrEmpty(whereClause) ? "" : (TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause)), parameters) ?? 0).ToString();
        }

        public string CountTaskUsers(SqlTransaction transaction, string whereClause, SqlParameter[] parameters)
        {
            return (SqlHelper.ExecuteScalar(transaction, CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUA") + (string.IsNullOrEmpty(whereClause) ? "" : (TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause)), parameters) ?? 0).ToString();
        }

        public string CountTaskUsers(string whereClause)
        {
            return (SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUA") + (string.IsNullOrEmpty(whereClause) ? "" : (TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause))) ?? 0).ToString();
        }

        public string CountTaskUsers(SqlTransaction transaction, string whereClause)
        {
            return (SqlHelper.ExecuteScalar(transaction, CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUA") + (string.IsNullOrEmpty(whereClause) ? "" : (TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause))) ?? 0).ToString();
        }

        public SqlDataReader GetTaskUserReader(string selectFields, string fromTables, string whereClause, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("") + selectFields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + fromTables + (string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause), parameters);
        }

        public SqlDataReader GetTaskUserReader(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        public SqlDataReader GetTaskUserReader(string sql)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        public object GetTaskUserScalar(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        public object GetTaskUserScalar(string sql)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        public DataSet GetTaskUserDataSet(string selectFields, string fromTables, string whereClause, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, LevelState sortState)
        {
            string pagedSql = QueryBuilder.BuildPagedQuery(fromTables, selectFields, whereClause, pageIndex, pageSize, orderBy, sortState);
            return GetTaskUserDataSet(pagedSql, parameters);

        }

        public DataSet GetTaskUserDataSet(string selectFields, string fromTables, string whereClause, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            string pagedSql = QueryBuilder.BuildPagedQuery(fromTables, selectFields, whereClause, pageIndex, pageSize, orderBy);
            return GetTaskUserDataSet(pagedSql, parameters);

        }
        
        public DataSet GetTaskUserDataSet(string selectFields, string fromTables, string whereClause, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("") + selectFields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + fromTables + (string.IsNullOrEmpty(whereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + whereClause), parameters);
        }

        public DataSet GetTaskUserDataSet(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        public DataSet GetTaskUserDataSet(SqlTransaction transaction, string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataSet(transaction, CommandType.Text, sql, parameters);
        }

        public DataSet GetTaskUserPagedDataSet(string selectFields, string fromTables, string whereClause, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            string pagedSql = QueryBuilder.BuildPagedQueryText(fromTables, selectFields, whereClause, pageIndex, pageSize, orderBy);
            return GetTaskUserDataSet(pagedSql, parameters);
        }

        public string CheckTaskUserExists(SqlTransaction transaction, string learnTaskUserId)
        {
            return "";
        }

        public string ValidateNewTaskUser(TwelveSlotRecord record)
        {
            return "";
        }
        public string ValidateTaskUserForEdit(TwelveSlotRecord record)
        {
            return "";
        }
    }
}
