using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using App.Data;
using Models2;

namespace DataAccess2
{
    public partial class SubjectRepository
    {
        public SubjectRepository()
        {
        }

        static SubjectRepository()
        {
        }

        public string ExecuteStoredScalar()
        {
            string sql = TextCodec.DecodeBase64("");
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql).ToString();
        }

        public string QueryNextSubjectId()
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwB1AGIAagBlAGMAdABJAEQAKQAsADAAKQArADEAIABmAHIAbwBtACAAUwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAcwBqAA==");
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql).ToString();
        }

        public string QueryMinSubjectId()
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AaQBuACgAUwB1AGIAagBlAGMAdABJAEQAKQAsADAAKQAgAGYAcgBvAG0AIABTAE4ARABfAFMAdQBiAGoAZQBjAHQAIABzAGoA");
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql).ToString();
        }

        public string SaveSubject(CustomerProfile subject)
        {
            SqlConnection connection = SqlHelper.CreateConnection();
            try
            {
                connection.Open();
                return SaveSubjectOnConnection(connection, subject);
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

        public string SaveSubjectOnConnection(SqlConnection connection, CustomerProfile subject)
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            columns.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBTAHUAYgBqAGUAYwB0ACgA"));
            values.Append(TextCodec.DecodeBase64(""));
            SqlParameter[] parameters = new SqlParameter[6];
            int index = 0;
            if (!string.IsNullOrEmpty(subject.SubjectId))
            {
                columns.Append(TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQALAA="));
                values.Append(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), subject.SubjectId);
                index++;
            }
            if (!string.IsNullOrEmpty(subject.UserId))
            {
                columns.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQALAA="));
                values.Append(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), subject.UserId);
                index++;
            }
            if (!string.IsNullOrEmpty(subject.SubjectName))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AE4AYQBtAGUALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AE4AYQBtAGUA"), subject.SubjectName);
                index++;
            }
            if (!string.IsNullOrEmpty(subject.EditTime))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABFAGQAaQB0AFQAaQBtAGUALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABFAGQAaQB0AFQAaQBtAGUA"), subject.EditTime);
                index++;
            }
            else
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("RwBFAFQARABBAFQARQAoACkALAA="));
            }
            if (!string.IsNullOrEmpty(subject.InTime))
            {
                columns.Append(TextCodec.DecodeBase64("SQBuAFQAaQBtAGUALAA="));
                values.Append(TextCodec.DecodeBase64("QABJAG4AVABpAG0AZQAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABJAG4AVABpAG0AZQA="), subject.InTime);
                index++;
            }
            else
            {
                columns.Append(TextCodec.DecodeBase64("SQBuAFQAaQBtAGUALAA="));
                values.Append(TextCodec.DecodeBase64("RwBFAFQARABBAFQARQAoACkALAA="));
            }
            if (!string.IsNullOrEmpty(subject.SortNum))
            {
                columns.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQAsAA=="));
                values.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), subject.SortNum);
                index++;
            }
            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(TextCodec.DecodeBase64("KQA="));
            values.Append(TextCodec.DecodeBase64("KQA="));
            string result = SqlHelper.ExecuteNonQuery(connection, CommandType.Text, columns.ToString() + values.ToString(), parameters).ToString();
            if (WebHelpers.IsNumericAtMost(result, 0))
            {
                return TextCodec.DecodeBase64("");
            }
            return result;
        }

        public string SaveSubjectInTransaction(SqlTransaction transaction, CustomerProfile subject)
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            columns.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBTAHUAYgBqAGUAYwB0ACgA"));
            values.Append(TextCodec.DecodeBase64(""));
            SqlParameter[] parameters = new SqlParameter[6];
            int index = 0;
            if (!string.IsNullOrEmpty(subject.SubjectId))
            {
                columns.Append(TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQALAA="));
                values.Append(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), subject.SubjectId);
                index++;
            }
            if (!string.IsNullOrEmpty(subject.UserId))
            {
                columns.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQALAA="));
                values.Append(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), subject.UserId);
                index++;
            }
            if (!string.IsNullOrEmpty(subject.SubjectName))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AE4AYQBtAGUALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AE4AYQBtAGUA"), subject.SubjectName);
                index++;
            }
            if (!string.IsNullOrEmpty(subject.EditTime))
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("QABFAGQAaQB0AFQAaQBtAGUALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABFAGQAaQB0AFQAaQBtAGUA"), subject.EditTime);
                index++;
            }
            else
            {
                columns.Append(TextCodec.DecodeBase64(""));
                values.Append(TextCodec.DecodeBase64("RwBFAFQARABBAFQARQAoACkALAA="));
            }
            if (!string.IsNullOrEmpty(subject.InTime))
            {
                columns.Append(TextCodec.DecodeBase64("SQBuAFQAaQBtAGUALAA="));
                values.Append(TextCodec.DecodeBase64("QABJAG4AVABpAG0AZQAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABJAG4AVABpAG0AZQA="), subject.InTime);
                index++;
            }
            else
            {
                columns.Append(TextCodec.DecodeBase64("SQBuAFQAaQBtAGUALAA="));
                values.Append(TextCodec.DecodeBase64("RwBFAFQARABBAFQARQAoACkALAA="));
            }
            if (!string.IsNullOrEmpty(subject.SortNum))
            {
                columns.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQAsAA=="));
                values.Append(TextCodec.DecodeBase64(""));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), subject.SortNum);
                index++;
            }
            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(TextCodec.DecodeBase64("KQA="));
            values.Append(TextCodec.DecodeBase64("KQA="));
            string result = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, columns.ToString() + values.ToString(), parameters).ToString();
            if (WebHelpers.IsNumericAtMost(result, 0))
            {
                return TextCodec.DecodeBase64("");
            }
            return result;
        }

        public string UpdateSubject(CustomerProfile subject)
        {
            SqlConnection connection = SqlHelper.CreateConnection();
            try
            {
                connection.Open();
                return UpdateSubjectOnConnection(connection, subject);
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

        public string UpdateSubjectOnConnection(SqlConnection connection, CustomerProfile subject)
        {
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[7];
            sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAFMAdQBiAGoAZQBjAHQAIABzAGUAdAAgAA=="));
            int index = 0;
            if (!string.IsNullOrEmpty(subject.SubjectId))
            {
                sql.Append(TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), subject.SubjectId);
                index++;
            }
            if (!string.IsNullOrEmpty(subject.UserId))
            {
                sql.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), subject.UserId);
                index++;
            }
            if (!string.IsNullOrEmpty(subject.SubjectName))
            {
                sql.Append(TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABOAGEAbQBlAD0AQABTAHUAYgBqAGUAYwB0AE4AYQBtAGUALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AE4AYQBtAGUA"), subject.SubjectName);
                index++;
            }
            if (!string.IsNullOrEmpty(subject.EditTime))
            {
                sql.Append(TextCodec.DecodeBase64("RQBkAGkAdABUAGkAbQBlAD0AQABFAGQAaQB0AFQAaQBtAGUALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABFAGQAaQB0AFQAaQBtAGUA"), subject.EditTime);
                index++;
            }
            if (!string.IsNullOrEmpty(subject.SortNum))
            {
                sql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), subject.SortNum);
                index++;
            }
            sql.Remove(sql.Length - 1, 1);
            sql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            sql.Append(TextCodec.DecodeBase64("IABTAHUAYgBqAGUAYwB0AEkARAA9AEAAUwB1AGIAagBlAGMAdABJAEQASABpAGQAZQA="));
            parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARABIAGkAZABlAA=="), subject.SubjectIdHide);
            index++;
            int count = SqlHelper.ExecuteNonQuery(connection, CommandType.Text, sql.ToString(), parameters);
            if (count != 1)
            {
                return TextCodec.DecodeBase64("");
            }
            return "";
        }

        public string UpdateSubjectInTransaction(SqlTransaction transaction, CustomerProfile subject)
        {
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[7];
            sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAFMAdQBiAGoAZQBjAHQAIABzAGUAdAAgAA=="));
            int index = 0;
            if (!string.IsNullOrEmpty(subject.SubjectId))
            {
                sql.Append(TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), subject.SubjectId);
                index++;
            }
            if (!string.IsNullOrEmpty(subject.UserId))
            {
                sql.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), subject.UserId);
                index++;
            }
            if (!string.IsNullOrEmpty(subject.SubjectName))
            {
                sql.Append(TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABOAGEAbQBlAD0AQABTAHUAYgBqAGUAYwB0AE4AYQBtAGUALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AE4AYQBtAGUA"), subject.SubjectName);
                index++;
            }
            if (!string.IsNullOrEmpty(subject.EditTime))
            {
                sql.Append(TextCodec.DecodeBase64("RQBkAGkAdABUAGkAbQBlAD0AQABFAGQAaQB0AFQAaQBtAGUALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABFAGQAaQB0AFQAaQBtAGUA"), subject.EditTime);
                index++;
            }
            if (!string.IsNullOrEmpty(subject.SortNum))
            {
                sql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), subject.SortNum);
                index++;
            }
            sql.Remove(sql.Length - 1, 1);
            sql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            sql.Append(TextCodec.DecodeBase64("IABTAHUAYgBqAGUAYwB0AEkARAA9AEAAUwB1AGIAagBlAGMAdABJAEQASABpAGQAZQA="));
            parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARABIAGkAZABlAA=="), subject.SubjectIdHide);
            index++;
            int count = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            if (count != 1)
            {
                return TextCodec.DecodeBase64("");
            }
            return "";
        }

        public string UpdateSubjectRelations(SqlTransaction transaction, string subjectId, string subjectIdHide)
        {
            string[] statements = new string[]
            {
                TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBSAGUAbABfAFMAdQBiAGoAZQBjAHQAVgBpAGUAdwBVAHMAZQByACAAcwBlAHQAIABTAHUAYgBqAGUAYwB0AEkARAA9AEAAUwB1AGIAagBlAGMAdABJAEQAIAB3AGgAZQByAGUAIABTAHUAYgBqAGUAYwB0AEkARAA9AEAAUwB1AGIAagBlAGMAdABJAEQASABpAGQAZQA="),
                TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBSAGUAbABfAFMAdQBiAGoAZQBjAHQARQBkAGkAdABVAHMAZQByACAAcwBlAHQAIABTAHUAYgBqAGUAYwB0AEkARAA9AEAAUwB1AGIAagBlAGMAdABJAEQAIAB3AGgAZQByAGUAIABTAHUAYgBqAGUAYwB0AEkARAA9AEAAUwB1AGIAagBlAGMAdABJAEQASABpAGQAZQA="),
                TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBEAF8ASwBuAG8AdwBsAGUAZABnAGUAIABzAGUAdAAgAFMAdQBiAGoAZQBjAHQASQBEAD0AQABTAHUAYgBqAGUAYwB0AEkARAAgAHcAaABlAHIAZQAgAFMAdQBiAGoAZQBjAHQASQBEAD0AQABTAHUAYgBqAGUAYwB0AEkARABIAGkAZABlAA=="),
                TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsAIABzAGUAdAAgAFMAdQBiAGoAZQBjAHQASQBEAD0AQABTAHUAYgBqAGUAYwB0AEkARAAgAHcAaABlAHIAZQAgAFMAdQBiAGoAZQBjAHQASQBEAD0AQABTAHUAYgBqAGUAYwB0AEkARABIAGkAZABlAA=="),
                TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8AUQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwAgAHMAZQB0ACAAUwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEACAAdwBoAGUAcgBlACAAUwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEAEgAaQBkAGUA"),
                TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBQAF8AUgBhAGMAZQBTAGMAbwByAGUATABpAHMAdAAgAHMAZQB0ACAAUwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEACAAdwBoAGUAcgBlACAAUwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEAEgAaQBkAGUA"),
                TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBQAF8AUgBhAGMAZQBMAGkAcwB0ACAAcwBlAHQAIABTAHUAYgBqAGUAYwB0AEkARAA9AEAAUwB1AGIAagBlAGMAdABJAEQAIAB3AGgAZQByAGUAIABTAHUAYgBqAGUAYwB0AEkARAA9AEAAUwB1AGIAagBlAGMAdABJAEQASABpAGQAZQA="),
                TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBQAF8AUgBhAGMAZQBTAGUAdAAgAHMAZQB0ACAAUwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEACAAdwBoAGUAcgBlACAAUwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEAEgAaQBkAGUA"),
                TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBSAGUAbABfAEoAbwBiAEoAbwBpAG4AUwB1AGIAagBlAGMAdAAgAHMAZQB0ACAAUwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEACAAdwBoAGUAcgBlACAAUwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEAEgAaQBkAGUA")
            };
            foreach (string statement in statements)
            {
                SqlParameter[] parameters = new SqlParameter[2];
                parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), subjectId);
                parameters[1] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARABIAGkAZABlAA=="), subjectIdHide);
                SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, statement, parameters);
            }
            return "";
        }

        public string DeleteSubject(string subjectId)
        {
            SqlConnection connection = SqlHelper.CreateConnection();
            SqlTransaction transaction = null;
            try
            {
                connection.Open();
                transaction = connection.BeginTransaction();
                string result = DeleteSubjectInTransaction(transaction, subjectId);
                if (!string.IsNullOrEmpty(result))
                {
                    transaction.Rollback();
                }
                else
                {
                    transaction.Commit();
                }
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

        public string DeleteSubjectInTransaction(SqlTransaction transaction, string subjectId)
        {
            string released = ReleaseSubject(transaction, subjectId);
            if (!string.IsNullOrEmpty(released))
            {
                return released;
            }
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[1];
            sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFMAdQBiAGoAZQBjAHQASQBEAD0AQABTAHUAYgBqAGUAYwB0AEkARAAgAA=="));
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), subjectId);
            if (sql.Length > 1)
            {
                sql.Remove(0, 4);
            }
            sql.Insert(0, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ARABfAFMAdQBiAGoAZQBjAHQAIAB3AGgAZQByAGUAIAA="));
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            return "";
        }

        public string AssignSubjectUsers(string subjectId, string userIds)
        {
            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    string result = AssignSubjectUsersInTransaction(transaction, subjectId, userIds, subjectId);
                    if (!string.IsNullOrEmpty(result))
                    {
                        transaction.Rollback();
                    }
                    else
                    {
                        transaction.Commit();
                    }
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

        public string DeleteSubjectUsers(SqlTransaction transaction, string subjectId)
        {
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBTAHUAYgBqAGUAYwB0AFYAaQBlAHcAVQBzAGUAcgAgAHcAaABlAHIAZQAgAFMAdQBiAGoAZQBjAHQASQBEAD0A") + "@SubjectID", new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), subjectId));
            return "";
        }

        public string AssignSubjectUsersInTransaction(SqlTransaction transaction, string subjectId, string userIds, string oldSubjectId)
        {
            string deleted = DeleteSubjectUsers(transaction, oldSubjectId);
            if (!string.IsNullOrEmpty(deleted))
            {
                return deleted;
            }
            if (string.IsNullOrEmpty(userIds))
            {
                return "";
            }
            string[] ids = userIds.Split(',');
            string sql = TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAKABVAHMAZQByAEkARAAsAFMAdQBiAGoAZQBjAHQASQBEACkAdgBhAGwAdQBlAHMAKABAAFUAcwBlAHIASQBEACwAQABTAHUAYgBqAGUAYwB0AEkARAApAA==");
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), subjectId);
            parameters[1] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), subjectId);
            for (int i = 0; i < ids.Length; i++)
            {
                string userId = ids[i];
                if (userId.Length != 0)
                {
                    parameters[0].Value = userId;
                    SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql, parameters);
                }
            }
            return "";
        }

        public string ReplaceSubjectUsers(string subjectId, string userIds)
        {
            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    string result = ReplaceSubjectUsersInTransaction(transaction, subjectId, userIds, subjectId);
                    if (!string.IsNullOrEmpty(result))
                    {
                        transaction.Rollback();
                    }
                    else
                    {
                        transaction.Commit();
                    }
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

        public string DeleteEditableUsers(SqlTransaction transaction, string subjectId)
        {
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBTAHUAYgBqAGUAYwB0AEUAZABpAHQAVQBzAGUAcgAgAHcAaABlAHIAZQAgAFMAdQBiAGoAZQBjAHQASQBEAD0A") + "@SubjectID", new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), subjectId));
            return "";
        }

        public string ReplaceSubjectUsersInTransaction(SqlTransaction transaction, string subjectId, string userIds, string oldSubjectId)
        {
            string deleted = DeleteEditableUsers(transaction, oldSubjectId);
            if (!string.IsNullOrEmpty(deleted))
            {
                return deleted;
            }
            if (string.IsNullOrEmpty(userIds))
            {
                return "";
            }
            string[] ids = userIds.Split(',');
            string sql = TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAKABVAHMAZQByAEkARAAsAFMAdQBiAGoAZQBjAHQASQBEACkAdgBhAGwAdQBlAHMAKABAAFUAcwBlAHIASQBEACwAQABTAHUAYgBqAGUAYwB0AEkARAApAA==");
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), subjectId);
            parameters[1] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), subjectId);
            for (int i = 0; i < ids.Length; i++)
            {
                string userId = ids[i];
                if (userId.Length != 0)
                {
                    parameters[0].Value = userId;
                    SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql, parameters);
                }
            }
            return "";
        }

        public string ReplaceSubjectJobs(string subjectId, string userIds)
        {
            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    string result = ReplaceSubjectJobs(transaction, subjectId, userIds, subjectId);
                    if (!string.IsNullOrEmpty(result))
                    {
                        transaction.Rollback();
                    }
                    else
                    {
                        transaction.Commit();
                    }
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

        public string DeleteJobJoinSubject(SqlTransaction transaction, string subjectId)
        {
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBKAG8AYgBKAG8AaQBuAFMAdQBiAGoAZQBjAHQAIAB3AGgAZQByAGUAIABTAHUAYgBqAGUAYwB0AEkARAA9AA==") + "@SubjectID", new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), subjectId));
            return "";
        }

        /// <summary>
        /// Replaces the jobs joined to oldSubjectId by the comma separated jobIds, joined to subjectId (the
        /// same steps as the two user lists above, on the table DeleteJobJoinSubject and
        /// GetJobJoinSubjectIds use; the insert is JobStore.LinkJobSubjects').
        /// </summary>
        public string ReplaceSubjectJobs(SqlTransaction transaction, string subjectId, string jobIds, string oldSubjectId)
        {
            string deleted = DeleteJobJoinSubject(transaction, oldSubjectId);
            if (!string.IsNullOrEmpty(deleted))
            {
                return deleted;
            }
            if (string.IsNullOrEmpty(jobIds))
            {
                return "";
            }
            string[] ids = jobIds.Split(',');
            string sql = TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACgASgBvAGIASQBEACwAUwB1AGIAagBlAGMAdABJAEQAKQB2AGEAbAB1AGUAcwAoAEAASgBvAGIASQBEACwAQABTAHUAYgBqAGUAYwB0AEkARAApAA==");
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBJAEQA"), subjectId);
            parameters[1] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), subjectId);
            for (int i = 0; i < ids.Length; i++)
            {
                string jobId = ids[i];
                if (jobId.Length != 0)
                {
                    parameters[0].Value = jobId;
                    SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql, parameters);
                }
            }
            return "";
        }

        public string UpdateSubjectState(SqlTransaction transaction, string subjectId, string state)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(string.Concat(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAFMAdQBiAGoAZQBjAHQAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA="), state, TextCodec.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA==")));
            SqlParameter[] parameters = new SqlParameter[1];
            int value = int.Parse(state);
            if (value >= 0)
            {
                sql.Append(string.Concat(new object[] { TextCodec.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="), value, TextCodec.DecodeBase64("KQA8AD4A"), value }));
            }
            else
            {
                sql.Append(string.Concat(new object[] { TextCodec.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"), -value, TextCodec.DecodeBase64("KQA9AA=="), -value }));
            }
            sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFMAdQBiAGoAZQBjAHQASQBEAD0AQABTAHUAYgBqAGUAYwB0AEkARAA="));
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), subjectId);
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            return "";
        }

        public CustomerProfile LoadSubject(string subjectId)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABTAHUAYgBqAGUAYwB0AEkARAAsAFUAcwBlAHIASQBEACwAUwB1AGIAagBlAGMAdABOAGEAbQBlACwARQBkAGkAdABUAGkAbQBlACwASQBuAFQAaQBtAGUALABTAG8AcgB0AE4AdQBtACAAZgByAG8AbQAgAFMATgBEAF8AUwB1AGIAagBlAGMAdAAgAHMAagAgAHcAaABlAHIAZQAgAHMAdQBiAGoAZQBjAHQASQBEAD0AQABTAHUAYgBqAGUAYwB0AEkARAA=");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), subjectId);
            CustomerProfile subject = new CustomerProfile();
            SqlDataReader reader = null;
            try
            {
                reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
                if (reader.Read())
                {
                    subject.SubjectId = reader[TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQA")].ToString();
                    subject.UserId = reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
                    subject.SubjectName = reader[TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABOAGEAbQBlAA==")].ToString();
                    string editTime = reader[TextCodec.DecodeBase64("RQBkAGkAdABUAGkAbQBlAA==")].ToString();
                    if (!string.IsNullOrEmpty(editTime))
                    {
                        subject.EditTime = DateTime.Parse(editTime).ToString("");
                    }
                    string inTime = reader[TextCodec.DecodeBase64("SQBuAFQAaQBtAGUA")].ToString();
                    if (!string.IsNullOrEmpty(inTime))
                    {
                        subject.InTime = DateTime.Parse(inTime).ToString("");
                    }
                    subject.SortNum = reader[TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA=")].ToString();
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return subject;
        }

        public CustomerProfile LoadSubjectInTransaction(SqlTransaction transaction, string subjectId)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABTAHUAYgBqAGUAYwB0AEkARAAsAFUAcwBlAHIASQBEACwAUwB1AGIAagBlAGMAdABOAGEAbQBlACwARQBkAGkAdABUAGkAbQBlACwASQBuAFQAaQBtAGUALABTAG8AcgB0AE4AdQBtACAAZgByAG8AbQAgAFMATgBEAF8AUwB1AGIAagBlAGMAdAAgAHMAagAgAHcAaABlAHIAZQAgAHMAdQBiAGoAZQBjAHQASQBEAD0AQABTAHUAYgBqAGUAYwB0AEkARAA=");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), subjectId);
            SqlDataReader reader = null;
            CustomerProfile subject = new CustomerProfile();
            try
            {
                reader = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
                if (reader.Read())
                {
                    subject.SubjectId = reader[TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQA")].ToString();
                    subject.UserId = reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
                    subject.SubjectName = reader[TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABOAGEAbQBlAA==")].ToString();
                    string editTime = reader[TextCodec.DecodeBase64("RQBkAGkAdABUAGkAbQBlAA==")].ToString();
                    if (!string.IsNullOrEmpty(editTime))
                    {
                        subject.EditTime = DateTime.Parse(editTime).ToString("");
                    }
                    string inTime = reader[TextCodec.DecodeBase64("SQBuAFQAaQBtAGUA")].ToString();
                    if (!string.IsNullOrEmpty(inTime))
                    {
                        subject.InTime = DateTime.Parse(inTime).ToString("");
                    }
                    subject.SortNum = reader[TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA=")].ToString();
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return subject;
        }

        public string CountSubjects(string where, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAcwBqAA==") + (string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where), parameters).ToString();
        }

        public string CountSubjectsInTransaction(SqlTransaction transaction, string where, SqlParameter[] parameters)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAcwBqAA==");
            string filter = string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where;
            return SqlHelper.ExecuteScalar(transaction, CommandType.Text, sql + filter, parameters).ToString();
        }

        public string CountSubjectsByFilter(string where)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAcwBqAA==");
            string filter = string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where;
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql + filter).ToString();
        }

        public string CountSubjectsInTransactionByFilter(SqlTransaction transaction, string where)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAcwBqAA==");
            string filter = string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where;
            return SqlHelper.ExecuteScalar(transaction, CommandType.Text, sql + filter).ToString();
        }

        public SqlDataReader QuerySubjects(string fields, string table, string where, SqlParameter[] parameters)
        {
            string connectionString = SqlHelper.GetConnectionString();
            string[] parts = new string[5];
            parts[0] = TextCodec.DecodeBase64("");
            parts[1] = fields;
            parts[2] = TextCodec.DecodeBase64("IABmAHIAbwBtACAA");
            parts[3] = table;
            parts[4] = string.IsNullOrEmpty(where) ? "" : string.Concat(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="), where);
            return SqlHelper.ExecuteReader(connectionString, CommandType.Text, string.Concat(parts), parameters);
        }

        public SqlDataReader QuerySubjectsWithParameters(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        public SqlDataReader QuerySubjectSql(string sql)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        public DataSet GetSubjectPage(string fields, string table, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, LevelState levelState)
        {
            string sql = QueryBuilder.BuildPagedQuery(table, fields, where, pageSize, pageIndex, orderBy, levelState);
            return GetSubjectDataSetByText(sql, parameters);
        }

        public DataSet GetSubjectPageBySort(string fields, string table, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
        {
            string sql = QueryBuilder.BuildPagedQuery(table, fields, where, pageSize, pageIndex, orderBy);
            return GetSubjectDataSetByText(sql, parameters);
        }

        public DataSet GetSubjectDataSet(string fields, string table, string where, SqlParameter[] parameters)
        {
            string connectionString = SqlHelper.GetConnectionString();
            string[] parts = new string[5];
            parts[0] = TextCodec.DecodeBase64("");
            parts[1] = fields;
            parts[2] = TextCodec.DecodeBase64("IABmAHIAbwBtACAA");
            parts[3] = table;
            parts[4] = string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where;
            return SqlHelper.ExecuteDataSet(connectionString, CommandType.Text, string.Concat(parts), parameters);
        }

        public DataSet GetSubjectDataSetByText(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        public DataSet GetSubjectDataSetInTransaction(SqlTransaction transaction, string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataSet(transaction, CommandType.Text, sql, parameters);
        }

        public DataSet GetSubjectPageWithKey(string fields, string table, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string keyField)
        {
            string sql = QueryBuilder.BuildPagedQueryText(table, fields, where, pageSize, pageIndex, keyField);
            return GetSubjectDataSetByText(sql, parameters);
        }

        public string GetSubjectUserIds(string subjectId)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABVAHMAZQByAEkARAAgAGYAcgBvAG0AIABTAE4AUgBlAGwAXwBTAHUAYgBqAGUAYwB0AFYAaQBlAHcAVQBzAGUAcgAgAHMAZwAgAHcAaABlAHIAZQAgAFMAdQBiAGoAZQBjAHQASQBEAD0AQABTAHUAYgBqAGUAYwB0AEkARAA=");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), subjectId);
            SqlDataReader reader = null;
            try
            {
                reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
                StringBuilder userIds = new StringBuilder();
                int written = 0;
                while (reader.Read())
                {
                    if (written == 0)
                    {
                        userIds.Append(reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString());
                        written = 1;
                    }
                    else
                    {
                        userIds.Append(TextCodec.DecodeBase64("LAA=") + reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString());
                    }
                }
                return userIds.ToString();
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        public string GetEditableUserIds(string subjectId)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABVAHMAZQByAEkARAAgAGYAcgBvAG0AIABTAE4AUgBlAGwAXwBTAHUAYgBqAGUAYwB0AEUAZABpAHQAVQBzAGUAcgAgAHMAZwAgAHcAaABlAHIAZQAgAFMAdQBiAGoAZQBjAHQASQBEAD0AQABTAHUAYgBqAGUAYwB0AEkARAA=");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), subjectId);
            SqlDataReader reader = null;
            try
            {
                reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
                StringBuilder userIds = new StringBuilder();
                int written = 0;
                while (reader.Read())
                {
                    if (written == 0)
                    {
                        userIds.Append(reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString());
                        written = 1;
                    }
                    else
                    {
                        userIds.Append(TextCodec.DecodeBase64("LAA=") + reader[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString());
                    }
                }
                return userIds.ToString();
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        public string BuildSubjectNameFilter(SqlTransaction transaction, string subjectIds, string separator)
        {
            if (string.IsNullOrEmpty(subjectIds))
            {
                return "";
            }
            if (string.IsNullOrEmpty(separator))
            {
                separator = TextCodec.DecodeBase64("LAA=");
            }
            string[] ids = subjectIds.Split(',');
            SqlParameter[] parameters = new SqlParameter[ids.Length];
            StringBuilder parameterNames = new StringBuilder();
            for (int i = 0; i < ids.Length; i++)
            {
                string parameterName = "@SubjectID" + i;
                if (i > 0)
                {
                    parameterNames.Append(',');
                }
                parameterNames.Append(parameterName);
                parameters[i] = new SqlParameter(parameterName, ids[i].Trim());
            }
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABzAHUAYgBqAGUAYwB0AG4AYQBtAGUAIABmAHIAbwBtACAAUwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAdwBoAGUAcgBlACAALQBTAHUAYgBqAGUAYwB0AEkARAAgAGkAbgAoAA==") + parameterNames.ToString() + TextCodec.DecodeBase64("KQA=");
            SqlDataReader reader = null;
            try
            {
                if (transaction != null)
                {
                    reader = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
                }
                else
                {
                    reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
                }
                StringBuilder names = new StringBuilder();
                int written = 0;
                while (reader.Read())
                {
                    if (written == 0)
                    {
                        names.Append(reader[TextCodec.DecodeBase64("cwB1AGIAagBlAGMAdABuAGEAbQBlAA==")].ToString());
                        written = 1;
                    }
                    else
                    {
                        names.Append(separator + reader[TextCodec.DecodeBase64("cwB1AGIAagBlAGMAdABuAGEAbQBlAA==")].ToString());
                    }
                }
                return names.ToString();
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        public string GetJobJoinSubjectIds(string subjectId)
        {
            string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABKAG8AYgBJAEQAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACAAcwBnACAAdwBoAGUAcgBlACAAUwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEAA==");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), subjectId);
            SqlDataReader reader = null;
            try
            {
                reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
                StringBuilder jobIds = new StringBuilder();
                int written = 0;
                while (reader.Read())
                {
                    if (written == 0)
                    {
                        jobIds.Append(reader[TextCodec.DecodeBase64("SgBvAGIASQBEAA==")].ToString());
                        written = 1;
                    }
                    else
                    {
                        jobIds.Append(TextCodec.DecodeBase64("LAA=") + reader[TextCodec.DecodeBase64("SgBvAGIASQBEAA==")].ToString());
                    }
                }
                return jobIds.ToString();
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        public string ReleaseSubject(SqlTransaction transaction, string subjectId)
        {
            string[] checks = new string[]
            {
                TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAGsAbAAgAHcAaABlAHIAZQAgAFMAdQBiAGoAZQBjAHQASQBEAD0AQABTAHUAYgBqAGUAYwB0AEkARAA="),
                TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgAgAHcAaABlAHIAZQAgAFMAdQBiAGoAZQBjAHQASQBEAD0AQABTAHUAYgBqAGUAYwB0AEkARAA="),
                TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByACAAdwBoAGUAcgBlACAAUwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEAA=="),
                TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwAIAB3AGgAZQByAGUAIABTAHUAYgBqAGUAYwB0AEkARAA9AEAAUwB1AGIAagBlAGMAdABJAEQA"),
                TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwAIAB3AGgAZQByAGUAIABTAHUAYgBqAGUAYwB0AEkARAA9AEAAUwB1AGIAagBlAGMAdABJAEQA")
            };
            string[] messages = new string[]
            {
                TextCodec.DecodeBase64("5YvRee52C07Yjwln5XfGi7lwDP8NTv2AIFJkluWLcGVuYw=="),
                TextCodec.DecodeBase64(""),
                TextCodec.DecodeBase64(""),
                TextCodec.DecodeBase64(""),
                TextCodec.DecodeBase64("")
            };
            for (int i = 0; i < checks.Length; i++)
            {
                SqlParameter[] parameters = new SqlParameter[1];
                parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), subjectId);
                if (SqlHelper.ExecuteScalar(transaction, CommandType.Text, checks[i], parameters).ToString() != TextCodec.DecodeBase64("MAA="))
                {
                    return messages[i];
                }
            }
            string[] deletes = new string[]
            {
                TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUABfAFIAYQBjAGUAUwBlAHQAIAB3AGgAZQByAGUAIABTAHUAYgBqAGUAYwB0AEkARAA9AEAAUwB1AGIAagBlAGMAdABJAEQA"),
                TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBKAG8AYgBKAG8AaQBuAFMAdQBiAGoAZQBjAHQAIAB3AGgAZQByAGUAIABTAHUAYgBqAGUAYwB0AEkARAA9AEAAUwB1AGIAagBlAGMAdABJAEQA"),
                TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBTAHUAYgBqAGUAYwB0AFYAaQBlAHcAVQBzAGUAcgAgAHcAaABlAHIAZQAgAFMAdQBiAGoAZQBjAHQASQBEAD0AQABTAHUAYgBqAGUAYwB0AEkARAA="),
                TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBTAHUAYgBqAGUAYwB0AEUAZABpAHQAVQBzAGUAcgAgAHcAaABlAHIAZQAgAFMAdQBiAGoAZQBjAHQASQBEAD0AQABTAHUAYgBqAGUAYwB0AEkARAA=")
            };
            foreach (string statement in deletes)
            {
                SqlParameter[] parameters = new SqlParameter[1];
                parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), subjectId);
                SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, statement, parameters);
            }
            return "";
        }

        public string ValidateInsert(CustomerProfile subject)
        {
            string filter = TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEAA==");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), SqlDbType.Int, 32) { Value = subject.SubjectId };
            if (CountSubjects(filter, parameters) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }
            filter = TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABOAGEAbQBlAD0AQABTAHUAYgBqAGUAYwB0AE4AYQBtAGUA");
            parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AE4AYQBtAGUA"), SqlDbType.VarChar, 32) { Value = subject.SubjectName };
            if (CountSubjects(filter, parameters) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("5YvRee52C1JIwlcXZcBlRzOOBvg=");
            }
            if (string.IsNullOrEmpty(subject.SortNum))
            {
                return "";
            }
            filter = TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQA=");
            parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32) { Value = subject.SortNum };
            if (CountSubjects(filter, parameters) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }
            return "";
        }

        public string ValidateUpdate(CustomerProfile subject)
        {
            string filter = TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEACAAYQBuAGQAIABTAHUAYgBqAGUAYwB0AEkARAA8AD4AQABTAHUAYgBqAGUAYwB0AEkARABIAGkAZABlAA==");
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), SqlDbType.Int, 32) { Value = subject.SubjectId };
            parameters[1] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARABIAGkAZABlAA=="), SqlDbType.Int, 32) { Value = subject.SubjectIdHide };
            if (CountSubjects(filter, parameters) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }
            filter = TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABOAGEAbQBlAD0AQABTAHUAYgBqAGUAYwB0AE4AYQBtAGUAIABhAG4AZAAgAFMAdQBiAGoAZQBjAHQASQBEADwAPgBAAFMAdQBiAGoAZQBjAHQASQBEAEgAaQBkAGUA");
            parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AE4AYQBtAGUA"), SqlDbType.VarChar, 32) { Value = subject.SubjectName };
            parameters[1] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARABIAGkAZABlAA=="), SqlDbType.Int, 32) { Value = subject.SubjectIdHide };
            if (CountSubjects(filter, parameters) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }
            if (string.IsNullOrEmpty(subject.SortNum))
            {
                return "";
            }
            filter = TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAgAGEAbgBkACAAUwB1AGIAagBlAGMAdABJAEQAPAA+AEAAUwB1AGIAagBlAGMAdABJAEQASABpAGQAZQA=");
            parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32) { Value = subject.SortNum };
            parameters[1] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARABIAGkAZABlAA=="), SqlDbType.Int, 32) { Value = subject.SubjectIdHide };
            if (CountSubjects(filter, parameters) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }
            return "";
        }
    }
}
