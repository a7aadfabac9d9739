using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using App.Data2;
using Models2;

namespace UserDataAccess
{
    public class ExamUserDataAccess
    {
        public string GetNextSortNumber()
        {
            string SQL = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4AUABfAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIAIAB0AGUAdQA=");
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, SQL).ToString();
        }

        public string GetNextId()
        {
            string SQL = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAVAB5AHAAZQBkAEUAeABhAG0AVQBzAGUAcgBJAEQAKQAsADAAKQArADEAIABmAHIAbwBtACAAUwBOAFAAXwBUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByACAAdABlAHUA");
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, SQL).ToString();
        }
        
        //增加考试类型统计
        public string SaveEntity(AnswerRequest entity)
        {
            SqlConnection conn = SqlHelper.GetConnection();
            try
            {
                //打开连接
                conn.Open();
                return SaveEntity(conn, entity);
            }
            catch (Exception e)
            {
                return "" + e.Message;
            }
            finally
            {
                conn.Close();
            }
        }


        //增加考试类型统计
        public string SaveEntity(SqlConnection connection, AnswerRequest entity)
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            columns.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            columns.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFAAXwBUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByACgA"));
            values.Append(StringUtil.FromBase64Text(""));

            SqlParameter[] parms = new SqlParameter[10];
            int index = 0;
            if (!String.IsNullOrEmpty(entity.TypedPaperID))
            {
                columns.Append(StringUtil.FromBase64Text("VAB5AHAAZQBkAFAAYQBwAGUAcgBJAEQALAA="));
                values.Append(StringUtil.FromBase64Text("QABUAHkAcABlAGQAUABhAHAAZQByAEkARAAsAA=="));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQAUABhAHAAZQByAEkARAA="), entity.TypedPaperID);
                index += 1;
            }
            if (!String.IsNullOrEmpty(entity.UserID))
            {
                columns.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
                values.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), entity.UserID);
                index += 1;
            }
            if (!String.IsNullOrEmpty(entity.BankTypeID))
            {
                columns.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABCAGEAbgBrAFQAeQBwAGUASQBEACwA"));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), entity.BankTypeID);
                index += 1;
            }
            if (!String.IsNullOrEmpty(entity.TypedStandardID))
            {
                columns.Append(StringUtil.FromBase64Text("VAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQALAA="));
                values.Append(StringUtil.FromBase64Text("QABUAHkAcABlAGQAUwB0AGEAbgBkAGEAcgBkAEkARAAsAA=="));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQAUwB0AGEAbgBkAGEAcgBkAEkARAA="), entity.TypedStandardID);
                index += 1;
            }
            if (!String.IsNullOrEmpty(entity.TestedCount))
            {
                columns.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABUAGUAcwB0AGUAZABDAG8AdQBuAHQALAA="));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABUAGUAcwB0AGUAZABDAG8AdQBuAHQA"), entity.TestedCount);
                index += 1;
            }
            //如果是空的，则返回为空
            if (!String.IsNullOrEmpty(entity.ExamStartTime))
            {
                columns.Append(StringUtil.FromBase64Text("RQB4AGEAbQBTAHQAYQByAHQAVABpAG0AZQAsAA=="));
                values.Append("@ExamStartTime,");
                parms[index] = new SqlParameter(StringUtil.FromBase64Text(""), entity.ExamStartTime);
                index += 1;
            }
            if (!String.IsNullOrEmpty(entity.ExamType))
            {
                columns.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABFAHgAYQBtAFQAeQBwAGUALAA="));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFQAeQBwAGUA"), entity.ExamType);
                index += 1;
            }
            if (!String.IsNullOrEmpty(entity.WordCount))
            {
                columns.Append(StringUtil.FromBase64Text("VwBvAHIAZABDAG8AdQBuAHQALAA="));
                values.Append(StringUtil.FromBase64Text("QABXAG8AcgBkAEMAbwB1AG4AdAAsAA=="));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABXAG8AcgBkAEMAbwB1AG4AdAA="), entity.WordCount);
                index += 1;
            }
            if (!String.IsNullOrEmpty(entity.CorrectCount))
            {
                columns.Append(StringUtil.FromBase64Text("QwBvAHIAcgBlAGMAdABDAG8AdQBuAHQALAA="));
                values.Append(StringUtil.FromBase64Text("QABDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAAsAA=="));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAA="), entity.CorrectCount);
                index += 1;
            }

            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

            string result = SqlHelper.ExecuteScalar(connection, CommandType.Text, string.Concat(columns.ToString(), values.ToString()), parms).ToString();
            if (PasswordHasher.IsNumberAtMost(result, 0))
            {
                return StringUtil.FromBase64Text("");
            }
            return result;
        }

        //增加考试类型统计
        public string SaveEntity(SqlTransaction transaction, AnswerRequest entity)
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            columns.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            columns.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFAAXwBUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByACgA"));
            values.Append(StringUtil.FromBase64Text(""));

            SqlParameter[] parms = new SqlParameter[10];
            int index = 0;
            if (!String.IsNullOrEmpty(entity.TypedPaperID))
            {
                columns.Append(StringUtil.FromBase64Text("VAB5AHAAZQBkAFAAYQBwAGUAcgBJAEQALAA="));
                values.Append(StringUtil.FromBase64Text("QABUAHkAcABlAGQAUABhAHAAZQByAEkARAAsAA=="));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQAUABhAHAAZQByAEkARAA="), entity.TypedPaperID);
                index += 1;
            }
            if (!String.IsNullOrEmpty(entity.UserID))
            {
                columns.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
                values.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), entity.UserID);
                index += 1;
            }
            if (!String.IsNullOrEmpty(entity.BankTypeID))
            {
                columns.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABCAGEAbgBrAFQAeQBwAGUASQBEACwA"));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), entity.BankTypeID);
                index += 1;
            }
            if (!String.IsNullOrEmpty(entity.TypedStandardID))
            {
                columns.Append(StringUtil.FromBase64Text("VAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQALAA="));
                values.Append(StringUtil.FromBase64Text("QABUAHkAcABlAGQAUwB0AGEAbgBkAGEAcgBkAEkARAAsAA=="));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQAUwB0AGEAbgBkAGEAcgBkAEkARAA="), entity.TypedStandardID);
                index += 1;
            }
            if (!String.IsNullOrEmpty(entity.TestedCount))
            {
                columns.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABUAGUAcwB0AGUAZABDAG8AdQBuAHQALAA="));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABUAGUAcwB0AGUAZABDAG8AdQBuAHQA"), entity.TestedCount);
                index += 1;
            }
            if (!String.IsNullOrEmpty(entity.ExamStartTime))
            {
                columns.Append(StringUtil.FromBase64Text("RQB4AGEAbQBTAHQAYQByAHQAVABpAG0AZQAsAA=="));
                values.Append("@ExamStartTime,");
                parms[index] = new SqlParameter(StringUtil.FromBase64Text(""), entity.ExamStartTime);
                index += 1;
            }
            if (!String.IsNullOrEmpty(entity.ExamType))
            {
                columns.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABFAHgAYQBtAFQAeQBwAGUALAA="));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFQAeQBwAGUA"), entity.ExamType);
                index += 1;
            }
            if (!String.IsNullOrEmpty(entity.WordCount))
            {
                columns.Append(StringUtil.FromBase64Text("VwBvAHIAZABDAG8AdQBuAHQALAA="));
                values.Append(StringUtil.FromBase64Text("QABXAG8AcgBkAEMAbwB1AG4AdAAsAA=="));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABXAG8AcgBkAEMAbwB1AG4AdAA="), entity.WordCount);
                index += 1;
            }
            if (!String.IsNullOrEmpty(entity.CorrectCount))
            {
                columns.Append(StringUtil.FromBase64Text("QwBvAHIAcgBlAGMAdABDAG8AdQBuAHQALAA="));
                values.Append(StringUtil.FromBase64Text("QABDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAAsAA=="));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAA="), entity.CorrectCount);
                index += 1;
            }

            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

            string result = SqlHelper.ExecuteScalar(transaction, CommandType.Text, string.Concat(columns.ToString(), values.ToString()), parms).ToString();
            if (PasswordHasher.IsNumberAtMost(result, 0))
            {
                return StringUtil.FromBase64Text("");
            }
            return result;
        }

        //修改试卷统计
        public string UpdateEntity(AnswerRequest entity)
        {
            SqlConnection conn = SqlHelper.GetConnection();
            try
            {
                //打开连接
                conn.Open();
                return UpdateEntity(conn, entity);
            }
            catch (Exception e)
            {
                return e.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        //修改试卷统计
        public string UpdateEntity(SqlConnection connection, AnswerRequest entity)
        {
            StringBuilder sets = new StringBuilder();
            SqlParameter[] parms = new SqlParameter[11];
            int index = 0;
            sets.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUABfAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIAIABzAGUAdAAgAA=="));
            if (entity.TypedPaperID != null)
            {
                sets.Append(StringUtil.FromBase64Text("VAB5AHAAZQBkAFAAYQBwAGUAcgBJAEQAPQBAAFQAeQBwAGUAZABQAGEAcABlAHIASQBEACwA"));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQAUABhAHAAZQByAEkARAA="), entity.TypedPaperID);
                index += 1;
            }
            if (entity.UserID != null)
            {
                sets.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), entity.UserID);
                index += 1;
            }
            if (entity.BankTypeID != null)
            {
                sets.Append(StringUtil.FromBase64Text(""));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), entity.BankTypeID);
                index += 1;
            }
            if (entity.TypedStandardID != null)
            {
                sets.Append(StringUtil.FromBase64Text("VAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQAPQBAAFQAeQBwAGUAZABTAHQAYQBuAGQAYQByAGQASQBEACwA"));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQAUwB0AGEAbgBkAGEAcgBkAEkARAA="), entity.TypedStandardID);
                index += 1;
            }
            if (entity.TestedCount != null)
            {
                sets.Append(StringUtil.FromBase64Text("VABlAHMAdABlAGQAQwBvAHUAbgB0AD0AQABUAGUAcwB0AGUAZABDAG8AdQBuAHQALAA="));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABUAGUAcwB0AGUAZABDAG8AdQBuAHQA"), entity.TestedCount);
                index += 1;
            }
            if (entity.ExamStartTime != null)
            {
                sets.Append(StringUtil.FromBase64Text("RQB4AGEAbQBTAHQAYQByAHQAVABpAG0AZQA9AEAARQB4AGEAbQBTAHQAYQByAHQAVABpAG0AZQAsAA=="));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text(""), entity.ExamStartTime);
                index += 1;
            }
            if (entity.ExamType != null)
            {
                sets.Append(StringUtil.FromBase64Text("RQB4AGEAbQBUAHkAcABlAD0AQABFAHgAYQBtAFQAeQBwAGUALAA="));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFQAeQBwAGUA"), entity.ExamType);
                index += 1;
            }
            if (entity.WordCount != null)
            {
                sets.Append(StringUtil.FromBase64Text("VwBvAHIAZABDAG8AdQBuAHQAPQBAAFcAbwByAGQAQwBvAHUAbgB0ACwA"));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABXAG8AcgBkAEMAbwB1AG4AdAA="), entity.WordCount);
                index += 1;
            }
            if (entity.CorrectCount != null)
            {
                sets.Append(StringUtil.FromBase64Text("QwBvAHIAcgBlAGMAdABDAG8AdQBuAHQAPQBAAEMAbwByAHIAZQBjAHQAQwBvAHUAbgB0ACwA"));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAA="), entity.CorrectCount);
                index += 1;
            }
            sets.Remove(sets.Length - 1, 1);
            sets.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            sets.Append(StringUtil.FromBase64Text("IABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA9AEAAVAB5AHAAZQBkAEUAeABhAG0AVQBzAGUAcgBJAEQASABpAGQAZQA="));
            parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARABIAGkAZABlAA=="), entity.TypedExamUserIDHide);
            index += 1;

            if (SqlHelper.ExecuteNonQuery(connection, CommandType.Text, sets.ToString(), parms) == 1)
            {
                return "";
            }
            else
            {
                return StringUtil.FromBase64Text("");
            }
        }
        
        
        //修改试卷统计
        public string UpdateEntity(SqlTransaction transaction, AnswerRequest entity)
        {
            StringBuilder sets = new StringBuilder();
            SqlParameter[] parms = new SqlParameter[11];
            sets.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUABfAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIAIABzAGUAdAAgAA=="));
            int index = 0;
            if (entity.TypedPaperID != null)
            {
                sets.Append(StringUtil.FromBase64Text("VAB5AHAAZQBkAFAAYQBwAGUAcgBJAEQAPQBAAFQAeQBwAGUAZABQAGEAcABlAHIASQBEACwA"));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQAUABhAHAAZQByAEkARAA="), entity.TypedPaperID);
                index += 1;
            }
            if (entity.UserID != null)
            {
                sets.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), entity.UserID);
                index += 1;
            }
            if (entity.BankTypeID != null)
            {
                sets.Append(StringUtil.FromBase64Text(""));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), entity.BankTypeID);
                index += 1;
            }
            if (entity.TypedStandardID != null)
            {
                sets.Append(StringUtil.FromBase64Text("VAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQAPQBAAFQAeQBwAGUAZABTAHQAYQBuAGQAYQByAGQASQBEACwA"));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQAUwB0AGEAbgBkAGEAcgBkAEkARAA="), entity.TypedStandardID);
                index += 1;
            }
            if (entity.TestedCount != null)
            {
                sets.Append(StringUtil.FromBase64Text("VABlAHMAdABlAGQAQwBvAHUAbgB0AD0AQABUAGUAcwB0AGUAZABDAG8AdQBuAHQALAA="));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABUAGUAcwB0AGUAZABDAG8AdQBuAHQA"), entity.TestedCount);
                index += 1;
            }
            if (entity.ExamStartTime != null)
            {
                sets.Append(StringUtil.FromBase64Text("RQB4AGEAbQBTAHQAYQByAHQAVABpAG0AZQA9AEAARQB4AGEAbQBTAHQAYQByAHQAVABpAG0AZQAsAA=="));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text(""), entity.ExamStartTime);
                index += 1;
            }
            if (entity.ExamType != null)
            {
                sets.Append(StringUtil.FromBase64Text("RQB4AGEAbQBUAHkAcABlAD0AQABFAHgAYQBtAFQAeQBwAGUALAA="));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFQAeQBwAGUA"), entity.ExamType);
                index += 1;
            }
            if (entity.WordCount != null)
            {
                sets.Append(StringUtil.FromBase64Text("VwBvAHIAZABDAG8AdQBuAHQAPQBAAFcAbwByAGQAQwBvAHUAbgB0ACwA"));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABXAG8AcgBkAEMAbwB1AG4AdAA="), entity.WordCount);
                index += 1;
            }
            if (entity.CorrectCount != null)
            {
                sets.Append(StringUtil.FromBase64Text("QwBvAHIAcgBlAGMAdABDAG8AdQBuAHQAPQBAAEMAbwByAHIAZQBjAHQAQwBvAHUAbgB0ACwA"));
                parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAA="), entity.CorrectCount);
                index += 1;
            }
            sets.Remove(sets.Length - 1, 1);
            sets.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            sets.Append(StringUtil.FromBase64Text("IABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA9AEAAVAB5AHAAZQBkAEUAeABhAG0AVQBzAGUAcgBJAEQASABpAGQAZQA="));
            parms[index] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARABIAGkAZABlAA=="), entity.TypedExamUserIDHide);
            index += 1;

            int rowCount = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sets.ToString(), parms);
            if (rowCount == 1)
            {
                return "";
            }
            else
            {
                return StringUtil.FromBase64Text("");
            }
        }
        
        public string ChangeId(SqlTransaction transaction, String id, String code)
        {
            return "";
        }
        //删除试卷统计
        public string DeleteEntitiesInTransaction(String id)
        {
            SqlConnection conn = SqlHelper.GetConnection();
            SqlTransaction transaction = null;
            try
            {
                //打开连接
                conn.Open();
                transaction = conn.BeginTransaction();
                string result = DeleteEntities(transaction, id);
                if (string.IsNullOrEmpty(result))
                    transaction.Commit();
                else
                    transaction.Rollback();

                return result;
            }
            catch (Exception e)
            {
                if (transaction != null)
                    transaction.Rollback();
                return e.Message;
            }
            finally
            {
                conn.Close();
            }
        }
        //删除试卷统计
        public string DeleteEntities(SqlTransaction transaction, String id)
        {
            var message = CheckInUse(transaction, id);
            if (!string.IsNullOrEmpty(message))
            {
                return message;
            }

            StringBuilder sb = new StringBuilder();
            SqlParameter[] parms = new SqlParameter[1];
            sb.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIASQBEAD0AQABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAAgAA=="));
            parms[0] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA="), id);
            if (sb.Length > 1)
            {
                sb.Remove(0, 4);
            }
            sb.Insert(0, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4AUABfAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIAIAB3AGgAZQByAGUAIAA="));

            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sb.ToString(), parms);
            return "";
        }
        //批量更新统计标志
        public string ChangeState(SqlTransaction transaction, string id, string state)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Concat(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUABfAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA="), state, StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA==")));
            SqlParameter[] parms = new SqlParameter[1];
            int stateValue = int.Parse(state);

            if (stateValue < 0)
            {
                sb.Append(string.Concat(StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"), -stateValue, StringUtil.FromBase64Text("KQA9AA=="), -stateValue));
            }
            else
            {
                sb.Append(string.Concat(StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="), stateValue, StringUtil.FromBase64Text("KQA8AD4A"), stateValue));
            }
            sb.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIASQBEAD0AQABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA="));
            parms[0] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA="), id);
            int rowCount = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sb.ToString(), parms);
            return "";
        }
        //查询试卷统计
        public Models.AnswerRequest FindEntity(String id)
        {
            string SQL = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAAsAFQAeQBwAGUAZABQAGEAcABlAHIASQBEACwAVQBzAGUAcgBJAEQALABCAGEAbgBrAFQAeQBwAGUASQBEACwAVAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQALABUAGUAcwB0AGUAZABDAG8AdQBuAHQALABFAHgAYQBtAFMAdABhAHIAdABUAGkAbQBlACwARQB4AGEAbQBUAHkAcABlACwAVwBvAHIAZABDAG8AdQBuAHQALABDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAAsAEoAbwBiAEkARAAgAGYAcgBvAG0AIABTAE4AUABfAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIAIAB0AGUAdQAgAHcAaABlAHIAZQAgAHQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIASQBEAD0AQABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA=");
            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA="), id);
            SqlDataReader reader = null;
            Models.AnswerRequest entity = new Models.AnswerRequest();
            try
            {
                reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, SQL, parms);
                if (reader.Read())
                {
                    entity.TestedCount = reader[""].ToString();
                    var examStartTime = reader[StringUtil.FromBase64Text("ZQB4AGEAbQBTAHQAYQByAHQAVABpAG0AZQA=")].ToString();
                    if (!string.IsNullOrEmpty(examStartTime))
                    {
                        entity.ExamStartTime = DateTime.Parse(examStartTime).ToString("");
                    }
                    entity.ExamType = reader[StringUtil.FromBase64Text("RQB4AGEAbQBUAHkAcABlAA==")].ToString();
                    entity.WordCount = reader[StringUtil.FromBase64Text("VwBvAHIAZABDAG8AdQBuAHQA")].ToString();
                    entity.CorrectCount = reader[StringUtil.FromBase64Text("QwBvAHIAcgBlAGMAdABDAG8AdQBuAHQA")].ToString();
                    entity.TypedExamUserID = reader[StringUtil.FromBase64Text("VAB5AHAAZQBkAEUAeABhAG0AVQBzAGUAcgBJAEQA")].ToString();
                    entity.UserID = reader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                    entity.BankTypeID = reader[StringUtil.FromBase64Text("")].ToString();
                    entity.TypedPaperID = reader[StringUtil.FromBase64Text("VAB5AHAAZQBkAFAAYQBwAGUAcgBJAEQA")].ToString();
                    entity.TypedStandardID = reader[StringUtil.FromBase64Text("VAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQA")].ToString();
                    entity.JobID = reader[StringUtil.FromBase64Text("SgBvAGIASQBEAA==")].ToString();
                }
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return entity;
        }

        //查询试卷统计
        public AnswerRequest FindEntity(SqlTransaction transaction, String id)
        {

            string SQL = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAAsAFQAeQBwAGUAZABQAGEAcABlAHIASQBEACwAVQBzAGUAcgBJAEQALABCAGEAbgBrAFQAeQBwAGUASQBEACwAVAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQALABUAGUAcwB0AGUAZABDAG8AdQBuAHQALABFAHgAYQBtAFMAdABhAHIAdABUAGkAbQBlACwARQB4AGEAbQBUAHkAcABlACwAVwBvAHIAZABDAG8AdQBuAHQALABDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAAsAEoAbwBiAEkARAAgAGYAcgBvAG0AIABTAE4AUABfAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIAIAB0AGUAdQAgAHcAaABlAHIAZQAgAHQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIASQBEAD0AQABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA=");
            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA="), id);
            SqlDataReader reader = null;
            AnswerRequest entity = new AnswerRequest();
            try
            {
                reader = SqlHelper.ExecuteReader(transaction, CommandType.Text, SQL, parms);
                if (reader.Read())
                {
                    entity.TestedCount = reader[""].ToString();
                    var examStartTime = reader[StringUtil.FromBase64Text("ZQB4AGEAbQBTAHQAYQByAHQAVABpAG0AZQA=")].ToString();
                    if (!string.IsNullOrEmpty(examStartTime))
                    {
                        entity.ExamStartTime = DateTime.Parse(examStartTime).ToString("");
                    }
                    entity.ExamType = reader[StringUtil.FromBase64Text("RQB4AGEAbQBUAHkAcABlAA==")].ToString();
                    entity.WordCount = reader[StringUtil.FromBase64Text("VwBvAHIAZABDAG8AdQBuAHQA")].ToString();
                    entity.CorrectCount = reader[StringUtil.FromBase64Text("QwBvAHIAcgBlAGMAdABDAG8AdQBuAHQA")].ToString();
                    entity.TypedExamUserID = reader[StringUtil.FromBase64Text("VAB5AHAAZQBkAEUAeABhAG0AVQBzAGUAcgBJAEQA")].ToString();
                    entity.UserID = reader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                    entity.BankTypeID = reader[StringUtil.FromBase64Text("")].ToString();
                    entity.TypedPaperID = reader[StringUtil.FromBase64Text("VAB5AHAAZQBkAFAAYQBwAGUAcgBJAEQA")].ToString();
                    entity.TypedStandardID = reader[StringUtil.FromBase64Text("VAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQA")].ToString();
                    entity.JobID = reader[StringUtil.FromBase64Text("SgBvAGIASQBEAA==")].ToString();
                }
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return entity;
        }

        // 数据库操作

        //根据查询条件返回有多少行
        public string CountEntities(string where, SqlParameter[] parms)
        {
            string connStr = SqlHelper.GetConnectionString();
            return SqlHelper.ExecuteScalar(connStr, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByACAAdABlAHUA") + ((string.IsNullOrEmpty(where)) ? "" : (StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where)), parms).ToString();
        }
        public string CountEntities(SqlTransaction transaction, string where, SqlParameter[] parms)
        {
            return SqlHelper.ExecuteScalar(transaction, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByACAAdABlAHUA") + ((string.IsNullOrEmpty(where)) ? "" : (StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where)), parms).ToString();
        }
        public string CountEntities(string where)
        {
            string connStr = SqlHelper.GetConnectionString();
            return SqlHelper.ExecuteScalar(connStr, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByACAAdABlAHUA") + ((string.IsNullOrEmpty(where)) ? "" : (StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where))).ToString();
        }
        public string CountEntities(SqlTransaction transaction, string where)
        {
            return SqlHelper.ExecuteScalar(transaction, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByACAAdABlAHUA") + ((string.IsNullOrEmpty(where)) ? "" : (StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where))).ToString();
        }

        //根据查询条件返回SqlDataReader对象
        public SqlDataReader QueryReader(string fields, string table, string where, SqlParameter[] parms)
        {
            string connStr = SqlHelper.GetConnectionString();
            string[] parts = { StringUtil.FromBase64Text(""), fields, StringUtil.FromBase64Text("IABmAHIAbwBtACAA"), table, string.IsNullOrEmpty(where) ? "" : (StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where) }; return SqlHelper.ExecuteReader(connStr, CommandType.Text, string.Join("", parts), parms);
        }
        public SqlDataReader QueryReader(string sql, SqlParameter[] parms)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parms);
        }
        public SqlDataReader QueryReader(string sql)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }
        public object QueryScalar(string sql, SqlParameter[] parms)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql, parms);
        }
        public object QueryScalar(string sql)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        //根据查询条件返回DataSet对象
        public DataSet QueryDataSet(string fields, string table, string where, SqlParameter[] parms, int pageIndex, int pageSize, string orderBy)
        {
            return QueryDataSet(QueryScripts.BuildRowNumberQuery(table, fields, where, pageIndex, pageSize, orderBy), parms);
        }

        public DataSet QueryDataSet(string fields, string table, string where, SqlParameter[] parms)
        {
            string connStr = SqlHelper.GetConnectionString();
            string[] parts = { StringUtil.FromBase64Text(""), fields, StringUtil.FromBase64Text("IABmAHIAbwBtACAA"), table, string.IsNullOrEmpty(where) ? "" : (StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where) }; return SqlHelper.ExecuteDataset(connStr, CommandType.Text, string.Join("", parts), parms);
        }
        /// <summary>
        /// 根据Sql语句、SqlParameter参数返回DataSet对象
        /// </summary>
        public DataSet QueryDataSet(string sql, SqlParameter[] parms)
        {
            return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, sql, parms);
        }

        public DataSet QueryDataSet(SqlTransaction transaction, string sql, SqlParameter[] parms)
        {
            return SqlHelper.ExecuteDataset(transaction, CommandType.Text, sql, parms);
        }

        public string CheckInUse(SqlTransaction transaction, string id)
        {
            return "";
        }

        public string ValidateInsert(AnswerRequest entity)
        {
            var sqlExamTypeUserId = StringUtil.FromBase64Text("VAB5AHAAZQBkAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBAAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIASQBEAA==");
            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA="), SqlDbType.BigInt, 32);
            parms[0].Value = entity.TypedExamUserID;
            if (CountEntities(sqlExamTypeUserId, parms) != StringUtil.FromBase64Text("MAA="))
            {
                return StringUtil.FromBase64Text("KHU3YgOA1YuFUQF4zZENWQz/94vNkbBlk49lUQ==");
            }

            return "";
        }

        public string CheckDuplicate(AnswerRequest entity)
        {
            var sqlExamTypeUserId = StringUtil.FromBase64Text("VAB5AHAAZQBkAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBAAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIASQBEACAAYQBuAGQAIABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA8AD4AQABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARABIAGkAZABlAA==");
            SqlParameter[] parms = new SqlParameter[2];
            parms[0] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA="), SqlDbType.BigInt, 32);
            parms[0].Value = entity.TypedExamUserID;
            parms[1] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARABIAGkAZABlAA=="), SqlDbType.BigInt, 32);
            parms[1].Value = entity.TypedExamUserIDHide;

            if (CountEntities(sqlExamTypeUserId, parms) != StringUtil.FromBase64Text("MAA="))
            {
                return StringUtil.FromBase64Text("KHU3YgOA1YuFUQF4zZENWQz/94vNkbBlk49lUQ==");
            }
            return "";
        }

    }
}
