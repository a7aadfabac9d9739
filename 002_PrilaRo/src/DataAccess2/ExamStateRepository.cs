using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using App.Data;
using Models2;

namespace DataAccess2
{
    public class ExamStateRepository
    {
        public ExamStateRepository()
        {
        }

        public string ExecuteDefaultQuery()
        {
            string strSql = TextCodec.DecodeBase64("");
            object objResult = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, strSql);
            return objResult.ToString();
        }

        public string GetNextId()
        {
            string strSql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgARQB4AGEAbQBTAHQAYQB0AGUASQBEACkALAAwACkAKwAxACAAZgByAG8AbQAgAFMATgBEAF8ARQB4AGEAbQBTAHQAYQB0AGUAIABlAHMA");
            object objStateID = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, strSql);
            return objStateID.ToString();
        }

        public string SaveState(TokenRecord objState)
        {
            SqlConnection con = SqlHelper.CreateConnection();
            try
            {
                con.Open();
                return SaveState(con, objState);
            }
            catch (Exception ex)
            {
                return TextCodec.DecodeBase64("") + ex.Message;
            }
            finally
            {
                con.Close();
            }
        }

        public string SaveState(SqlConnection con, TokenRecord objState)
        {
            StringBuilder strInsert = new StringBuilder();
            StringBuilder strInsertValue = new StringBuilder();
            strInsert.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBFAHgAYQBtAFMAdABhAHQAZQAoAA=="));
            strInsertValue.Append(TextCodec.DecodeBase64(""));
            SqlParameter[] param = new SqlParameter[2];
            int index = 0;

            if (!string.IsNullOrEmpty(objState.ExamStateID))
            {
                strInsert.Append(TextCodec.DecodeBase64("RQB4AGEAbQBTAHQAYQB0AGUASQBEACwA"));
                strInsertValue.Append(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQALAA="));
                param[index] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQA"), (object)objState.ExamStateID);
                index++;
            }

            if (!string.IsNullOrEmpty(objState.ExamStateName))
            {
                strInsert.Append(TextCodec.DecodeBase64("RQB4AGEAbQBTAHQAYQB0AGUATgBhAG0AZQAsAA=="));
                strInsertValue.Append(TextCodec.DecodeBase64(""));
                param[index] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBOAGEAbQBlAA=="), (object)objState.ExamStateName);
                index++;
            }

            strInsert.Remove(strInsert.Length - 1, 1);
            strInsertValue.Remove(strInsertValue.Length - 1, 1);
            strInsert.Append(TextCodec.DecodeBase64("KQA="));
            strInsertValue.Append(TextCodec.DecodeBase64("KQA="));

            int intRows = SqlHelper.ExecuteNonQuery(con, CommandType.Text, strInsert.ToString() + strInsertValue.ToString(), param);
            string strOut = intRows.ToString();
            if (WebHelpers.IsNumericAtMost(strOut, 0))
            {
                return TextCodec.DecodeBase64("");
            }
            return strOut;
        }

        public string SaveState(SqlTransaction trans, TokenRecord objState)
        {
            StringBuilder strInsert = new StringBuilder();
            StringBuilder strInsertValue = new StringBuilder();
            strInsert.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBFAHgAYQBtAFMAdABhAHQAZQAoAA=="));
            strInsertValue.Append(TextCodec.DecodeBase64(""));
            SqlParameter[] param = new SqlParameter[2];
            int index = 0;

            if (!string.IsNullOrEmpty(objState.ExamStateID))
            {
                strInsert.Append(TextCodec.DecodeBase64("RQB4AGEAbQBTAHQAYQB0AGUASQBEACwA"));
                strInsertValue.Append(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQALAA="));
                param[index] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQA"), (object)objState.ExamStateID);
                index++;
            }

            if (!string.IsNullOrEmpty(objState.ExamStateName))
            {
                strInsert.Append(TextCodec.DecodeBase64("RQB4AGEAbQBTAHQAYQB0AGUATgBhAG0AZQAsAA=="));
                strInsertValue.Append(TextCodec.DecodeBase64(""));
                param[index] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBOAGEAbQBlAA=="), (object)objState.ExamStateName);
                index++;
            }

            strInsert.Remove(strInsert.Length - 1, 1);
            strInsertValue.Remove(strInsertValue.Length - 1, 1);
            strInsert.Append(TextCodec.DecodeBase64("KQA="));
            strInsertValue.Append(TextCodec.DecodeBase64("KQA="));

            int intRows = SqlHelper.ExecuteNonQuery(trans, CommandType.Text, string.Concat(strInsert.ToString(), strInsertValue.ToString()), param);
            string strOut = intRows.ToString();
            if (!WebHelpers.IsNumericAtMost(strOut, 0))
            {
                return strOut;
            }
            return TextCodec.DecodeBase64("");
        }

        public string UpdateState(TokenRecord objState)
        {
            SqlConnection con = SqlHelper.CreateConnection();
            try
            {
                con.Open();
                return UpdateState(con, objState);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                con.Close();
            }
        }

        public string UpdateState(SqlConnection con, TokenRecord objState)
        {
            StringBuilder strUpdate = new StringBuilder();
            SqlParameter[] param = new SqlParameter[3];
            strUpdate.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAEUAeABhAG0AUwB0AGEAdABlACAAcwBlAHQAIAA="));
            int index = 0;

            if (objState.ExamStateID != null)
            {
                strUpdate.Append(TextCodec.DecodeBase64("RQB4AGEAbQBTAHQAYQB0AGUASQBEAD0AQABFAHgAYQBtAFMAdABhAHQAZQBJAEQALAA="));
                param[index] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQA"), (object)objState.ExamStateID);
                index++;
            }

            if (objState.ExamStateName != null)
            {
                strUpdate.Append(TextCodec.DecodeBase64("RQB4AGEAbQBTAHQAYQB0AGUATgBhAG0AZQA9AEAARQB4AGEAbQBTAHQAYQB0AGUATgBhAG0AZQAsAA=="));
                param[index] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBOAGEAbQBlAA=="), (object)objState.ExamStateName);
                index++;
            }

            strUpdate.Remove(strUpdate.Length - 1, 1);
            strUpdate.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            strUpdate.Append(TextCodec.DecodeBase64("IABFAHgAYQBtAFMAdABhAHQAZQBJAEQAPQBAAEUAeABhAG0AUwB0AGEAdABlAEkARABIAGkAZABlAA=="));
            param[index] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQASABpAGQAZQA="), (object)objState.ExamStateIDHide);

            int intRows = SqlHelper.ExecuteNonQuery(con, CommandType.Text, strUpdate.ToString(), param);
            if (intRows == 1)
            {
                return "";
            }
            return TextCodec.DecodeBase64("");
        }

        public string UpdateState(SqlTransaction trans, TokenRecord objState)
        {
            StringBuilder strUpdate = new StringBuilder();
            SqlParameter[] param = new SqlParameter[3];
            strUpdate.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAEUAeABhAG0AUwB0AGEAdABlACAAcwBlAHQAIAA="));
            int index = 0;

            if (objState.ExamStateID != null)
            {
                strUpdate.Append(TextCodec.DecodeBase64("RQB4AGEAbQBTAHQAYQB0AGUASQBEAD0AQABFAHgAYQBtAFMAdABhAHQAZQBJAEQALAA="));
                param[index] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQA"), (object)objState.ExamStateID);
                index++;
            }

            if (objState.ExamStateName != null)
            {
                strUpdate.Append(TextCodec.DecodeBase64("RQB4AGEAbQBTAHQAYQB0AGUATgBhAG0AZQA9AEAARQB4AGEAbQBTAHQAYQB0AGUATgBhAG0AZQAsAA=="));
                param[index] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBOAGEAbQBlAA=="), (object)objState.ExamStateName);
                index++;
            }

            strUpdate.Remove(strUpdate.Length - 1, 1);
            strUpdate.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            strUpdate.Append(TextCodec.DecodeBase64("IABFAHgAYQBtAFMAdABhAHQAZQBJAEQAPQBAAEUAeABhAG0AUwB0AGEAdABlAEkARABIAGkAZABlAA=="));
            param[index] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQASABpAGQAZQA="), (object)objState.ExamStateIDHide);

            int intRows = SqlHelper.ExecuteNonQuery(trans, CommandType.Text, strUpdate.ToString(), param);
            if (intRows == 1)
            {
                return "";
            }
            return TextCodec.DecodeBase64("");
        }

        public string ReassignExamState(SqlTransaction trans, string strExamStateID, string strExamStateIDHide)
        {
            string strUp = TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8ARQB4AGEAbQBVAHMAZQByACAAcwBlAHQAIABFAHgAYQBtAFMAdABhAHQAZQBJAEQAPQBAAEUAeABhAG0AUwB0AGEAdABlAEkARAAgAHcAaABlAHIAZQAgAEUAeABhAG0AUwB0AGEAdABlAEkARAA9AEAARQB4AGEAbQBTAHQAYQB0AGUASQBEAEgAaQBkAGUA");
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQA"), (object)strExamStateID);
            param[1] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQASABpAGQAZQA="), (object)strExamStateIDHide);
            SqlHelper.ExecuteNonQuery(trans, CommandType.Text, strUp, param);
            return "";
        }

        public string DeleteState(string strExamStateID)
        {
            SqlConnection con = SqlHelper.CreateConnection();
            SqlTransaction trans = null;
            try
            {
                con.Open();
                trans = con.BeginTransaction();
                string strOut = DeleteState(trans, strExamStateID);
                if (!string.IsNullOrEmpty(strOut))
                {
                    trans.Rollback();
                }
                else
                {
                    trans.Commit();
                }
                return strOut;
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
                con.Close();
            }
        }

        public string DeleteState(SqlTransaction trans, string strExamStateID)
        {
            string strCheck = CheckInUse(trans, strExamStateID);
            if (!string.IsNullOrEmpty(strCheck))
            {
                return strCheck;
            }

            StringBuilder strDelete = new StringBuilder();
            SqlParameter[] param = new SqlParameter[1];
            strDelete.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAEUAeABhAG0AUwB0AGEAdABlAEkARAA9AEAARQB4AGEAbQBTAHQAYQB0AGUASQBEACAA"));
            param[0] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQA"), (object)strExamStateID);
            if (strDelete.Length > 1)
            {
                strDelete.Remove(0, 4);
            }
            strDelete.Insert(0, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ARABfAEUAeABhAG0AUwB0AGEAdABlACAAdwBoAGUAcgBlACAA"));
            SqlHelper.ExecuteNonQuery(trans, CommandType.Text, strDelete.ToString(), param);
            return "";
        }

        public string UpdateStateStatus(SqlTransaction trans, string strExamStateID, string strState)
        {
            StringBuilder strUpdate = new StringBuilder();
            strUpdate.Append(string.Concat(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAEUAeABhAG0AUwB0AGEAdABlACAAcwBlAHQAIABzAHQAYQB0AGUAaQBkAD0AcwB0AGEAdABlAGkAZAArACgA"), strState, TextCodec.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA==")));
            SqlParameter[] param = new SqlParameter[1];
            int intState = int.Parse(strState);

            if (intState >= 0)
            {
                strUpdate.Append(string.Concat(new object[] { TextCodec.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="), intState, TextCodec.DecodeBase64("KQA8AD4A"), intState }));
            }
            else
            {
                strUpdate.Append(string.Concat(new object[] { TextCodec.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"), -intState, TextCodec.DecodeBase64("KQA9AA=="), -intState }));
            }
            strUpdate.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAEUAeABhAG0AUwB0AGEAdABlAEkARAA9AEAARQB4AGEAbQBTAHQAYQB0AGUASQBEAA=="));
            param[0] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQA"), (object)strExamStateID);

            SqlHelper.ExecuteNonQuery(trans, CommandType.Text, strUpdate.ToString(), param);
            return "";
        }

        public TokenRecord GetState(string strExamStateID)
        {
            string strSql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABFAHgAYQBtAFMAdABhAHQAZQBJAEQALABFAHgAYQBtAFMAdABhAHQAZQBOAGEAbQBlACAAZgByAG8AbQAgAFMATgBEAF8ARQB4AGEAbQBTAHQAYQB0AGUAIABlAHMAIAB3AGgAZQByAGUAIABlAHgAYQBtAFMAdABhAHQAZQBJAEQAPQBAAEUAeABhAG0AUwB0AGEAdABlAEkARAA=");
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQA"), (object)strExamStateID);
            TokenRecord objState = new TokenRecord();
            SqlDataReader sqlReader = null;
            try
            {
                sqlReader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, strSql, param);
                if (sqlReader.Read())
                {
                    objState.ExamStateID = sqlReader[TextCodec.DecodeBase64("RQB4AGEAbQBTAHQAYQB0AGUASQBEAA==")].ToString();
                    objState.ExamStateName = sqlReader[TextCodec.DecodeBase64("RQB4AGEAbQBTAHQAYQB0AGUATgBhAG0AZQA=")].ToString();
                }
            }
            finally
            {
                if (sqlReader != null) sqlReader.Close();
            }
            return objState;
        }

        public TokenRecord GetState(SqlTransaction trans, string strExamStateID)
        {
            string strSql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABFAHgAYQBtAFMAdABhAHQAZQBJAEQALABFAHgAYQBtAFMAdABhAHQAZQBOAGEAbQBlACAAZgByAG8AbQAgAFMATgBEAF8ARQB4AGEAbQBTAHQAYQB0AGUAIABlAHMAIAB3AGgAZQByAGUAIABlAHgAYQBtAFMAdABhAHQAZQBJAEQAPQBAAEUAeABhAG0AUwB0AGEAdABlAEkARAA=");
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQA"), (object)strExamStateID);
            SqlDataReader sqlReader = null;
            TokenRecord objState = new TokenRecord();
            try
            {
                sqlReader = SqlHelper.ExecuteReader(trans, CommandType.Text, strSql, param);
                if (sqlReader.Read())
                {
                    objState.ExamStateID = sqlReader[TextCodec.DecodeBase64("RQB4AGEAbQBTAHQAYQB0AGUASQBEAA==")].ToString();
                    objState.ExamStateName = sqlReader[TextCodec.DecodeBase64("RQB4AGEAbQBTAHQAYQB0AGUATgBhAG0AZQA=")].ToString();
                }
            }
            finally
            {
                if (sqlReader != null) sqlReader.Close();
            }
            return objState;
        }

        public string CountStates(string strWhere, SqlParameter[] param)
        {
            return (SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text,
                TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBFAHgAYQBtAFMAdABhAHQAZQAgAGUAcwA=") +
                (string.IsNullOrEmpty(strWhere) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + strWhere), param) ?? 0).ToString();
        }

        public string CountStates(SqlTransaction trans, string strWhere, SqlParameter[] param)
        {
            string strSql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBFAHgAYQBtAFMAdABhAHQAZQAgAGUAcwA=");
            string strCondition;
            if (string.IsNullOrEmpty(strWhere))
            {
                strCondition = "";
            }
            else
            {
                strCondition = TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + strWhere;
            }
            return (SqlHelper.ExecuteScalar(trans, CommandType.Text, strSql + strCondition, param) ?? 0).ToString();
        }

        public string CountStates(string strWhere)
        {
            return (SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text,
                TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBFAHgAYQBtAFMAdABhAHQAZQAgAGUAcwA=") +
                (string.IsNullOrEmpty(strWhere) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + strWhere)) ?? 0).ToString();
        }

        public string CountStates(SqlTransaction trans, string strWhere)
        {
            return (SqlHelper.ExecuteScalar(trans, CommandType.Text,
                TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBFAHgAYQBtAFMAdABhAHQAZQAgAGUAcwA=") +
                (string.IsNullOrEmpty(strWhere) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + strWhere)) ?? 0).ToString();
        }

        public SqlDataReader QueryStates(string strFields, string strTable, string strWhere, SqlParameter[] param)
        {
            string[] strParts = new string[5];
            strParts[0] = TextCodec.DecodeBase64("");
            strParts[1] = strFields;
            strParts[2] = TextCodec.DecodeBase64("IABmAHIAbwBtACAA");
            strParts[3] = strTable;
            if (string.IsNullOrEmpty(strWhere))
            {
                strParts[4] = "";
            }
            else
            {
                strParts[4] = string.Concat(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="), strWhere);
            }
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, string.Concat(strParts), param);
        }

        public SqlDataReader QueryStates(string strSql, SqlParameter[] param)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, strSql, param);
        }

        public SqlDataReader QueryStates(string strSql)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, strSql);
        }

        public object ScalarQuery(string strSql, SqlParameter[] param)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, strSql, param);
        }

        public object ScalarQuery(string strSql)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, strSql);
        }

        public DataSet GetStateTable(string strFields, string strTable, string strWhere, SqlParameter[] param, int intPageIndex, int intPageSize, string strOrder, LevelState objLevelState)
        {
            string strSql = QueryBuilder.BuildPagedQuery(strTable, strFields, strWhere, intPageIndex, intPageSize, strOrder, objLevelState);
            return GetStateTable(strSql, param);
        }

        public DataSet GetStateTable(string strFields, string strTable, string strWhere, SqlParameter[] param, int intPageIndex, int intPageSize, string strOrder)
        {
            string strSql = QueryBuilder.BuildPagedQuery(strTable, strFields, strWhere, intPageIndex, intPageSize, strOrder);
            return GetStateTable(strSql, param);
        }

        public DataSet GetStateTable(string strFields, string strTable, string strWhere, SqlParameter[] param)
        {
            string[] strParts = new string[5];
            strParts[0] = TextCodec.DecodeBase64("");
            strParts[1] = strFields;
            strParts[2] = TextCodec.DecodeBase64("IABmAHIAbwBtACAA");
            strParts[3] = strTable;
            if (!string.IsNullOrEmpty(strWhere))
            {
                strParts[4] = string.Concat(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="), strWhere);
            }
            else
            {
                strParts[4] = "";
            }
            return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, string.Concat(strParts), param);
        }

        public DataSet GetStateTable(string strSql, SqlParameter[] param)
        {
            return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, strSql, param);
        }

        public DataSet GetStateTable(SqlTransaction trans, string strSql, SqlParameter[] param)
        {
            return SqlHelper.ExecuteDataSet(trans, CommandType.Text, strSql, param);
        }

        public DataSet GetStateTablePaged(string strFields, string strTable, string strWhere, SqlParameter[] param, int intPageIndex, int intPageSize, string strOrder)
        {
            string strSql = QueryBuilder.BuildPagedQueryText(strTable, strFields, strWhere, intPageIndex, intPageSize, strOrder);
            return GetStateTable(strSql, param);
        }

        public string CheckInUse(SqlTransaction trans, string strExamStateID)
        {
            string strSql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUAIAB3AGgAZQByAGUAIABFAHgAYQBtAFMAdABhAHQAZQBJAEQAPQBAAEUAeABhAG0AUwB0AGEAdABlAEkARAA=");
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQA"), (object)strExamStateID);
            if (SqlHelper.ExecuteScalar(trans, CommandType.Text, strSql, param).ToString() != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("A4DViyh1N2IXUmiIWFsoVxVfKHUM/w1O/YAgUmSW5YtwZW5j");
            }
            return "";
        }

        public string ValidateInsert(TokenRecord objState)
        {
            string strWhere = TextCodec.DecodeBase64("RQB4AGEAbQBTAHQAYQB0AGUASQBEAD0AQABFAHgAYQBtAFMAdABhAHQAZQBJAEQA");
            SqlParameter[] param = new SqlParameter[1];
            SqlParameter objParam = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQA"), SqlDbType.SmallInt, 32);
            objParam.Value = objState.ExamStateID;
            param[0] = objParam;
            if (CountStates(strWhere, param) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }

            strWhere = TextCodec.DecodeBase64("RQB4AGEAbQBTAHQAYQB0AGUATgBhAG0AZQA9AEAARQB4AGEAbQBTAHQAYQB0AGUATgBhAG0AZQA=");
            param = new SqlParameter[1];
            objParam = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBOAGEAbQBlAA=="), SqlDbType.VarChar, 32);
            objParam.Value = objState.ExamStateName;
            param[0] = objParam;
            if (CountStates(strWhere, param) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }
            return "";
        }

        public string ValidateUpdate(TokenRecord objState)
        {
            string strWhere = TextCodec.DecodeBase64("RQB4AGEAbQBTAHQAYQB0AGUASQBEAD0AQABFAHgAYQBtAFMAdABhAHQAZQBJAEQAIABhAG4AZAAgAEUAeABhAG0AUwB0AGEAdABlAEkARAA8AD4AQABFAHgAYQBtAFMAdABhAHQAZQBJAEQASABpAGQAZQA=");
            SqlParameter[] param = new SqlParameter[2];
            SqlParameter objParam = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQA"), SqlDbType.SmallInt, 32);
            objParam.Value = objState.ExamStateID;
            param[0] = objParam;
            objParam = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQASABpAGQAZQA="), SqlDbType.SmallInt, 32);
            objParam.Value = objState.ExamStateIDHide;
            param[1] = objParam;
            if (CountStates(strWhere, param) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }

            strWhere = TextCodec.DecodeBase64("RQB4AGEAbQBTAHQAYQB0AGUATgBhAG0AZQA9AEAARQB4AGEAbQBTAHQAYQB0AGUATgBhAG0AZQAgAGEAbgBkACAARQB4AGEAbQBTAHQAYQB0AGUASQBEADwAPgBAAEUAeABhAG0AUwB0AGEAdABlAEkARABIAGkAZABlAA==");
            param = new SqlParameter[2];
            objParam = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBOAGEAbQBlAA=="), SqlDbType.VarChar, 32);
            objParam.Value = objState.ExamStateName;
            param[0] = objParam;
            objParam = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQASABpAGQAZQA="), SqlDbType.SmallInt, 32);
            objParam.Value = objState.ExamStateIDHide;
            param[1] = objParam;
            if (CountStates(strWhere, param) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }
            return "";
        }
    }
}
