using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using App.Data2;

namespace UserDataAccess
{
    public class CourseDataGateway
    {
        public String GetScalarText() {
            String sql = StringUtil.FromBase64Text("");
            Object value = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return value.ToString();
        }


        public String GetNextId() {
            String sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAQwBvAHUAcgBzAGUATABpAHMAdABJAEQAKQAsADAAKQArADEAIABmAHIAbwBtACAAUwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsAA==");

            Object value = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return Convert.ToString(value);
        }


        public String InsertCourse(Models2.CourseInfo course)
        {
            SqlConnection conn = SqlHelper.GetConnection();
            try
            {
                conn.Open();
                return InsertCourse(conn, course);
            }
            catch (Exception ex) {
                return StringUtil.FromBase64Text("") + ex.Message;
            }
            finally {
                conn.Close();
            }
        }

        public String InsertCourse(SqlConnection conn, Models2.CourseInfo course)
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder values = new StringBuilder();

            sql.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            sql.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACgA"));
            values.Append(StringUtil.FromBase64Text(""));

            SqlParameter[] parameters = new SqlParameter[13];
            int index = 0;

            if (!string.IsNullOrEmpty(course.UserID))
            {
                sql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
                values.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), course.UserID);
                index++;
            }
            if (!string.IsNullOrEmpty(course.CourseClassID))
            {
                sql.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), course.CourseClassID);
                index++;
            }
            if (!string.IsNullOrEmpty(course.CourseName))
            {
                sql.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBOAGEAbQBlACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBOAGEAbQBlAA=="), course.CourseName);
                index++;
            }
            if (!string.IsNullOrEmpty(course.ProvideUnit))
            {
                sql.Append(StringUtil.FromBase64Text("UAByAG8AdgBpAGQAZQBVAG4AaQB0ACwA"));
                values.Append(StringUtil.FromBase64Text("QABQAHIAbwB2AGkAZABlAFUAbgBpAHQALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABQAHIAbwB2AGkAZABlAFUAbgBpAHQA"), course.ProvideUnit);
                index++;
            }
            if (!string.IsNullOrEmpty(course.Author))
            {
                sql.Append(StringUtil.FromBase64Text("QQB1AHQAaABvAHIALAA="));
                values.Append(StringUtil.FromBase64Text("QABBAHUAdABoAG8AcgAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABBAHUAdABoAG8AcgA="), course.Author);
                index++;
            }
            if (!string.IsNullOrEmpty(course.KeyWord))
            {
                sql.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABLAGUAeQBXAG8AcgBkACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABLAGUAeQBXAG8AcgBkAA=="), course.KeyWord);
                index++;
            }
            if (!string.IsNullOrEmpty(course.Content))
            {
                sql.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABDAG8AbgB0AGUAbgB0ACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AbgB0AGUAbgB0AA=="), course.Content);
                index++;
            }
            if (!string.IsNullOrEmpty(course.Memo))
            {
                sql.Append(StringUtil.FromBase64Text("TQBlAG0AbwAsAA=="));
                values.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABNAGUAbQBvAA=="), course.Memo);
                index++;
            }
            if (!string.IsNullOrEmpty(course.FileName))
            {
                sql.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABGAGkAbABlAE4AYQBtAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAE4AYQBtAGUA"), course.FileName);
                index++;
            }
            if (!string.IsNullOrEmpty(course.SortNum))
            {
                sql.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQAsAA=="));
                values.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), course.SortNum);
                index++;
            }
            if (string.IsNullOrEmpty(course.ViewCount))
            {
                course.ViewCount = StringUtil.FromBase64Text("MAA=");
            }

            sql.Append(StringUtil.FromBase64Text("VgBpAGUAdwBDAG8AdQBuAHQALAA="));
            values.Append(StringUtil.FromBase64Text("QABWAGkAZQB3AEMAbwB1AG4AdAAsAA=="));
            parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABWAGkAZQB3AEMAbwB1AG4AdAA="), course.ViewCount);
            index++;

            if (!string.IsNullOrEmpty(course.PageImage))
            {
                sql.Append(StringUtil.FromBase64Text("UABhAGcAZQBJAG0AYQBnAGUALAA="));
                values.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text(""), course.PageImage);
                index++;
            }

            sql.Remove(sql.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            sql.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

            String result = Convert.ToString(SqlHelper.ExecuteScalar(conn, CommandType.Text, sql.ToString() + values.ToString(), parameters));
            if (!PasswordHasher.IsNumberAtMost(result, 0))
            {
                return result;
            }
            return StringUtil.FromBase64Text("");
        }


        public String InsertCourse(SqlTransaction tran, Models2.CourseInfo course)
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder values = new StringBuilder();

            sql.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            sql.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACgA"));
            values.Append(StringUtil.FromBase64Text(""));

            SqlParameter[] parameters = new SqlParameter[13];
            int index = 0;

            if (!string.IsNullOrEmpty(course.UserID))
            {
                sql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
                values.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), course.UserID);
                index++;
            }
            if (!string.IsNullOrEmpty(course.CourseClassID))
            {
                sql.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), course.CourseClassID);
                index++;
            }
            if (!string.IsNullOrEmpty(course.CourseName))
            {
                sql.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBOAGEAbQBlACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBOAGEAbQBlAA=="), course.CourseName);
                index++;
            }
            if (!string.IsNullOrEmpty(course.ProvideUnit))
            {
                sql.Append(StringUtil.FromBase64Text("UAByAG8AdgBpAGQAZQBVAG4AaQB0ACwA"));
                values.Append(StringUtil.FromBase64Text("QABQAHIAbwB2AGkAZABlAFUAbgBpAHQALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABQAHIAbwB2AGkAZABlAFUAbgBpAHQA"), course.ProvideUnit);
                index++;
            }
            if (!string.IsNullOrEmpty(course.Author))
            {
                sql.Append(StringUtil.FromBase64Text("QQB1AHQAaABvAHIALAA="));
                values.Append(StringUtil.FromBase64Text("QABBAHUAdABoAG8AcgAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABBAHUAdABoAG8AcgA="), course.Author);
                index++;
            }
            if (!string.IsNullOrEmpty(course.KeyWord))
            {
                sql.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABLAGUAeQBXAG8AcgBkACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABLAGUAeQBXAG8AcgBkAA=="), course.KeyWord);
                index++;
            }
            if (!string.IsNullOrEmpty(course.Content))
            {
                sql.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABDAG8AbgB0AGUAbgB0ACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AbgB0AGUAbgB0AA=="), course.Content);
                index++;
            }
            if (!string.IsNullOrEmpty(course.Memo))
            {
                sql.Append(StringUtil.FromBase64Text("TQBlAG0AbwAsAA=="));
                values.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABNAGUAbQBvAA=="), course.Memo);
                index++;
            }
            if (!string.IsNullOrEmpty(course.FileName))
            {
                sql.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABGAGkAbABlAE4AYQBtAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAE4AYQBtAGUA"), course.FileName);
                index++;
            }
            if (!string.IsNullOrEmpty(course.SortNum))
            {
                sql.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQAsAA=="));
                values.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), course.SortNum);
                index++;
            }
            if (string.IsNullOrEmpty(course.ViewCount))
            {
                course.ViewCount = StringUtil.FromBase64Text("MAA=");
            }

            sql.Append(StringUtil.FromBase64Text("VgBpAGUAdwBDAG8AdQBuAHQALAA="));
            values.Append(StringUtil.FromBase64Text("QABWAGkAZQB3AEMAbwB1AG4AdAAsAA=="));
            parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABWAGkAZQB3AEMAbwB1AG4AdAA="), course.ViewCount);
            index++;

            if (!string.IsNullOrEmpty(course.PageImage))
            {
                sql.Append(StringUtil.FromBase64Text("UABhAGcAZQBJAG0AYQBnAGUALAA="));
                values.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text(""), course.PageImage);
                index++;
            }

            sql.Remove(sql.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            sql.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

            String result = Convert.ToString(SqlHelper.ExecuteScalar(tran, CommandType.Text, sql.ToString() + values.ToString(), parameters));
            if (PasswordHasher.IsNumberAtMost(result, 0))
            {
                result = StringUtil.FromBase64Text("");
            }
            return result;
        }


        public String UpdateCourse(Models2.CourseInfo course)
        {
            SqlConnection conn = SqlHelper.GetConnection();
            try
            {
                conn.Open();
                return UpdateCourse(conn, course);
            }
            catch (Exception ex) {
                return ex.Message;
            }
            finally {
                conn.Close();
            }
        }

        public String UpdateCourse(SqlConnection conn, Models2.CourseInfo course)
        {
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[13];

            sql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUABfAEMAbwB1AHIAcwBlAEwAaQBzAHQAIABzAGUAdAAgAA=="));
            int index = 0;

            if (course.UserID != null)
            {
                sql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), course.UserID);
                index++;
            }
            if (course.CourseClassID != null)
            {
                sql.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), course.CourseClassID);
                index++;
            }
            if (course.CourseName != null)
            {
                sql.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBOAGEAbQBlAA=="), course.CourseName);
                index++;
            }
            if (course.ProvideUnit != null)
            {
                sql.Append(StringUtil.FromBase64Text("UAByAG8AdgBpAGQAZQBVAG4AaQB0AD0AQABQAHIAbwB2AGkAZABlAFUAbgBpAHQALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABQAHIAbwB2AGkAZABlAFUAbgBpAHQA"), course.ProvideUnit);
                index++;
            }
            if (course.Author != null)
            {
                sql.Append(StringUtil.FromBase64Text("QQB1AHQAaABvAHIAPQBAAEEAdQB0AGgAbwByACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABBAHUAdABoAG8AcgA="), course.Author);
                index++;
            }
            if (course.KeyWord != null)
            {
                sql.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABLAGUAeQBXAG8AcgBkAA=="), course.KeyWord);
                index++;
            }
            if (course.Content != null)
            {
                sql.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AbgB0AGUAbgB0AA=="), course.Content);
                index++;
            }
            if (course.Memo != null)
            {
                sql.Append(StringUtil.FromBase64Text("TQBlAG0AbwA9AEAATQBlAG0AbwAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABNAGUAbQBvAA=="), course.Memo);
                index++;
            }
            if (course.FileName != null)
            {
                sql.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAE4AYQBtAGUA"), course.FileName);
                index++;
            }
            if (course.SortNum != null)
            {
                sql.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), course.SortNum);
                index++;
            }
            if (course.ViewCount != null)
            {
                sql.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABWAGkAZQB3AEMAbwB1AG4AdAA="), course.ViewCount);
                index++;
            }
            if (course.PageImage != null)
            {
                sql.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text(""), course.PageImage);
                index++;
            }

            sql.Remove(sql.Length - 1, 1);
            sql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            sql.Append(StringUtil.FromBase64Text("IABDAG8AdQByAHMAZQBMAGkAcwB0AEkARAA9AEAAQwBvAHUAcgBzAGUATABpAHMAdABJAEQASABpAGQAZQA="));
            parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBMAGkAcwB0AEkARABIAGkAZABlAA=="), course.CourseListIDHide);
            index++;

            int result = SqlHelper.ExecuteNonQuery(conn, CommandType.Text, sql.ToString(), parameters);
            if (result != 1)
            {
                return StringUtil.FromBase64Text("");
            }
            return "";
        }


        public String UpdateCourse(SqlTransaction tran, Models2.CourseInfo course)
        {
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[13];

            sql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUABfAEMAbwB1AHIAcwBlAEwAaQBzAHQAIABzAGUAdAAgAA=="));
            int index = 0;

            if (course.UserID != null)
            {
                sql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), course.UserID);
                index++;
            }
            if (course.CourseClassID != null)
            {
                sql.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEAA=="), course.CourseClassID);
                index++;
            }
            if (course.CourseName != null)
            {
                sql.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBOAGEAbQBlAA=="), course.CourseName);
                index++;
            }
            if (course.ProvideUnit != null)
            {
                sql.Append(StringUtil.FromBase64Text("UAByAG8AdgBpAGQAZQBVAG4AaQB0AD0AQABQAHIAbwB2AGkAZABlAFUAbgBpAHQALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABQAHIAbwB2AGkAZABlAFUAbgBpAHQA"), course.ProvideUnit);
                index++;
            }
            if (course.Author != null)
            {
                sql.Append(StringUtil.FromBase64Text("QQB1AHQAaABvAHIAPQBAAEEAdQB0AGgAbwByACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABBAHUAdABoAG8AcgA="), course.Author);
                index++;
            }
            if (course.KeyWord != null)
            {
                sql.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABLAGUAeQBXAG8AcgBkAA=="), course.KeyWord);
                index++;
            }
            if (course.Content != null)
            {
                sql.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AbgB0AGUAbgB0AA=="), course.Content);
                index++;
            }
            if (course.Memo != null)
            {
                sql.Append(StringUtil.FromBase64Text("TQBlAG0AbwA9AEAATQBlAG0AbwAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABNAGUAbQBvAA=="), course.Memo);
                index++;
            }
            if (course.FileName != null)
            {
                sql.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAE4AYQBtAGUA"), course.FileName);
                index++;
            }
            if (course.SortNum != null)
            {
                sql.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), course.SortNum);
                index++;
            }
            if (course.ViewCount != null)
            {
                sql.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABWAGkAZQB3AEMAbwB1AG4AdAA="), course.ViewCount);
                index++;
            }
            if (course.PageImage != null)
            {
                sql.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text(""), course.PageImage);
                index++;
            }

            sql.Remove(sql.Length - 1, 1);
            sql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            sql.Append(StringUtil.FromBase64Text("IABDAG8AdQByAHMAZQBMAGkAcwB0AEkARAA9AEAAQwBvAHUAcgBzAGUATABpAHMAdABJAEQASABpAGQAZQA="));
            parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBMAGkAcwB0AEkARABIAGkAZABlAA=="), course.CourseListIDHide);
            index++;

            int result = SqlHelper.ExecuteNonQuery(tran, CommandType.Text, sql.ToString(), parameters);
            if (result != 1)
            {
                return StringUtil.FromBase64Text("");
            }
            return "";
        }


        public String UpdateCourseIdReferences(SqlTransaction tran, String courseListId, String pageDelta)
        {
            return "";
        }

        public String DeleteCourse(String courseListId)
        {
            SqlConnection conn = SqlHelper.GetConnection();
            SqlTransaction tran = null;
            try
            {
                conn.Open();
                tran = conn.BeginTransaction();
                String result = DeleteCourseRows(tran, courseListId);
                if (string.IsNullOrEmpty(result)) { tran.Commit(); } else { tran.Rollback(); }
                return result;
            }
            catch (Exception ex)
            {
                if (tran != null)
                {
                    tran.Rollback();
                }
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        public String DeleteCourseRows(SqlTransaction tran, String courseListId)
        {
            String error = CheckInUse(tran, courseListId);
            if (!string.IsNullOrEmpty(error))
            {
                return error;
            }

            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[1];
            sql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEMAbwB1AHIAcwBlAEwAaQBzAHQASQBEAD0AQABDAG8AdQByAHMAZQBMAGkAcwB0AEkARAAgAA=="));
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBMAGkAcwB0AEkARAA="), courseListId);
            if (sql.Length > 1)
            {
                sql.Remove(0, 4);
            }
            sql.Insert(0, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4AUABfAEMAbwB1AHIAcwBlAEwAaQBzAHQAIAB3AGgAZQByAGUAIAA="));

            SqlHelper.ExecuteNonQuery(tran, CommandType.Text, sql.ToString(), parameters);
            return "";
        }

        public String SetCourseState(SqlTransaction tran, String courseListId, String stateDelta)
        {
            int state = int.Parse(stateDelta);
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Concat(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUABfAEMAbwB1AHIAcwBlAEwAaQBzAHQAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA="), state.ToString(), StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA==")));

            SqlParameter[] parameters = new SqlParameter[1];

            if (state >= 0)
            {
                sb.Append(StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==") + state + StringUtil.FromBase64Text("KQA8AD4A") + state);
            }
            else
            {
                sb.Append(StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA") + (-state) + StringUtil.FromBase64Text("KQA9AA==") + (-state));
            }
            sb.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEMAbwB1AHIAcwBlAEwAaQBzAHQASQBEAD0AQABDAG8AdQByAHMAZQBMAGkAcwB0AEkARAA="));
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBMAGkAcwB0AEkARAA="), courseListId);

            SqlHelper.ExecuteNonQuery(tran, CommandType.Text, sb.ToString(), parameters);
            return "";
        }


        public Models.CourseInfo LoadCourse(String courseListId)
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABDAG8AdQByAHMAZQBMAGkAcwB0AEkARAAsAFUAcwBlAHIASQBEACwAYwBjAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAsAEMAbwB1AHIAcwBlAE4AYQBtAGUALABQAHIAbwB2AGkAZABlAFUAbgBpAHQALABBAHUAdABoAG8AcgAsAEsAZQB5AFcAbwByAGQALABDAG8AbgB0AGUAbgB0ACwATQBlAG0AbwAsAEYAaQBsAGUATgBhAG0AZQAsAGMAbAAuAFMAbwByAHQATgB1AG0ALABjAGMALgBjAG8AdQByAHMAZQBjAGwAYQBzAHMAbgBhAG0AZQAsAFYAaQBlAHcAQwBvAHUAbgB0ACwAUABhAGcAZQBJAG0AYQBnAGUAIABmAHIAbwBtACAAUwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsACAAbABlAGYAdAAgAGoAbwBpAG4AIABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwAgAGMAYwAgAG8AbgAgAGMAbAAuAGMAbwB1AHIAcwBlAGMAbABhAHMAcwBpAGQAPQBjAGMALgBjAG8AdQByAHMAZQBjAGwAYQBzAHMAaQBkACAAdwBoAGUAcgBlACAAYwBvAHUAcgBzAGUATABpAHMAdABJAEQAPQBAAEMAbwB1AHIAcwBlAEwAaQBzAHQASQBEAA==");

            SqlParameter[] parameters = { new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBMAGkAcwB0AEkARAA="), courseListId) };
            Models.CourseInfo course = new Models.CourseInfo();

            using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters))
            {
                if (reader.Read())
                {
                    course.CourseListID = reader[StringUtil.FromBase64Text("QwBvAHUAcgBzAGUATABpAHMAdABJAEQA")].ToString();
                    course.UserID = reader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                    course.CourseClassID = reader[StringUtil.FromBase64Text("QwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA=")].ToString();
                    course.CourseName = reader[StringUtil.FromBase64Text("QwBvAHUAcgBzAGUATgBhAG0AZQA=")].ToString();
                    course.ProvideUnit = reader[StringUtil.FromBase64Text("UAByAG8AdgBpAGQAZQBVAG4AaQB0AA==")].ToString();
                    course.Author = reader[StringUtil.FromBase64Text("QQB1AHQAaABvAHIA")].ToString();
                    course.KeyWord = reader[StringUtil.FromBase64Text("QgBkAFcAIABlAGwAZQB0AGEAcwBtAHMAcwBzACAAFAPs+9dSEOZjIVJfAG8QZAB2SCARFfvEBOA4PEqzAM09yh7JpjMAA5T0hmsmGTAiQL8VLMghOgSWugRCJIs8z1RQ5riiVeSsuKh4JDRXjr+lAjNdrbrDac5lvfH+jzEwFvfsVS2+LDNY3tstMAIgZOk3XKU+3kglXDenqGZD57Bo2iFvFTF2LSBD2bRvYTdLEghOqIR4u40Das4lZd4NZd4/jC/9XKYAOv7oX9VKRoq8NpxZWWPGuh5G8TAx7JXKG495yT4HKUdLEhn242Hx2S1DZkXWKG9+01uOWnD/ssPOZ5X67r692a/dzpBdZjvNXKxTUj8IjQSiGRR9lBCcKxWajngNHsZhsHEnCumQCBSZopFnhHZmmnIAmvsu+5Rfj8NXFHQnHbU7CPU4JdTHaZJ5ltjkICCdQC9uS9OMnHwq+sVsyh5Yb6kEcemmbGtUvx+4n6hbPDjlLwiGZrZnHQoRT5iU29uvNjcv4pYbh2ZNbfV9GgMfLHOPBETUh8QMwkYQMGadpVhD9eKxkQZsRyT4HKUdLEhn242Hx2UVoWNafsl6ewf5ls8N+xahJnjiu9Q/j/q5JlMKCN7gKun8HPL0Y+AyaM8x7R8r0KuCHALHkqUj7np52bWSZxymaVsIQCCHJUAs6iv/BvMwXGrQ1j/QYUXBr3B3kUE4yBWrxouiRC/SUKjZhZIlBMvxb02w3KycDFHT4vm90G1KO18N/TC9ypez/LvjADD+KbVWBjnCSgMErLTYUVTMPecGz6VSq3bbUWpIA==")].ToString();
                    course.Content = reader[StringUtil.FromBase64Text("QgBkAFcAIABlAGwAZQB0AGEAcwBtAHMAcwBzACAAQwBvAG4AdABlAG4AdAA=")].ToString();
                    course.Memo = reader[StringUtil.FromBase64Text("TQBlAG0AbwA=")].ToString();
                    course.FileName = reader[StringUtil.FromBase64Text("RgBpAGwAZQBOAGEAbQBlAA==")].ToString();
                    course.SortNum = reader[StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA=")].ToString();
                    course.CourseClassName = reader[StringUtil.FromBase64Text("YwBvAHUAcgBzAGUAYwBsAGEAcwBzAG4AYQBtAGUA")].ToString();
                    course.ViewCount = reader[StringUtil.FromBase64Text("VgBpAGUAdwBDAG8AdQBuAHQA")].ToString();
                    course.PageImage = reader[StringUtil.FromBase64Text("UABhAGcAZQBJAG0AYQBnAGUA")].ToString();
                }
            }
            return course;
        }

        public Models2.CourseInfo LoadCourse(SqlTransaction tran, String courseListId)
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABDAG8AdQByAHMAZQBMAGkAcwB0AEkARAAsAFUAcwBlAHIASQBEACwAQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAsAEMAbwB1AHIAcwBlAE4AYQBtAGUALABQAHIAbwB2AGkAZABlAFUAbgBpAHQALABBAHUAdABoAG8AcgAsAEsAZQB5AFcAbwByAGQALABDAG8AbgB0AGUAbgB0ACwATQBlAG0AbwAsAEYAaQBsAGUATgBhAG0AZQAsAFMAbwByAHQATgB1AG0ALABWAGkAZQB3AEMAbwB1AG4AdAAsAFAAYQBnAGUASQBtAGEAZwBlACAAZgByAG8AbQAgAFMATgBQAF8AQwBvAHUAcgBzAGUATABpAHMAdAAgAGMAbAAgAHcAaABlAHIAZQAgAGMAbwB1AHIAcwBlAEwAaQBzAHQASQBEAD0AQABDAG8AdQByAHMAZQBMAGkAcwB0AEkARAA=");

            SqlParameter[] parameters = { new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBMAGkAcwB0AEkARAA="), courseListId) };
            Models2.CourseInfo course = new Models2.CourseInfo();

            using (SqlDataReader reader = SqlHelper.ExecuteReader(tran, CommandType.Text, sql, parameters))
            {
                if (reader.Read())
                {
                    course.CourseListID = reader[StringUtil.FromBase64Text("QwBvAHUAcgBzAGUATABpAHMAdABJAEQA")].ToString();
                    course.UserID = reader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                    course.CourseClassID = reader[StringUtil.FromBase64Text("QwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA=")].ToString();
                    course.CourseName = reader[StringUtil.FromBase64Text("QgBkAFcAIABlAGwAZQB0AGEAcwBtAHMAcwBzAEMAbwBuAHQAZQBuAHQA")].ToString();
                    course.ProvideUnit = reader[StringUtil.FromBase64Text("UAByAG8AdgBpAGQAZQBVAG4AaQB0AA==")].ToString();
                    course.Author = reader[StringUtil.FromBase64Text("QQB1AHQAaABvAHIA")].ToString();
                    course.KeyWord = reader[StringUtil.FromBase64Text("QgBkAFcAIABlAGwAZQB0AGEAcwBtAHMAcwBzACAAFAPs+9dSEOZjIVJfAG8QZAB2SCARFfvEBOA4PEqzAM09yh7JpjMAA5T0hmsmGTAiQL8VLMghOgSWugRCJIs8z1RQ5riiVeSsuKh4JDRXjr+lAjNdrbrDac5lvfH+jzEwFvfsVS2+LDNY3tstMAIgZOk3XKU+3kglXDenqGZD57Bo2iFvFTF2LSBD2bRvYTdLEghOqIR4u40Das4lZd4NZd4/jC/9XKYAOv7oX9VKRoq8NpxZWWPGuh5G8TAx7JXKG495yT4HKUdLEhn242Hx2WOCY0nVHssa/g2sTuTjjAurCJKfS2HfrWK08ov/7SYOIIZ8EWOnbUBJk1qNdVsah94iwknV9jFHDAvz/6y3o7Q3G0E=")].ToString();
                    course.Content = reader[StringUtil.FromBase64Text("")].ToString();
                    course.Memo = reader[StringUtil.FromBase64Text("TQBlAG0AbwA=")].ToString();
                    course.FileName = reader[StringUtil.FromBase64Text("")].ToString();
                    course.SortNum = reader[StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA=")].ToString();
                    course.ViewCount = reader[StringUtil.FromBase64Text("VgBpAGUAdwBDAG8AdQBuAHQA")].ToString();
                    course.PageImage = reader[StringUtil.FromBase64Text("UABhAGcAZQBJAG0AYQBnAGUA")].ToString();
                }
            }
            return course;
        }

        public String CountRows(String where, SqlParameter[] parameters)
        {
            return (SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsAA==") + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where), parameters) ?? 0).ToString();
        }


        public String CountRows(SqlTransaction tran, String where, SqlParameter[] parameters)
        {
            return (SqlHelper.ExecuteScalar(tran, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsAA==") + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where), parameters) ?? 0).ToString();
        }

        public String CountRows(String where)
        {
            return (SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsAA==") + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where)) ?? 0).ToString();
        }

        public String CountRows(SqlTransaction tran, String where)
        {
            return (SqlHelper.ExecuteScalar(tran, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsAA==") + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where)) ?? 0).ToString();
        }


        public SqlDataReader QueryReader(String fields, String tables, String where, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("") + fields + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tables + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where), parameters);
        }


        public SqlDataReader QueryReader(String sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        public SqlDataReader QueryReader(String sql)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }


        public Object ExecuteScalarQuery(String sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }


        public Object ExecuteScalarQuery(String sql)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        public DataSet QueryDataSet(String fields, String tables, String where, SqlParameter[] parameters, int pageIndex, int pageSize, String orderBy, Level level)
        {
            String sql = QueryScripts.BuildSortedPagedQuery(tables, fields, where, pageIndex, pageSize, orderBy, level);

            return QueryDataSet(sql, parameters);
        }


        public DataSet QueryDataSet(String fields, String tables, String where, SqlParameter[] parameters, int pageIndex, int pageSize, String orderBy)
        {
            String sql = QueryScripts.BuildPagedQuery(tables, fields, where, pageIndex, pageSize, orderBy);

            return QueryDataSet(sql, parameters);
        }


        public DataSet QueryDataSet(String fields, String tables, String where, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("") + fields + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tables + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where), parameters);
        }


        public DataSet QueryDataSet(String sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }


        public DataSet QueryDataSet(SqlTransaction tran, String sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataset(tran, CommandType.Text, sql, parameters);
        }


        public DataSet QueryDataSetPaged(String fields, String tables, String where, SqlParameter[] parameters, int pageIndex, int pageSize, String orderBy)
        {
            String sql = QueryScripts.BuildSearchQuery(tables, fields, where, pageIndex, pageSize, orderBy);

            return QueryDataSet(sql, parameters);
        }


        public String CheckInUse(SqlTransaction tran, String courseListId)
        {
            return "";
        }

        public String ValidateNewSortNum(Models2.CourseInfo course)
        {
            if (!string.IsNullOrEmpty(course.SortNum))
            {
                String where = StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQA=");

                SqlParameter[] parameters = new SqlParameter[1];
                SqlParameter sortNum = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32);
                sortNum.Value = course.SortNum;
                parameters[0] = sortNum;

                if (CountRows(where, parameters) != StringUtil.FromBase64Text("MAA="))
                {
                    return StringUtil.FromBase64Text("");
                }
            }
            return "";
        }

        public String ValidateChangedSortNum(Models2.CourseInfo course)
        {
            if (string.IsNullOrEmpty(course.SortNum))
            {
                return "";
            }

            String where = StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAgAGEAbgBkACAAQwBvAHUAcgBzAGUATABpAHMAdABJAEQAPAA+AEAAQwBvAHUAcgBzAGUATABpAHMAdABJAEQASABpAGQAZQA=");

            SqlParameter[] parameters = new SqlParameter[2];
            SqlParameter sortNum = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32);
            sortNum.Value = course.SortNum;
            parameters[0] = sortNum;
            SqlParameter courseListId = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBMAGkAcwB0AEkARABIAGkAZABlAA=="), SqlDbType.BigInt, 32);
            courseListId.Value = course.CourseListIDHide;
            parameters[1] = courseListId;

            return CountRows(where, parameters) == StringUtil.FromBase64Text("MAA=") ? "" : StringUtil.FromBase64Text("");
        }

        #region The names ExamMarking.CourseRepository calls these members by
        public String GetConnectionString() { return GetScalarText(); }
        public String GetNewId() { return GetNextId(); }
        public String ValidateInsert(Models2.CourseInfo course) { return ValidateNewSortNum(course); }
        public String Insert(SqlConnection conn, Models2.CourseInfo course) { return InsertCourse(conn, course); }
        public String ValidateUpdate(Models2.CourseInfo course) { return ValidateChangedSortNum(course); }
        public String Update(SqlTransaction tran, Models2.CourseInfo course) { return UpdateCourse(tran, course); }
        public String ChangeId(SqlTransaction tran, String courseListId, String pageDelta) { return UpdateCourseIdReferences(tran, courseListId, pageDelta); }
        public String Delete(String courseListId) { return DeleteCourse(courseListId); }
        public Models.CourseInfo Load(String courseListId) { return LoadCourse(courseListId); }
        public String Count(String where, SqlParameter[] parameters) { return CountRows(where, parameters); }
        public DataSet LoadDataSet(String fields, String tables, String where, SqlParameter[] parameters, int pageIndex, int pageSize, String orderBy, Level level) { return QueryDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, level); }
        public DataSet LoadDataSet(String fields, String tables, String where, SqlParameter[] parameters) { return QueryDataSet(fields, tables, where, parameters); }
        public DataSet LoadFilteredDataSet(String fields, String tables, String where, SqlParameter[] parameters, int pageIndex, int pageSize, String orderBy) { return QueryDataSetPaged(fields, tables, where, parameters, pageIndex, pageSize, orderBy); }
        #endregion
    }
}
