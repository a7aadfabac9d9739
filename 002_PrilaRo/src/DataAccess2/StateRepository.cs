using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Data;
using System.Text;

namespace DataAccess2
{
    /// <summary>
    /// 类名:S_State
    /// </summary>
    public class StateRepository
    {
        public StateRepository()
        { }

        /// <summary>
        /// 获取最大编码
        /// </summary>
        public string GetNextSortNum()
        {
            string sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ARABfAFMAdABhAHQAZQAgAHMAdAA=");
            object result = App.Data.SqlHelper.ExecuteScalar(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return result.ToString();
        }

        /// <summary>
        /// 获取最大编码
        /// </summary>
        public string GetNextStateId()
        {
            string sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwB0AGEAdABlAEkARAApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ARABfAFMAdABhAHQAZQAgAHMAdAA=");
            object result = App.Data.SqlHelper.ExecuteScalar(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return result.ToString();
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Insert(Models2.PageSummary stateModel)
        {
            SqlConnection conn = App.Data.SqlHelper.CreateConnection();
            try
            {
                conn.Open();
                return Insert(conn, stateModel);
            }
            catch (Exception ex) { return "" + ex.Message; }
            finally
            {
                conn.Close();
            }

        }

        /// <summary>
        /// 添加状态
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="stateModel"></param>
        public string Insert(SqlConnection conn, Models2.PageSummary stateModel)
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();

            columns.Append(TextDecoder.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBTAHQAYQB0AGUAKAA="));
            values.Append(" values (");

            SqlParameter[] parameters = new SqlParameter[4];
            int index = 0;

            if (!string.IsNullOrEmpty(stateModel.StateID))
            {
                columns.Append(TextDecoder.DecodeBase64("UwB0AGEAdABlAEkARAAsAA=="));
                values.Append(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEACwA"));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), stateModel.StateID);
                index++;
            }

            if (!string.IsNullOrEmpty(stateModel.StateCode))
            {
                columns.Append(TextDecoder.DecodeBase64("UwB0AGEAdABlAEMAbwBkAGUALAA="));
                values.Append(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUAQwBvAGQAZQAsAA=="));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUAQwBvAGQAZQA="), stateModel.StateCode);
                index++;
            }

            if (!string.IsNullOrEmpty(stateModel.StateName))
            {
                columns.Append(TextDecoder.DecodeBase64("UwB0AGEAdABlAE4AYQBtAGUALAA="));
                values.Append(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUATgBhAG0AZQAsAA=="));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUATgBhAG0AZQA="), stateModel.StateName);
                index++;
            }

            if (!string.IsNullOrEmpty(stateModel.SortNum))
            {
                columns.Append(TextDecoder.DecodeBase64("UwBvAHIAdABOAHUAbQAsAA=="));
                values.Append("@SortNum,");
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), stateModel.SortNum);
                index++;
            }

            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(TextDecoder.DecodeBase64("KQA="));
            values.Append(TextDecoder.DecodeBase64("KQA="));
            string result = App.Data.SqlHelper.ExecuteNonQuery(conn, CommandType.Text, columns.ToString() + values.ToString(), parameters).ToString();

            if (App.Data.WebHelpers.IsNumericAtMost(result, 0))
            {
                return "";
            }
            return result;
        }


        /// <summary>
        /// 添加状态
        /// </summary>
        /// <param name="trans"></param>
        /// <param name="stateModel"></param>
        public string Insert(SqlTransaction trans, Models2.PageSummary stateModel)
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();

            columns.Append(TextDecoder.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBTAHQAYQB0AGUAKAA="));
            values.Append(" values (");

            SqlParameter[] parameters = new SqlParameter[4];
            int index = 0;

            if (!string.IsNullOrEmpty(stateModel.StateID))
            {
                columns.Append(TextDecoder.DecodeBase64("UwB0AGEAdABlAEkARAAsAA=="));
                values.Append(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEACwA"));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), stateModel.StateID);
                index++;
            }

            if (!string.IsNullOrEmpty(stateModel.StateCode))
            {
                columns.Append(TextDecoder.DecodeBase64("UwB0AGEAdABlAEMAbwBkAGUALAA="));
                values.Append(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUAQwBvAGQAZQAsAA=="));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUAQwBvAGQAZQA="), stateModel.StateCode);
                index++;
            }

            if (!string.IsNullOrEmpty(stateModel.StateName))
            {
                columns.Append(TextDecoder.DecodeBase64("UwB0AGEAdABlAE4AYQBtAGUALAA="));
                values.Append(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUATgBhAG0AZQAsAA=="));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUATgBhAG0AZQA="), stateModel.StateName);
                index++;
            }

