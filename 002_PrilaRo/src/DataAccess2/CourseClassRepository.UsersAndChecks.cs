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
        /// <summary>
        /// 获取课程类别的编辑用户ID
        /// </summary>
        public String GetUserIdsByCourseClass(String courseClassId)
        {
            String sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABVAHMAZQByAEkARAAgAGYAcgBvAG0AIABTAE4AUgBlAGwAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMARQBkAGkAdABVAHMAZQByACAAcwBnACAAdwBoAGUAcgBlACAAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AEAAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA=");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), courseClassId);
            SqlDataReader reader = null;
            try
            {
                String connectionString = SqlHelper.GetConnectionString();
                StringBuilder userIds = new StringBuilder();
                reader = SqlHelper.ExecuteReader(connectionString, CommandType.Text, sql, parameters);
                Int32 count = 0;
                while (reader.Read())
                {
                    if (0 == count)
                    {
                        userIds.Append(reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString());
                        count = 1;
                    }
                    else
                    {
                        userIds.Append(TextCodec.DecodeBase64("LAA="));
                        userIds.Append(reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString());
                    }
                }
                return userIds.ToString();

            }
            finally
            {
                if (reader != null) reader.Close();
            }

        }
        /// <summary>
        /// 获取课程类别的查看用户ID
        /// </summary>
        public String GetViewUserIdsByCourseClass(String courseClassId)
        {
            String sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABVAHMAZQByAEkARAAgAGYAcgBvAG0AIABTAE4AUgBlAGwAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAVgBpAGUAdwBVAHMAZQByACAAcwBnACAAdwBoAGUAcgBlACAAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AEAAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA=");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), courseClassId);
            SqlDataReader reader = null;
            try
            {
                String connectionString = SqlHelper.GetConnectionString();
                StringBuilder userIds = new StringBuilder();
                reader = SqlHelper.ExecuteReader(connectionString, CommandType.Text, sql, parameters);
                Int32 count = 0;
                while (reader.Read())
                {
                    if (0 == count)
                    {
                        userIds.Append(reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString());
                        count = 1;
                    }
                    else
                    {

                        userIds.Append(TextCodec.DecodeBase64("LAA="));
                        userIds.Append(reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString());
                    }

                }
                return userIds.ToString();

            }
            finally
            {
                if (reader != null) reader.Close();
            }

        }
        /// <summary>
        /// 检查课程类别是否有下级类别或被课程使用，未使用时删除其关联用户
        /// </summary>
        public String IsCourseClassReferenced(SqlTransaction transaction, String courseClassId)
        {
            if (SqlHelper.ExecuteScalar(transaction, CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMAIAB3AGgAZQByAGUAIABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAPQBAAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA="),
                new SqlParameter(TextCodec.DecodeBase64("QABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA"), courseClassId)).ToString() != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("NXVQW/6L9k4GUnt8WFsoVzZyp346TuWLBlJ7fIR2cGVuYwz/DU79gCBSZJbli3BlbmM=");
            }

            if (SqlHelper.ExecuteScalar(transaction, CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsACAAdwBoAGUAcgBlACAAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AEAAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA="),
                new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), courseClassId)).ToString() != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }

            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMARQBkAGkAdABVAHMAZQByACAAdwBoAGUAcgBlACAAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AEAAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA="),
               new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), courseClassId));

            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAVgBpAGUAdwBVAHMAZQByACAAdwBoAGUAcgBlACAAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AEAAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA="),
                new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), courseClassId));
            return "";
        }
        /// <summary>
        /// 检查新增的课程类别编号、名称、序号是否重复
        /// </summary>
        public String ValidateInsert(SegmentBundle courseClass)
        {
            string condition = TextCodec.DecodeBase64("");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), System.Data.SqlDbType.Int, 32) { Value = courseClass.CourseClassId };
            if (CountCourseClasses(condition, parameters) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }

            condition = TextCodec.DecodeBase64("QwBvAHUAcgBzAGUAQwBsAGEAcwBzAE4AYQBtAGUAPQBAAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBOAGEAbQBlAA==");
            parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMATgBhAG0AZQA="), System.Data.SqlDbType.VarChar, 32) { Value = courseClass.CourseClassName };
            if (CountCourseClasses(condition, parameters) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }

            if (string.IsNullOrEmpty(courseClass.SortNum))
            {
                return "";
            }
            condition = TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQA=");
            parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), System.Data.SqlDbType.Int, 32) { Value = courseClass.SortNum };
            if (CountCourseClasses(condition, parameters) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }
            return "";
        }
        /// <summary>
        /// 检查修改后的课程类别编号、名称、序号是否与其他类别重复
        /// </summary>
        public String ValidateUpdate(SegmentBundle courseClass)
        {
            if (CountCourseClasses(TextCodec.DecodeBase64("QwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AEAAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAgAGEAbgBkACAAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA8AD4AQABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAEgAaQBkAGUA"), new SqlParameter[2]
            {
                 new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), System.Data.SqlDbType.Int, 32){Value = courseClass.CourseClassId},
                 new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAEgAaQBkAGUA"), System.Data.SqlDbType.Int, 32){Value = courseClass.CourseClassIdHide}
            }) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }

            if (CountCourseClasses(TextCodec.DecodeBase64("QwBvAHUAcgBzAGUAQwBsAGEAcwBzAE4AYQBtAGUAPQBAAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBOAGEAbQBlACAAYQBuAGQAIABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEADwAPgBAAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQASABpAGQAZQA="), new SqlParameter[2]
            {
                 new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMATgBhAG0AZQA="), System.Data.SqlDbType.VarChar, 32){Value = courseClass.CourseClassName},
                 new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAEgAaQBkAGUA"), System.Data.SqlDbType.Int, 32){Value = courseClass.CourseClassIdHide}
            }) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }

            if (string.IsNullOrEmpty(courseClass.SortNum))
            {
                return "";
            }

            if (CountCourseClasses(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAgAGEAbgBkACAAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA8AD4AQABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAEgAaQBkAGUA"), new SqlParameter[2]
            {
                 new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), System.Data.SqlDbType.Int, 32){Value = courseClass.SortNum},
                 new SqlParameter(TextCodec.DecodeBase64("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAEgAaQBkAGUA"), System.Data.SqlDbType.Int, 32){Value = courseClass.CourseClassIdHide}
            }) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }
            return "";
        }
    }
}
