namespace UserDataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class SqlRepository2
    {
        public string RunBlankQuery()
        {
            string text = StringUtil.FromBase64Text("");
            return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, text).ToString();
        }

        public string GetNextId()
        {
            string text = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgASQBEACkALAAwACkAKwAxACAAZgByAG8AbQAgAFMATgBSAGUAbABfAFMAdQBiAGoAZQBjAHQAVgBpAGUAdwBVAHMAZQByACAAcgBzAHYA");
            return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, text).ToString();
        }

        public string SaveSubjectDetail(Models2.QueryRequest4 request)
        {
            SqlConnection sqlConnection = App.Data2.SqlHelper.GetConnection();
            try
            {
                sqlConnection.Open();
                return SaveSubjectDetail(sqlConnection, request);
            }
            catch (Exception ex)
            {
                return StringUtil.FromBase64Text("") + ex.Message;
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        public string SaveSubjectDetail(SqlConnection connection, Models2.QueryRequest4 request)
        {
            StringBuilder stringBuilder = new StringBuilder();
            StringBuilder stringBuilder2 = new StringBuilder();
            stringBuilder.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            stringBuilder.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAKAA="));
            stringBuilder2.Append(StringUtil.FromBase64Text(""));
            SqlParameter[] array = new SqlParameter[3];
            int num = 0;
            if (!string.IsNullOrEmpty(request.UserID))
            {
                stringBuilder.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
                stringBuilder2.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
                array[num] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), request.UserID);
                num++;
            }
            if (!string.IsNullOrEmpty(request.SubjectID))
            {
                stringBuilder.Append(StringUtil.FromBase64Text("UwB1AGIAagBlAGMAdABJAEQALAA="));
                stringBuilder2.Append(StringUtil.FromBase64Text("QABTAHUAYgBqAGUAYwB0AEkARAAsAA=="));
                array[num] = new SqlParameter(StringUtil.FromBase64Text("QABTAHUAYgBqAGUAYwB0AEkARAA="), request.SubjectID);
                num++;
            }
            stringBuilder.Remove(stringBuilder.Length - 1, 1);
            stringBuilder2.Remove(stringBuilder2.Length - 1, 1);
            stringBuilder.Append(StringUtil.FromBase64Text("KQA="));
            stringBuilder2.Append(StringUtil.FromBase64Text("KQA="));
            stringBuilder2.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
            string text = stringBuilder.ToString() + stringBuilder2.ToString();
            string text2 = App.Data2.SqlHelper.ExecuteScalar(connection, CommandType.Text, text, array).ToString();
            if (!App.Data2.PasswordHasher.IsNumberAtMost(text2, 0))
            {
                return text2;
            }
            return StringUtil.FromBase64Text("");
        }

        public string SaveSubjectDetail(SqlTransaction transaction, Models2.QueryRequest4 request)
        {
            StringBuilder stringBuilder = new StringBuilder();
            StringBuilder stringBuilder2 = new StringBuilder();
            stringBuilder.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            stringBuilder.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAKAA="));
            stringBuilder2.Append(StringUtil.FromBase64Text(""));
            SqlParameter[] array = new SqlParameter[3];
            int num = 0;
            if (!string.IsNullOrEmpty(request.UserID))
            {
                stringBuilder.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
                stringBuilder2.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
                array[num] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), request.UserID);
                num++;
            }
            if (!string.IsNullOrEmpty(request.SubjectID))
            {
                stringBuilder.Append(StringUtil.FromBase64Text("UwB1AGIAagBlAGMAdABJAEQALAA="));
                stringBuilder2.Append(StringUtil.FromBase64Text("QABTAHUAYgBqAGUAYwB0AEkARAAsAA=="));
                array[num] = new SqlParameter(StringUtil.FromBase64Text("QABTAHUAYgBqAGUAYwB0AEkARAA="), request.SubjectID);
                num++;
            }
            stringBuilder.Remove(stringBuilder.Length - 1, 1);
            stringBuilder2.Remove(stringBuilder2.Length - 1, 1);
            stringBuilder.Append(StringUtil.FromBase64Text("KQA="));
            stringBuilder2.Append(StringUtil.FromBase64Text("KQA="));
            stringBuilder2.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
            string text = App.Data2.SqlHelper.ExecuteScalar(transaction, CommandType.Text, stringBuilder.ToString() + stringBuilder2.ToString(), array).ToString();
            bool flag = App.Data2.PasswordHasher.IsNumberAtMost(text, 0);
            if (!flag)
            {
                return text;
            }
            return StringUtil.FromBase64Text("");
        }

        public string SaveSubjectUser(Models2.QueryRequest4 request)
        {
            SqlConnection sqlConnection = App.Data2.SqlHelper.GetConnection();
            try
            {
                sqlConnection.Open();
                return SaveSubjectUser(sqlConnection, request);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        public string SaveSubjectUser(SqlConnection connection, Models2.QueryRequest4 request)
        {
            StringBuilder stringBuilder = new StringBuilder();
            SqlParameter[] array = new SqlParameter[4];
            stringBuilder.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBTAHUAYgBqAGUAYwB0AFYAaQBlAHcAVQBzAGUAcgAgAHMAZQB0ACAA"));
            int num = 0;
            if (request.UserID != null)
            {
                stringBuilder.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                array[num] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), request.UserID);
                num++;
            }
            if (request.SubjectID != null)
            {
                stringBuilder.Append(StringUtil.FromBase64Text("UwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEACwA"));
                array[num] = new SqlParameter(StringUtil.FromBase64Text("QABTAHUAYgBqAGUAYwB0AEkARAA="), request.SubjectID);
                num++;
            }
            stringBuilder.Remove(stringBuilder.Length - 1, 1);
            stringBuilder.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            stringBuilder.Append(StringUtil.FromBase64Text("IABJAEQAPQBAAEkARABIAGkAZABlAA=="));
            array[num] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQASABpAGQAZQA="), request.IDHide);
            if (App.Data2.SqlHelper.ExecuteNonQuery(connection, CommandType.Text, stringBuilder.ToString(), array) == 1)
            {
                return "";
            }
            return StringUtil.FromBase64Text("");
        }

        public string SaveSubjectUser(SqlTransaction transaction, Models2.QueryRequest4 request)
        {
            StringBuilder stringBuilder = new StringBuilder();
            SqlParameter[] array = new SqlParameter[4];
            stringBuilder.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBTAHUAYgBqAGUAYwB0AFYAaQBlAHcAVQBzAGUAcgAgAHMAZQB0ACAA"));
            int num = 0;
            if (request.UserID != null)
            {
                stringBuilder.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                array[num] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), request.UserID);
                num++;
            }
            if (request.SubjectID != null)
            {
                stringBuilder.Append(StringUtil.FromBase64Text("UwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEACwA"));
                array[num] = new SqlParameter(StringUtil.FromBase64Text("QABTAHUAYgBqAGUAYwB0AEkARAA="), request.SubjectID);
                num++;
            }
            stringBuilder.Remove(stringBuilder.Length - 1, 1);
            stringBuilder.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            stringBuilder.Append(StringUtil.FromBase64Text("IABJAEQAPQBAAEkARABIAGkAZABlAA=="));
            array[num] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQASABpAGQAZQA="), request.IDHide);
            if (App.Data2.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, stringBuilder.ToString(), array) == 1)
            {
                return "";
            }
            return StringUtil.FromBase64Text("");
        }

        public string PlaceholderCheck(SqlTransaction transaction, string id, string value)
        {
            return "";
        }

        public string DeleteInOwnTransaction(string id)
        {
            SqlConnection sqlConnection = App.Data2.SqlHelper.GetConnection();
            SqlTransaction sqlTransaction = null;
            try
            {
                sqlConnection.Open();
                sqlTransaction = sqlConnection.BeginTransaction();
                string text = DeleteSubjectDetail(sqlTransaction, id);
                if (!string.IsNullOrEmpty(text))
                {
                    sqlTransaction.Rollback();
                }
                else
                {
                    sqlTransaction.Commit();
                }
                return text;
            }
            catch (Exception ex)
            {
                if (sqlTransaction != null)
                {
                    sqlTransaction.Rollback();
                }
                return ex.Message;
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        public string DeleteSubjectDetail(SqlTransaction transaction, string id)
        {
            string text = PlaceholderLookup(transaction, id);
            if (string.IsNullOrEmpty(text))
            {
                StringBuilder stringBuilder = new StringBuilder();
                SqlParameter[] array = new SqlParameter[1];
                stringBuilder.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEkARAA9AEAASQBEACAA"));
                array[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);
                if (stringBuilder.Length > 1)
                {
                    stringBuilder.Remove(0, 4);
                }
                stringBuilder.Insert(0, StringUtil.FromBase64Text(""));
                App.Data2.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, stringBuilder.ToString(), array);
                return "";
            }
            return text;
        }

        public string UpdateSubjectStatus(SqlTransaction transaction, string id, string state)
        {
            StringBuilder stringBuilder = new StringBuilder();
            int num = int.Parse(state);
            stringBuilder.Append(string.Concat(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBTAHUAYgBqAGUAYwB0AFYAaQBlAHcAVQBzAGUAcgAgAHMAZQB0ACAAcwB0AGEAdABlAGkAZAA9AHMAdABhAHQAZQBpAGQAKwAoAA=="), num, StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA==")));
            SqlParameter[] array2 = new SqlParameter[1];
            if (num < 0)
            {
                object[] array = new object[4];
                array[0] = StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA");
                array[1] = -num;
                array[2] = StringUtil.FromBase64Text("KQA9AA==");
                array[3] = -num;
                stringBuilder.Append(string.Concat(array));
            }
            else
            {
                object[] array = new object[4];
                array[0] = StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==");
                array[1] = num;
                array[2] = StringUtil.FromBase64Text("KQA8AD4A");
                array[3] = num;
                stringBuilder.Append(string.Concat(array));
            }
            stringBuilder.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEkARAA9AEAASQBEAA=="));
            array2[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);
            App.Data2.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, stringBuilder.ToString(), array2);
            return "";
        }

        public Models.QueryRequest4 LoadSubjectDetail(string id)
        {
            string cmdText = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABJAEQALABVAHMAZQByAEkARAAsAFMAdQBiAGoAZQBjAHQASQBEACAAZgByAG8AbQAgAFMATgBSAGUAbABfAFMAdQBiAGoAZQBjAHQAVgBpAGUAdwBVAHMAZQByACAAcgBzAHYAIAB3AGgAZQByAGUAIABpAEQAPQBAAEkARAA=");
            SqlParameter[] array = new SqlParameter[1];
            array[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);
            Models.QueryRequest4 request = new Models.QueryRequest4();
            SqlDataReader sqlDataReader = null;
            try
            {
                sqlDataReader = App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, cmdText, array);
                if (sqlDataReader.Read())
                {
                    request.ID = sqlDataReader[StringUtil.FromBase64Text("SQBEAA==")].ToString();
                    request.UserID = sqlDataReader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                    request.SubjectID = sqlDataReader[StringUtil.FromBase64Text("UwB1AGIAagBlAGMAdABJAEQA")].ToString();
                }
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                }
            }
            return request;
        }

        public Models2.QueryRequest4 LoadSubjectDetail(SqlTransaction transaction, string id)
        {
            string cmdText = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABJAEQALABVAHMAZQByAEkARAAsAFMAdQBiAGoAZQBjAHQASQBEACAAZgByAG8AbQAgAFMATgBSAGUAbABfAFMAdQBiAGoAZQBjAHQAVgBpAGUAdwBVAHMAZQByACAAcgBzAHYAIAB3AGgAZQByAGUAIABpAEQAPQBAAEkARAA=");
            SqlParameter[] array = new SqlParameter[1];
            array[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);
            Models2.QueryRequest4 request = new Models2.QueryRequest4();
            SqlDataReader sqlDataReader = null;
            try
            {
                sqlDataReader = App.Data2.SqlHelper.ExecuteReader(transaction, CommandType.Text, cmdText, array);
                if (sqlDataReader.Read())
                {
                    request.ID = sqlDataReader[StringUtil.FromBase64Text("SQBEAA==")].ToString();
                    request.UserID = sqlDataReader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                    request.SubjectID = sqlDataReader[StringUtil.FromBase64Text("UwB1AGIAagBlAGMAdABJAEQA")].ToString();
                }
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                }
            }
            return request;
        }

        public string CountSubjectUsers(string where, SqlParameter[] parameters)
        {
            return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAIAByAHMAdgA=") + (string.IsNullOrEmpty(where) ? "" : (StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where)), parameters).ToString();
        }

        public string CountSubjectUsers(SqlTransaction transaction, string where, SqlParameter[] parameters)
        {
            return App.Data2.SqlHelper.ExecuteScalar(transaction, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAIAByAHMAdgA=") + (string.IsNullOrEmpty(where) ? "" : (StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where)), parameters).ToString();
        }

        public string CountSubjectUsers(string where)
        {
            return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAIAByAHMAdgA=") + (string.IsNullOrEmpty(where) ? "" : (StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where))).ToString();
        }

        public string CountSubjectUsers(SqlTransaction transaction, string where)
        {
            string text = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAIAByAHMAdgA=");
            if (!string.IsNullOrEmpty(where))
            {
                where = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where;
            }
            else
            {
                where = "";
            }
            text = text + where;
            return App.Data2.SqlHelper.ExecuteScalar(transaction, CommandType.Text, text).ToString();
        }

        public SqlDataReader OpenReader(string fields, string table, string where, SqlParameter[] parameters)
        {
            string text = App.Data2.SqlHelper.GetConnectionString();
            string[] array = new string[5];
            array[0] = StringUtil.FromBase64Text("");
            array[1] = fields;
            array[2] = StringUtil.FromBase64Text("IABmAHIAbwBtACAA");
            array[3] = table;
            string str;
            if (!string.IsNullOrEmpty(where))
            {
                str = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where;
            }
            else
            {
                str = "";
            }
            array[4] = str;
            return App.Data2.SqlHelper.ExecuteReader(text, CommandType.Text, string.Concat(array), parameters);
        }

        public SqlDataReader OpenReader(string sql, SqlParameter[] parameters)
        {
            return App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        public SqlDataReader OpenReader(string sql)
        {
            return App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        public object ExecuteScalarQuery(string sql, SqlParameter[] parameters)
        {
            return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        public object ExecuteScalarQuery(string sql)
        {
            return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        public DataSet FillDataSet(string fields, string table, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, App.Data2.Level level)
        {
            string sql = App.Data2.QueryScripts.BuildSortedPagedQuery(table, fields, where, pageIndex, pageSize, orderBy, level);
            return FillDataSet(sql, parameters);
        }

        public DataSet FillDataSet(string fields, string table, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            string sql = App.Data2.QueryScripts.BuildPagedQuery(table, fields, where, pageIndex, pageSize, orderBy);
            return FillDataSet(sql, parameters);
        }

        public DataSet FillDataSet(string fields, string table, string where, SqlParameter[] parameters)
        {
            string text = App.Data2.SqlHelper.GetConnectionString();
            string[] array = new string[5];
            array[0] = StringUtil.FromBase64Text("");
            array[1] = fields;
            array[2] = StringUtil.FromBase64Text("IABmAHIAbwBtACAA");
            array[3] = table;
            string text4;
            if (!string.IsNullOrEmpty(where))
            {
                text4 = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where;
            }
            else
            {
                text4 = "";
            }
            array[4] = text4;
            return App.Data2.SqlHelper.ExecuteDataset(text, CommandType.Text, string.Concat(array), parameters);
        }

        public DataSet FillDataSet(string sql, SqlParameter[] parameters)
        {
            return App.Data2.SqlHelper.ExecuteDataset(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        public DataSet FillDataSet(SqlTransaction transaction, string sql, SqlParameter[] parameters)
        {
            return App.Data2.SqlHelper.ExecuteDataset(transaction, CommandType.Text, sql, parameters);
        }

        public DataSet FillDataSetPaged(string fields, string table, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            string sql = App.Data2.QueryScripts.BuildSearchQuery(table, fields, where, pageIndex, pageSize, orderBy);
            return FillDataSet(sql, parameters);
        }

        public string PlaceholderLookup(SqlTransaction transaction, string id)
        {
            return "";
        }

        public string CheckIdUnused(Models2.QueryRequest4 request)
        {
            string cmdText = StringUtil.FromBase64Text("SQBEAD0AQABJAEQA");
            SqlParameter[] array = new SqlParameter[1];
            SqlParameter sqlParameter = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), SqlDbType.BigInt, 32);
            sqlParameter.Value = request.ID;
            array[0] = sqlParameter;
            string result;
            if (CountSubjectUsers(cmdText, array) != StringUtil.FromBase64Text("MAA="))
            {
                result = StringUtil.FromBase64Text("");
            }
            else
            {
                result = "";
            }
            return result;
        }

        public string ValidateSubjectExists(Models2.QueryRequest4 request)
        {
            string cmdText = StringUtil.FromBase64Text("SQBEAD0AQABJAEQAIABhAG4AZAAgAEkARAA8AD4AQABJAEQASABpAGQAZQA=");
            SqlParameter[] array = new SqlParameter[2];
            SqlParameter sqlParameter = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), SqlDbType.BigInt, 32);
            sqlParameter.Value = request.ID;
            array[0] = sqlParameter;
            sqlParameter = new SqlParameter(StringUtil.FromBase64Text("QABJAEQASABpAGQAZQA="), SqlDbType.BigInt, 32);
            sqlParameter.Value = request.IDHide;
            array[1] = sqlParameter;
            if (CountSubjectUsers(cmdText, array) != StringUtil.FromBase64Text("MAA="))
            {
                return StringUtil.FromBase64Text("");
            }
            return "";
        }

        #region The names ExamMarking.SqlDataAccess2 calls these members by
        public string GetNewId() { return GetNextId(); }
        public string ValidateInsert(Models2.QueryRequest4 request) { return CheckIdUnused(request); }
        public string Insert(SqlConnection connection, Models2.QueryRequest4 request) { return SaveSubjectDetail(connection, request); }
        public string ValidateUpdate(Models2.QueryRequest4 request) { return ValidateSubjectExists(request); }
        public string Update(SqlTransaction transaction, Models2.QueryRequest4 request) { return SaveSubjectUser(transaction, request); }
        public string ChangeId(SqlTransaction transaction, string id, string value) { return PlaceholderCheck(transaction, id, value); }
        public string Delete(string id) { return DeleteInOwnTransaction(id); }
        public string UpdateState(SqlTransaction transaction, string id, string state) { return UpdateSubjectStatus(transaction, id, state); }
        public Models.QueryRequest4 Load(string id) { return LoadSubjectDetail(id); }
        public string Count(string where, SqlParameter[] parameters) { return CountSubjectUsers(where, parameters); }
        public DataSet Query(string fields, string table, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, App.Data2.Level level) { return FillDataSet(fields, table, where, parameters, pageIndex, pageSize, orderBy, level); }
        public DataSet Query(string fields, string table, string where, SqlParameter[] parameters) { return FillDataSet(fields, table, where, parameters); }
        public DataSet QueryPageFor(string fields, string table, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy) { return FillDataSetPaged(fields, table, where, parameters, pageIndex, pageSize, orderBy); }
        #endregion
    }
}
