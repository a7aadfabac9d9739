using System;
using System.Data;
using System.Data.SqlClient;
using System.Text; 
using App.Data2;

namespace UserDataAccess {
    public class FileBoxStore
    {

        public FileBoxStore()
        { 
        }

        public string GetScalarText()
        {
            string sql = "";

            object obj = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return obj.ToString();
        }

        public string GetNextFileBoxId()
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgARgBpAGwAZQBCAG8AeABJAEQAKQAsADAAKQArADEAIABmAHIAbwBtACAAUwBOAEUAXwBGAGkAbABlAEIAbwB4ACAAZgBiAA==");

            object obj = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return obj.ToString();
        }

        public string InsertFileBox(Models.FileBoxRecord fileBox)
        {
            SqlConnection conn = SqlHelper.GetConnection();
            try
            {
                conn.Open();
                return this.InsertFileBox(conn, fileBox);
            }
            catch (Exception ee)
            {
                return "" + ee.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        public string InsertFileBox(SqlConnection conn, Models.FileBoxRecord fileBox)
        {
            System.Text.StringBuilder columns = new System.Text.StringBuilder();
            System.Text.StringBuilder values = new System.Text.StringBuilder();
            columns.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEUAXwBGAGkAbABlAEIAbwB4ACgA"));
            values.Append(StringUtil.FromBase64Text(""));
            SqlParameter[] parameters = new SqlParameter[7];

            int index = 0;
            if (!string.IsNullOrEmpty(fileBox.FileBoxID))
            {
                columns.Append(StringUtil.FromBase64Text("RgBpAGwAZQBCAG8AeABJAEQALAA="));
                values.Append(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), fileBox.FileBoxID);
                index++;
            }
            if (!string.IsNullOrEmpty(fileBox.UnitCode))
            {
                columns.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABVAG4AaQB0AEMAbwBkAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAG4AaQB0AEMAbwBkAGUA"), fileBox.UnitCode);
                index++;
            }
            if (!string.IsNullOrEmpty(fileBox.UserID))
            {
                columns.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
                values.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), fileBox.UserID);
                index++;
            }
            if (!string.IsNullOrEmpty(fileBox.ParentFileBoxID))
            {
                columns.Append(StringUtil.FromBase64Text("UwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAAsAA=="));
                values.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text(""), fileBox.ParentFileBoxID);
                index++;
            }
            if (!string.IsNullOrEmpty(fileBox.FileBoxName))
            {
                columns.Append(StringUtil.FromBase64Text("RgBpAGwAZQBCAG8AeABOAGEAbQBlACwA"));
                values.Append(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AE4AYQBtAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AE4AYQBtAGUA"), fileBox.FileBoxName);
                index++;
            }
            if (!string.IsNullOrEmpty(fileBox.FileBoxCode))
            {
                columns.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEMAbwBkAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEMAbwBkAGUA"), fileBox.FileBoxCode);
                index++;
            }
            if (!string.IsNullOrEmpty(fileBox.SortNum))
            {
                columns.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQAsAA=="));
                values.Append(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), fileBox.SortNum);
                index++;
            }
            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("KQA="));

            int rows = SqlHelper.ExecuteNonQuery(conn, CommandType.Text, columns.ToString() + values.ToString(), parameters);
            string result = rows.ToString();
            if (!PasswordHasher.IsNumberAtMost(result, 0))
            {
                return result;
            }
            return "";

        }

        public string InsertFileBox(SqlTransaction transaction, Models.FileBoxRecord fileBox)
        {
            System.Text.StringBuilder columns = new System.Text.StringBuilder();
            System.Text.StringBuilder values = new System.Text.StringBuilder();

            columns.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEUAXwBGAGkAbABlAEIAbwB4ACgA"));
            values.Append(StringUtil.FromBase64Text(""));
            SqlParameter[] parameters = new SqlParameter[7];

            int index = 0;
            if (!string.IsNullOrEmpty(fileBox.FileBoxID))
            {
                columns.Append(StringUtil.FromBase64Text("RgBpAGwAZQBCAG8AeABJAEQALAA="));
                values.Append(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), fileBox.FileBoxID);
                index++;
            }
            if (!string.IsNullOrEmpty(fileBox.UnitCode))
            {
                columns.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABVAG4AaQB0AEMAbwBkAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAG4AaQB0AEMAbwBkAGUA"), fileBox.UnitCode);
                index++;
            }
            if (!string.IsNullOrEmpty(fileBox.UserID))
            {
                columns.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
                values.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), fileBox.UserID);
                index++;
            }
            if (!string.IsNullOrEmpty(fileBox.ParentFileBoxID))
            {
                columns.Append(StringUtil.FromBase64Text("UwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAAsAA=="));
                values.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text(""), fileBox.ParentFileBoxID);
                index++;
            }
            if (!string.IsNullOrEmpty(fileBox.FileBoxName))
            {
                columns.Append(StringUtil.FromBase64Text("RgBpAGwAZQBCAG8AeABOAGEAbQBlACwA"));
                values.Append(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AE4AYQBtAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AE4AYQBtAGUA"), fileBox.FileBoxName);
                index++;
            }
            if (!string.IsNullOrEmpty(fileBox.FileBoxCode))
            {
                columns.Append(StringUtil.FromBase64Text(""));
                values.Append(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEMAbwBkAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEMAbwBkAGUA"), fileBox.FileBoxCode);
                index++;
            }
            if (!string.IsNullOrEmpty(fileBox.SortNum))
            {
                columns.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQAsAA=="));
                values.Append(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), fileBox.SortNum);
                index++;
            }
            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("KQA="));

            int rows = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, columns.ToString() + values.ToString(), parameters);
            string result = rows.ToString();
            if (PasswordHasher.IsNumberAtMost(result, 0))
            {
                return StringUtil.FromBase64Text("");
            }
            return result;

        }

        public string UpdateFileBox(Models.FileBoxRecord fileBox)
        {
            SqlConnection conn = SqlHelper.GetConnection();
            try
            {
                conn.Open();
                return this.UpdateFileBox(conn, fileBox);
            }
            catch (Exception ee)
            {
                return ee.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        public string UpdateFileBox(SqlConnection conn, Models.FileBoxRecord fileBox)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            int parameterCount = 8; 
            SqlParameter[] parameters = new SqlParameter[parameterCount];
            sql.Append(StringUtil.FromBase64Text(""));
            int index = 0;
            if (fileBox.FileBoxID != null)
            {
                sql.Append(StringUtil.FromBase64Text("RgBpAGwAZQBCAG8AeABJAEQALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), fileBox.FileBoxID);
                index++;
            }
            if (fileBox.UnitCode != null)
            {
                sql.Append(StringUtil.FromBase64Text("VQBuAGkAdABDAG8AZABlAD0AQABVAG4AaQB0AEMAbwBkAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAG4AaQB0AEMAbwBkAGUA"), fileBox.UnitCode);
                index++;
            }
            if (fileBox.UserID != null)
            {
                sql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), fileBox.UserID);
                index++;
            }
            if (fileBox.ParentFileBoxID != null)
            {
                sql.Append(StringUtil.FromBase64Text("UwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAA9AEAAUwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text(""), fileBox.ParentFileBoxID);
                index++;
            }
            if (fileBox.FileBoxName != null)
            {
                sql.Append(StringUtil.FromBase64Text("RgBpAGwAZQBCAG8AeABOAGEAbQBlAD0AQABGAGkAbABlAEIAbwB4AE4AYQBtAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AE4AYQBtAGUA"), fileBox.FileBoxName);
                index++;
            }
            if (fileBox.FileBoxCode != null)
            {
                sql.Append(StringUtil.FromBase64Text("RgBpAGwAZQBCAG8AeABDAG8AZABlAD0AQABGAGkAbABlAEIAbwB4AEMAbwBkAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEMAbwBkAGUA"), fileBox.FileBoxCode);
                index++;
            }
            if (fileBox.SortNum != null)
            {
                sql.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), fileBox.SortNum);
                index++;
            }

            sql.Remove(sql.Length - 1, 1);
            sql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            sql.Append(StringUtil.FromBase64Text("IABGAGkAbABlAEIAbwB4AEkARAA9AEAARgBpAGwAZQBCAG8AeABJAEQASABpAGQAZQA="));
            parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARABIAGkAZABlAA=="), fileBox.FileBoxIDHide);
            index++;

            int rows = SqlHelper.ExecuteNonQuery(conn, CommandType.Text, sql.ToString(), parameters);
            if (rows != 1)
            {
                return "";
            }
            return "";
        }

        public string UpdateFileBox(SqlTransaction transaction, Models.FileBoxRecord fileBox)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            SqlParameter[] parameters = new SqlParameter[8];

            sql.Append(StringUtil.FromBase64Text(""));
            int index = 0;
            if (fileBox.FileBoxID != null)
            {
                sql.Append(StringUtil.FromBase64Text("RgBpAGwAZQBCAG8AeABJAEQALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), fileBox.FileBoxID);
                index++;
            }
            if (fileBox.UnitCode != null)
            {
                sql.Append(StringUtil.FromBase64Text("VQBuAGkAdABDAG8AZABlAD0AQABVAG4AaQB0AEMAbwBkAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAG4AaQB0AEMAbwBkAGUA"), fileBox.UnitCode);
                index++;
            }
            if (fileBox.UserID != null)
            {
                sql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), fileBox.UserID);
                index++;
            }
            if (fileBox.ParentFileBoxID != null)
            {
                sql.Append(StringUtil.FromBase64Text("UwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAA9AEAAUwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text(""), fileBox.ParentFileBoxID);
                index++;
            }
            if (fileBox.FileBoxName != null)
            {
                sql.Append(StringUtil.FromBase64Text("RgBpAGwAZQBCAG8AeABOAGEAbQBlAD0AQABGAGkAbABlAEIAbwB4AE4AYQBtAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AE4AYQBtAGUA"), fileBox.FileBoxName);
                index++;
            }
            if (fileBox.FileBoxCode != null)
            {
                sql.Append(StringUtil.FromBase64Text("RgBpAGwAZQBCAG8AeABDAG8AZABlAD0AQABGAGkAbABlAEIAbwB4AEMAbwBkAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEMAbwBkAGUA"), fileBox.FileBoxCode);
                index++;
            }
            if (fileBox.SortNum != null)
            {
                sql.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), fileBox.SortNum);
                index++;
            }

            sql.Remove(sql.Length - 1, 1);
            sql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            sql.Append(StringUtil.FromBase64Text("IABGAGkAbABlAEIAbwB4AEkARAA9AEAARgBpAGwAZQBCAG8AeABJAEQASABpAGQAZQA="));
            parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARABIAGkAZABlAA=="), fileBox.FileBoxIDHide);
            index++;

            int rows = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            if (rows != 1)
            {
                return StringUtil.FromBase64Text("");
            }
            return "";
        }

        public string ChangeId(SqlTransaction transaction, string fileBoxId, string hiddenId)
        {
            bool tooLong = (fileBoxId.Length > 8);
            if (tooLong)
            {
                return StringUtil.FromBase64Text("");
            }

            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text(""), hiddenId);
            DataTable dt = this.QueryDataSet(transaction, StringUtil.FromBase64Text("IABHAHIAbwB1AHAAIABCAHkAIABIAGkAZQByAGEAcgBjAGgAeQAsADAA"), parameters).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string childId = dt.Rows[i][0].ToString();
                string newChildId = fileBoxId + childId.Substring(childId.Length - 2, 2);
                string childResult = this.ChangeId(transaction, newChildId, childId);
                if (!string.IsNullOrEmpty(childResult))
                {
                   return childResult;
                }
            }

            parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), fileBoxId);
            parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARABIAGkAZABlAA=="), hiddenId);
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8ARgBpAGwAZQBCAG8AeAAgAHMAZQB0ACAARgBpAGwAZQBCAG8AeABJAEQAPQBAAEYAaQBsAGUAQgBvAHgASQBEACAAdwBoAGUAcgBlACAARgBpAGwAZQBCAG8AeABJAEQAPQBAAEYAaQBsAGUAQgBvAHgASQBEAEgAaQBkAGUA"), parameters);

            parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text(""), fileBoxId);
            parameters[1] = new SqlParameter(StringUtil.FromBase64Text(""), hiddenId);
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8ARgBpAGwAZQBCAG8AeAAgAHMAZQB0ACAAUwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAA9AEAAUwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAAgAHcAaABlAHIAZQAgAFMATgBFAF8ARgBpAGwAZQBCAG8AeABJAEQAPQBAAFMATgBFAF8ARgBpAGwAZQBCAG8AeABJAEQASABpAGQAZQA="), parameters);

            parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), fileBoxId);
            parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARABIAGkAZABlAA=="), hiddenId);
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBSAGUAbABfAEYAaQBsAGUAQgBvAHgARQBkAGkAdABVAHMAZQByACAAcwBlAHQAIABGAGkAbABlAEIAbwB4AEkARAA9AEAARgBpAGwAZQBCAG8AeABJAEQAIAB3AGgAZQByAGUAIABGAGkAbABlAEIAbwB4AEkARAA9AEAARgBpAGwAZQBCAG8AeABJAEQASABpAGQAZQA="), parameters);

            parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), fileBoxId);
            parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARABIAGkAZABlAA=="), hiddenId);
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBSAGUAbABfAEYAaQBsAGUAQgBvAHgAVgBpAGUAdwBVAHMAZQByACAAcwBlAHQAIABGAGkAbABlAEIAbwB4AEkARAA9AEAARgBpAGwAZQBCAG8AeABJAEQAIAB3AGgAZQByAGUAIABGAGkAbABlAEIAbwB4AEkARAA9AEAARgBpAGwAZQBCAG8AeABJAEQASABpAGQAZQA="), parameters);

            return "";
        }


        public string DeleteFileBox(string fileBoxId)
        {
            SqlConnection conn = SqlHelper.GetConnection();
            SqlTransaction transaction = null;
            try
            {
                conn.Open();

                SqlTransaction newTransaction = conn.BeginTransaction();
                transaction = newTransaction;
                string result = this.DeleteFileBox(transaction, fileBoxId);
                if (string.IsNullOrEmpty(result))
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                }
                return result;
            }
            catch (Exception ee)
            {
                transaction.Rollback();
                return ee.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        public string DeleteFileBox(SqlTransaction transaction, string fileBoxId)
        {
            string checkResult = this.CheckFileBoxEmpty(transaction, fileBoxId);
            if (!string.IsNullOrEmpty(checkResult))
            {
                return checkResult;
            }
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[1];
            sql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEYAaQBsAGUAQgBvAHgASQBEAD0AQABGAGkAbABlAEIAbwB4AEkARAAgAA=="));
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), fileBoxId);
            if (sql.Length > 1)
            {
                sql.Remove(0, 4);
            }
            sql.Insert(0, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4ARQBfAEYAaQBsAGUAQgBvAHgAIAB3AGgAZQByAGUAIAA="));
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            return "";
        }

        public string ReplaceEditors(string fileBoxId, string userIds)
        {
            using (SqlConnection conn = SqlHelper.GetConnection())
            {
                conn.Open();

                SqlTransaction transaction = conn.BeginTransaction();
                try
                {
                    string result = this.ReplaceEditors(transaction, fileBoxId, userIds, fileBoxId);
                    if (string.IsNullOrEmpty(result))
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        transaction.Rollback();
                    }
                    return result;
                }
                catch (Exception ee)
                {
                    transaction.Rollback();
                    return "" + ee.Message;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        public string ExecuteStatement2(SqlTransaction transaction, string statementKey)
        {
            int rows = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, "" + "@FileBoxID", new SqlParameter("@FileBoxID", statementKey));
            return "";
        }

        public string ReplaceEditors(SqlTransaction transaction, string fileBoxId, string userIds, string targetId)
        {
            string result = this.ExecuteStatement2(transaction, targetId);
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }
            if (!string.IsNullOrEmpty(userIds))
            {
                string[] userIdList = userIds.Split(',');
                string insertSql = StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABFAGQAaQB0AFUAcwBlAHIAKABVAHMAZQByAEkARAAsAEYAaQBsAGUAQgBvAHgASQBEACkAdgBhAGwAdQBlAHMAKABAAFUAcwBlAHIASQBEACwAQABGAGkAbABlAEIAbwB4AEkARAApAA==");
                SqlParameter[] parameters = new SqlParameter[2];
                parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), fileBoxId);
                parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), fileBoxId);
                foreach (string userId in userIdList)
                {
                    if (userId.Length == 0) continue;
                    parameters[0].Value = userId;
                    SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, insertSql, parameters);
                }
                return "";
            }
            return "";
        }

        public string ReplaceViewers(string fileBoxId, string userIds)
        {
            using (SqlConnection conn = SqlHelper.GetConnection())
            {
                conn.Open();

                SqlTransaction transaction = conn.BeginTransaction();
                try
                {
                    string result = this.ReplaceViewers(transaction, fileBoxId, userIds, fileBoxId);
                    if (string.IsNullOrEmpty(result))
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        transaction.Rollback();
                    }
                    return result;
                }
                catch (Exception ee)
                {
                    transaction.Rollback();
                    return "" + ee.Message;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        public string ExecuteStatement(SqlTransaction transaction, string statementKey)
        {
            int rows = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, "" + "@FileBoxID", new SqlParameter("@FileBoxID", statementKey));
            return "";
        }

        public string ReplaceViewers(SqlTransaction transaction, string fileBoxId, string userIds, string targetId)
        {
            string result = this.ExecuteStatement(transaction, targetId);
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }
            if (!string.IsNullOrEmpty(userIds))
            {
                string[] userIdList = userIds.Split(',');
                string insertSql = StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABWAGkAZQB3AFUAcwBlAHIAKABVAHMAZQByAEkARAAsAEYAaQBsAGUAQgBvAHgASQBEACkAdgBhAGwAdQBlAHMAKABAAFUAcwBlAHIASQBEACwAQABGAGkAbABlAEIAbwB4AEkARAApAA==");
                SqlParameter[] parameters = new SqlParameter[2];
                parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), fileBoxId);
                parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), fileBoxId);

                foreach (string userId in userIdList)
                {
                    if (userId.Length == 0) continue;
                    parameters[0].Value = userId;
                    SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, insertSql, parameters);
                }
                
                return "";
            }
            return "";
        }

        public string UpdateFileBoxState(SqlTransaction transaction, string fileBoxId, string state)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEYAaQBsAGUAQgBvAHgAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA=") + state + StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA=="));
            SqlParameter[] parameters = new SqlParameter[1];
            int stateValue = int.Parse(state);
            if (stateValue < 0)
            {
                sql.Append(StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA") + (-stateValue) + StringUtil.FromBase64Text("KQA9AA==") + (-stateValue));
            }
            else
            {
                sql.Append(StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==") + stateValue + StringUtil.FromBase64Text("KQA8AD4A") + stateValue);
            }
            sql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEYAaQBsAGUAQgBvAHgASQBEAD0AQABGAGkAbABlAEIAbwB4AEkARAA="));
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), fileBoxId);
            int rows = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            return "";
        }

        public Models.FileBoxRecord LoadFileBox(string fileBoxId)
        {
            string sql = "";
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), fileBoxId);
            Models.FileBoxRecord fileBox = new Models.FileBoxRecord();
            SqlDataReader dr = null;
            try
            {
                dr = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
                if (dr.Read())
                {
                    fileBox.ParentFileBoxID = dr[StringUtil.FromBase64Text("UwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAA=")].ToString();
                    fileBox.FileBoxCode = dr[StringUtil.FromBase64Text("RgBpAGwAZQBCAG8AeABDAG8AZABlAA==")].ToString();
                    fileBox.FileBoxName = dr[StringUtil.FromBase64Text("")].ToString();
                    fileBox.SortNum = dr[StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA=")].ToString();
                    fileBox.FileBoxID = dr[StringUtil.FromBase64Text("RgBpAGwAZQBCAG8AeABJAEQA")].ToString();
                    fileBox.UnitCode = dr[StringUtil.FromBase64Text("VQBuAGkAdABDAG8AZABlAA==")].ToString();
                    fileBox.UserID = dr[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                }
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
            return fileBox;
        }

        public Models.FileBoxRecord LoadFileBox(SqlTransaction transaction, string fileBoxId)
        {
            string sql = "";
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), fileBoxId);
            SqlDataReader dr = null;
            Models.FileBoxRecord fileBox = new Models.FileBoxRecord();
            try
            {
                dr = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
                if (dr.Read())
                {
                    fileBox.ParentFileBoxID = dr[StringUtil.FromBase64Text("UwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAA=")].ToString();
                    fileBox.FileBoxCode = dr[StringUtil.FromBase64Text("RgBpAGwAZQBCAG8AeABDAG8AZABlAA==")].ToString();
                    fileBox.FileBoxName = dr[StringUtil.FromBase64Text("")].ToString();
                    fileBox.SortNum = dr[StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA=")].ToString();
                    fileBox.FileBoxID = dr[StringUtil.FromBase64Text("RgBpAGwAZQBCAG8AeABJAEQA")].ToString();
                    fileBox.UnitCode = dr[StringUtil.FromBase64Text("VQBuAGkAdABDAG8AZABlAA==")].ToString();
                    fileBox.UserID = dr[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                }
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
            return fileBox;
        }

        public string Count(string whereClause, SqlParameter[] parameters)
        {
            string conn = SqlHelper.GetConnectionString();
            string sql = StringUtil.FromBase64Text("");

            string sqlwhere = "";
            if (!string.IsNullOrEmpty(whereClause))
            {
                sqlwhere = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereClause;
            }
            object result = SqlHelper.ExecuteScalar(conn, CommandType.Text, sql + sqlwhere, parameters);
            return result.ToString();
        }

        public string Count(SqlTransaction transaction, string whereClause, SqlParameter[] parameters)
        {
            SqlTransaction conn = transaction;
            string sql = StringUtil.FromBase64Text("");
            string sqlwhere = "";
            if (!string.IsNullOrEmpty(whereClause))
            {
                sqlwhere = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereClause;
            }
            object result = SqlHelper.ExecuteScalar(conn, CommandType.Text, sql + sqlwhere, parameters);
            return result.ToString();
        }

        public string Count(string whereClause)
        {
            string conn = SqlHelper.GetConnectionString();
            string sql = StringUtil.FromBase64Text("");
            string sqlwhere = "";
            if (!string.IsNullOrEmpty(whereClause))
            {
                sqlwhere = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereClause;
            }            
            object result = SqlHelper.ExecuteScalar(conn, CommandType.Text, sql + sqlwhere);
            return result.ToString();
        }

        public string Count(SqlTransaction transaction, string whereClause)
        {
            SqlTransaction conn = transaction;
            string sql = StringUtil.FromBase64Text("");
            string sqlwhere = "";
            if (!string.IsNullOrEmpty(whereClause))
            {
                sqlwhere = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereClause;
            }
            object result = SqlHelper.ExecuteScalar(conn, CommandType.Text, sql + sqlwhere);
            return result.ToString();
        }

        public SqlDataReader QueryReader(string fields, string tableName, string whereClause, SqlParameter[] parameters)
        {
            string conn = SqlHelper.GetConnectionString();
            
            string sql = StringUtil.FromBase64Text("");
            string[] sqls=new string[5];
            sqls[0] = sql;
            sqls[1] = fields;
            sqls[2] = StringUtil.FromBase64Text("IABmAHIAbwBtACAA");
            sqls[3] = tableName;
            sqls[4] = string.IsNullOrEmpty(whereClause) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereClause;
            return SqlHelper.ExecuteReader(conn, CommandType.Text, string.Concat(sqls), parameters);
        }

        public SqlDataReader QueryReader(string sql, SqlParameter[] parameters)
        {
            string conn = SqlHelper.GetConnectionString();
            return SqlHelper.ExecuteReader(conn, CommandType.Text, sql, parameters);
        }

        public SqlDataReader QueryReader(string sql)
        {
            string conn = SqlHelper.GetConnectionString();
            return SqlHelper.ExecuteReader(conn, CommandType.Text, sql);
        }

        public Object QueryScalarObject(string sql, SqlParameter[] parameters)
        {
            string conn = SqlHelper.GetConnectionString();
            return SqlHelper.ExecuteScalar(conn, CommandType.Text, sql, parameters);
        }

        public Object QueryScalarObject(string sql)
        {
            string conn = SqlHelper.GetConnectionString();
            return SqlHelper.ExecuteScalar(conn, CommandType.Text, sql);
        }

        public DataSet QueryDataSet(string fields, string tableName, string whereClause, SqlParameter[] parameters, int pageIndex, int pageSize, string sortExpress, Level level)
        {
            string mainTable = tableName;
            string primaryKey = fields;
            string pagedSql = QueryScripts.BuildSortedPagedQuery(mainTable, primaryKey, whereClause, pageIndex, pageSize, sortExpress, level);
            return this.QueryDataSet(pagedSql, parameters);
        }

        public DataSet QueryDataSet(string fields, string tableName, string whereClause, SqlParameter[] parameters, int pageIndex, int pageSize, string sortExpress)
        {
            string mainTable = tableName;
            string primaryKey = fields;
            string pagedSql = QueryScripts.BuildPagedQuery(mainTable, primaryKey, whereClause, pageIndex, pageSize, sortExpress);
            return this.QueryDataSet(pagedSql, parameters);
        }
        
        public DataSet QueryDataSet(string fields, string tableName, string whereClause, SqlParameter[] parameters)
        {
            string conn = SqlHelper.GetConnectionString();
            string[] sqls = new string[5];
            var sql = StringUtil.FromBase64Text("");
            sqls[0] = sql;
            sqls[1] = fields;
            sqls[2] = StringUtil.FromBase64Text("IABmAHIAbwBtACAA");
            sqls[3] = tableName;
            sqls[4] = string.IsNullOrEmpty(whereClause) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereClause;
            return SqlHelper.ExecuteDataset(conn, CommandType.Text, string.Concat(sqls), parameters);
        }

        public DataSet QueryDataSet(string sql, SqlParameter[] parameters)
        {
            string conn = SqlHelper.GetConnectionString();
            return SqlHelper.ExecuteDataset(conn, CommandType.Text, sql, parameters);
        }

        public DataSet QueryDataSet(SqlTransaction transaction, string sql, SqlParameter[] parameters)
        {
            SqlTransaction conn = transaction;
            return SqlHelper.ExecuteDataset(conn, CommandType.Text, sql, parameters);
        }

        public System.Data.DataSet QueryDataSetBySort(string fields, string tableName, string whereClause, SqlParameter[] parameters, int pageIndex, int pageSize, string sortExpress)
        {
            string mainTable = tableName;
            string primaryKey = fields;
            string searchSql = QueryScripts.BuildSearchQuery(mainTable, primaryKey, whereClause, pageIndex, pageSize, sortExpress);
            return this.QueryDataSet(searchSql, parameters);
        }

        public string GetEditorIds(string fileBoxId)
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABVAHMAZQByAEkARAAgAGYAcgBvAG0AIABTAE4AUgBlAGwAXwBGAGkAbABlAEIAbwB4AEUAZABpAHQAVQBzAGUAcgAgAHMAZwAgAHcAaABlAHIAZQAgAEYAaQBsAGUAQgBvAHgASQBEAD0AQABGAGkAbABlAEIAbwB4AEkARAA=");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), fileBoxId);
            SqlDataReader reader = null;
            try
            {
                reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
                StringBuilder userIds = new StringBuilder();
                bool hasValue = false;
                while (reader.Read())
                {
                    if (hasValue)
                    {
                        userIds.Append(StringUtil.FromBase64Text("LAA=") + reader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString());
                    }
                    else
                    {
                        userIds.Append(reader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString());
                        hasValue = true;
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

        public string GetViewerIds(string fileBoxId)
        {
            string sql = StringUtil.FromBase64Text("");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), fileBoxId);
            SqlDataReader reader = null;
            try
            {
                reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
                StringBuilder userIds = new StringBuilder();
                bool hasValue = false;
                while (reader.Read())
                {
                    if (hasValue)
                    {
                        userIds.Append(StringUtil.FromBase64Text("LAA=") + reader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString());
                    }
                    else
                    {
                        userIds.Append(reader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString());
                        hasValue = true;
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

        public string CheckFileBoxEmpty(SqlTransaction transaction, string fileBoxId)
        {
            SqlTransaction conn = transaction;
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBGAGkAbABlAEIAbwB4ACAAZgBiACAAdwBoAGUAcgBlACAAUwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAA9AEAAUwBOAEUAXwBGAGkAbABlAEIAbwB4AEkARAA=");

            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), fileBoxId);
            bool isok = SqlHelper.ExecuteScalar(conn, CommandType.Text, sql, param).ToString() == StringUtil.FromBase64Text("MAA=");
            if (!isok) return StringUtil.FromBase64Text("5YtjaEho3GdYWyhXUFtjaEho3GcM/w1O/YAgUmSW5YtwZW5j");
            param = new SqlParameter[1];
            param[0] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), fileBoxId);
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, StringUtil.FromBase64Text(""), param);
            param = new SqlParameter[1];
            param[0] = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), fileBoxId);
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, StringUtil.FromBase64Text(""), param);
            return "";
        }

        public string ValidateInsert(Models.FileBoxRecord fileBox)
        {
            string sql = StringUtil.FromBase64Text("");
            SqlParameter[] param = new SqlParameter[1];
            SqlParameter fileBoxIdParameter = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), SqlDbType.Int, 32);
            fileBoxIdParameter.Value = fileBox.FileBoxID;
            param[0] = fileBoxIdParameter;
            bool isok = this.Count(sql, param) == StringUtil.FromBase64Text("MAA=");
            if (!isok)
            {
                return StringUtil.FromBase64Text("");
            }
            if (!string.IsNullOrEmpty(fileBox.SortNum))
            {
                sql = StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQA=");
                param = new SqlParameter[1];
                SqlParameter sortNumParameter = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32);
                sortNumParameter.Value = fileBox.SortNum;
                param[0] = sortNumParameter;
                isok = this.Count(sql, param) == StringUtil.FromBase64Text("MAA=");
                if (!isok)
                {
                    return StringUtil.FromBase64Text("");
                }
            }
            return "";
        }

        public string ValidateUpdate(Models.FileBoxRecord fileBox)
        {
            string sql = StringUtil.FromBase64Text("RgBpAGwAZQBCAG8AeABJAEQAPQBAAEYAaQBsAGUAQgBvAHgASQBEACAAYQBuAGQAIABGAGkAbABlAEIAbwB4AEkARAA8AD4AQABGAGkAbABlAEIAbwB4AEkARABIAGkAZABlAA==");
            SqlParameter[] param = new SqlParameter[2];
            SqlParameter idParameter = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), SqlDbType.Int, 32);
            idParameter.Value = fileBox.FileBoxID;
            param[0] = idParameter;

            SqlParameter hideParameter = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARABIAGkAZABlAA=="), SqlDbType.Int, 32);
            hideParameter.Value = fileBox.FileBoxIDHide;
            param[1] = hideParameter;
            if (this.Count(sql, param) != StringUtil.FromBase64Text("MAA="))
            {
                return StringUtil.FromBase64Text("");
            }
            if (!string.IsNullOrEmpty(fileBox.SortNum))
            {
                sql = StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAgAGEAbgBkACAARgBpAGwAZQBCAG8AeABJAEQAPAA+AEAARgBpAGwAZQBCAG8AeABJAEQASABpAGQAZQA=");
                param = new SqlParameter[2];
                SqlParameter sortNumParameter = new SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32);
                sortNumParameter.Value = fileBox.SortNum;
                param[0] = sortNumParameter;

                SqlParameter sortHideParameter = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARABIAGkAZABlAA=="), SqlDbType.Int, 32);
                sortHideParameter.Value = fileBox.FileBoxIDHide;
                param[1] = sortHideParameter;
                if (this.Count(sql, param) != StringUtil.FromBase64Text("MAA="))
                {
                    return StringUtil.FromBase64Text("");
                }
            }
            return "";
        }


       
    }
}