            if (!string.IsNullOrEmpty(stateModel.SortNum))
            {
                columns.Append(TextDecoder.DecodeBase64("UwBvAHIAdABOAHUAbQAsAA=="));
                values.Append("@SortNum,");
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), stateModel.SortNum);
                index++;
            }

            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(TextDecoder.DecodeBase64("KQA="));
            values.Append(TextDecoder.DecodeBase64("KQA="));
            string result = App.Data.SqlHelper.ExecuteNonQuery(trans, CommandType.Text, columns.ToString() + values.ToString(), parameters).ToString();

            if (App.Data.WebHelpers.IsNumericAtMost(result, 0))
            {
                return "";
            }
            return result;
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public string Update(Models2.PageSummary stateModel)
        {
            SqlConnection conn = App.Data.SqlHelper.CreateConnection();
            try
            {
                conn.Open();
                return Update(conn, stateModel);
            }
            catch (Exception ex) { return ex.Message; }
            finally
            {
                conn.Close();
            }

        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public string Update(SqlConnection conn, Models2.PageSummary stateModel)
        {
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[5];

            sql.Append(TextDecoder.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAFMAdABhAHQAZQAgAHMAZQB0ACAA"));
            int index = 0;

            if (stateModel.StateID != null)
            {
                sql.Append(TextDecoder.DecodeBase64("UwB0AGEAdABlAEkARAA9AEAAUwB0AGEAdABlAEkARAAsAA=="));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), stateModel.StateID);
                index++;
            }

            if (stateModel.StateCode != null)
            {
                sql.Append(TextDecoder.DecodeBase64("UwB0AGEAdABlAEMAbwBkAGUAPQBAAFMAdABhAHQAZQBDAG8AZABlACwA"));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUAQwBvAGQAZQA="), stateModel.StateCode);
                index++;
            }

            if (stateModel.StateName != null)
            {
                sql.Append(TextDecoder.DecodeBase64("UwB0AGEAdABlAE4AYQBtAGUAPQBAAFMAdABhAHQAZQBOAGEAbQBlACwA"));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUATgBhAG0AZQA="), stateModel.StateName);
                index++;
            }

            if (stateModel.SortNum != null)
            {
                sql.Append(TextDecoder.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), stateModel.SortNum);
                index++;
            }

            sql.Remove(sql.Length - 1, 1);
            sql.Append(TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            sql.Append(TextDecoder.DecodeBase64("IABTAHQAYQB0AGUASQBEAD0AQABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"));
            parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), stateModel.StateIDHide);
            index++;

            int rows = App.Data.SqlHelper.ExecuteNonQuery(conn, CommandType.Text, sql.ToString(), parameters);

            if (!(rows == 1))
            {
                return "";
            }

            return "";
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public string Update(SqlTransaction trans, Models2.PageSummary stateModel)
        {
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[5];

            sql.Append(TextDecoder.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAFMAdABhAHQAZQAgAHMAZQB0ACAA"));
            int index = 0;

            if (stateModel.StateID != null)
            {
                sql.Append(TextDecoder.DecodeBase64("UwB0AGEAdABlAEkARAA9AEAAUwB0AGEAdABlAEkARAAsAA=="));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), stateModel.StateID);
                index++;
            }

            if (stateModel.StateCode != null)
            {
                sql.Append(TextDecoder.DecodeBase64("UwB0AGEAdABlAEMAbwBkAGUAPQBAAFMAdABhAHQAZQBDAG8AZABlACwA"));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUAQwBvAGQAZQA="), stateModel.StateCode);
                index++;
            }

            if (stateModel.StateName != null)
            {
                sql.Append(TextDecoder.DecodeBase64("UwB0AGEAdABlAE4AYQBtAGUAPQBAAFMAdABhAHQAZQBOAGEAbQBlACwA"));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUATgBhAG0AZQA="), stateModel.StateName);
                index++;
            }

            if (stateModel.SortNum != null)
            {
                sql.Append(TextDecoder.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), stateModel.SortNum);
                index++;
            }

            sql.Remove(sql.Length - 1, 1);
            sql.Append(TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            sql.Append(TextDecoder.DecodeBase64("IABTAHQAYQB0AGUASQBEAD0AQABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"));
            parameters[index] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), stateModel.StateIDHide);
            index++;

            int rows = App.Data.SqlHelper.ExecuteNonQuery(trans, CommandType.Text, sql.ToString(), parameters);

            if (!(rows == 1))
            {
                return "";
            }

            return "";
        }

        /// <summary>
        /// 修改各关联表中的状态ID
        /// </summary>
        /// <returns></returns>
        public string UpdateStateIdentifiers(SqlTransaction trans, string stateID, string stateIDHide)
        {
            String userSql = TextDecoder.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBTAF8AVQBzAGUAcgAgAHMAZQB0ACAAUwB0AGEAdABlAEkARAA9AEAAUwB0AGEAdABlAEkARAAgAHcAaABlAHIAZQAgAFMAdABhAHQAZQBJAEQAPQBAAFMAdABhAHQAZQBJAEQASABpAGQAZQA=");
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), stateID);
            parameters[1] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), stateIDHide);
            App.Data.SqlHelper.ExecuteNonQuery(trans, CommandType.Text, userSql, parameters);

            String unitSql = TextDecoder.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBTAF8AVQBuAGkAdAAgAHMAZQB0ACAAUwB0AGEAdABlAEkARAA9AEAAUwB0AGEAdABlAEkARAAgAHcAaABlAHIAZQAgAFMAdABhAHQAZQBJAEQAPQBAAFMAdABhAHQAZQBJAEQASABpAGQAZQA=");
            parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), stateID);
            parameters[1] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), stateIDHide);
            App.Data.SqlHelper.ExecuteNonQuery(trans, CommandType.Text, unitSql, parameters);

            String groupSql = TextDecoder.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBTAF8ARwByAG8AdQBwACAAcwBlAHQAIABTAHQAYQB0AGUASQBEAD0AQABTAHQAYQB0AGUASQBEACAAdwBoAGUAcgBlACAAUwB0AGEAdABlAEkARAA9AEAAUwB0AGEAdABlAEkARABIAGkAZABlAA==");
            parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), stateID);
            parameters[1] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), stateIDHide);
            App.Data.SqlHelper.ExecuteNonQuery(trans, CommandType.Text, groupSql, parameters);

            String moduleSql = TextDecoder.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBTAF8ATQBvAGQAdQBsAGUAIABzAGUAdAAgAFMAdABhAHQAZQBJAEQAPQBAAFMAdABhAHQAZQBJAEQAIAB3AGgAZQByAGUAIABTAHQAYQB0AGUASQBEAD0AQABTAHQAYQB0AGUASQBEAEgAaQBkAGUA");
            parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), stateID);
            parameters[1] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), stateIDHide);
            App.Data.SqlHelper.ExecuteNonQuery(trans, CommandType.Text, moduleSql, parameters);

            String questionBankSql = TextDecoder.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsAIABzAGUAdAAgAFMAdABhAHQAZQBJAEQAPQBAAFMAdABhAHQAZQBJAEQAIAB3AGgAZQByAGUAIABTAHQAYQB0AGUASQBEAD0AQABTAHQAYQB0AGUASQBEAEgAaQBkAGUA");
            parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), stateID);
            parameters[1] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), stateIDHide);
            App.Data.SqlHelper.ExecuteNonQuery(trans, CommandType.Text, questionBankSql, parameters);

            String paperListSql = TextDecoder.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8AUABhAHAAZQByAEwAaQBzAHQAIABzAGUAdAAgAFMAdABhAHQAZQBJAEQAPQBAAFMAdABhAHQAZQBJAEQAIAB3AGgAZQByAGUAIABTAHQAYQB0AGUASQBEAD0AQABTAHQAYQB0AGUASQBEAEgAaQBkAGUA");
            parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), stateID);
            parameters[1] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), stateIDHide);
            App.Data.SqlHelper.ExecuteNonQuery(trans, CommandType.Text, paperListSql, parameters);

            return "";
        }


        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        public string DeleteState(string stateID)
        {
            SqlConnection conn = App.Data.SqlHelper.CreateConnection();
            SqlTransaction trans = null;
            try
            {
                conn.Open();
                trans = conn.BeginTransaction();
                string result = DeleteState(trans, stateID);

                if (string.IsNullOrEmpty(result))
                {
                    trans.Commit();
                }
                else
                {
                    trans.Rollback();
                }

                return result;

            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        public string DeleteState(SqlTransaction trans, string stateID)
        {
            string checkResult = CheckInUse(trans, stateID);

            if (!string.IsNullOrEmpty(checkResult))
            {
                return checkResult;
            }
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[1];
            sql.Append(TextDecoder.DecodeBase64("IABhAG4AZAAgAFMAdABhAHQAZQBJAEQAPQBAAFMAdABhAHQAZQBJAEQAIAA="));
            parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), stateID);
            if (sql.Length > 1)
            {
                sql.Remove(0, 4);
            }
            sql.Insert(0, TextDecoder.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ARABfAFMAdABhAHQAZQAgAHcAaABlAHIAZQAgAA=="));

            App.Data.SqlHelper.ExecuteNonQuery(trans, CommandType.Text, sql.ToString(), parameters);
            return "";
        }

        /// <summary>
        /// 调整状态ID
        /// </summary>
        /// <returns></returns>
        public string UpdateState(SqlTransaction trans, string stateID, string offset)
        {
            StringBuilder sql = new StringBuilder();

            int offsetValue = int.Parse(offset);
            sql.Append(string.Concat(TextDecoder.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAFMAdABhAHQAZQAgAHMAZQB0ACAAcwB0AGEAdABlAGkAZAA9AHMAdABhAHQAZQBpAGQAKwAoAA=="), offsetValue, TextDecoder.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA==")));

            SqlParameter[] parameters = new SqlParameter[1];
            object[] condition = new object[4];
            if (offsetValue >= 0)
            {
                condition[0] = TextDecoder.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==");
                condition[1] = offsetValue;
                condition[2] = TextDecoder.DecodeBase64("KQA8AD4A");
                condition[3] = offsetValue;
            }
            else
            {
                condition[0] = TextDecoder.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA");
                condition[1] = -offsetValue;
                condition[2] = TextDecoder.DecodeBase64("KQA9AA==");
                condition[3] = -offsetValue;
            }
            sql.Append(string.Concat(condition));
            sql.Append(TextDecoder.DecodeBase64("IABhAG4AZAAgAFMAdABhAHQAZQBJAEQAPQBAAFMAdABhAHQAZQBJAEQA"));

            parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), stateID);
            App.Data.SqlHelper.ExecuteNonQuery(trans, CommandType.Text, sql.ToString(), parameters);
            return "";
        }

        /// <summary>
        /// 通过状态id获取对象
        /// </summary>
        public Models2.PageSummary LoadState(string stateID)
        {
            String sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABTAHQAYQB0AGUASQBEACwAUwB0AGEAdABlAEMAbwBkAGUALABTAHQAYQB0AGUATgBhAG0AZQAsAFMAbwByAHQATgB1AG0AIABmAHIAbwBtACAAUwBOAEQAXwBTAHQAYQB0AGUAIABzAHQAIAB3AGgAZQByAGUAIABzAHQAYQB0AGUASQBEAD0AQABTAHQAYQB0AGUASQBEAA==");

            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), stateID);
            Models2.PageSummary stateModel = new Models2.PageSummary();
            SqlDataReader reader = null;
            try
            {
                string connectionString = App.Data.SqlHelper.GetConnectionString();
                reader = App.Data.SqlHelper.ExecuteReader(connectionString, CommandType.Text, sql, parameters);

                if (reader.Read())
                {
                    stateModel.StateID = reader[TextDecoder.DecodeBase64("UwB0AGEAdABlAEkARAA=")].ToString();
                    stateModel.StateCode = reader[TextDecoder.DecodeBase64("UwB0AGEAdABlAEMAbwBkAGUA")].ToString();
                    stateModel.StateName = reader[TextDecoder.DecodeBase64("UwB0AGEAdABlAE4AYQBtAGUA")].ToString();
                    stateModel.SortNum = reader[TextDecoder.DecodeBase64("UwBvAHIAdABOAHUAbQA=")].ToString();
                }
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return stateModel;
        }

        /// <summary>
        /// 通过状态id获取对象
        /// </summary>
        public Models2.PageSummary LoadState(SqlTransaction trans, string stateID)
        {
            String sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABTAHQAYQB0AGUASQBEACwAUwB0AGEAdABlAEMAbwBkAGUALABTAHQAYQB0AGUATgBhAG0AZQAsAFMAbwByAHQATgB1AG0AIABmAHIAbwBtACAAUwBOAEQAXwBTAHQAYQB0AGUAIABzAHQAIAB3AGgAZQByAGUAIABzAHQAYQB0AGUASQBEAD0AQABTAHQAYQB0AGUASQBEAA==");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), stateID);
            Models2.PageSummary stateModel = new Models2.PageSummary();
            SqlDataReader reader = null;
            try
            {
                reader = App.Data.SqlHelper.ExecuteReader(trans, CommandType.Text, sql, parameters);

                if (reader.Read())
                {
                    stateModel.StateID = reader[TextDecoder.DecodeBase64("UwB0AGEAdABlAEkARAA=")].ToString();
                    stateModel.StateCode = reader[TextDecoder.DecodeBase64("UwB0AGEAdABlAEMAbwBkAGUA")].ToString();
                    stateModel.StateName = reader[TextDecoder.DecodeBase64("UwB0AGEAdABlAE4AYQBtAGUA")].ToString();
                    stateModel.SortNum = reader[TextDecoder.DecodeBase64("UwBvAHIAdABOAHUAbQA=")].ToString();
                }
            }
            finally { if (reader != null) reader.Close(); }
            return stateModel;
        }

        /// <summary>
        /// 执行sql语句，返回记录数
        /// </summary>
        /// <returns></returns>
        public string CountStates(string strWhere, SqlParameter[] parameters)
        {
            return App.Data.SqlHelper.ExecuteScalar(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA") + (string.IsNullOrEmpty(strWhere) ? "" : (TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + strWhere)), parameters).ToString();
        }


        /// <summary>
        /// 执行sql语句，返回记录数
        /// </summary>
        /// <returns></returns>
        public string CountStates(SqlTransaction trans, string strWhere, SqlParameter[] parameters)
        {
            string where = string.IsNullOrEmpty(strWhere) ? "" : (TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + strWhere);
            string sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA") + where;
            return App.Data.SqlHelper.ExecuteScalar(trans, CommandType.Text, sql, parameters).ToString();
        }

        /// <summary>
        /// 执行sql语句，返回记录数
        /// </summary>
        /// <returns></returns>
        public string CountStates(string strWhere)
        {
            string connectionString = App.Data.SqlHelper.GetConnectionString();
            string sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA");
            string where = string.IsNullOrEmpty(strWhere) ? "" : (TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + strWhere);
            return App.Data.SqlHelper.ExecuteScalar(connectionString, CommandType.Text, sql + where).ToString();
        }

        /// <summary>
        /// 执行sql语句，返回记录数
        /// </summary>
        /// <returns></returns>
        public string CountStates(SqlTransaction trans, string strWhere)
        {
            string sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA");
            string where = string.IsNullOrEmpty(strWhere) ? "" : (TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + strWhere);
            object result = App.Data.SqlHelper.ExecuteScalar(trans, CommandType.Text, sql + where);
            return result.ToString();
        }

        /// <summary>
        /// 执行sql语句，返回SqlDataReader
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public SqlDataReader QueryStates(string fields, string tableName, string strWhere, SqlParameter[] parameters)
        {
            string connectionString = App.Data.SqlHelper.GetConnectionString();
            string[] parts = new string[5];
            parts[0] = "";
            parts[1] = fields;
            parts[2] = TextDecoder.DecodeBase64("IABmAHIAbwBtACAA");
            parts[3] = tableName;
            parts[4] = string.IsNullOrEmpty(strWhere) ? "" : string.Concat(TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA="), strWhere);
            return App.Data.SqlHelper.ExecuteReader(connectionString, CommandType.Text, string.Concat(parts), parameters);
        }

        /// <summary>
        /// 执行sql语句，返回SqlDataReader
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public SqlDataReader QueryStates(string sql, SqlParameter[] parameters)
        {
            return App.Data.SqlHelper.ExecuteReader(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// 执行sql语句，返回SqlDataReader
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public SqlDataReader QueryStates(string sql)
        {
            return App.Data.SqlHelper.ExecuteReader(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        /// <summary>
        /// 执行sql语句，返回首行首列
        /// </summary>
        public object ExecuteScalarQuery(string sql, SqlParameter[] parameters)
        {

            return App.Data.SqlHelper.ExecuteScalar(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);

        }

        /// <summary>
        /// 执行sql语句，返回首行首列
        /// </summary>
        public object ExecuteScalarQuery(string sql)
        {

            return App.Data.SqlHelper.ExecuteScalar(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, sql);

        }


        /// <summary>
        /// 获取语句的分页
        /// </summary>
        public DataSet QueryDataSet(string fields, string tableName, string strWhere, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, App.Data.LevelState sortState)
        {
            string sql = App.Data.QueryBuilder.BuildPagedQuery(tableName, fields, strWhere, pageSize, pageIndex, orderBy, sortState);
            return QueryDataSet(sql, parameters);
        }

        /// <summary>
        /// 获取语句的分页
        /// </summary>
        public DataSet QueryDataSet(string fields, string tableName, string strWhere, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
        {

            string sql = App.Data.QueryBuilder.BuildPagedQuery(tableName, fields, strWhere, pageSize, pageIndex, orderBy);
            return QueryDataSet(sql, parameters);

        }


        /// <summary>
        /// 执行sql语句
        /// </summary>
        public DataSet QueryDataSet(string fields, string tableName, string strWhere, SqlParameter[] parameters)
        {
            string connectionString = App.Data.SqlHelper.GetConnectionString();
            string[] parts = new string[5];
            parts[0] = "";
            parts[1] = fields;
            parts[2] = TextDecoder.DecodeBase64("IABmAHIAbwBtACAA");
            parts[3] = tableName;
            parts[4] = string.IsNullOrEmpty(strWhere) ? "" : string.Concat(TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA="), strWhere);
            string sql = string.Concat(parts);
            return App.Data.SqlHelper.ExecuteDataSet(connectionString, CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// 执行sql语句，返回dataset
        /// </summary>
        public DataSet QueryDataSet(string sql, SqlParameter[] parameters)
        {
            return App.Data.SqlHelper.ExecuteDataSet(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// 在事务中执行sql语句，返回dataset
        /// </summary>
        public DataSet QueryDataSet(SqlTransaction trans, string sql, SqlParameter[] parameters)
        {
            return App.Data.SqlHelper.ExecuteDataSet(trans, CommandType.Text, sql, parameters);
        }


        /// <summary>
        /// 获取语句的分页
        /// </summary>
        public DataSet QueryDataSetPaged(string fields, string tableName, string strWhere, SqlParameter[] parameters, int pageSize, int pageIndex, string orderField)
        {

            string sql = App.Data.QueryBuilder.BuildPagedQueryText(tableName, fields, strWhere, pageSize, pageIndex, orderField);
            return QueryDataSet(sql, parameters);


        }

        /// <summary>
        /// 在删除操作之前执行，不要随便修改，对删除操作某些特殊要求
        /// </summary>
        /// <param name="trans"></param>
        /// <param name="stateID"></param>
        /// <returns></returns>
        public string CheckInUse(SqlTransaction trans, string stateID)
        {

            return "";
        }

        public string ValidateInsert(Models2.PageSummary stateModel)
        {
            //where
            string sql = TextDecoder.DecodeBase64("UwB0AGEAdABlAEkARAA9AEAAUwB0AGEAdABlAEkARAA=");
            SqlParameter[] parameters = new SqlParameter[1];
            SqlParameter parameter = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), SqlDbType.Int, 32);
            parameter.Value = stateModel.StateID;
            parameters[0] = parameter;
            if (CountStates(sql, parameters) != TextDecoder.DecodeBase64("MAA="))
            {
                return TextDecoder.DecodeBase64("");
            }

            sql = TextDecoder.DecodeBase64("UwB0AGEAdABlAE4AYQBtAGUAPQBAAFMAdABhAHQAZQBOAGEAbQBlAA==");
            parameters = new SqlParameter[1];
            parameter = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUATgBhAG0AZQA="), SqlDbType.VarChar, 32);
            parameter.Value = stateModel.StateName;
            parameters[0] = parameter;
            if (CountStates(sql, parameters) != TextDecoder.DecodeBase64("MAA="))
            {
                return TextDecoder.DecodeBase64("");
            }

            if (string.IsNullOrEmpty(stateModel.SortNum))
            {
                return "";
            }

            sql = TextDecoder.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQA=");
            parameters = new SqlParameter[1];
            parameter = new SqlParameter(TextDecoder.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32);
            parameter.Value = stateModel.SortNum;
            parameters[0] = parameter;
            if (CountStates(sql, parameters) != TextDecoder.DecodeBase64("MAA="))
            {
                return TextDecoder.DecodeBase64("");
            }

            return "";
        }


        public string ValidateUpdate(Models2.PageSummary stateModel)
        {

            //where
            string sql = TextDecoder.DecodeBase64("UwB0AGEAdABlAEkARAA9AEAAUwB0AGEAdABlAEkARAAgAGEAbgBkACAAUwB0AGEAdABlAEkARAA8AD4AQABTAHQAYQB0AGUASQBEAEgAaQBkAGUA");
            SqlParameter[] parameters = new SqlParameter[2];
            SqlParameter parameter = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAA=="), SqlDbType.Int, 32);
            parameter.Value = stateModel.StateID;
            parameters[0] = parameter;
            parameter = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), SqlDbType.Int, 32);
            parameter.Value = stateModel.StateIDHide;
            parameters[1] = parameter;
            if (CountStates(sql, parameters) != TextDecoder.DecodeBase64("MAA="))
            {
                return TextDecoder.DecodeBase64("");
            }

            sql = TextDecoder.DecodeBase64("UwB0AGEAdABlAE4AYQBtAGUAPQBAAFMAdABhAHQAZQBOAGEAbQBlACAAYQBuAGQAIABTAHQAYQB0AGUASQBEADwAPgBAAFMAdABhAHQAZQBJAEQASABpAGQAZQA=");
            parameters = new SqlParameter[2];
            parameter = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUATgBhAG0AZQA="), SqlDbType.VarChar, 32);
            parameter.Value = stateModel.StateName;
            parameters[0] = parameter;
            parameter = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), SqlDbType.Int, 32);
            parameter.Value = stateModel.StateIDHide;
            parameters[1] = parameter;
            if (CountStates(sql, parameters) != TextDecoder.DecodeBase64("MAA="))
            {
                return TextDecoder.DecodeBase64("");
            }

            if (string.IsNullOrEmpty(stateModel.SortNum))
            {
                return "";
            }

            sql = TextDecoder.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAgAGEAbgBkACAAUwB0AGEAdABlAEkARAA8AD4AQABTAHQAYQB0AGUASQBEAEgAaQBkAGUA");
            parameters = new SqlParameter[2];
            parameter = new SqlParameter(TextDecoder.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32);
            parameter.Value = stateModel.SortNum;
            parameters[0] = parameter;
            parameter = new SqlParameter(TextDecoder.DecodeBase64("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), SqlDbType.Int, 32);
            parameter.Value = stateModel.StateIDHide;
            parameters[1] = parameter;
            if (CountStates(sql, parameters) != TextDecoder.DecodeBase64("MAA="))
            {
                return TextDecoder.DecodeBase64("");
            }

            return "";
        }
    }
}
