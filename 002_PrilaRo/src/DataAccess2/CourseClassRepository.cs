using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;

using Models2;
using App.Data;

namespace DataAccess2
{
    public partial class CourseClassRepository
    {
        #region Coursetype 类型相关
        /// <summary>
        /// 获取下一个序号
        /// </summary>
        public String GetNextSortNumber()
        {
            String sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwAgAGMAYwA=");
            Object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return result.ToString();
        }

        public String ExecuteDefaultScalar()
        {
            String sql = TextCodec.DecodeBase64("");
            Object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return result.ToString();
        }
        /// <summary>
        /// 添加考试课程类别信息
        /// </summary>
        public String Insert(SegmentBundle courseClass)
        {
            SqlConnection connection = SqlHelper.CreateConnection();
            try
            {
                connection.Open();
                return Insert(connection, courseClass);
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
        /// <summary>
        /// 添加考试课程类别信息
        /// </summary>
        public String Insert(SqlConnection connection, SegmentBundle courseClass)
        {
            StringBuilder columnSql = new StringBuilder();
            StringBuilder valueSql = new StringBuilder();
            columnSql.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAKAA="));
            valueSql.Append(TextCodec.DecodeBase64(""));
            SqlParameter[] parameters = new SqlParameter[6];
            int index = 0;
            if (!string.IsNullOrEmpty(courseClass.CourseClassId))
            {
                columnSql.Append(TextCodec.DecodeBase64(""));
                valueSql.Append(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), courseClass.CourseClassId);
                index++;
            }
            if (!string.IsNullOrEmpty(courseClass.SndCourseClassId))
            {
                columnSql.Append(TextCodec.DecodeBase64("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACwA"));
                valueSql.Append(TextCodec.DecodeBase64("QABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA"), courseClass.SndCourseClassId);
                index++;
            }
            if (!string.IsNullOrEmpty(courseClass.CourseClassName))
            {
                columnSql.Append(TextCodec.DecodeBase64(""));
                valueSql.Append(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMATgBhAG0AZQAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMATgBhAG0AZQA="), courseClass.CourseClassName);
                index++;
            }
            if (!string.IsNullOrEmpty(courseClass.EditTime))
            {
                columnSql.Append(TextCodec.DecodeBase64(""));
                valueSql.Append(TextCodec.DecodeBase64("QABFAGQAaQB0AFQAaQBtAGUALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABFAGQAaQB0AFQAaQBtAGUA"), courseClass.EditTime);
                index++;
            }
            else
            {
                columnSql.Append(TextCodec.DecodeBase64(""));
                valueSql.Append(TextCodec.DecodeBase64("RwBFAFQARABBAFQARQAoACkALAA="));
            }
            if (string.IsNullOrEmpty(courseClass.InTime))
            {
                columnSql.Append(TextCodec.DecodeBase64("SQBuAFQAaQBtAGUALAA="));
                valueSql.Append(TextCodec.DecodeBase64("RwBFAFQARABBAFQARQAoACkALAA="));
            }
            else
            {
                columnSql.Append(TextCodec.DecodeBase64("SQBuAFQAaQBtAGUALAA="));
                valueSql.Append(TextCodec.DecodeBase64("QABJAG4AVABpAG0AZQAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABJAG4AVABpAG0AZQA="), courseClass.InTime);
                index++;
            }
            if (!string.IsNullOrEmpty(courseClass.SortNum))
            {
                columnSql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQAsAA=="));
                valueSql.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), courseClass.SortNum);
                index++;
            }
            columnSql.Remove(columnSql.Length - 1, 1);
            valueSql.Remove(valueSql.Length - 1, 1);
            columnSql.Append(TextCodec.DecodeBase64("KQA="));
            valueSql.Append(TextCodec.DecodeBase64("KQA="));
            int affected = SqlHelper.ExecuteNonQuery(connection, CommandType.Text, columnSql.ToString() + valueSql.ToString(), parameters);
            String affectedText = affected.ToString();
            if (WebHelpers.IsNumericAtMost(affectedText, 0))
            {
                return TextCodec.DecodeBase64("");
            }
            else
            {
                return affectedText;
            }
        }
        /// <summary>
        /// 添加考试课程类别信息
        /// </summary>
        public String Insert(SqlTransaction transaction, SegmentBundle courseClass)
        {
            StringBuilder columnSql = new StringBuilder();
            StringBuilder valueSql = new StringBuilder();
            columnSql.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAKAA="));
            valueSql.Append(TextCodec.DecodeBase64(""));
            SqlParameter[] parameters = new SqlParameter[6];
            int index = 0;
            if (!string.IsNullOrEmpty(courseClass.CourseClassId))
            {
                columnSql.Append(TextCodec.DecodeBase64(""));
                valueSql.Append(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), courseClass.CourseClassId);
                index++;
            }
            if (!string.IsNullOrEmpty(courseClass.SndCourseClassId))
            {
                columnSql.Append(TextCodec.DecodeBase64("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACwA"));
                valueSql.Append(TextCodec.DecodeBase64("QABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA"), courseClass.SndCourseClassId);
                index++;
            }
            if (!string.IsNullOrEmpty(courseClass.CourseClassName))
            {
                columnSql.Append(TextCodec.DecodeBase64(""));
                valueSql.Append(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMATgBhAG0AZQAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMATgBhAG0AZQA="), courseClass.CourseClassName);
                index++;
            }
            if (!string.IsNullOrEmpty(courseClass.EditTime))
            {
                columnSql.Append(TextCodec.DecodeBase64(""));
                valueSql.Append(TextCodec.DecodeBase64("QABFAGQAaQB0AFQAaQBtAGUALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABFAGQAaQB0AFQAaQBtAGUA"), courseClass.EditTime);
                index++;
            }
            else
            {
                columnSql.Append(TextCodec.DecodeBase64(""));
                valueSql.Append(TextCodec.DecodeBase64("RwBFAFQARABBAFQARQAoACkALAA="));
            }
            if (string.IsNullOrEmpty(courseClass.InTime))
            {
                columnSql.Append(TextCodec.DecodeBase64("SQBuAFQAaQBtAGUALAA="));
                valueSql.Append(TextCodec.DecodeBase64("RwBFAFQARABBAFQARQAoACkALAA="));
            }
            else
            {
                columnSql.Append(TextCodec.DecodeBase64("SQBuAFQAaQBtAGUALAA="));
                valueSql.Append(TextCodec.DecodeBase64("QABJAG4AVABpAG0AZQAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABJAG4AVABpAG0AZQA="), courseClass.InTime);
                index++;
            }
            if (!string.IsNullOrEmpty(courseClass.SortNum))
            {
                columnSql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQAsAA=="));
                valueSql.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), courseClass.SortNum);
                index++;
            }
            columnSql.Remove(columnSql.Length - 1, 1);
            valueSql.Remove(valueSql.Length - 1, 1);
            columnSql.Append(TextCodec.DecodeBase64("KQA="));
            valueSql.Append(TextCodec.DecodeBase64("KQA="));
            int affected = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, columnSql.ToString() + valueSql.ToString(), parameters);
            String affectedText = affected.ToString();
            if (WebHelpers.IsNumericAtMost(affectedText, 0))
            {
                return TextCodec.DecodeBase64("");
            }
            else
            {
                return affectedText;
            }
        }
        /// <summary>
        /// 修改考试课程类别信息
        /// </summary>
        public String Update(SegmentBundle courseClass)
        {
            SqlConnection connection = SqlHelper.CreateConnection();
            try
            {
                connection.Open();
                return Update(connection, courseClass);
            }
            catch (System.Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// 修改考试课程类别信息
        /// </summary>
        public String Update(SqlConnection connection, SegmentBundle courseClass)
        {
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[7];
            sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwAgAHMAZQB0ACAA"));
            Int32 index = 0;
            if (null != courseClass.CourseClassId)
            {
                sql.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), courseClass.CourseClassId);
                index++;
            }
            if (null != courseClass.SndCourseClassId)
            {
                sql.Append(TextCodec.DecodeBase64("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAD0AQABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA"), courseClass.SndCourseClassId);
                index++;
            }
            if (null != courseClass.CourseClassName)
            {
                sql.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMATgBhAG0AZQA="), courseClass.CourseClassName);
                index++;
            }
            if (null != courseClass.EditTime)
            {
                sql.Append(TextCodec.DecodeBase64("RQBkAGkAdABUAGkAbQBlAD0AQABFAGQAaQB0AFQAaQBtAGUALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABFAGQAaQB0AFQAaQBtAGUA"), courseClass.EditTime);
                index++;
            }
            if (null != courseClass.SortNum)
            {
                sql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), courseClass.SortNum);
                index++;
            }
            sql.Remove(sql.Length - 1, 1);
            sql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));

            sql.Append(TextCodec.DecodeBase64("IABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAD0AQABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAEgAaQBkAGUA"));
            parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAEgAaQBkAGUA"), courseClass.CourseClassIdHide);
            index++;

            int affected = SqlHelper.ExecuteNonQuery(connection, CommandType.Text, sql.ToString(), parameters);

            if (affected == 1)
            {
                return "";
            }
            else
            {
                return TextCodec.DecodeBase64("");
            }
        }
        /// <summary>
        /// 修改课程类别信息
        /// </summary>
        public String Update(SqlTransaction transaction, SegmentBundle courseClass)
        {
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[7];
            sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwAgAHMAZQB0ACAA"));
            Int32 index = 0;
            if (null != courseClass.CourseClassId)
            {
                sql.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), courseClass.CourseClassId);
                index++;
            }
            if (null != courseClass.SndCourseClassId)
            {
                sql.Append(TextCodec.DecodeBase64("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAD0AQABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA"), courseClass.SndCourseClassId);
                index++;
            }
            if (null != courseClass.CourseClassName)
            {
                sql.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMATgBhAG0AZQA="), courseClass.CourseClassName);
                index++;
            }
            if (null != courseClass.EditTime)
            {
                sql.Append(TextCodec.DecodeBase64("RQBkAGkAdABUAGkAbQBlAD0AQABFAGQAaQB0AFQAaQBtAGUALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABFAGQAaQB0AFQAaQBtAGUA"), courseClass.EditTime);
                index++;
            }
            if (null != courseClass.SortNum)
            {
                sql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), courseClass.SortNum);
                index++;
            }

            sql.Remove(sql.Length - 1, 1);
            sql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));

            sql.Append(TextCodec.DecodeBase64("IABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAD0AQABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAEgAaQBkAGUA"));
            parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAEgAaQBkAGUA"), courseClass.CourseClassIdHide);
            index++;

            int affected = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);

            if (affected != 1)
            {
                return TextCodec.DecodeBase64("");
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 修改课程类别编号，同时修改下级类别及关联数据
        /// </summary>
        public String ChangeId(SqlTransaction transaction, String courseClassId, String oldCourseClassId)
        {
            if (courseClassId.Length > 8)
            {
                return TextCodec.DecodeBase64("");
            }

            DataTable children = LoadCourseClassDataSet(transaction, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACAAZgByAG8AbQAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzACAAdwBoAGUAcgBlACAAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAD0AQABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQASABpAGQAZQA="),
                new SqlParameter[] { new SqlParameter(TextCodec.DecodeBase64("QABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQASABpAGQAZQA="), oldCourseClassId) }).Tables[0];
            foreach (DataRow row in children.Rows)
            {
                String childId = row[0].ToString();
                String newChildId = courseClassId + childId.Substring(childId.Length - 2, 2);
                String result = ChangeId(transaction, newChildId, childId);

                if (!string.IsNullOrEmpty(result))
                {
                    return result;
                }
            }

            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzACAAcwBlAHQAIABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAD0AQABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACAAdwBoAGUAcgBlACAAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AEAAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARABIAGkAZABlAA=="),
                new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), courseClassId), new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAEgAaQBkAGUA"), oldCourseClassId));
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzACAAcwBlAHQAIABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAPQBAAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAgAHcAaABlAHIAZQAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AEAAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAEgAaQBkAGUA"),
                new SqlParameter(TextCodec.DecodeBase64("QABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA"), courseClassId),
                new SqlParameter(TextCodec.DecodeBase64("QABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQASABpAGQAZQA="), oldCourseClassId));
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBQAF8AQwBvAHUAcgBzAGUATABpAHMAdAAgAHMAZQB0ACAAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AEAAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAgAHcAaABlAHIAZQAgAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAPQBAAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQASABpAGQAZQA="),
                new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), courseClassId),
                new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAEgAaQBkAGUA"), oldCourseClassId));
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBSAGUAbABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBFAGQAaQB0AFUAcwBlAHIAIABzAGUAdAAgAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAPQBAAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAIAB3AGgAZQByAGUAIABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAD0AQABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAEgAaQBkAGUA"),
                new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), courseClassId),
                new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAEgAaQBkAGUA"),
                oldCourseClassId));
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBSAGUAbABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBWAGkAZQB3AFUAcwBlAHIAIABzAGUAdAAgAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAPQBAAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAIAB3AGgAZQByAGUAIABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAD0AQABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAEgAaQBkAGUA"),
                new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), courseClassId),
                new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAEgAaQBkAGUA"), oldCourseClassId));
            return "";
        }
        /// <summary>
        /// 删除课程类别
        /// </summary>
        public String Delete(String courseClassId)
        {
            SqlConnection connection = SqlHelper.CreateConnection();
            SqlTransaction transaction = null;
            try
            {
                connection.Open();
                transaction = connection.BeginTransaction();
                String result;
                while (true)
                {
                    result = DeleteCourseClass(transaction, courseClassId);
                    if (string.IsNullOrEmpty(result))
                    {
                        break;
                    }
                    else
                    {
                        transaction.Rollback();
                        return result;
                    }
                }

                transaction.Commit();

                return result;
            }
            catch (Exception ex)
            {
                if (transaction != null) transaction.Rollback();
                return ex.Message;
            }
            finally
            {
                connection.Close();
            }
        }
        /// <summary>
        /// 删除课程类别
        /// </summary>
        public String DeleteCourseClass(SqlTransaction transaction, String courseClassId)
        {

            String result = IsCourseClassReferenced(transaction, courseClassId);
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[1];
            sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAPQBAAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAIAA="));
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), courseClassId);
            if (sql.Length > 1)
            {
                sql.Remove(0, 4);
            }

            sql.Insert(0, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwAgAHcAaABlAHIAZQAgAA=="));


            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            return "";
        }

        /// <summary>
        /// 保存课程类别编辑用户
        /// </summary>
        public String SaveUserCourseClassRelations(String courseClassId, String userIds)
        {
            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    String result;
                    while (true)
                    {
                        result = SaveUserCourseClassRelations(transaction, courseClassId, userIds, courseClassId);
                        if (string.IsNullOrEmpty(result))
                        {
                            break;
                        }
                        else
                        {
                            transaction.Rollback();
                            return result;
                        }
                    }

                    transaction.Commit();

                    return result;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    return TextCodec.DecodeBase64("") + ex.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        public String DeleteUserCourseClassRelations(SqlTransaction transaction, String courseClassId)
        {
            int affected = SqlHelper.ExecuteNonQuery(transaction,
                CommandType.Text, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMARQBkAGkAdABVAHMAZQByACAAdwBoAGUAcgBlACAAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AA==") + TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="),
                new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), courseClassId));

            return "";
        }


        /// <summary>
        /// 保存课程类别编辑用户
        /// </summary>
        public String SaveUserCourseClassRelations(SqlTransaction transaction, String courseClassId, String userIds, String clearCourseClassId)
        {
            {
                String deleteResult = DeleteUserCourseClassRelations(transaction, clearCourseClassId);
                if (!string.IsNullOrEmpty(deleteResult))
                {
                    return deleteResult;
                }
                else
                {

                    if (!string.IsNullOrEmpty(userIds))
                    {
                        String[] userIdArray = userIds.Split(new Char[1] { ',' });
                        foreach (String userId in userIdArray)
                        {
                            if (userId.Length == 0)
                                continue;
                            SqlHelper.ExecuteNonQuery(
                                transaction,
                                CommandType.Text,
                                TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEUAZABpAHQAVQBzAGUAcgAoAFUAcwBlAHIASQBEACwAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAApAHYAYQBsAHUAZQBzACgAQABVAHMAZQByAEkARAAsAEAAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAApAA=="),
                                  new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), userId),
                                  new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), courseClassId)
                            );
                        }
                    }

                }

            }
            return "";
        }

        /// <summary>
        /// 保存课程类别查看用户
        /// </summary>
        public String SaveViewCourseClassRelations(String courseClassId, String userIds)
        {
            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    String result;
                    while (true)
                    {
                        result = SaveViewCourseClassRelations(transaction, courseClassId, userIds, courseClassId);
                        if (string.IsNullOrEmpty(result))
                        {
                            break;
                        }
                        else
                        {
                            transaction.Rollback();
                            return result;
                        }
                    }

                    transaction.Commit();

                    return result;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    return TextCodec.DecodeBase64("") + ex.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        public String DeleteViewCourseClassRelations(SqlTransaction transaction, String courseClassId)
        {
            int affected = SqlHelper.ExecuteNonQuery(transaction,
                CommandType.Text, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAVgBpAGUAdwBVAHMAZQByACAAdwBoAGUAcgBlACAAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AA==") + TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="),
                new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), courseClassId));

            return "";
        }

        /// <summary>
        /// 保存课程类别查看用户
        /// </summary>
        public String SaveViewCourseClassRelations(SqlTransaction transaction, String courseClassId, String userIds, String clearCourseClassId)
        {
            String deleteResult = DeleteViewCourseClassRelations(transaction, clearCourseClassId);
            if (!string.IsNullOrEmpty(deleteResult))
            {
                return deleteResult;
            }
            if (!string.IsNullOrEmpty(userIds))
            {
                String[] userIdArray = userIds.Split(new Char[1] { ',' });
                foreach (String userId in userIdArray)
                {
                    if (userId.Length == 0)
                        continue;
                    SqlHelper.ExecuteNonQuery(
                        transaction,
                        CommandType.Text,
                        TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAFYAaQBlAHcAVQBzAGUAcgAoAFUAcwBlAHIASQBEACwAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAApAHYAYQBsAHUAZQBzACgAQABVAHMAZQByAEkARAAsAEAAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAApAA=="),
                          new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), userId),
                          new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), courseClassId)
                    );
                }
            }
            return "";
        }


        /// <summary>
        /// 修改课程类别状态
        /// </summary>
        public String SetCourseClassState(SqlTransaction transaction, String courseClassId, String stateValue)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwAgAHMAZQB0ACAAcwB0AGEAdABlAGkAZAA9AHMAdABhAHQAZQBpAGQAKwAoAA=="));
            sql.Append(stateValue);
            sql.Append(TextCodec.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA=="));
            SqlParameter[] parameters = new SqlParameter[1];
            Int32 state = int.Parse(stateValue);
            if (state >= 0)
            {
                sql.Append(TextCodec.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="));
                sql.Append(state);
                sql.Append(TextCodec.DecodeBase64("KQA8AD4A"));
                sql.Append(state);
            }
            else
            {
                sql.Append(TextCodec.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"));
                sql.Append(-state);
                sql.Append(TextCodec.DecodeBase64("KQA9AA=="));
                sql.Append(-state);
            }
            sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAPQBAAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA"));
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), courseClassId);
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            return "";
        }

        /// <summary>
        /// 按课程类别ID查询课程类别信息
        /// </summary>
        public SegmentBundle GetCourseClass(String courseClassId)
        {
            String sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACwAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACwAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAE4AYQBtAGUALABFAGQAaQB0AFQAaQBtAGUALABJAG4AVABpAG0AZQAsAFMAbwByAHQATgB1AG0AIABmAHIAbwBtACAAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMAIAB3AGgAZQByAGUAIABjAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAD0AQABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA==");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), courseClassId);
            SqlDataReader reader = null;
            SegmentBundle courseClass = new SegmentBundle();
            try
            {
                reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
                if (reader.Read())
                {
                    courseClass.CourseClassId = reader[TextCodec.DecodeBase64("")].ToString();
                    courseClass.SndCourseClassId = reader[TextCodec.DecodeBase64("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA==")].ToString();
                    courseClass.CourseClassName = reader[TextCodec.DecodeBase64("QwBvAHUAcgBzAGUAQwBsAGEAcwBzAE4AYQBtAGUA")].ToString();

                    String editTime = reader[TextCodec.DecodeBase64("RQBkAGkAdABUAGkAbQBlAA==")].ToString();
                    if (!string.IsNullOrEmpty(editTime))
                    {
                        courseClass.EditTime = DateTime.Parse(editTime).ToString(TextCodec.DecodeBase64("IBJQADpTAHM="));
                    }

                    String inTime = reader[TextCodec.DecodeBase64("SQBuAFQAaQBtAGUA")].ToString();
                    if (!string.IsNullOrEmpty(inTime))
                    {
                        courseClass.InTime = DateTime.Parse(inTime).ToString(TextCodec.DecodeBase64("IBJQADpTAHM="));
                    }
                    courseClass.SortNum = reader[TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA=")].ToString();
                }

            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return courseClass;
        }

        /// <summary>
        /// 按课程类别ID查询课程类别信息
        /// </summary>
        public SegmentBundle GetCourseClass(SqlTransaction transaction, String courseClassId)
        {
            String sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACwAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACwAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAE4AYQBtAGUALABFAGQAaQB0AFQAaQBtAGUALABJAG4AVABpAG0AZQAsAFMAbwByAHQATgB1AG0AIABmAHIAbwBtACAAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMAIAB3AGgAZQByAGUAIABjAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAD0AQABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA==");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), courseClassId);
            SqlDataReader reader = null;
            SegmentBundle courseClass = new SegmentBundle();
            try
            {
                reader = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
                if (reader.Read())
                {
                    courseClass.CourseClassId = reader[TextCodec.DecodeBase64("")].ToString();
                    courseClass.SndCourseClassId = reader[TextCodec.DecodeBase64("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA==")].ToString();
                    courseClass.CourseClassName = reader[TextCodec.DecodeBase64("QwBvAHUAcgBzAGUAQwBsAGEAcwBzAE4AYQBtAGUA")].ToString();
                    string editTime = reader[TextCodec.DecodeBase64("RQBkAGkAdABUAGkAbQBlAA==")].ToString();
                    if (!string.IsNullOrEmpty(editTime))
                    {
                        courseClass.EditTime = DateTime.Parse(editTime).ToString(TextCodec.DecodeBase64("IBJQADpTAHM="));
                    }
                    string inTime = reader[TextCodec.DecodeBase64("SQBuAFQAaQBtAGUA")].ToString();
                    if (!string.IsNullOrEmpty(inTime))
                    {
                        DateTime inTimeValue = DateTime.Parse(inTime);
                        courseClass.InTime = inTimeValue.ToString(TextCodec.DecodeBase64("IBJQADpTAHM="));
                    }
                    courseClass.SortNum = reader[TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA=")].ToString();
                }

            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return courseClass;
        }
        /// <summary>
        /// 课程类别数量检查
        /// </summary>
        public String CountCourseClasses(String condition, SqlParameter[] parameters)
        {
            String connectionString = SqlHelper.GetConnectionString();
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMA") + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition);
            return (SqlHelper.ExecuteScalar(connectionString, CommandType.Text, sql, parameters) ?? 0).ToString();
        }

        /// <summary>
        /// 课程类别数量检查
        /// </summary>
        public String CountCourseClasses(SqlTransaction transaction, String condition, SqlParameter[] parameters)
        {
            return (SqlHelper.ExecuteScalar(transaction, CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMA") + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition), parameters) ?? 0).ToString();
        }

        /// <summary>
        /// 课程类别数量检查
        /// </summary>
        public String CountCourseClasses(String condition)
        {
            return (SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMA") + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition)) ?? 0).ToString();

        }

        /// <summary>
        /// 课程类别数量检查
        /// </summary>
        public String CountCourseClasses(SqlTransaction transaction, String condition)
        {
            return (SqlHelper.ExecuteScalar(transaction, CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMA") + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition)) ?? 0).ToString();

        }

        /// <summary>
        /// 查询课程类别信息
        /// </summary>
        public SqlDataReader QueryCourseClasses(String fields, String tables, String condition, SqlParameter[] parameters)
        {
            String connectionString = SqlHelper.GetConnectionString();
            string[] cas = new string[5];
            cas[0] = TextCodec.DecodeBase64("");
            cas[1] = fields;
            cas[2] = TextCodec.DecodeBase64("IABmAHIAbwBtACAA");
            cas[3] = tables;
            cas[4] = string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition;
            String sql = string.Concat(cas);
            return SqlHelper.ExecuteReader(connectionString, CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// 查询课程类别信息
        /// </summary>
        public SqlDataReader QueryCourseClasses(String sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// 查询课程类别信息
        /// </summary>
        public SqlDataReader QueryCourseClasses(String sql)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        /// <summary>
        /// 执行查询并返回首行首列
        /// </summary>
        public Object ExecuteScalarQuery(String sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// 执行查询并返回首行首列
        /// </summary>
        public Object ExecuteScalarQuery(String sql)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        /// <summary>
        /// 分页查询课程类别数据集
        /// </summary>
        public DataSet LoadCourseClassDataSet(String fields, String tables, String condition, SqlParameter[] parameters, Int32 pageSize, Int32 pageIndex, String orderBy, LevelState levelState)
        {
            String sql = QueryBuilder.BuildPagedQuery(tables, fields, condition, pageSize, pageIndex, orderBy, levelState);
            return LoadCourseClassDataSet(sql, parameters);
        }

        /// <summary>
        /// 分页查询课程类别数据集
        /// </summary>
        public DataSet LoadCourseClassDataSet(String fields, String tables, String condition, SqlParameter[] parameters, Int32 pageSize, Int32 pageIndex, String orderBy)
        {
            String tableText = tables;
            String fieldText = fields;
            String conditionText = condition;
            Int32 size = pageSize;
            Int32 page = pageIndex;
            String order = orderBy;

            String sql = QueryBuilder.BuildPagedQuery(tableText, fieldText, conditionText, size, page, order);
            return LoadCourseClassDataSet(sql, parameters);
        }



        /// <summary>
        /// 查询课程类别数据集
        /// </summary>
        public DataSet LoadCourseClassDataSet(String fields, String tables, String condition, SqlParameter[] parameters)
        {

            String[] parts = new String[5];
            parts[0] = TextCodec.DecodeBase64("");
            parts[1] = fields;
            parts[2] = TextCodec.DecodeBase64("IABmAHIAbwBtACAA");
            parts[3] = tables;
            parts[4] = string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition;
            String sql = string.Concat(parts);
            String connectionString = SqlHelper.GetConnectionString();
            return SqlHelper.ExecuteDataSet(connectionString, CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// 查询课程类别数据集
        /// </summary>
        public DataSet LoadCourseClassDataSet(String sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// 查询课程类别数据集
        /// </summary>
        public DataSet LoadCourseClassDataSet(SqlTransaction transaction, String sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataSet(transaction, CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// 分页查询课程类别数据集
        /// </summary>
        public DataSet LoadPagedDataSet(String fields, String tables, String condition, SqlParameter[] parameters, Int32 pageSize, Int32 pageIndex, String orderBy)
        {

            String tableText = tables;
            String fieldText = fields;
            String conditionText = condition;
            Int32 size = pageSize;

            String sql = QueryBuilder.BuildPagedQueryText(tableText, fieldText, conditionText, size, pageIndex, orderBy);
            return LoadCourseClassDataSet(sql, parameters);
        }
        #endregion
    }
}
