using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using System.Data.SqlClient;
using App.Data;
using Models2;

namespace DataAccess2
{
    public class UserMarkingQuestionTypeRepository
    {
        public UserMarkingQuestionTypeRepository()
        {
        }

        public string GetNextSortNumber()
        {
            string sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4AUgBlAGwAXwBVAHMAZQByAE0AYQByAGsAaQBuAGcAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAIAByAHUAcQA=");
            object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return result.ToString();
        }

        public string GetNextId()
        {
            string sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgASQBEACkALAAwACkAKwAxACAAZgByAG8AbQAgAFMATgBSAGUAbABfAFUAcwBlAHIATQBhAHIAawBpAG4AZwBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQAgAHIAdQBxAA==");
            object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return result.ToString();
        }

        public string SaveQuestionType(TextPair item)
        {
            SqlConnection connection = SqlHelper.CreateConnection();
            try
            {
                connection.Open();
                return SaveQuestionType(connection, item);
            }
            catch (Exception ex)
            {
                return TextDecoder.DecodeBase64("") + ex.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        public string SaveQuestionType(SqlConnection connection, TextPair item)
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            columns.Append(TextDecoder.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            columns.Append(TextDecoder.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACgA"));
            values.Append(TextDecoder.DecodeBase64(""));
            SqlParameter[] parameters = new SqlParameter[3];
            int index = 0;
            if (!string.IsNullOrEmpty(item.QuestionTypeID))
            {
                columns.Append(TextDecoder.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwA"));
                values.Append(TextDecoder.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQALAA="));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQA"), item.QuestionTypeID);
                index++;
            }
            if (!string.IsNullOrEmpty(item.UserID))
            {
                columns.Append(TextDecoder.DecodeBase64("VQBzAGUAcgBJAEQALAA="));
                values.Append(TextDecoder.DecodeBase64("QABVAHMAZQByAEkARAAsAA=="));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABVAHMAZQByAEkARAA="), item.UserID);
                index++;
            }
            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(TextDecoder.DecodeBase64("KQA="));
            values.Append(TextDecoder.DecodeBase64("KQA="));
            values.Append(TextDecoder.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
            string result = SqlHelper.ExecuteScalar(connection, CommandType.Text, columns.ToString() + values.ToString(), parameters).ToString();
            if (WebHelpers.IsNumericAtMost(result, 0))
            {
                return TextDecoder.DecodeBase64("");
            }
            return result;
        }

        public string SaveQuestionType(SqlTransaction transaction, TextPair item)
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            columns.Append(TextDecoder.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            columns.Append(TextDecoder.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACgA"));
            values.Append(TextDecoder.DecodeBase64(""));
            SqlParameter[] parameters = new SqlParameter[3];
            int index = 0;
            if (!string.IsNullOrEmpty(item.QuestionTypeID))
            {
                columns.Append(TextDecoder.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwA"));
                values.Append(TextDecoder.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQALAA="));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQA"), item.QuestionTypeID);
                index++;
            }
            if (!string.IsNullOrEmpty(item.UserID))
            {
                columns.Append(TextDecoder.DecodeBase64("VQBzAGUAcgBJAEQALAA="));
                values.Append(TextDecoder.DecodeBase64("QABVAHMAZQByAEkARAAsAA=="));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABVAHMAZQByAEkARAA="), item.UserID);
                index++;
            }
            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(TextDecoder.DecodeBase64("KQA="));
            values.Append(TextDecoder.DecodeBase64("KQA="));
            values.Append(TextDecoder.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
            string result = SqlHelper.ExecuteScalar(transaction, CommandType.Text, columns.ToString() + values.ToString(), parameters).ToString();
            if (WebHelpers.IsNumericAtMost(result, 0))
            {
                return TextDecoder.DecodeBase64("");
            }
            return result;
        }

        public string UpdateQuestionType(TextPair item)
        {
            SqlConnection connection = SqlHelper.CreateConnection();
            try
            {
                connection.Open();
                return UpdateQuestionType(connection, item);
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

        public string UpdateQuestionType(SqlConnection connection, TextPair item)
        {
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[4];
            sql.Append(TextDecoder.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAE0AYQByAGsAaQBuAGcAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAIABzAGUAdAAgAA=="));
            int index = 0;
            if (item.QuestionTypeID != null)
            {
                sql.Append(TextDecoder.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AQABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQALAA="));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQA"), item.QuestionTypeID);
                index++;
            }
            if (item.UserID != null)
            {
                sql.Append(TextDecoder.DecodeBase64("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABVAHMAZQByAEkARAA="), item.UserID);
                index++;
            }
            sql.Remove(sql.Length - 1, 1);
            sql.Append(TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            sql.Append(TextDecoder.DecodeBase64("IABJAEQAPQBAAEkARABIAGkAZABlAA=="));
            parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABJAEQASABpAGQAZQA="), item.IDHide);
            index++;
            int rows = SqlHelper.ExecuteNonQuery(connection, CommandType.Text, sql.ToString(), parameters);
            if (rows == 1)
            {
                return "";
            }
            return TextDecoder.DecodeBase64("");
        }

        public string UpdateQuestionType(SqlTransaction transaction, TextPair item)
        {
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[4];
            sql.Append(TextDecoder.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAE0AYQByAGsAaQBuAGcAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAIABzAGUAdAAgAA=="));
            int index = 0;
            if (item.QuestionTypeID != null)
            {
                sql.Append(TextDecoder.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AQABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQALAA="));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQA"), item.QuestionTypeID);
                index++;
            }
            if (item.UserID != null)
            {
                sql.Append(TextDecoder.DecodeBase64("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABVAHMAZQByAEkARAA="), item.UserID);
                index++;
            }
            sql.Remove(sql.Length - 1, 1);
            sql.Append(TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            sql.Append(TextDecoder.DecodeBase64("IABJAEQAPQBAAEkARABIAGkAZABlAA=="));
            parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABJAEQASABpAGQAZQA="), item.IDHide);
            index++;
            int rows = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            if (rows == 1)
            {
                return "";
            }
            return TextDecoder.DecodeBase64("");
        }

        public string DeleteQuestionTypes(SqlTransaction transaction, string id, string value)
        {
            return "";
        }

        public string DeleteUserQuestionTypes(string id)
        {
            SqlConnection connection = SqlHelper.CreateConnection();
            SqlTransaction transaction = null;
            try
            {
                connection.Open();
                transaction = connection.BeginTransaction();
                string result = DeleteUserQuestionTypes(transaction, id);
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

        public string DeleteUserQuestionTypes(SqlTransaction transaction, string id)
        {
            string message = GetUserQuestionTypeName(transaction, id);
            if (!string.IsNullOrEmpty(message))
            {
                return message;
            }
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[1];
            sql.Append(TextDecoder.DecodeBase64("IABhAG4AZAAgAEkARAA9AEAASQBEACAA"));
            parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABJAEQA"), id);
            if (sql.Length > 1)
            {
                sql.Remove(0, 4);
            }
            sql.Insert(0, TextDecoder.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAE0AYQByAGsAaQBuAGcAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAIAB3AGgAZQByAGUAIAA="));
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            return "";
        }

        public string UpdateQuestionTypeState(SqlTransaction transaction, string id, string stateValue)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(string.Concat(TextDecoder.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAE0AYQByAGsAaQBuAGcAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA="), stateValue, TextDecoder.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA==")));
            SqlParameter[] parameters = new SqlParameter[1];
            int state = int.Parse(stateValue);
            if (state < 0)
            {
                sql.Append(string.Concat(new object[] { TextDecoder.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"), -state, TextDecoder.DecodeBase64("KQA9AA=="), -state }));
                sql.Append(TextDecoder.DecodeBase64("IABhAG4AZAAgAEkARAA9AEAASQBEAA=="));
                parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABJAEQA"), id);
            }
            else
            {
                sql.Append(string.Concat(new object[] { TextDecoder.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="), state, TextDecoder.DecodeBase64("KQA8AD4A"), state }));
                sql.Append(TextDecoder.DecodeBase64("IABhAG4AZAAgAEkARAA9AEAASQBEAA=="));
                parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABJAEQA"), id);
            }
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            return "";
        }

        public TextPair GetQuestionType(string id)
        {
            string sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABJAEQALABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQALABVAHMAZQByAEkARAAgAGYAcgBvAG0AIABTAE4AUgBlAGwAXwBVAHMAZQByAE0AYQByAGsAaQBuAGcAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAIAByAHUAcQAgAHcAaABlAHIAZQAgAGkARAA9AEAASQBEAA==");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABJAEQA"), id);
            TextPair item = new TextPair();
            SqlDataReader reader = null;
            try
            {
                string connectionString = SqlHelper.GetConnectionString();
                reader = SqlHelper.ExecuteReader(connectionString, CommandType.Text, sql, parameters);
                if (reader.Read())
                {
                    item.ID = reader[TextDecoder.DecodeBase64("SQBEAA==")].ToString();
                    item.QuestionTypeID = reader[TextDecoder.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA==")].ToString();
                    item.UserID = reader[TextDecoder.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return item;
        }

        public TextPair GetQuestionType(SqlTransaction transaction, string id)
        {
            string sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABJAEQALABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQALABVAHMAZQByAEkARAAgAGYAcgBvAG0AIABTAE4AUgBlAGwAXwBVAHMAZQByAE0AYQByAGsAaQBuAGcAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAIAByAHUAcQAgAHcAaABlAHIAZQAgAGkARAA9AEAASQBEAA==");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABJAEQA"), id);
            SqlDataReader reader = null;
            TextPair item = new TextPair();
            try
            {
                reader = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
                if (reader.Read())
                {
                    item.ID = reader[TextDecoder.DecodeBase64("SQBEAA==")].ToString();
                    item.QuestionTypeID = reader[TextDecoder.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA==")].ToString();
                    item.UserID = reader[TextDecoder.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return item;
        }

        public string CountQuestionTypes(string where, SqlParameter[] parameters)
        {
            string connectionString = SqlHelper.GetConnectionString();
            string sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA");
            string condition = string.IsNullOrEmpty(where) ? "" : TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where;
            return SqlHelper.ExecuteScalar(connectionString, CommandType.Text, sql + condition, parameters).ToString();
        }

        public string CountQuestionTypes(SqlTransaction transaction, string where, SqlParameter[] parameters)
        {
            string sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA");
            string condition = string.IsNullOrEmpty(where) ? "" : TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where;
            return SqlHelper.ExecuteScalar(transaction, CommandType.Text, sql + condition, parameters).ToString();
        }

        public string CountQuestionTypes(string where)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA") + (string.IsNullOrEmpty(where) ? "" : TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where)).ToString();
        }

        public string CountQuestionTypes(SqlTransaction transaction, string where)
        {
            return SqlHelper.ExecuteScalar(transaction, CommandType.Text, TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA") + (string.IsNullOrEmpty(where) ? "" : TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where)).ToString();
        }

        public SqlDataReader QueryQuestionTypeReader(string fields, string table, string where, SqlParameter[] parameters)
        {
            string connectionString = SqlHelper.GetConnectionString();
            string[] parts = new string[5];
            parts[0] = TextDecoder.DecodeBase64("");
            parts[1] = fields;
            parts[2] = TextDecoder.DecodeBase64("IABmAHIAbwBtACAA");
            parts[3] = table;
            parts[4] = string.IsNullOrEmpty(where) ? "" : TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where;
            return SqlHelper.ExecuteReader(connectionString, CommandType.Text, string.Concat(parts), parameters);
        }

        public SqlDataReader QueryQuestionTypeReader(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        public SqlDataReader QueryQuestionTypeReader(string sql)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        public object ExecuteQuestionTypeScalar(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        public object ExecuteQuestionTypeScalar(string sql)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        public DataSet QueryQuestionTypeDataSet(string fields, string table, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, LevelState sortState)
        {
            string sql = QueryBuilder.BuildPagedQuery(table, fields, where, pageSize, pageIndex, orderBy, sortState);
            return QueryQuestionTypeDataSet(sql, parameters);
        }

        public DataSet QueryQuestionTypeDataSet(string fields, string table, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
        {
            string sql = QueryBuilder.BuildPagedQuery(table, fields, where, pageSize, pageIndex, orderBy);
            return QueryQuestionTypeDataSet(sql, parameters);
        }

        public DataSet QueryQuestionTypeDataSet(string fields, string table, string where, SqlParameter[] parameters)
        {
            string connectionString = SqlHelper.GetConnectionString();
            string[] parts = new string[5];
            parts[0] = TextDecoder.DecodeBase64("");
            parts[1] = fields;
            parts[2] = TextDecoder.DecodeBase64("IABmAHIAbwBtACAA");
            parts[3] = table;
            parts[4] = string.IsNullOrEmpty(where) ? "" : string.Concat(TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA="), where);
            return SqlHelper.ExecuteDataSet(connectionString, CommandType.Text, string.Concat(parts), parameters);
        }

        public DataSet QueryQuestionTypeDataSet(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        public DataSet QueryQuestionTypeDataSet(SqlTransaction transaction, string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataSet(transaction, CommandType.Text, sql, parameters);
        }

        public DataSet QueryQuestionTypeDataSetPaged(string fields, string table, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
        {
            string sql = QueryBuilder.BuildPagedQueryText(table, fields, where, pageSize, pageIndex, orderBy);
            return QueryQuestionTypeDataSet(sql, parameters);
        }

        public string GetUserQuestionTypeName(SqlTransaction transaction, string id)
        {
            return "";
        }

        public string ValidateInsert(TextPair item)
        {
            string where = TextDecoder.DecodeBase64("SQBEAD0AQABJAEQA");
            SqlParameter[] parameters = new SqlParameter[1];
            SqlParameter idParameter = new SqlParameter(TextDecoder.DecodeBase64("QABJAEQA"), SqlDbType.BigInt, 32);
            idParameter.Value = item.ID;
            parameters[0] = idParameter;
            if (CountQuestionTypes(where, parameters) != TextDecoder.DecodeBase64("MAA="))
            {
                return TextDecoder.DecodeBase64("");
            }
            return "";
        }

        public string ValidateUpdate(TextPair item)
        {
            string where = TextDecoder.DecodeBase64("SQBEAD0AQABJAEQAIABhAG4AZAAgAEkARAA8AD4AQABJAEQASABpAGQAZQA=");
            SqlParameter[] parameters = new SqlParameter[2];
            SqlParameter idParameter = new SqlParameter(TextDecoder.DecodeBase64("QABJAEQA"), SqlDbType.BigInt, 32);
            idParameter.Value = item.ID;
            parameters[0] = idParameter;
            SqlParameter hideParameter = new SqlParameter(TextDecoder.DecodeBase64("QABJAEQASABpAGQAZQA="), SqlDbType.BigInt, 32);
            hideParameter.Value = item.IDHide;
            parameters[1] = hideParameter;
            if (CountQuestionTypes(where, parameters) != TextDecoder.DecodeBase64("MAA="))
            {
                return TextDecoder.DecodeBase64("");
            }
            return "";
        }
    }
}
