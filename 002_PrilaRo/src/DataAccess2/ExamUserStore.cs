using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using App.Data;
using Models2;

namespace DataAccess2
{
    public class ExamUserStore
    {
        /// <summary>
        /// 自动产生下一个编号
        /// </summary>
        /// <returns>系统自动产生代码</returns>
        public string RunScalarQuery()
        {
            string str = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4AUABfAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIAIAB0AGUAdQA=");
            object dt = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, str);

            return dt.ToString();
        }

        /// <summary>
        /// 自动产生下一个编号
        /// </summary>
        /// <returns>系统自动产生代码</returns>
        public string RunTextScalar()
        {
            string str = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAVAB5AHAAZQBkAEUAeABhAG0AVQBzAGUAcgBJAEQAKQAsADAAKQArADEAIABmAHIAbwBtACAAUwBOAFAAXwBUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByACAAdABlAHUA");
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, str).ToString();
        }

        /// <summary>
        /// 新增一条数据
        /// </summary>
        /// <param name="m_Entity">实体信息</param>
        /// <returns>返回String</returns>
        public string SaveUser(ItemDetailRecord m_Entity)
        {
            SqlConnection Conn = SqlHelper.CreateConnection();
            try
            {
                Conn.Open();
                return SaveUserCommand(Conn, m_Entity);
            }
            catch (Exception E)
            {
                return (TextCodec.DecodeBase64("") + E.Message);
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// 新增一条数据
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="m_Entity">实体信息</param>
        /// <returns>返回String</returns>
        public string SaveUserCommand(SqlConnection conn, ItemDetailRecord m_Entity)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSqlTot = new StringBuilder();
            strSql.Append(TextCodec.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            strSql.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFAAXwBUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByACgA"));
            strSqlTot.Append(TextCodec.DecodeBase64(""));
            SqlParameter[] param = new SqlParameter[10];
            int m_Count = 0;
            //如果条件不为空，拼写条件sql
            if (!string.IsNullOrEmpty(m_Entity.TypedPaperID))
            {
                strSql.Append(TextCodec.DecodeBase64("VAB5AHAAZQBkAFAAYQBwAGUAcgBJAEQALAA="));
                strSqlTot.Append(TextCodec.DecodeBase64("QABUAHkAcABlAGQAUABhAHAAZQByAEkARAAsAA=="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQAUABhAHAAZQByAEkARAA="), m_Entity.TypedPaperID);
                m_Count++;
            }
            if (!string.IsNullOrEmpty(m_Entity.UserID))
            {
                strSql.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQALAA="));
                strSqlTot.Append(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAAsAA=="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), m_Entity.UserID);
                m_Count++;
            }
            if (!string.IsNullOrEmpty(m_Entity.BankTypeID))
            {
                strSql.Append(TextCodec.DecodeBase64(""));
                strSqlTot.Append(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEACwA"));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), m_Entity.BankTypeID);
                m_Count++;
            }
            if (!string.IsNullOrEmpty(m_Entity.TypedStandardID))
            {
                strSql.Append(TextCodec.DecodeBase64("VAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQALAA="));
                strSqlTot.Append(TextCodec.DecodeBase64("QABUAHkAcABlAGQAUwB0AGEAbgBkAGEAcgBkAEkARAAsAA=="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQAUwB0AGEAbgBkAGEAcgBkAEkARAA="), m_Entity.TypedStandardID);
                m_Count++;
            }
            if (!string.IsNullOrEmpty(m_Entity.TestedCount))
            {
                strSql.Append(TextCodec.DecodeBase64(""));
                strSqlTot.Append(TextCodec.DecodeBase64("QABUAGUAcwB0AGUAZABDAG8AdQBuAHQALAA="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAcwB0AGUAZABDAG8AdQBuAHQA"), m_Entity.TestedCount);
                m_Count++;
            }
            if (!string.IsNullOrEmpty(m_Entity.ExamStartTime))
            {
                strSql.Append(TextCodec.DecodeBase64("RQB4AGEAbQBTAHQAYQByAHQAVABpAG0AZQAsAA=="));
                strSqlTot.Append(TextCodec.DecodeBase64(""));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64(""), m_Entity.ExamStartTime);
                m_Count++;
            }
            if (!string.IsNullOrEmpty(m_Entity.ExamType))
            {
                strSql.Append(TextCodec.DecodeBase64(""));
                strSqlTot.Append(TextCodec.DecodeBase64("QABFAHgAYQBtAFQAeQBwAGUALAA="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFQAeQBwAGUA"), m_Entity.ExamType);
                m_Count++;
            }
            if (!string.IsNullOrEmpty(m_Entity.WordCount))
            {
                strSql.Append(TextCodec.DecodeBase64("VwBvAHIAZABDAG8AdQBuAHQALAA="));
                strSqlTot.Append(TextCodec.DecodeBase64("QABXAG8AcgBkAEMAbwB1AG4AdAAsAA=="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABXAG8AcgBkAEMAbwB1AG4AdAA="), m_Entity.WordCount);
                m_Count++;
            }
            if (!string.IsNullOrEmpty(m_Entity.CorrectCount))
            {
                strSql.Append(TextCodec.DecodeBase64("QwBvAHIAcgBlAGMAdABDAG8AdQBuAHQALAA="));
                strSqlTot.Append(TextCodec.DecodeBase64("QABDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAAsAA=="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAA="), m_Entity.CorrectCount);
                m_Count++;
            }
            strSql.Remove(strSql.Length - 1, 1);
            strSqlTot.Remove(strSqlTot.Length - 1, 1);
            strSql.Append(TextCodec.DecodeBase64("KQA="));
            strSqlTot.Append(TextCodec.DecodeBase64("KQA="));
            strSqlTot.Append(TextCodec.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
            string s = SqlHelper.ExecuteScalar(conn, CommandType.Text, strSql.ToString() + strSqlTot.ToString(), param).ToString();
            if (WebHelpers.IsNumericAtMost(s, 0))
                return TextCodec.DecodeBase64("");
            return s;
        }

        /// <summary>
        /// 新增一条数据
        /// </summary>
        /// <param name="trans">数据库事务</param>
        /// <param name="m_Entity">实体信息</param>
        /// <returns>返回String</returns>
        public string SaveUserInTransaction(SqlTransaction trans, ItemDetailRecord m_Entity)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSqlTot = new StringBuilder();
            strSql.Append(TextCodec.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            strSql.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFAAXwBUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByACgA"));
            strSqlTot.Append(TextCodec.DecodeBase64(""));
            SqlParameter[] param = new SqlParameter[10];
            int m_Count = 0;
            //如果条件不为空，拼写条件sql
            if (!string.IsNullOrEmpty(m_Entity.TypedPaperID))
            {
                strSql.Append(TextCodec.DecodeBase64("VAB5AHAAZQBkAFAAYQBwAGUAcgBJAEQALAA="));
                strSqlTot.Append(TextCodec.DecodeBase64("QABUAHkAcABlAGQAUABhAHAAZQByAEkARAAsAA=="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQAUABhAHAAZQByAEkARAA="), m_Entity.TypedPaperID);
                m_Count++;
            }
            if (!string.IsNullOrEmpty(m_Entity.UserID))
            {
                strSql.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQALAA="));
                strSqlTot.Append(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAAsAA=="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), m_Entity.UserID);
                m_Count++;
            }
            if (!string.IsNullOrEmpty(m_Entity.BankTypeID))
            {
                strSql.Append(TextCodec.DecodeBase64(""));
                strSqlTot.Append(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEACwA"));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), m_Entity.BankTypeID);
                m_Count++;
            }
            if (!string.IsNullOrEmpty(m_Entity.TypedStandardID))
            {
                strSql.Append(TextCodec.DecodeBase64("VAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQALAA="));
                strSqlTot.Append(TextCodec.DecodeBase64("QABUAHkAcABlAGQAUwB0AGEAbgBkAGEAcgBkAEkARAAsAA=="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQAUwB0AGEAbgBkAGEAcgBkAEkARAA="), m_Entity.TypedStandardID);
                m_Count++;
            }
            if (!string.IsNullOrEmpty(m_Entity.TestedCount))
            {
                strSql.Append(TextCodec.DecodeBase64(""));
                strSqlTot.Append(TextCodec.DecodeBase64("QABUAGUAcwB0AGUAZABDAG8AdQBuAHQALAA="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAcwB0AGUAZABDAG8AdQBuAHQA"), m_Entity.TestedCount);
                m_Count++;
            }
            if (!string.IsNullOrEmpty(m_Entity.ExamStartTime))
            {
                strSql.Append(TextCodec.DecodeBase64("RQB4AGEAbQBTAHQAYQByAHQAVABpAG0AZQAsAA=="));
                strSqlTot.Append(TextCodec.DecodeBase64(""));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64(""), m_Entity.ExamStartTime);
                m_Count++;
            }
            if (!string.IsNullOrEmpty(m_Entity.ExamType))
            {
                strSql.Append(TextCodec.DecodeBase64(""));
                strSqlTot.Append(TextCodec.DecodeBase64("QABFAHgAYQBtAFQAeQBwAGUALAA="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFQAeQBwAGUA"), m_Entity.ExamType);
                m_Count++;
            }
            if (!string.IsNullOrEmpty(m_Entity.WordCount))
            {
                strSql.Append(TextCodec.DecodeBase64("VwBvAHIAZABDAG8AdQBuAHQALAA="));
                strSqlTot.Append(TextCodec.DecodeBase64("QABXAG8AcgBkAEMAbwB1AG4AdAAsAA=="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABXAG8AcgBkAEMAbwB1AG4AdAA="), m_Entity.WordCount);
                m_Count++;
            }
            if (!string.IsNullOrEmpty(m_Entity.CorrectCount))
            {
                strSql.Append(TextCodec.DecodeBase64("QwBvAHIAcgBlAGMAdABDAG8AdQBuAHQALAA="));
                strSqlTot.Append(TextCodec.DecodeBase64("QABDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAAsAA=="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAA="), m_Entity.CorrectCount);
                m_Count++;
            }
            strSql.Remove(strSql.Length - 1, 1);
            strSqlTot.Remove(strSqlTot.Length - 1, 1);
            strSql.Append(TextCodec.DecodeBase64("KQA="));
            strSqlTot.Append(TextCodec.DecodeBase64("KQA="));
            strSqlTot.Append(TextCodec.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
            string s = SqlHelper.ExecuteScalar(trans, CommandType.Text, strSql.ToString() + strSqlTot.ToString(), param).ToString();
            if (WebHelpers.IsNumericAtMost(s, 0))
                return TextCodec.DecodeBase64("");
            return s;
        }

        /// <summary>
        /// 修改一条数据
        /// </summary>
        /// <param name="m_Entity">实体信息</param>
        /// <returns>返回String</returns>
        public string UpdateUser(ItemDetailRecord m_Entity)
        {
            SqlConnection Conn = SqlHelper.CreateConnection();
            try
            {
                Conn.Open();
                return UpdateUserCommand(Conn, m_Entity);
            }
            catch (Exception E)
            {
                return E.Message;
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// 修改一条数据
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="m_Entity">实体信息</param>
        /// <returns>返回String</returns>
        public string UpdateUserCommand(SqlConnection conn, ItemDetailRecord m_Entity)
        {
            StringBuilder strSql = new StringBuilder();
            SqlParameter[] param = new SqlParameter[11];
            strSql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUABfAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIAIABzAGUAdAAgAA=="));
            int m_Count = 0;
            if (m_Entity.TypedPaperID != null)
            {
                strSql.Append(TextCodec.DecodeBase64("VAB5AHAAZQBkAFAAYQBwAGUAcgBJAEQAPQBAAFQAeQBwAGUAZABQAGEAcABlAHIASQBEACwA"));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQAUABhAHAAZQByAEkARAA="), m_Entity.TypedPaperID);
                m_Count++;
            }
            if (m_Entity.UserID != null)
            {
                strSql.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), m_Entity.UserID);
                m_Count++;
            }
            if (m_Entity.BankTypeID != null)
            {
                strSql.Append(TextCodec.DecodeBase64("QgBhAG4AawBUAHkAcABlAEkARAA9AEAAQgBhAG4AawBUAHkAcABlAEkARAAsAA=="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), m_Entity.BankTypeID);
                m_Count++;
            }
            if (m_Entity.TypedStandardID != null)
            {
                strSql.Append(TextCodec.DecodeBase64("VAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQAPQBAAFQAeQBwAGUAZABTAHQAYQBuAGQAYQByAGQASQBEACwA"));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQAUwB0AGEAbgBkAGEAcgBkAEkARAA="), m_Entity.TypedStandardID);
                m_Count++;
            }
            if (m_Entity.TestedCount != null)
            {
                strSql.Append(TextCodec.DecodeBase64("VABlAHMAdABlAGQAQwBvAHUAbgB0AD0AQABUAGUAcwB0AGUAZABDAG8AdQBuAHQALAA="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAcwB0AGUAZABDAG8AdQBuAHQA"), m_Entity.TestedCount);
                m_Count++;
            }
            if (m_Entity.ExamStartTime != null)
            {
                strSql.Append(TextCodec.DecodeBase64("RQB4AGEAbQBTAHQAYQByAHQAVABpAG0AZQA9AEAARQB4AGEAbQBTAHQAYQByAHQAVABpAG0AZQAsAA=="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64(""), m_Entity.ExamStartTime);
                m_Count++;
            }
            if (m_Entity.ExamType != null)
            {
                strSql.Append(TextCodec.DecodeBase64("RQB4AGEAbQBUAHkAcABlAD0AQABFAHgAYQBtAFQAeQBwAGUALAA="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFQAeQBwAGUA"), m_Entity.ExamType);
                m_Count++;
            }
            if (m_Entity.WordCount != null)
            {
                strSql.Append(TextCodec.DecodeBase64("VwBvAHIAZABDAG8AdQBuAHQAPQBAAFcAbwByAGQAQwBvAHUAbgB0ACwA"));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABXAG8AcgBkAEMAbwB1AG4AdAA="), m_Entity.WordCount);
                m_Count++;
            }
            if (m_Entity.CorrectCount != null)
            {
                strSql.Append(TextCodec.DecodeBase64("QwBvAHIAcgBlAGMAdABDAG8AdQBuAHQAPQBAAEMAbwByAHIAZQBjAHQAQwBvAHUAbgB0ACwA"));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAA="), m_Entity.CorrectCount);
                m_Count++;
            }
            strSql.Remove(strSql.Length - 1, 1);
            strSql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            strSql.Append(TextCodec.DecodeBase64("IABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA9AEAAVAB5AHAAZQBkAEUAeABhAG0AVQBzAGUAcgBJAEQASABpAGQAZQA="));
            param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARABIAGkAZABlAA=="), m_Entity.TypedExamUserIDHide);
            m_Count++;
            if (SqlHelper.ExecuteNonQuery(conn, CommandType.Text, strSql.ToString(), param) != 1)
                return TextCodec.DecodeBase64("");
            return "";
        }

        /// <summary>
        /// 修改一条数据
        /// </summary>
        /// <param name="trans">数据库事务</param>
        /// <param name="m_Entity">实体信息</param>
        /// <returns>返回String</returns>
        public string UpdateUserInTransaction(SqlTransaction trans, ItemDetailRecord m_Entity)
        {
            StringBuilder strSql = new StringBuilder();
            SqlParameter[] param = new SqlParameter[11];
            strSql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUABfAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIAIABzAGUAdAAgAA=="));
            int m_Count = 0;
            if (m_Entity.TypedPaperID != null)
            {
                strSql.Append(TextCodec.DecodeBase64("VAB5AHAAZQBkAFAAYQBwAGUAcgBJAEQAPQBAAFQAeQBwAGUAZABQAGEAcABlAHIASQBEACwA"));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQAUABhAHAAZQByAEkARAA="), m_Entity.TypedPaperID);
                m_Count++;
            }
            if (m_Entity.UserID != null)
            {
                strSql.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), m_Entity.UserID);
                m_Count++;
            }
            if (m_Entity.BankTypeID != null)
            {
                strSql.Append(TextCodec.DecodeBase64("QgBhAG4AawBUAHkAcABlAEkARAA9AEAAQgBhAG4AawBUAHkAcABlAEkARAAsAA=="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), m_Entity.BankTypeID);
                m_Count++;
            }
            if (m_Entity.TypedStandardID != null)
            {
                strSql.Append(TextCodec.DecodeBase64("VAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQAPQBAAFQAeQBwAGUAZABTAHQAYQBuAGQAYQByAGQASQBEACwA"));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQAUwB0AGEAbgBkAGEAcgBkAEkARAA="), m_Entity.TypedStandardID);
                m_Count++;
            }
            if (m_Entity.TestedCount != null)
            {
                strSql.Append(TextCodec.DecodeBase64("VABlAHMAdABlAGQAQwBvAHUAbgB0AD0AQABUAGUAcwB0AGUAZABDAG8AdQBuAHQALAA="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAcwB0AGUAZABDAG8AdQBuAHQA"), m_Entity.TestedCount);
                m_Count++;
            }
            if (m_Entity.ExamStartTime != null)
            {
                strSql.Append(TextCodec.DecodeBase64("RQB4AGEAbQBTAHQAYQByAHQAVABpAG0AZQA9AEAARQB4AGEAbQBTAHQAYQByAHQAVABpAG0AZQAsAA=="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64(""), m_Entity.ExamStartTime);
                m_Count++;
            }
            if (m_Entity.ExamType != null)
            {
                strSql.Append(TextCodec.DecodeBase64("RQB4AGEAbQBUAHkAcABlAD0AQABFAHgAYQBtAFQAeQBwAGUALAA="));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFQAeQBwAGUA"), m_Entity.ExamType);
                m_Count++;
            }
            if (m_Entity.WordCount != null)
            {
                strSql.Append(TextCodec.DecodeBase64("VwBvAHIAZABDAG8AdQBuAHQAPQBAAFcAbwByAGQAQwBvAHUAbgB0ACwA"));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABXAG8AcgBkAEMAbwB1AG4AdAA="), m_Entity.WordCount);
                m_Count++;
            }
            if (m_Entity.CorrectCount != null)
            {
                strSql.Append(TextCodec.DecodeBase64("QwBvAHIAcgBlAGMAdABDAG8AdQBuAHQAPQBAAEMAbwByAHIAZQBjAHQAQwBvAHUAbgB0ACwA"));
                param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAA="), m_Entity.CorrectCount);
                m_Count++;
            }
            strSql.Remove(strSql.Length - 1, 1);
            strSql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            strSql.Append(TextCodec.DecodeBase64("IABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA9AEAAVAB5AHAAZQBkAEUAeABhAG0AVQBzAGUAcgBJAEQASABpAGQAZQA="));
            param[m_Count] = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARABIAGkAZABlAA=="), m_Entity.TypedExamUserIDHide);
            m_Count++;
            if (SqlHelper.ExecuteNonQuery(trans, CommandType.Text, strSql.ToString(), param) != 1)
                return TextCodec.DecodeBase64("");
            return "";
        }

        public string EmptyResult(SqlTransaction trans, string id, string value)
        {
            return "";
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>返回String</returns>
        public string Delete(string id)
        {
            SqlConnection Conn = SqlHelper.CreateConnection();
            SqlTransaction m_SqlTrans = null;
            try
            {
                Conn.Open();
                m_SqlTrans = Conn.BeginTransaction();
                string s = DeleteRecords(m_SqlTrans, id);
                if (string.IsNullOrEmpty(s))
                    m_SqlTrans.Commit();
                else
                    m_SqlTrans.Rollback();
                return s;
            }
            catch (Exception E)
            {
                if (m_SqlTrans != null)
                    m_SqlTrans.Rollback();
                return E.Message;
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="trans">数据库事务</param>
        /// <param name="id">编号</param>
        /// <returns>返回String</returns>
        public string DeleteRecords(SqlTransaction trans, string id)
        {
            string s = NoOpLookup(trans, id);
            if (!string.IsNullOrEmpty(s))
                return s;
            StringBuilder strSql = new StringBuilder();
            SqlParameter[] param = new SqlParameter[1];
            strSql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIASQBEAD0AQABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAAgAA=="));
            param[0] = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA="), id);
            if (strSql.Length > 1)
            {
                strSql.Remove(0, 4);
            }
            strSql.Insert(0, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUABfAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIAIAB3AGgAZQByAGUAIAA="));
            SqlHelper.ExecuteNonQuery(trans, CommandType.Text, strSql.ToString(), param);
            return "";
        }

        /// <summary>
        /// 修改考试状态
        /// </summary>
        /// <param name="trans">数据库事务</param>
        /// <param name="id">编号</param>
        /// <param name="statusId">状态值</param>
        /// <returns>返回String</returns>
        public string UpdateStatusBy(SqlTransaction trans, string id, string statusId)
        {
            //实体信息更新到数据库中
            StringBuilder strSql = new StringBuilder();
            int m_Count = int.Parse(statusId);
            strSql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUABfAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA=") + m_Count + TextCodec.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA=="));
            SqlParameter[] param = new SqlParameter[1];
            if (m_Count < 0)
            {
                strSql.Append(TextCodec.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA") + (-m_Count) + TextCodec.DecodeBase64("KQA9AA==") + (-m_Count));
            }
            else
            {
                strSql.Append(TextCodec.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==") + m_Count + TextCodec.DecodeBase64("KQA8AD4A") + m_Count);
            }
            strSql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIASQBEAD0AQABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA="));
            param[0] = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA="), id);

            SqlHelper.ExecuteNonQuery(trans, CommandType.Text, strSql.ToString(), param);
            return "";
        }

        //根据编号获取实体信息
        public ItemDetailRecord LoadUser(string id)
        {
            string strSql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAAsAFQAeQBwAGUAZABQAGEAcABlAHIASQBEACwAVQBzAGUAcgBJAEQALABCAGEAbgBrAFQAeQBwAGUASQBEACwAVAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQALABUAGUAcwB0AGUAZABDAG8AdQBuAHQALABFAHgAYQBtAFMAdABhAHIAdABUAGkAbQBlACwARQB4AGEAbQBUAHkAcABlACwAVwBvAHIAZABDAG8AdQBuAHQALABDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAAsAEoAbwBiAEkARAAgAGYAcgBvAG0AIABTAE4AUABfAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIAIAB0AGUAdQAgAHcAaABlAHIAZQAgAHQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIASQBEAD0AQABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA=");
            SqlParameter[] param = new SqlParameter[] {new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA="), id)};
            SqlDataReader reader = null;
            ItemDetailRecord m_Entity = new ItemDetailRecord();
            try
            {
                string m_CmdText = SqlHelper.GetConnectionString();
                reader = SqlHelper.ExecuteReader(m_CmdText, CommandType.Text, strSql, param);
                if (reader.Read())
                {
                    m_Entity.JobID = reader[TextCodec.DecodeBase64("SgBvAGIASQBEAA==")].ToString();
                    m_Entity.TestedCount = reader[TextCodec.DecodeBase64("VABlAHMAdABlAGQAQwBvAHUAbgB0AA==")].ToString();
                    string strDate = reader[TextCodec.DecodeBase64("ZQB4AGEAbQBTAHQAYQByAHQAVABpAG0AZQA=")].ToString();
                    if (!string.IsNullOrEmpty(strDate))
                        m_Entity.ExamStartTime = DateTime.Parse(strDate).ToString("");
                    m_Entity.ExamType = reader[TextCodec.DecodeBase64("RQB4AGEAbQBUAHkAcABlAA==")].ToString();
                    m_Entity.WordCount = reader[TextCodec.DecodeBase64("VwBvAHIAZABDAG8AdQBuAHQA")].ToString();
                    m_Entity.CorrectCount = reader[TextCodec.DecodeBase64("QwBvAHIAcgBlAGMAdABDAG8AdQBuAHQA")].ToString();
                    m_Entity.UserID = reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
                    m_Entity.BankTypeID = reader[TextCodec.DecodeBase64("QgBhAG4AawBUAHkAcABlAEkARAA=")].ToString();
                    m_Entity.TypedStandardID = reader[TextCodec.DecodeBase64("VAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQA")].ToString();
                    m_Entity.TypedExamUserID = reader[TextCodec.DecodeBase64("VAB5AHAAZQBkAEUAeABhAG0AVQBzAGUAcgBJAEQA")].ToString();
                    m_Entity.TypedPaperID = reader[TextCodec.DecodeBase64("VAB5AHAAZQBkAFAAYQBwAGUAcgBJAEQA")].ToString();
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            //返回Model
            return m_Entity;
        }

        //根据编号获取实体信息
        public ItemDetailRecord LoadUserInTransaction(SqlTransaction trans, string id)
        {
            string strSql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAAsAFQAeQBwAGUAZABQAGEAcABlAHIASQBEACwAVQBzAGUAcgBJAEQALABCAGEAbgBrAFQAeQBwAGUASQBEACwAVAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQALABUAGUAcwB0AGUAZABDAG8AdQBuAHQALABFAHgAYQBtAFMAdABhAHIAdABUAGkAbQBlACwARQB4AGEAbQBUAHkAcABlACwAVwBvAHIAZABDAG8AdQBuAHQALABDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAAsAEoAbwBiAEkARAAgAGYAcgBvAG0AIABTAE4AUABfAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIAIAB0AGUAdQAgAHcAaABlAHIAZQAgAHQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIASQBEAD0AQABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA=");
            SqlParameter[] param = new SqlParameter[] {new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA="), id)};
            SqlDataReader reader = null;


            ItemDetailRecord m_Entity = new ItemDetailRecord();
            try
            {
                reader = SqlHelper.ExecuteReader(trans, CommandType.Text, strSql, param);
                if (reader.Read())
                {
                    m_Entity.TypedExamUserID = reader[TextCodec.DecodeBase64("VAB5AHAAZQBkAEUAeABhAG0AVQBzAGUAcgBJAEQA")].ToString();
                    m_Entity.TestedCount = reader[TextCodec.DecodeBase64("VABlAHMAdABlAGQAQwBvAHUAbgB0AA==")].ToString();
                    string strDate = reader[TextCodec.DecodeBase64("ZQB4AGEAbQBTAHQAYQByAHQAVABpAG0AZQA=")].ToString();
                    if (!string.IsNullOrEmpty(strDate))
                        m_Entity.ExamStartTime = DateTime.Parse(strDate).ToString("");
                    m_Entity.ExamType = reader[TextCodec.DecodeBase64("RQB4AGEAbQBUAHkAcABlAA==")].ToString();
                    m_Entity.WordCount = reader[TextCodec.DecodeBase64("VwBvAHIAZABDAG8AdQBuAHQA")].ToString();
                    m_Entity.CorrectCount = reader[TextCodec.DecodeBase64("QwBvAHIAcgBlAGMAdABDAG8AdQBuAHQA")].ToString();
                    m_Entity.UserID = reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
                    m_Entity.BankTypeID = reader[TextCodec.DecodeBase64("QgBhAG4AawBUAHkAcABlAEkARAA=")].ToString();
                    m_Entity.TypedStandardID = reader[TextCodec.DecodeBase64("VAB5AHAAZQBkAFMAdABhAG4AZABhAHIAZABJAEQA")].ToString();
                    m_Entity.TypedPaperID = reader[TextCodec.DecodeBase64("VAB5AHAAZQBkAFAAYQBwAGUAcgBJAEQA")].ToString();
                    m_Entity.JobID = reader[TextCodec.DecodeBase64("SgBvAGIASQBEAA==")].ToString();
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            //返回Model
            return m_Entity;
        }

        /// <summary>
        /// 获取m_Entity所有纪录集的总纪录条数
        /// </summary>
        /// <returns>返回String</returns>
        public string CountRecords(string sqlWhere, SqlParameter[] parms)
        {
            string m_CmdText = SqlHelper.GetConnectionString();
            string strSql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByACAAdABlAHUA") + (string.IsNullOrEmpty(sqlWhere) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + sqlWhere);
            return SqlHelper.ExecuteScalar(m_CmdText, CommandType.Text, strSql, parms).ToString();
        }

        /// <summary>
        /// 获取m_Entity所有纪录集的总纪录条数
        /// </summary>
        /// <returns>返回String</returns>
        public string CountRecordsInTransaction(SqlTransaction trans, string sqlWhere, SqlParameter[] parms)
        {
            SqlTransaction m_CmdText = trans;
            string strSql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByACAAdABlAHUA") + (string.IsNullOrEmpty(sqlWhere) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + sqlWhere);
            return SqlHelper.ExecuteScalar(m_CmdText, CommandType.Text, strSql, parms).ToString();
        }

        /// <summary>
        /// 获取m_Entity所有纪录集的总纪录条数
        /// </summary>
        /// <returns>返回String</returns>
        public string CountRecordsAll(string sqlWhere)
        {
            string m_CmdText = SqlHelper.GetConnectionString();
            string strSql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByACAAdABlAHUA") + (string.IsNullOrEmpty(sqlWhere) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + sqlWhere);
            return SqlHelper.ExecuteScalar(m_CmdText, CommandType.Text, strSql).ToString();
        }

        /// <summary>
        /// 获取m_Entity所有纪录集的总纪录条数
        /// </summary>
        /// <returns>返回String</returns>
        public string CountRecordsInTransactionAll(SqlTransaction trans, string sqlWhere)
        {
            return SqlHelper.ExecuteScalar(trans, CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByACAAdABlAHUA") + (string.IsNullOrEmpty(sqlWhere) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + sqlWhere)).ToString();
        }

        public SqlDataReader ReadRowsFrom(string fields, string tables, string sqlWhere, SqlParameter[] parms)
        {
            string m_CmdText = SqlHelper.GetConnectionString();
            string strSql = TextCodec.DecodeBase64("") + fields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + tables + (string.IsNullOrEmpty(sqlWhere) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + sqlWhere);

            return SqlHelper.ExecuteReader(m_CmdText, CommandType.Text, strSql, parms);
        }

        /// <summary>
        /// 获取m_Entity所有纪录集
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <param name="parms">"SqlParameter数组"</param>
        /// <returns>返回SqlDataReader</returns>
        public SqlDataReader ReadRows(string strSql, SqlParameter[] parms)
        {
            string m_CmdText = SqlHelper.GetConnectionString();
            return SqlHelper.ExecuteReader(m_CmdText, CommandType.Text, strSql, parms);
        }

        /// <summary>
        /// 获取m_Entity所有纪录集
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <returns>返回SqlDataReader</returns>
        public SqlDataReader ReadAllRows(string strSql)
        {
            string m_CmdText = SqlHelper.GetConnectionString();
            return SqlHelper.ExecuteReader(m_CmdText, CommandType.Text, strSql);
        }

        public object ScalarValue(string strSql, SqlParameter[] parms)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, strSql, parms);
        }

        public object ScalarValueNoParams(string strSql)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, strSql);
        }

        public DataSet LoadDataSetPaged(string fields, string tables, string sqlWhere, SqlParameter[] parms, int pageIndex, int pageSize, string orderBy)
        {
            string strSql = QueryBuilder.BuildPagedSql(tables, fields, sqlWhere, pageIndex, pageSize, orderBy);
            return LoadDataSet(strSql, parms);
        }

        /// <summary>
        /// 获取m_Entity所有纪录集
        /// </summary>
        /// <param name="sqlWhere">"where 字段=值 and;or 字段=值" </param>
        /// <param name="parms">"SqlParameter数组"</param>
        /// <returns>返回DataSet</returns>
        public DataSet LoadDataSetFiltered(string fields, string tables, string sqlWhere, SqlParameter[] parms)
        {
            string m_CmdText = SqlHelper.GetConnectionString();
            string strSql = TextCodec.DecodeBase64("") + fields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA");
            strSql = strSql + tables + (string.IsNullOrEmpty(sqlWhere) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + sqlWhere);
            return SqlHelper.ExecuteDataSet(m_CmdText, CommandType.Text, strSql, parms);
        }

        /// <summary>
        /// 获取m_Entity所有纪录集
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <param name="parms">"SqlParameter数组"</param>
        /// <returns>返回DataSet</returns>
        public DataSet LoadDataSet(string strSql, SqlParameter[] parms)
        {
            return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, strSql, parms);
        }

        /// <summary>
        /// 获取m_Entity所有纪录集
        /// </summary>
        /// <param name="trans">数据库事务</param>
        /// <param name="strSql">SQL语句</param>
        /// <param name="parms">"SqlParameter数组"</param>
        /// <returns>返回DataSet</returns>
        public DataSet LoadDataSetInTransaction(SqlTransaction trans, string strSql, SqlParameter[] parms)
        {
            return SqlHelper.ExecuteDataSet(trans, CommandType.Text, strSql, parms);
        }

        public string NoOpLookup(SqlTransaction trans, string id)
        {
            return "";
        }

        public string ValidateInsert(ItemDetailRecord m_Entity)
        {
            string strSql = TextCodec.DecodeBase64("VAB5AHAAZQBkAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBAAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIASQBEAA==");
            SqlParameter[] param = new SqlParameter[1];
            //判断记录是否存在
            SqlParameter paramPaper_ID = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA="), SqlDbType.BigInt, 32);
            paramPaper_ID.Value = m_Entity.TypedExamUserID;
            param[0] = paramPaper_ID;
            if (CountRecords(strSql, param) != TextCodec.DecodeBase64("MAA="))
                return (TextCodec.DecodeBase64("KHU3YgOA1YuFUQF4zZENWQz/94vNkbBlk49lUQ=="));
            return "";
        }

        public string ValidateUpdate(ItemDetailRecord m_Entity)
        {
            string strSql = TextCodec.DecodeBase64("VAB5AHAAZQBkAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBAAFQAeQBwAGUAZABFAHgAYQBtAFUAcwBlAHIASQBEACAAYQBuAGQAIABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA8AD4AQABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARABIAGkAZABlAA==");
            SqlParameter[] param = new SqlParameter[2];
            //判断记录是否重复
            SqlParameter paramCustomer_ID = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARAA="), SqlDbType.BigInt, 32);
            paramCustomer_ID.Value = m_Entity.TypedExamUserID;
            SqlParameter id = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByAEkARABIAGkAZABlAA=="), SqlDbType.BigInt, 32);
            id.Value = m_Entity.TypedExamUserIDHide;
            param[0] = paramCustomer_ID;
            param[1] = id;
            if (CountRecords(strSql, param) != TextCodec.DecodeBase64("MAA="))
                return (TextCodec.DecodeBase64("KHU3YgOA1YuFUQF4zZENWQz/94vNkbBlk49lUQ=="));
            return "";
        }
    }
}
