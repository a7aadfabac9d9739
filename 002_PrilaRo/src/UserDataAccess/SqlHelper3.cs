using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    public class SqlHelper3
    {
        public SqlHelper3() { }
        public string GetNextSortNumber()
        {
            string sql = StringUtil.FromBase64Text(@"cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4AUgBlAGwAXwBUAGUAYQBjAGgAVAB5AHAAZQBFAGQAaQB0AFUAcwBlAHIAIAByAHQAZQA=");

            object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql);
            return result.ToString();
        }

        public string ExecuteEmptyScalar()
        {
            string sql = StringUtil.FromBase64Text(@"");

            object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql);
            return result.ToString();
        }

        public string InsertRecord(Models2.DataRequest6 request)//新增
        {
            SqlConnection connection = SqlHelper.GetConnection();
            string inserString = "insert into SN_ReletTypeEditUser(";

            try
            {
                connection.Open();
                return InsertRecord(connection, request);
            }
            catch (Exception err)
            {
                return inserString + err.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        public string InsertRecord(SqlConnection connection, Models2.DataRequest6 request)//新增
        {
            System.Text.StringBuilder strSQL = new StringBuilder();
            System.Text.StringBuilder strValue = new StringBuilder();
            System.Text.StringBuilder strLeft = strSQL;

            strLeft.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            strSQL.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACgA"));
            strValue.Append("values(");

            SqlParameter[] parameters = new SqlParameter[3];
            int paraLenth = 0;

            if (!string.IsNullOrEmpty(request.UserID))
            {
                strSQL.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
                strValue.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
                parameters[paraLenth] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), request.UserID);
                paraLenth++;
            }

            if (!string.IsNullOrEmpty(request.TeacherID))//防止教师欠缺
            {
                strSQL.Append(StringUtil.FromBase64Text("VABlAGEAYwBoAFQAeQBwAGUASQBEACwA"));
                strValue.Append(StringUtil.FromBase64Text("QABUAGUAYQBjAGgAVAB5AHAAZQBJAEQALAA="));
                parameters[paraLenth] = new SqlParameter(StringUtil.FromBase64Text("QABUAGUAYQBjAGgAVAB5AHAAZQBJAEQA"), request.TeacherID);
                paraLenth++;
            }

            strSQL.Remove(strSQL.Length - 1, 1);
            strValue.Remove(strValue.Length - 1, 1);
            strSQL.Append(StringUtil.FromBase64Text("KQA="));
            strValue.Append(StringUtil.FromBase64Text("KQA="));
            strValue.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

            string sql = strSQL.ToString() + strValue.ToString();

            string result = SqlHelper.ExecuteScalar(connection, CommandType.Text, sql, parameters).ToString();

            if (PasswordHasher.IsNumberAtMost(result, 0))
            {
                return "";
            }
            else
            {
                return result;
            }

        }

        public string InsertRecord(SqlTransaction transaction, Models2.DataRequest6 request)//新增
        {
            System.Text.StringBuilder strSQL = new StringBuilder();
            System.Text.StringBuilder strValue = new StringBuilder();

            strSQL.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            strSQL.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACgA"));
            strValue.Append("values(");
            SqlParameter[] parameters = new SqlParameter[3];
            int paraLenth = 0;
            if (!string.IsNullOrEmpty(request.UserID))
            {
                strSQL.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
                strValue.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
                parameters[paraLenth] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), request.UserID);
                paraLenth++;
            }

            if (!string.IsNullOrEmpty(request.TeacherID))
            {
                strSQL.Append(StringUtil.FromBase64Text("VABlAGEAYwBoAFQAeQBwAGUASQBEACwA"));
                strValue.Append(StringUtil.FromBase64Text("QABUAGUAYQBjAGgAVAB5AHAAZQBJAEQALAA="));
                parameters[paraLenth] = new SqlParameter(StringUtil.FromBase64Text("QABUAGUAYQBjAGgAVAB5AHAAZQBJAEQA"), request.TeacherID);
                paraLenth++;
            }

            strSQL.Remove(strSQL.Length - 1, 1);
            strValue.Remove(strValue.Length - 1, 1);
            strSQL.Append(StringUtil.FromBase64Text("KQA="));
            strValue.Append(StringUtil.FromBase64Text("KQA="));
            strValue.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

            string sql = strSQL.ToString() + strValue.ToString();

            string result = SqlHelper.ExecuteScalar(transaction, CommandType.Text, sql, parameters).ToString();

            if (PasswordHasher.IsNumberAtMost(result, 0))
            {
                return "";
            }
            else
            {
                return result;
            }
        }


        public string UpdateRecord(Models2.DataRequest6 request)//修改
        {
            SqlConnection connection = SqlHelper.GetConnection();

            try
            {
                connection.Open();
                return UpdateRecord(connection, request);
            }
            catch (Exception err)
            {
                return err.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        public string UpdateRecord(SqlConnection connection, Models2.DataRequest6 request)//修改
        {
            System.Text.StringBuilder strSQL = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[4];

            System.Text.StringBuilder strLeft = strSQL;


            string updateString = StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBUAGUAYQBjAGgAVAB5AHAAZQBFAGQAaQB0AFUAcwBlAHIAIABzAGUAdAAgAA==");
            string validString = "";
            strLeft.Append(updateString);
            int paraInt = 0;

            if (request.UserID != null)
            {
                strSQL.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameters[paraInt] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), request.UserID);
                paraInt++;
            }

            if (request.TeacherID != null)
            {
                strSQL.Append(StringUtil.FromBase64Text("VABlAGEAYwBoAFQAeQBwAGUASQBEAD0AQABUAGUAYQBjAGgAVAB5AHAAZQBJAEQALAA="));
                parameters[paraInt] = new SqlParameter(StringUtil.FromBase64Text("QABUAGUAYQBjAGgAVAB5AHAAZQBJAEQA"), request.TeacherID);
                paraInt++;
            }

            strSQL.Remove(strSQL.Length - 1, 1);
            strSQL.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            strSQL.Append(StringUtil.FromBase64Text("IABJAEQAPQBAAEkARABIAGkAZABlAA=="));
            parameters[paraInt] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQASABpAGQAZQA="), request.IDHide);



            if (SqlHelper.ExecuteNonQuery(connection, CommandType.Text, strSQL.ToString(), parameters) == 1)
            {
                validString = "";
            }
            else
            {
                validString = "无法更改该考试分组，请联系系统管理员!";
            }

            return validString;
        }

        public string UpdateRecord(SqlTransaction transaction, Models2.DataRequest6 request)//修改
        {
            System.Text.StringBuilder strSQL = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[4];

            System.Text.StringBuilder strLeft = strSQL;


            string updateString = StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBUAGUAYQBjAGgAVAB5AHAAZQBFAGQAaQB0AFUAcwBlAHIAIABzAGUAdAAgAA==");
            string validString = "";
            strLeft.Append(updateString);
            int paraInt = 0;

            if (request.UserID != null)
            {
                strSQL.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameters[paraInt] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), request.UserID);
                paraInt++;
            }

            if (request.TeacherID != null)
            {
                strSQL.Append(StringUtil.FromBase64Text("VABlAGEAYwBoAFQAeQBwAGUASQBEAD0AQABUAGUAYQBjAGgAVAB5AHAAZQBJAEQALAA="));
                parameters[paraInt] = new SqlParameter(StringUtil.FromBase64Text("QABUAGUAYQBjAGgAVAB5AHAAZQBJAEQA"), request.TeacherID);
                paraInt++;
            }

            strSQL.Remove(strSQL.Length - 1, 1);
            strSQL.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            strSQL.Append(StringUtil.FromBase64Text("IABJAEQAPQBAAEkARABIAGkAZABlAA=="));
            parameters[paraInt] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQASABpAGQAZQA="), request.IDHide);



            if (SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, strSQL.ToString(), parameters) == 1)
            {
                validString = "";
            }
            else
            {
                validString = "无法更改该考试分组，请联系系统管理员!";
            }

            return validString;
        }



        public string CheckRecordAllowed(SqlTransaction transaction, string id, string checkValue)

        {
            return "";

        }

        public string DeleteRecordInTransaction(string id)//删除
        {
            SqlConnection connection = SqlHelper.GetConnection();
            SqlTransaction transaction = null;

            try
            {
                connection.Open();
                transaction = connection.BeginTransaction();
                string strVali = DeleteRecord(transaction, id);
                if (string.IsNullOrEmpty(strVali))
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                }

                return strVali;
            }
            catch (Exception err)
            {
                if (transaction != null)
                    transaction.Rollback();
                return err.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        public string DeleteRecord(SqlTransaction transaction, string id)//删除
        {
            string validString = CheckDependencies(transaction, id);
            if (!string.IsNullOrEmpty(validString)) return validString;
            System.Text.StringBuilder strSQL = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[1];

            strSQL.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEkARAA9AEAASQBEACAA"));
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);

            if (strSQL.Length > 1)
                strSQL.Remove(0, 4);
            strSQL.Insert(0, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBUAGUAYQBjAGgAVAB5AHAAZQBFAGQAaQB0AFUAcwBlAHIAIAB3AGgAZQByAGUAIAA="));

            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, strSQL.ToString(), parameters);
            return "";
        }

        public string UpdateRecordState(SqlTransaction transaction, string id, string stateChange)
        {
            System.Text.StringBuilder strSQL = new StringBuilder();
            int stateValue = int.Parse(stateChange);
            strSQL.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUgBlAGwAXwBUAGUAYQBjAGgAVAB5AHAAZQBFAGQAaQB0AFUAcwBlAHIAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA=") + stateValue
                          + StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA=="));

            SqlParameter[] parameters = new SqlParameter[1];

            if (stateValue >= 0)
            {
                strSQL.Append(StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==") + stateValue + StringUtil.FromBase64Text("KQA8AD4A") + stateValue);
            }
            else
            {
                strSQL.Append(StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA") + (-stateValue) + StringUtil.FromBase64Text("KQA9AA==") + (-stateValue));
            }
            strSQL.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEkARAA9AEAASQBEAA=="));
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);



            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, strSQL.ToString(), parameters);
            return "";
        }

        //选择单条记录
        public Models.DataRequest6 LoadRecord(string id)
        {
            string sql = StringUtil.FromBase64Text(@"cwBlAGwAZQBjAHQAIABJAEQALABVAHMAZQByAEkARAAsAFQAZQBhAGMAaABUAHkAcABlAEkARAAgAGYAcgBvAG0AIABTAE4AUgBlAGwAXwBUAGUAYQBjAGgAVAB5AHAAZQBFAGQAaQB0AFUAcwBlAHIAIAByAHQAZQAgAHcAaABlAHIAZQAgAGkARAA9AEAASQBEAA==");
            SqlParameter[] parameters = new SqlParameter[1];

            Models.DataRequest6 request = new Models.DataRequest6();
            SqlDataReader dr = null;
            try
            {
                parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);
                dr = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
                if (dr.Read())
                {
                    request.ID = dr[StringUtil.FromBase64Text("SQBEAA==")].ToString();
                    request.UserID = dr[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                    request.TeacherID = dr[StringUtil.FromBase64Text("VABlAGEAYwBoAFQAeQBwAGUASQBEAA==")].ToString();
                }
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
            return request;
        }

        public Models2.DataRequest6 LoadRecord(SqlTransaction transaction, string id)
        {
            string sql = StringUtil.FromBase64Text(@"cwBlAGwAZQBjAHQAIABJAEQALABVAHMAZQByAEkARAAsAFQAZQBhAGMAaABUAHkAcABlAEkARAAgAGYAcgBvAG0AIABTAE4AUgBlAGwAXwBUAGUAYQBjAGgAVAB5AHAAZQBFAGQAaQB0AFUAcwBlAHIAIAByAHQAZQAgAHcAaABlAHIAZQAgAGkARAA9AEAASQBEAA==");
            SqlParameter[] parameters = new SqlParameter[1];

            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id);
            Models2.DataRequest6 request = new Models2.DataRequest6();
            SqlDataReader dr = null;
            try
            {
                dr = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
                if (dr.Read())
                {
                    request.ID = dr[StringUtil.FromBase64Text("SQBEAA==")].ToString();
                    request.UserID = dr[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                    request.TeacherID = dr[StringUtil.FromBase64Text("VABlAGEAYwBoAFQAeQBwAGUASQBEAA==")].ToString();
                }
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
            return request;
        }


        public string CountRecords(string strWhere, SqlParameter[] parameters)
        {
            string strWhere2 = string.IsNullOrEmpty(strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere;
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text(@"cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA") + strWhere2, parameters).ToString();
        }

        public string CountRecords(SqlTransaction transaction, string strWhere, SqlParameter[] parameters)
        {
            string strWhere2 = string.IsNullOrEmpty(strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere;
            return SqlHelper.ExecuteScalar(transaction, CommandType.Text, StringUtil.FromBase64Text(@"cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA") + strWhere2, parameters).ToString();
        }

        public string CountRecords(string strWhere)
        {
            string strWhere2 = string.IsNullOrEmpty(strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere;

            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text(@"cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA") + strWhere2).ToString();
        }

        public string CountRecords(SqlTransaction transaction, string strWhere)
        {
            return SqlHelper.ExecuteScalar(transaction, CommandType.Text, StringUtil.FromBase64Text(@"cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUA") + (string.IsNullOrEmpty(strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere)).ToString();
        }

        public SqlDataReader ReadRecords(string selFileds, string tabName, string strWhere, SqlParameter[] parameters)
        {
            string sql = @"select " + selFileds + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tabName + (string.IsNullOrEmpty(strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere);
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        public SqlDataReader ReadRecords(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        public SqlDataReader ReadRecords(string sql)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        public object QueryScalar(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        public object QueryScalar(string sql)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        public DataSet FetchRecords(string selFileds, string tabName, string strWhere, SqlParameter[] parameters, int beginNum, int endNum, string queryKey, Level level)
        {
            string strTab = tabName;
            string strSelect = selFileds;
            string strWhere1 = strWhere;
            int iFirst = beginNum;
            int iLast = endNum;
            string strKeyFiled = queryKey;
            string strSql = QueryScripts.BuildSortedPagedQuery(strTab, strSelect, strWhere1, iFirst, iLast, strKeyFiled, level);
            return FetchRecords(strSql, parameters);
        }

        public DataSet FetchRecords(string selFileds, string tabName, string strWhere, SqlParameter[] parameters, int beginNum, int endNum, string queryKey)
        {
            string strSql = QueryScripts.BuildPagedQuery(tabName, selFileds, strWhere, beginNum, endNum, queryKey);
            return FetchRecords(strSql, parameters);
        }

        public DataSet FetchRecords(string selFileds, string tabName, string strWhere, SqlParameter[] parameters)
        {
            string strSql = @"select " + selFileds + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tabName + (string.IsNullOrEmpty(strWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + strWhere);

            return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, strSql, parameters);

        }

        public DataSet FetchRecords(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        public DataSet FetchRecords(SqlTransaction transaction, string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataset(transaction, CommandType.Text, sql, parameters);
        }

        public DataSet FetchPagedRecords(string selFileds, string tabName, string strWhere, SqlParameter[] parameters, int beginNum, int endNum, string queryKey1)//得到分页数据集
        {
            string strSql = QueryScripts.BuildSearchQuery(tabName, selFileds, strWhere, beginNum, endNum, queryKey1);
            return FetchRecords(strSql, parameters);
        }

        public string CheckDependencies(SqlTransaction transaction, string id)
        {
            return "";
        }

        public string CheckKeyUnique(Models2.DataRequest6 request)
        {
            string sql = StringUtil.FromBase64Text("SQBEAD0AQABJAEQA");
            SqlParameter[] parameters = new SqlParameter[1];

            SqlParameter paraID = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), SqlDbType.BigInt, 32);

            paraID.Value = request.ID;
            parameters[0] = paraID;
            if (CountRecords(sql, parameters) != StringUtil.FromBase64Text("MAA="))
            {

                return "";
            }
            return "";
        }


        public string ValidateRecordUpdate(Models2.DataRequest6 request)
        {
            string sql = StringUtil.FromBase64Text("SQBEAD0AQABJAEQAIABhAG4AZAAgAEkARAA8AD4AQABJAEQASABpAGQAZQA=");
            SqlParameter[] parameters = new SqlParameter[2];

            SqlParameter paraID = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), SqlDbType.BigInt, 32);
            paraID.Value = request.ID;
            parameters[0] = paraID;

            SqlParameter paraIDHide = new SqlParameter(StringUtil.FromBase64Text("QABJAEQASABpAGQAZQA="), SqlDbType.BigInt, 32);
            paraIDHide.Value = request.IDHide;
            parameters[1] = paraIDHide;

            if (CountRecords(sql, parameters) != StringUtil.FromBase64Text("MAA="))
            {

                return "";
            }
            return "";
        }

        #region The names ExamMarking.SqlGateway2 calls these members by
        public string GetHelperVersion() { return ExecuteEmptyScalar(); }
        public string ValidateInsert(Models2.DataRequest6 request) { return CheckKeyUnique(request); }
        public string Insert(SqlConnection connection, Models2.DataRequest6 request) { return InsertRecord(connection, request); }
        public string ValidateUpdate(Models2.DataRequest6 request) { return ValidateRecordUpdate(request); }
        public string Update(SqlTransaction transaction, Models2.DataRequest6 request) { return UpdateRecord(transaction, request); }
        public string ChangeId(SqlTransaction transaction, string id, string checkValue) { return CheckRecordAllowed(transaction, id, checkValue); }
        public string Delete(string id) { return DeleteRecordInTransaction(id); }
        public Models.DataRequest6 Load(string id) { return LoadRecord(id); }
        public string Count(string strWhere, SqlParameter[] parameters) { return CountRecords(strWhere, parameters); }
        public DataSet FetchDataSet(string selFileds, string tabName, string strWhere, SqlParameter[] parameters, int beginNum, int endNum, string queryKey, Level level) { return FetchRecords(selFileds, tabName, strWhere, parameters, beginNum, endNum, queryKey, level); }
        public DataSet FetchDataSet(string selFileds, string tabName, string strWhere, SqlParameter[] parameters) { return FetchRecords(selFileds, tabName, strWhere, parameters); }
        public DataSet FetchPage(string selFileds, string tabName, string strWhere, SqlParameter[] parameters, int beginNum, int endNum, string queryKey) { return FetchPagedRecords(selFileds, tabName, strWhere, parameters, beginNum, endNum, queryKey); }
        #endregion
    }
}
