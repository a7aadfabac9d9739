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
using App.Data;
using Models2;

namespace DataAccess2
{
    public class RecordRepository2
    {
        public RecordRepository2()
        {
        }

        public string QueryNextSortNumber()
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ARABfAEIAYQBuAGsAVAB5AHAAZQAgAGIAdAA=");
            object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql);
            return result.ToString();
        }

        public string QueryNextId()
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAQgBhAG4AawBUAHkAcABlAEkARAApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ARABfAEIAYQBuAGsAVAB5AHAAZQAgAGIAdAA=");
            object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql);
            return result.ToString();
        }

        public string SaveRecord(LookupItem item)
        {
            SqlConnection connection = SqlHelper.CreateConnection();
            try
            {
                connection.Open();
                return SaveRecord(connection, item);
            }
            catch (Exception ex)
            {
                return TextCodec.DecodeBase64("") + ex.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        public string SaveRecord(SqlConnection connection, LookupItem item)
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            columns.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBCAGEAbgBrAFQAeQBwAGUAKAA="));
            values.Append(TextCodec.DecodeBase64(""));
            SqlParameter[] parameters = new SqlParameter[2];
            int index = 0;
            if (!string.IsNullOrEmpty(item.BankTypeID))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), item.BankTypeID);
                index++;
            }
            if (!string.IsNullOrEmpty(item.BankName))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUATgBhAG0AZQAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUATgBhAG0AZQA="), item.BankName);
                index++;
            }
            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(TextCodec.DecodeBase64("KQA="));
            values.Append(TextCodec.DecodeBase64("KQA="));
            string result = SqlHelper.ExecuteNonQuery(connection, System.Data.CommandType.Text, columns.ToString() + values.ToString(), parameters).ToString();
            if (!WebHelpers.IsNumericAtMost(result, 0))
            {
                return result;
            }
            return TextCodec.DecodeBase64("");
        }

        public string SaveRecord(SqlTransaction transaction, LookupItem item)
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            columns.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBCAGEAbgBrAFQAeQBwAGUAKAA="));
            values.Append(TextCodec.DecodeBase64(""));
            SqlParameter[] parameters = new SqlParameter[2];
            int index = 0;
            if (!string.IsNullOrEmpty(item.BankTypeID))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), item.BankTypeID);
                index = index + 1;
            }
            if (!string.IsNullOrEmpty(item.BankName))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUATgBhAG0AZQAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUATgBhAG0AZQA="), item.BankName);
                index = index + 1;
            }
            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(TextCodec.DecodeBase64("KQA="));
            values.Append(TextCodec.DecodeBase64("KQA="));
            string result = SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, columns.ToString() + values.ToString(), parameters).ToString();
            if (WebHelpers.IsNumericAtMost(result, 0))
            {
                return TextCodec.DecodeBase64("");
            }
            return result;
        }

        public string UpdateRecord(LookupItem item)
        {
            SqlConnection connection = SqlHelper.CreateConnection();
            try
            {
                connection.Open();
                return UpdateRecord(connection, item);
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

        public string UpdateRecord(SqlConnection connection, LookupItem item)
        {
            StringBuilder sql = new StringBuilder();
            int parameterCount = 3;
            SqlParameter[] parameters = new SqlParameter[parameterCount];
            sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAEIAYQBuAGsAVAB5AHAAZQAgAHMAZQB0ACAA"));
            int index = 0;
            if (item.BankTypeID != null)
            {
                sql.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), item.BankTypeID);
                index++;
            }
            if (item.BankName != null)
            {
                sql.Append(TextCodec.DecodeBase64("QgBhAG4AawBUAHkAcABlAE4AYQBtAGUAPQBAAEIAYQBuAGsAVAB5AHAAZQBOAGEAbQBlACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUATgBhAG0AZQA="), item.BankName);
                index++;
            }
            sql.Remove(sql.Length - 1, 1);
            sql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            sql.Append(TextCodec.DecodeBase64("IABCAGEAbgBrAFQAeQBwAGUASQBEAD0AQABCAGEAbgBrAFQAeQBwAGUASQBEAEgAaQBkAGUA"));
            parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAEgAaQBkAGUA"), item.OriginalBankTypeID);
            index++;
            int rows = SqlHelper.ExecuteNonQuery(connection, System.Data.CommandType.Text, sql.ToString(), parameters);
            if (rows != 1)
            {
                return TextCodec.DecodeBase64("");
            }
            return "";
        }

        public string UpdateRecord(SqlTransaction transaction, LookupItem item)
        {
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[3];
            sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAEIAYQBuAGsAVAB5AHAAZQAgAHMAZQB0ACAA"));
            int index = 0;
            if (item.BankTypeID != null)
            {
                sql.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), item.BankTypeID);
                index++;
            }
            if (item.BankName != null)
            {
                sql.Append(TextCodec.DecodeBase64("QgBhAG4AawBUAHkAcABlAE4AYQBtAGUAPQBAAEIAYQBuAGsAVAB5AHAAZQBOAGEAbQBlACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUATgBhAG0AZQA="), item.BankName);
                index++;
            }
            sql.Remove(sql.Length - 1, 1);
            sql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            sql.Append(TextCodec.DecodeBase64("IABCAGEAbgBrAFQAeQBwAGUASQBEAD0AQABCAGEAbgBrAFQAeQBwAGUASQBEAEgAaQBkAGUA"));
            parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAEgAaQBkAGUA"), item.OriginalBankTypeID);
            index = index + 1;
            int rows = SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, sql.ToString(), parameters);
            if (rows == 1)
            {
                return "";
            }
            return TextCodec.DecodeBase64("");
        }

        public string ChangeId(SqlTransaction transaction, string bankTypeId, string originalBankTypeId)
        {
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), bankTypeId);
            parameters[1] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAEgAaQBkAGUA"), originalBankTypeId);
            SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8AUABhAHAAZQByAEwAaQBzAHQAIABzAGUAdAAgAEIAYQBuAGsAVAB5AHAAZQBJAEQAPQBAAEIAYQBuAGsAVAB5AHAAZQBJAEQAIAB3AGgAZQByAGUAIABCAGEAbgBrAFQAeQBwAGUASQBEAD0AQABCAGEAbgBrAFQAeQBwAGUASQBEAEgAaQBkAGUA"), parameters);

            parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), bankTypeId);
            parameters[1] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAEgAaQBkAGUA"), originalBankTypeId);
            SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBQAF8AVAB5AHAAZQBkAEIAYQBuAGsAIABzAGUAdAAgAEIAYQBuAGsAVAB5AHAAZQBJAEQAPQBAAEIAYQBuAGsAVAB5AHAAZQBJAEQAIAB3AGgAZQByAGUAIABCAGEAbgBrAFQAeQBwAGUASQBEAD0AQABCAGEAbgBrAFQAeQBwAGUASQBEAEgAaQBkAGUA"), parameters);

            parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), bankTypeId);
            parameters[1] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAEgAaQBkAGUA"), originalBankTypeId);
            SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBQAF8AVAB5AHAAZQBkAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAAQgBhAG4AawBUAHkAcABlAEkARAA9AEAAQgBhAG4AawBUAHkAcABlAEkARAAgAHcAaABlAHIAZQAgAEIAYQBuAGsAVAB5AHAAZQBJAEQAPQBAAEIAYQBuAGsAVAB5AHAAZQBJAEQASABpAGQAZQA="), parameters);
            return "";
        }

        public string DeleteRecord(string bankTypeId)
        {
            SqlConnection connection = SqlHelper.CreateConnection();
            SqlTransaction transaction = null;
            try
            {
                connection.Open();
                transaction = connection.BeginTransaction();
                string result = DeleteRecord(transaction, bankTypeId);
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

        public string DeleteRecord(SqlTransaction transaction, string bankTypeId)
        {
            string check = CheckInUse(transaction, bankTypeId);
            if (!string.IsNullOrEmpty(check))
            {
                return check;
            }
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[1];
            sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAEIAYQBuAGsAVAB5AHAAZQBJAEQAPQBAAEIAYQBuAGsAVAB5AHAAZQBJAEQAIAA="));
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), bankTypeId);
            if (sql.Length > 1)
            {
                sql.Remove(0, 4);
            }
            sql.Insert(0, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ARABfAEIAYQBuAGsAVAB5AHAAZQAgAHcAaABlAHIAZQAgAA=="));
            SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, sql.ToString(), parameters);
            return "";
        }

        public string UpdateStatus(SqlTransaction transaction, string bankTypeId, string statusValue)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(string.Concat(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAEIAYQBuAGsAVAB5AHAAZQAgAHMAZQB0ACAAcwB0AGEAdABlAGkAZAA9AHMAdABhAHQAZQBpAGQAKwAoAA=="), statusValue, TextCodec.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA==")));
            SqlParameter[] parameters = new SqlParameter[1];
            int status = int.Parse(statusValue);
            if (status < 0)
            {
                sql.Append(string.Concat(new object[] { TextCodec.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"), -status, TextCodec.DecodeBase64("KQA9AA=="), -status }));
                sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAEIAYQBuAGsAVAB5AHAAZQBJAEQAPQBAAEIAYQBuAGsAVAB5AHAAZQBJAEQA"));
                parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), bankTypeId);
            }
            else
            {
                sql.Append(string.Concat(new object[] { TextCodec.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="), status, TextCodec.DecodeBase64("KQA8AD4A"), status }));
                sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAEIAYQBuAGsAVAB5AHAAZQBJAEQAPQBAAEIAYQBuAGsAVAB5AHAAZQBJAEQA"));
                parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), bankTypeId);
            }
            SqlHelper.ExecuteNonQuery(transaction, System.Data.CommandType.Text, sql.ToString(), parameters);
            return "";
        }

        public LookupItem FindRecord(string bankTypeId)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABCAGEAbgBrAFQAeQBwAGUASQBEACwAQgBhAG4AawBUAHkAcABlAE4AYQBtAGUAIABmAHIAbwBtACAAUwBOAEQAXwBCAGEAbgBrAFQAeQBwAGUAIABiAHQAIAB3AGgAZQByAGUAIABiAGEAbgBrAFQAeQBwAGUASQBEAD0AQABCAGEAbgBrAFQAeQBwAGUASQBEAA==");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), bankTypeId);
            LookupItem item = new LookupItem();
            SqlDataReader reader = null;
            try
            {
                reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql, parameters);
                if (reader.Read())
                {
                    item.BankTypeID = reader[TextCodec.DecodeBase64("")].ToString();
                    item.BankName = reader[TextCodec.DecodeBase64("")].ToString();
                }
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return item;
        }

        public LookupItem FindRecord(SqlTransaction transaction, string bankTypeId)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABCAGEAbgBrAFQAeQBwAGUASQBEACwAQgBhAG4AawBUAHkAcABlAE4AYQBtAGUAIABmAHIAbwBtACAAUwBOAEQAXwBCAGEAbgBrAFQAeQBwAGUAIABiAHQAIAB3AGgAZQByAGUAIABiAGEAbgBrAFQAeQBwAGUASQBEAD0AQABCAGEAbgBrAFQAeQBwAGUASQBEAA==");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), bankTypeId);
            SqlDataReader reader = null;
            LookupItem item = new LookupItem();
            try
            {
                reader = SqlHelper.ExecuteReader(transaction, System.Data.CommandType.Text, sql, parameters);
                if (reader.Read())
                {
                    item.BankTypeID = reader[TextCodec.DecodeBase64("")].ToString();
                    item.BankName = reader[TextCodec.DecodeBase64("")].ToString();
                }
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return item;
        }

        public string CountRecords(string where, SqlParameter[] parameters)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBCAGEAbgBrAFQAeQBwAGUAIABiAHQA");
            string whereText = string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where;
            object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql + whereText, parameters);
            return result.ToString();
        }

        public string CountRecords(SqlTransaction transaction, string where, SqlParameter[] parameters)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBCAGEAbgBrAFQAeQBwAGUAIABiAHQA");
            string whereText = string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where;
            return SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, sql + whereText, parameters).ToString();
        }

        public string CountRecords(string where)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBCAGEAbgBrAFQAeQBwAGUAIABiAHQA") + (string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where)).ToString();
        }

        public string CountRecords(SqlTransaction transaction, string where)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBCAGEAbgBrAFQAeQBwAGUAIABiAHQA");
            string whereText = string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where;
            return SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, sql + whereText).ToString();
        }

        public SqlDataReader ReadRecords(string fields, string table, string where, SqlParameter[] parameters)
        {
            string[] parts = new string[5];
            parts[0] = TextCodec.DecodeBase64("");
            parts[1] = fields;
            parts[2] = TextCodec.DecodeBase64("IABmAHIAbwBtACAA");
            parts[3] = table;
            parts[4] = string.IsNullOrEmpty(where) ? "" : string.Concat(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="), where);
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, string.Concat(parts), parameters);
        }

        public SqlDataReader ReadRecords(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql, parameters);
        }

        public SqlDataReader ReadRecords(string sql)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql);
        }

        public object ExecuteScalarValue(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql, parameters);
        }

        public object ExecuteScalarValue(string sql)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql);
        }

        public DataSet FillDataSet(string fields, string table, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, LevelState sortState)
        {
            string sql = QueryBuilder.BuildPagedQuery(table, fields, where, pageSize, pageIndex, orderBy, sortState);
            return FillDataSet(sql, parameters);
        }

        public DataSet FillDataSet(string fields, string table, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
        {
            string sql = QueryBuilder.BuildPagedQuery(table, fields, where, pageSize, pageIndex, orderBy);
            return FillDataSet(sql, parameters);
        }

        public DataSet FillDataSet(string fields, string table, string where, SqlParameter[] parameters)
        {
            string[] parts = new string[5];
            parts[0] = TextCodec.DecodeBase64("");
            parts[1] = fields;
            parts[2] = TextCodec.DecodeBase64("IABmAHIAbwBtACAA");
            parts[3] = table;
            parts[4] = string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where;
            return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, string.Concat(parts), parameters);
        }

        public DataSet FillDataSet(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql, parameters);
        }

        public DataSet FillDataSet(SqlTransaction transaction, string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataSet(transaction, System.Data.CommandType.Text, sql, parameters);
        }

        public DataSet FillPagedDataSet(string fields, string table, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
        {
            string sql = QueryBuilder.BuildPagedQueryText(table, fields, where, pageSize, pageIndex, orderBy);
            return FillDataSet(sql, parameters);
        }

        public string CheckInUse(SqlTransaction transaction, string bankTypeId)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), bankTypeId);
            if (SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBQAGEAcABlAHIATABpAHMAdAAgAHAAbAAgAHcAaABlAHIAZQAgAEIAYQBuAGsAVAB5AHAAZQBJAEQAPQBAAEIAYQBuAGsAVAB5AHAAZQBJAEQA"), parameters).ToString() != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("1Yt3UxdSaIhYWyhXFV8odQz/DU79gCBSZJbli3BlbmM=");
            }

            parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), bankTypeId);
            if (SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAHkAcABlAGQAQgBhAG4AawAgAHQAYgAgAHcAaABlAHIAZQAgAEIAYQBuAGsAVAB5AHAAZQBJAEQAPQBAAEIAYQBuAGsAVAB5AHAAZQBJAEQA"), parameters).ToString() != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("U2JXW5iYk15YWyhXFV8odQz/DU79gCBSZJbli3BlbmM=");
            }

            parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), bankTypeId);
            object count = SqlHelper.ExecuteScalar(transaction, System.Data.CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByACAAdABlAHUAIAB3AGgAZQByAGUAIABCAGEAbgBrAFQAeQBwAGUASQBEAD0AQABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), parameters);
            if (count.ToString() != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }
            return "";
        }

        public string ValidateInsert(LookupItem item)
        {
            string where = TextCodec.DecodeBase64("");
            SqlParameter[] parameters = new SqlParameter[1];
            SqlParameter idParameter = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), SqlDbType.Int, 32);
            idParameter.Value = item.BankTypeID;
            parameters[0] = idParameter;
            if (CountRecords(where, parameters) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }
            return "";
        }

        public string ValidateUpdate(LookupItem item)
        {
            string where = TextCodec.DecodeBase64("QgBhAG4AawBUAHkAcABlAEkARAA9AEAAQgBhAG4AawBUAHkAcABlAEkARAAgAGEAbgBkACAAQgBhAG4AawBUAHkAcABlAEkARAA8AD4AQABCAGEAbgBrAFQAeQBwAGUASQBEAEgAaQBkAGUA");
            SqlParameter[] parameters = new SqlParameter[2];
            SqlParameter idParameter = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), SqlDbType.Int, 32);
            idParameter.Value = item.BankTypeID;
            parameters[0] = idParameter;
            SqlParameter originalParameter = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAEgAaQBkAGUA"), SqlDbType.Int, 32);
            originalParameter.Value = item.OriginalBankTypeID;
            parameters[1] = originalParameter;
            if (CountRecords(where, parameters) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }
            return "";
        }
    }
}
