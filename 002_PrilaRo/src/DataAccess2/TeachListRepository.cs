using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using App.Data;

namespace DataAccess2 {
    public class TeachListRepository {
        public TeachListRepository() { }

        public string ReadNextSortValue() {
            string sqlText = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4AUABfAFQAZQBhAGMAaABMAGkAcwB0ACAAdABsAA==");
            object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sqlText);
            return result.ToString();
        }
        public string ReadNextSortValue(SqlTransaction transaction) {
            string sqlText = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4AUABfAFQAZQBhAGMAaABMAGkAcwB0ACAAdABsAA==");
            object result = SqlHelper.ExecuteScalar(transaction, CommandType.Text, sqlText);
            return result.ToString();
        }


        public string RunTextQuery() {
            string sqlText = TextCodec.DecodeBase64("");
            object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sqlText);
            return result.ToString();
        }


        public string SaveTeachList(Models2.ProfileRecord2 record) {
            SqlConnection connection = SqlHelper.CreateConnection();
            try {
                connection.Open();
                return SaveTeachList(connection, record);
            } catch (Exception ex) {
                return TextCodec.DecodeBase64("") + ex.Message;
            } finally {
                connection.Close();
            }
        }
        public string SaveTeachList(SqlConnection connection, Models2.ProfileRecord2 record) {
            int i = 0;
            System.Text.StringBuilder sql = new StringBuilder();
            System.Text.StringBuilder sqlValue = new StringBuilder();
            sql.Append(TextCodec.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            sql.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAoAA=="));
            sqlValue.Append(TextCodec.DecodeBase64(""));

            SqlParameter[] sp = new SqlParameter[18];

            if (!string.IsNullOrEmpty(record.UserId)) {
                sql.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQALAA="));
                sqlValue.Append(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAAsAA=="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), record.UserId);
                i++;
            }
            if (!string.IsNullOrEmpty(record.TeachTypeId)) {
                sql.Append(TextCodec.DecodeBase64("VABlAGEAYwBoAFQAeQBwAGUASQBEACwA"));
                sqlValue.Append(TextCodec.DecodeBase64("QABUAGUAYQBjAGgAVAB5AHAAZQBJAEQALAA="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAYQBjAGgAVAB5AHAAZQBJAEQA"), record.TeachTypeId);
                i++;
            }
            if (!string.IsNullOrEmpty(record.TeachCode)) {
                sql.Append(TextCodec.DecodeBase64("VABlAGEAYwBoAEMAbwBkAGUALAA="));
                sqlValue.Append(TextCodec.DecodeBase64(""));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64(""), record.TeachCode);
                i++;
            }
            if (!string.IsNullOrEmpty(record.TeachName)) {
                sql.Append(TextCodec.DecodeBase64("VABlAGEAYwBoAE4AYQBtAGUALAA="));
                sqlValue.Append(TextCodec.DecodeBase64(""));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64(""), record.TeachName);
                i++;
            }
            if (!string.IsNullOrEmpty(record.PreparedUnit)) {
                sql.Append(TextCodec.DecodeBase64("UAByAGUAcABhAHIAZQBkAFUAbgBpAHQALAA="));
                sqlValue.Append(TextCodec.DecodeBase64("QABQAHIAZQBwAGEAcgBlAGQAVQBuAGkAdAAsAA=="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABQAHIAZQBwAGEAcgBlAGQAVQBuAGkAdAA="), record.PreparedUnit);
                i++;
            }
            if (!string.IsNullOrEmpty(record.PreparedDate)) {
                sql.Append(TextCodec.DecodeBase64("UAByAGUAcABhAHIAZQBkAEQAYQB0AGUALAA="));
                sqlValue.Append(TextCodec.DecodeBase64("QABQAHIAZQBwAGEAcgBlAGQARABhAHQAZQAsAA=="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABQAHIAZQBwAGEAcgBlAGQARABhAHQAZQA="), record.PreparedDate);
                i++;
            }
            if (!string.IsNullOrEmpty(record.Author)) {
                sql.Append(TextCodec.DecodeBase64("QQB1AHQAaABvAHIALAA="));
                sqlValue.Append(TextCodec.DecodeBase64("QABBAHUAdABoAG8AcgAsAA=="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABBAHUAdABoAG8AcgA="), record.Author);
                i++;
            }
            if (!string.IsNullOrEmpty(record.Officer)) {
                sql.Append(TextCodec.DecodeBase64(""));
                sqlValue.Append(TextCodec.DecodeBase64(""));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABPAGYAZgBpAGMAZQByAA=="), record.Officer);
                i++;
            }
            if (!string.IsNullOrEmpty(record.Editor)) {
                sql.Append(TextCodec.DecodeBase64(""));
                sqlValue.Append(TextCodec.DecodeBase64("QABFAGQAaQB0AG8AcgAsAA=="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABFAGQAaQB0AG8AcgA="), record.Editor);
                i++;
            }
            if (!string.IsNullOrEmpty(record.KeyWord)) {
                sql.Append(TextCodec.DecodeBase64(""));
                sqlValue.Append(TextCodec.DecodeBase64("QABLAGUAeQBXAG8AcgBkACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABLAGUAeQBXAG8AcgBkAA=="), record.KeyWord);
                i++;
            }
            if (!string.IsNullOrEmpty(record.PageCount)) {
                sql.Append(TextCodec.DecodeBase64("UABhAGcAZQBDAG8AdQBuAHQALAA="));
                sqlValue.Append(TextCodec.DecodeBase64("QABQAGEAZwBlAEMAbwB1AG4AdAAsAA=="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABQAGEAZwBlAEMAbwB1AG4AdAA="), record.PageCount);
                i++;
            }
            if (!string.IsNullOrEmpty(record.WordCount)) {
                sql.Append(TextCodec.DecodeBase64("VwBvAHIAZABDAG8AdQBuAHQALAA="));
                sqlValue.Append(TextCodec.DecodeBase64("QABXAG8AcgBkAEMAbwB1AG4AdAAsAA=="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABXAG8AcgBkAEMAbwB1AG4AdAA="), record.WordCount);
                i++;
            }
            if (!string.IsNullOrEmpty(record.Content)) {
                sql.Append(TextCodec.DecodeBase64(""));
                sqlValue.Append(TextCodec.DecodeBase64("QABDAG8AbgB0AGUAbgB0ACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AbgB0AGUAbgB0AA=="), record.Content);
                i++;
            }
            if (!string.IsNullOrEmpty(record.Memo)) {
                sql.Append(TextCodec.DecodeBase64("TQBlAG0AbwAsAA=="));
                sqlValue.Append(TextCodec.DecodeBase64(""));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAGUAbQBvAA=="), record.Memo);
                i++;
            }
            if (!string.IsNullOrEmpty(record.SortNum)) {
                sql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQAsAA=="));
                sqlValue.Append(TextCodec.DecodeBase64(""));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), record.SortNum);
                i++;
            }
            if (string.IsNullOrEmpty(record.ViewCount)) {
                record.ViewCount = TextCodec.DecodeBase64("MAA=");
            }
            sql.Append(TextCodec.DecodeBase64("VgBpAGUAdwBDAG8AdQBuAHQALAA="));
            sqlValue.Append(TextCodec.DecodeBase64("QABWAGkAZQB3AEMAbwB1AG4AdAAsAA=="));
            sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABWAGkAZQB3AEMAbwB1AG4AdAA="), record.ViewCount);
            i++;
            if (!string.IsNullOrEmpty(record.PageImage)) {
                sql.Append(TextCodec.DecodeBase64("UABhAGcAZQBJAG0AYQBnAGUALAA="));
                sqlValue.Append(TextCodec.DecodeBase64(""));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64(""), record.PageImage);
                i++;
            }
            sql.Remove(sql.Length - 1, 1);
            sqlValue.Remove(sqlValue.Length - 1, 1);
            sql.Append(TextCodec.DecodeBase64("KQA="));
            sqlValue.Append(TextCodec.DecodeBase64("KQA="));
            sqlValue.Append(TextCodec.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
            string newId = SqlHelper.ExecuteScalar(connection, CommandType.Text, sql.ToString() + sqlValue.ToString(), sp).ToString();
            if (!WebHelpers.IsNumericAtMost(newId, 0)) return newId; else return TextCodec.DecodeBase64("");
        }


        public string SaveTeachList(SqlTransaction transaction, Models2.ProfileRecord2 record) {
            System.Text.StringBuilder sql = new StringBuilder();
            System.Text.StringBuilder sqlValue = new StringBuilder();
            sql.Append(TextCodec.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            sql.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAoAA=="));
            sqlValue.Append(TextCodec.DecodeBase64(""));
            SqlParameter[] sp = new SqlParameter[18];
            int i = 0;
            if (!string.IsNullOrEmpty(record.UserId)) {
                sql.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQALAA="));
                sqlValue.Append(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAAsAA=="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), record.UserId);
                i++;
            }
            if (!string.IsNullOrEmpty(record.TeachTypeId)) {
                sql.Append(TextCodec.DecodeBase64("VABlAGEAYwBoAFQAeQBwAGUASQBEACwA"));
                sqlValue.Append(TextCodec.DecodeBase64("QABUAGUAYQBjAGgAVAB5AHAAZQBJAEQALAA="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAYQBjAGgAVAB5AHAAZQBJAEQA"), record.TeachTypeId);
                i++;
            }
            if (!string.IsNullOrEmpty(record.TeachCode)) {
                sql.Append(TextCodec.DecodeBase64("VABlAGEAYwBoAEMAbwBkAGUALAA="));
                sqlValue.Append(TextCodec.DecodeBase64(""));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64(""), record.TeachCode);
                i++;
            }
            if (!string.IsNullOrEmpty(record.TeachName)) {
                sql.Append(TextCodec.DecodeBase64("VABlAGEAYwBoAE4AYQBtAGUALAA="));
                sqlValue.Append(TextCodec.DecodeBase64(""));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64(""), record.TeachName);
                i++;
            }
            if (!string.IsNullOrEmpty(record.PreparedUnit)) {
                sql.Append(TextCodec.DecodeBase64("UAByAGUAcABhAHIAZQBkAFUAbgBpAHQALAA="));
                sqlValue.Append(TextCodec.DecodeBase64("QABQAHIAZQBwAGEAcgBlAGQAVQBuAGkAdAAsAA=="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABQAHIAZQBwAGEAcgBlAGQAVQBuAGkAdAA="), record.PreparedUnit);
                i++;
            }
            if (!string.IsNullOrEmpty(record.PreparedDate)) {
                sql.Append(TextCodec.DecodeBase64("UAByAGUAcABhAHIAZQBkAEQAYQB0AGUALAA="));
                sqlValue.Append(TextCodec.DecodeBase64("QABQAHIAZQBwAGEAcgBlAGQARABhAHQAZQAsAA=="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABQAHIAZQBwAGEAcgBlAGQARABhAHQAZQA="), record.PreparedDate);
                i++;
            }
            if (!string.IsNullOrEmpty(record.Author)) {
                sql.Append(TextCodec.DecodeBase64("QQB1AHQAaABvAHIALAA="));
                sqlValue.Append(TextCodec.DecodeBase64("QABBAHUAdABoAG8AcgAsAA=="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABBAHUAdABoAG8AcgA="), record.Author);
                i++;
            }
            if (!string.IsNullOrEmpty(record.Officer)) {
                sql.Append(TextCodec.DecodeBase64(""));
                sqlValue.Append(TextCodec.DecodeBase64(""));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABPAGYAZgBpAGMAZQByAA=="), record.Officer);
                i++;
            }
            if (!string.IsNullOrEmpty(record.Editor)) {
                sql.Append(TextCodec.DecodeBase64(""));
                sqlValue.Append(TextCodec.DecodeBase64("QABFAGQAaQB0AG8AcgAsAA=="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABFAGQAaQB0AG8AcgA="), record.Editor);
                i++;
            }
            if (!string.IsNullOrEmpty(record.KeyWord)) {
                sql.Append(TextCodec.DecodeBase64(""));
                sqlValue.Append(TextCodec.DecodeBase64("QABLAGUAeQBXAG8AcgBkACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABLAGUAeQBXAG8AcgBkAA=="), record.KeyWord);
                i++;
            }
            if (!string.IsNullOrEmpty(record.PageCount)) {
                sql.Append(TextCodec.DecodeBase64("UABhAGcAZQBDAG8AdQBuAHQALAA="));
                sqlValue.Append(TextCodec.DecodeBase64("QABQAGEAZwBlAEMAbwB1AG4AdAAsAA=="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABQAGEAZwBlAEMAbwB1AG4AdAA="), record.PageCount);
                i++;
            }
            if (!string.IsNullOrEmpty(record.WordCount)) {
                sql.Append(TextCodec.DecodeBase64("VwBvAHIAZABDAG8AdQBuAHQALAA="));
                sqlValue.Append(TextCodec.DecodeBase64("QABXAG8AcgBkAEMAbwB1AG4AdAAsAA=="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABXAG8AcgBkAEMAbwB1AG4AdAA="), record.WordCount);
                i++;
            }
            if (!string.IsNullOrEmpty(record.Content)) {
                sql.Append(TextCodec.DecodeBase64(""));
                sqlValue.Append(TextCodec.DecodeBase64("QABDAG8AbgB0AGUAbgB0ACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AbgB0AGUAbgB0AA=="), record.Content);
                i++;
            }
            if (!string.IsNullOrEmpty(record.Memo)) {
                sql.Append(TextCodec.DecodeBase64("TQBlAG0AbwAsAA=="));
                sqlValue.Append(TextCodec.DecodeBase64(""));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAGUAbQBvAA=="), record.Memo);
                i++;
            }
            if (!string.IsNullOrEmpty(record.SortNum)) {
                sql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQAsAA=="));
                sqlValue.Append(TextCodec.DecodeBase64(""));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), record.SortNum);
                i++;
            }
            if (string.IsNullOrEmpty(record.ViewCount)) {
                record.ViewCount = TextCodec.DecodeBase64("MAA=");
            }
            sql.Append(TextCodec.DecodeBase64("VgBpAGUAdwBDAG8AdQBuAHQALAA="));
            sqlValue.Append(TextCodec.DecodeBase64("QABWAGkAZQB3AEMAbwB1AG4AdAAsAA=="));
            sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABWAGkAZQB3AEMAbwB1AG4AdAA="), record.ViewCount);
            i++;
            if (!string.IsNullOrEmpty(record.PageImage)) {
                sql.Append(TextCodec.DecodeBase64("UABhAGcAZQBJAG0AYQBnAGUALAA="));
                sqlValue.Append(TextCodec.DecodeBase64(""));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64(""), record.PageImage);
                i++;
            }
            sql.Remove(sql.Length - 1, 1);
            sqlValue.Remove(sqlValue.Length - 1, 1);
            sql.Append(TextCodec.DecodeBase64("KQA="));
            sqlValue.Append(TextCodec.DecodeBase64("KQA="));
            sqlValue.Append(TextCodec.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
            string newId = SqlHelper.ExecuteScalar(transaction, CommandType.Text, sql.ToString() + sqlValue.ToString(), sp).ToString();
            if (WebHelpers.IsNumericAtMost(newId, 0)) return TextCodec.DecodeBase64(""); else return newId;
        }





        public string Update(Models2.ProfileRecord2 record) {
            SqlConnection connection = SqlHelper.CreateConnection();
            try {
                connection.Open();
                return Update(connection, record);
            } catch (Exception ex) {
                return ex.Message;
            } finally {
                connection.Close();
            }
        }
        public string Update(SqlConnection connection, Models2.ProfileRecord2 record) {
            int i = 0;
            StringBuilder sql = new StringBuilder();
            SqlParameter[] sp = new SqlParameter[19];
            sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUABfAFQAZQBhAGMAaABMAGkAcwB0ACAAcwBlAHQAIAA="));
            if (record.UserId != null) {
                sql.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), record.UserId);
                i++;
            }
            if (record.TeachTypeId != null) {
                sql.Append(TextCodec.DecodeBase64("VABlAGEAYwBoAFQAeQBwAGUASQBEAD0AQABUAGUAYQBjAGgAVAB5AHAAZQBJAEQALAA="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAYQBjAGgAVAB5AHAAZQBJAEQA"), record.TeachTypeId);
                i++;
            }
            if (record.TeachCode != null) {
                sql.Append(TextCodec.DecodeBase64("VABlAGEAYwBoAEMAbwBkAGUAPQBAAFQAZQBhAGMAaABDAG8AZABlACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64(""), record.TeachCode);
                i++;
            }
            if (record.TeachName != null) {
                sql.Append(TextCodec.DecodeBase64("VABlAGEAYwBoAE4AYQBtAGUAPQBAAFQAZQBhAGMAaABOAGEAbQBlACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64(""), record.TeachName);
                i++;
            }
            if (record.PreparedUnit != null) {
                sql.Append(TextCodec.DecodeBase64("UAByAGUAcABhAHIAZQBkAFUAbgBpAHQAPQBAAFAAcgBlAHAAYQByAGUAZABVAG4AaQB0ACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABQAHIAZQBwAGEAcgBlAGQAVQBuAGkAdAA="), record.PreparedUnit);
                i++;
            }
            if (record.PreparedDate != null) {
                sql.Append(TextCodec.DecodeBase64("UAByAGUAcABhAHIAZQBkAEQAYQB0AGUAPQBAAFAAcgBlAHAAYQByAGUAZABEAGEAdABlACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABQAHIAZQBwAGEAcgBlAGQARABhAHQAZQA="), record.PreparedDate);
                i++;
            }
            if (record.Author != null) {
                sql.Append(TextCodec.DecodeBase64("QQB1AHQAaABvAHIAPQBAAEEAdQB0AGgAbwByACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABBAHUAdABoAG8AcgA="), record.Author);
                i++;
            }
            if (record.Officer != null) {
                sql.Append(TextCodec.DecodeBase64("TwBmAGYAaQBjAGUAcgA9AEAATwBmAGYAaQBjAGUAcgAsAA=="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABPAGYAZgBpAGMAZQByAA=="), record.Officer);
                i++;
            }
            if (record.Editor != null) {
                sql.Append(TextCodec.DecodeBase64("RQBkAGkAdABvAHIAPQBAAEUAZABpAHQAbwByACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABFAGQAaQB0AG8AcgA="), record.Editor);
                i++;
            }
            if (record.KeyWord != null) {
                sql.Append(TextCodec.DecodeBase64(""));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABLAGUAeQBXAG8AcgBkAA=="), record.KeyWord);
                i++;
            }
            if (record.PageCount != null) {
                sql.Append(TextCodec.DecodeBase64("UABhAGcAZQBDAG8AdQBuAHQAPQBAAFAAYQBnAGUAQwBvAHUAbgB0ACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABQAGEAZwBlAEMAbwB1AG4AdAA="), record.PageCount);
                i++;
            }
            if (record.WordCount != null) {
                sql.Append(TextCodec.DecodeBase64("VwBvAHIAZABDAG8AdQBuAHQAPQBAAFcAbwByAGQAQwBvAHUAbgB0ACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABXAG8AcgBkAEMAbwB1AG4AdAA="), record.WordCount);
                i++;
            }
            if (record.Content != null) {
                sql.Append(TextCodec.DecodeBase64(""));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AbgB0AGUAbgB0AA=="), record.Content);
                i++;
            }
            if (record.Memo != null) {
                sql.Append(TextCodec.DecodeBase64("TQBlAG0AbwA9AEAATQBlAG0AbwAsAA=="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAGUAbQBvAA=="), record.Memo);
                i++;
            }
            if (record.SortNum != null) {
                sql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), record.SortNum);
                i++;
            }
            if (record.ViewCount != null) {
                sql.Append(TextCodec.DecodeBase64("VgBpAGUAdwBDAG8AdQBuAHQAPQBAAFYAaQBlAHcAQwBvAHUAbgB0ACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABWAGkAZQB3AEMAbwB1AG4AdAA="), record.ViewCount);
                i++;
            }
            if (record.PageImage != null) {
                sql.Append(TextCodec.DecodeBase64("UABhAGcAZQBJAG0AYQBnAGUAPQBAAFAAYQBnAGUASQBtAGEAZwBlACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64(""), record.PageImage);
                i++;
            }
            sql.Remove(sql.Length - 1, 1);
            sql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            sql.Append(TextCodec.DecodeBase64("IABUAGUAYQBjAGgATABpAHMAdABJAEQAPQBAAFQAZQBhAGMAaABMAGkAcwB0AEkARABIAGkAZABlAA=="));
            sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAYQBjAGgATABpAHMAdABJAEQASABpAGQAZQA="), record.TeachListIdHide);
            i++;
            if (SqlHelper.ExecuteNonQuery(connection, CommandType.Text, sql.ToString(), sp) == 1) return ""; else return TextCodec.DecodeBase64("");
        }


        public string Update(SqlTransaction transaction, Models2.ProfileRecord2 record) {
            int i = 0;
            System.Text.StringBuilder sql = new StringBuilder();
            SqlParameter[] sp = new SqlParameter[19];
            sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUABfAFQAZQBhAGMAaABMAGkAcwB0ACAAcwBlAHQAIAA="));
            if (record.UserId != null) {
                sql.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), record.UserId);
                i++;
            }
            if (record.TeachTypeId != null) {
                sql.Append(TextCodec.DecodeBase64("VABlAGEAYwBoAFQAeQBwAGUASQBEAD0AQABUAGUAYQBjAGgAVAB5AHAAZQBJAEQALAA="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAYQBjAGgAVAB5AHAAZQBJAEQA"), record.TeachTypeId);
                i++;
            }
            if (record.TeachCode != null) {
                sql.Append(TextCodec.DecodeBase64("VABlAGEAYwBoAEMAbwBkAGUAPQBAAFQAZQBhAGMAaABDAG8AZABlACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64(""), record.TeachCode);
                i++;
            }
            if (record.TeachName != null) {
                sql.Append(TextCodec.DecodeBase64("VABlAGEAYwBoAE4AYQBtAGUAPQBAAFQAZQBhAGMAaABOAGEAbQBlACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64(""), record.TeachName);
                i++;
            }
            if (record.PreparedUnit != null) {
                sql.Append(TextCodec.DecodeBase64("UAByAGUAcABhAHIAZQBkAFUAbgBpAHQAPQBAAFAAcgBlAHAAYQByAGUAZABVAG4AaQB0ACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABQAHIAZQBwAGEAcgBlAGQAVQBuAGkAdAA="), record.PreparedUnit);
                i++;
            }
            if (record.PreparedDate != null) {
                sql.Append(TextCodec.DecodeBase64("UAByAGUAcABhAHIAZQBkAEQAYQB0AGUAPQBAAFAAcgBlAHAAYQByAGUAZABEAGEAdABlACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABQAHIAZQBwAGEAcgBlAGQARABhAHQAZQA="), record.PreparedDate);
                i++;
            }
            if (record.Author != null) {
                sql.Append(TextCodec.DecodeBase64("QQB1AHQAaABvAHIAPQBAAEEAdQB0AGgAbwByACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABBAHUAdABoAG8AcgA="), record.Author);
                i++;
            }
            if (record.Officer != null) {
                sql.Append(TextCodec.DecodeBase64("TwBmAGYAaQBjAGUAcgA9AEAATwBmAGYAaQBjAGUAcgAsAA=="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABPAGYAZgBpAGMAZQByAA=="), record.Officer);
                i++;
            }
            if (record.Editor != null) {
                sql.Append(TextCodec.DecodeBase64("RQBkAGkAdABvAHIAPQBAAEUAZABpAHQAbwByACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABFAGQAaQB0AG8AcgA="), record.Editor);
                i++;
            }
            if (record.KeyWord != null) {
                sql.Append(TextCodec.DecodeBase64(""));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABLAGUAeQBXAG8AcgBkAA=="), record.KeyWord);
                i++;
            }
            if (record.PageCount != null) {
                sql.Append(TextCodec.DecodeBase64("UABhAGcAZQBDAG8AdQBuAHQAPQBAAFAAYQBnAGUAQwBvAHUAbgB0ACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABQAGEAZwBlAEMAbwB1AG4AdAA="), record.PageCount);
                i++;
            }
            if (record.WordCount != null) {
                sql.Append(TextCodec.DecodeBase64("VwBvAHIAZABDAG8AdQBuAHQAPQBAAFcAbwByAGQAQwBvAHUAbgB0ACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABXAG8AcgBkAEMAbwB1AG4AdAA="), record.WordCount);
                i++;
            }
            if (record.Content != null) {
                sql.Append(TextCodec.DecodeBase64(""));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AbgB0AGUAbgB0AA=="), record.Content);
                i++;
            }
            if (record.Memo != null) {
                sql.Append(TextCodec.DecodeBase64("TQBlAG0AbwA9AEAATQBlAG0AbwAsAA=="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABNAGUAbQBvAA=="), record.Memo);
                i++;
            }
            if (record.SortNum != null) {
                sql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), record.SortNum);
                i++;
            }
            if (record.ViewCount != null) {
                sql.Append(TextCodec.DecodeBase64("VgBpAGUAdwBDAG8AdQBuAHQAPQBAAFYAaQBlAHcAQwBvAHUAbgB0ACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABWAGkAZQB3AEMAbwB1AG4AdAA="), record.ViewCount);
                i++;
            }
            if (record.PageImage != null) {
                sql.Append(TextCodec.DecodeBase64("UABhAGcAZQBJAG0AYQBnAGUAPQBAAFAAYQBnAGUASQBtAGEAZwBlACwA"));
                sp[i] = new SqlParameter(TextCodec.DecodeBase64(""), record.PageImage);
                i++;
            }
            sql.Remove(sql.Length - 1, 1);
            sql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            sql.Append(TextCodec.DecodeBase64("IABUAGUAYQBjAGgATABpAHMAdABJAEQAPQBAAFQAZQBhAGMAaABMAGkAcwB0AEkARABIAGkAZABlAA=="));
            sp[i] = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAYQBjAGgATABpAHMAdABJAEQASABpAGQAZQA="), record.TeachListIdHide);
            i++;
            if (SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), sp) != 1) return TextCodec.DecodeBase64("");
            return "";
        }




        public string UpdateTeachListContent(SqlTransaction transaction, string teachListId, string teachListIdHide) {
            string sqlText = TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBQAF8AVABlAGEAYwBoAEMAbwBuAHQAZQBuAHQAIABzAGUAdAAgAFQAZQBhAGMAaABMAGkAcwB0AEkARAA9AEAAVABlAGEAYwBoAEwAaQBzAHQASQBEACAAdwBoAGUAcgBlACAAVABlAGEAYwBoAEwAaQBzAHQASQBEAD0AQABUAGUAYQBjAGgATABpAHMAdABJAEQASABpAGQAZQA=");
            SqlParameter[] sp = new SqlParameter[2];
            sp[0] = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAYQBjAGgATABpAHMAdABJAEQA"), teachListId);
            sp[1] = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAYQBjAGgATABpAHMAdABJAEQASABpAGQAZQA="), teachListIdHide);
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sqlText, sp);
            return "";
        }


        public string DeleteTeachList(string teachListId) {
            SqlConnection connection = SqlHelper.CreateConnection();
            SqlTransaction transaction = null;
            try {
                connection.Open();
                transaction = connection.BeginTransaction();
                string result = DeleteTeachList(transaction, teachListId);
                if (!string.IsNullOrEmpty(result)) {
                    transaction.Rollback();
                } else {
                    transaction.Commit();
                }
                return result;
            } catch (Exception ex) {
                if (transaction != null) transaction.Rollback();
                return ex.Message;
            } finally {
                connection.Close();
            }
        }

        public string DeleteTeachList(SqlTransaction transaction, string teachListId) {
            string usage = CheckTeachListUsage(transaction, teachListId);
            if (!string.IsNullOrEmpty(usage)) {
                return usage;
            }
            System.Text.StringBuilder sql = new StringBuilder();
            SqlParameter[] sp = new SqlParameter[1];
            sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFQAZQBhAGMAaABMAGkAcwB0AEkARAA9AEAAVABlAGEAYwBoAEwAaQBzAHQASQBEACAA"));
            sp[0] = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAYQBjAGgATABpAHMAdABJAEQA"), teachListId);
            if (sql.Length > 1) sql.Remove(0, 4);
            sql.Insert(0, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUABfAFQAZQBhAGMAaABMAGkAcwB0ACAAdwBoAGUAcgBlACAA"));
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), sp);
            return "";
        }

        public string UpdateTeachListStatus(SqlTransaction transaction, string teachListId, string state) {
            System.Text.StringBuilder sql = new StringBuilder();
            sql.Append(string.Concat(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUABfAFQAZQBhAGMAaABMAGkAcwB0ACAAcwBlAHQAIABzAHQAYQB0AGUAaQBkAD0AcwB0AGEAdABlAGkAZAArACgA"), state, TextCodec.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA==")));
            SqlParameter[] sp = new SqlParameter[1];
            int stateValue = int.Parse(state);
            if (stateValue < 0) {
                sql.Append(string.Concat(TextCodec.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"), -stateValue, TextCodec.DecodeBase64("KQA9AA=="), -stateValue));
                sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFQAZQBhAGMAaABMAGkAcwB0AEkARAA9AEAAVABlAGEAYwBoAEwAaQBzAHQASQBEAA=="));
                sp[0] = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAYQBjAGgATABpAHMAdABJAEQA"), teachListId);
            } else {
                sql.Append(string.Concat(TextCodec.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="), stateValue, TextCodec.DecodeBase64("KQA8AD4A"), stateValue));
                sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFQAZQBhAGMAaABMAGkAcwB0AEkARAA9AEAAVABlAGEAYwBoAEwAaQBzAHQASQBEAA=="));
                sp[0] = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAYQBjAGgATABpAHMAdABJAEQA"), teachListId);
            }
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), sp);
            return "";
        }


        public Models2.ProfileRecord2 GetTeachList(string teachListId) {
            string sqlText = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABUAGUAYQBjAGgATABpAHMAdABJAEQALABVAHMAZQByAEkARAAsAFQAZQBhAGMAaABUAHkAcABlAEkARAAsAFQAZQBhAGMAaABDAG8AZABlACwAVABlAGEAYwBoAE4AYQBtAGUALABQAHIAZQBwAGEAcgBlAGQAVQBuAGkAdAAsAFAAcgBlAHAAYQByAGUAZABEAGEAdABlACwAQQB1AHQAaABvAHIALABPAGYAZgBpAGMAZQByACwARQBkAGkAdABvAHIALABLAGUAeQBXAG8AcgBkACwAUABhAGcAZQBDAG8AdQBuAHQALABXAG8AcgBkAEMAbwB1AG4AdAAsAEMAbwBuAHQAZQBuAHQALABNAGUAbQBvACwAUwBvAHIAdABOAHUAbQAsAFYAaQBlAHcAQwBvAHUAbgB0ACwAUABhAGcAZQBJAG0AYQBnAGUAIABmAHIAbwBtACAAUwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAAgAHcAaABlAHIAZQAgAHQAZQBhAGMAaABMAGkAcwB0AEkARAA9AEAAVABlAGEAYwBoAEwAaQBzAHQASQBEAA==");
            SqlParameter[] sp = new SqlParameter[1];
            sp[0] = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAYQBjAGgATABpAHMAdABJAEQA"), teachListId);
            Models2.ProfileRecord2 record = new Models2.ProfileRecord2();
            SqlDataReader dr = null;
            try {
                dr = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sqlText, sp);
                if (dr.Read()) {
                    record.TeachListId = dr[TextCodec.DecodeBase64("VABlAGEAYwBoAEwAaQBzAHQASQBEAA==")].ToString();
                    record.UserId = dr[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
                    record.TeachTypeId = dr[TextCodec.DecodeBase64("VABlAGEAYwBoAFQAeQBwAGUASQBEAA==")].ToString();
                    record.TeachCode = dr[TextCodec.DecodeBase64("VABlAGEAYwBoAEMAbwBkAGUA")].ToString();
                    record.TeachName = dr[TextCodec.DecodeBase64("VABlAGEAYwBoAE4AYQBtAGUA")].ToString();
                    record.PreparedUnit = dr[TextCodec.DecodeBase64("UAByAGUAcABhAHIAZQBkAFUAbgBpAHQA")].ToString();
                    string preparedDate = dr[TextCodec.DecodeBase64("cAByAGUAcABhAHIAZQBkAEQAYQB0AGUA")].ToString();
                    if (!string.IsNullOrEmpty(preparedDate)) record.PreparedDate = DateTime.Parse(preparedDate).ToString(TextCodec.DecodeBase64("eQB5AHkAeQAtAE0ATQAtAGQAZAA="));
                    record.Author = dr[TextCodec.DecodeBase64("QQB1AHQAaABvAHIA")].ToString();
                    record.Officer = dr[TextCodec.DecodeBase64("")].ToString();
                    record.Editor = dr[TextCodec.DecodeBase64("")].ToString();
                    record.KeyWord = dr[TextCodec.DecodeBase64("")].ToString();
                    record.PageCount = dr[TextCodec.DecodeBase64("UABhAGcAZQBDAG8AdQBuAHQA")].ToString();
                    record.WordCount = dr[TextCodec.DecodeBase64("VwBvAHIAZABDAG8AdQBuAHQA")].ToString();
                    record.Content = dr[TextCodec.DecodeBase64("")].ToString();
                    record.Memo = dr[TextCodec.DecodeBase64("TQBlAG0AbwA=")].ToString();
                    record.SortNum = dr[TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA=")].ToString();
                    record.ViewCount = dr[TextCodec.DecodeBase64("VgBpAGUAdwBDAG8AdQBuAHQA")].ToString();
                    record.PageImage = dr[TextCodec.DecodeBase64("UABhAGcAZQBJAG0AYQBnAGUA")].ToString();
                }
            } finally {
                if (dr != null) dr.Close();
            }
            return record;
        }

        public Models2.ProfileRecord2 GetTeachList(SqlTransaction transaction, string teachListId) {
            string sqlText = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABUAGUAYQBjAGgATABpAHMAdABJAEQALABVAHMAZQByAEkARAAsAFQAZQBhAGMAaABUAHkAcABlAEkARAAsAFQAZQBhAGMAaABDAG8AZABlACwAVABlAGEAYwBoAE4AYQBtAGUALABQAHIAZQBwAGEAcgBlAGQAVQBuAGkAdAAsAFAAcgBlAHAAYQByAGUAZABEAGEAdABlACwAQQB1AHQAaABvAHIALABPAGYAZgBpAGMAZQByACwARQBkAGkAdABvAHIALABLAGUAeQBXAG8AcgBkACwAUABhAGcAZQBDAG8AdQBuAHQALABXAG8AcgBkAEMAbwB1AG4AdAAsAEMAbwBuAHQAZQBuAHQALABNAGUAbQBvACwAUwBvAHIAdABOAHUAbQAsAFYAaQBlAHcAQwBvAHUAbgB0ACwAUABhAGcAZQBJAG0AYQBnAGUAIABmAHIAbwBtACAAUwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAAgAHcAaABlAHIAZQAgAHQAZQBhAGMAaABMAGkAcwB0AEkARAA9AEAAVABlAGEAYwBoAEwAaQBzAHQASQBEAA==");
            SqlParameter[] sp = new SqlParameter[1];
            sp[0] = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAYQBjAGgATABpAHMAdABJAEQA"), teachListId);
            SqlDataReader dr = null;
            Models2.ProfileRecord2 record = new Models2.ProfileRecord2();
            try {
                dr = SqlHelper.ExecuteReader(transaction, CommandType.Text, sqlText, sp);
                if (dr.Read()) {
                    record.TeachListId = dr[TextCodec.DecodeBase64("VABlAGEAYwBoAEwAaQBzAHQASQBEAA==")].ToString();
                    record.UserId = dr[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
                    record.TeachTypeId = dr[TextCodec.DecodeBase64("VABlAGEAYwBoAFQAeQBwAGUASQBEAA==")].ToString();
                    record.TeachCode = dr[TextCodec.DecodeBase64("VABlAGEAYwBoAEMAbwBkAGUA")].ToString();
                    record.TeachName = dr[TextCodec.DecodeBase64("VABlAGEAYwBoAE4AYQBtAGUA")].ToString();
                    record.PreparedUnit = dr[TextCodec.DecodeBase64("UAByAGUAcABhAHIAZQBkAFUAbgBpAHQA")].ToString();
                    object preparedDate = dr[TextCodec.DecodeBase64("cAByAGUAcABhAHIAZQBkAEQAYQB0AGUA")];
                    if (!string.IsNullOrEmpty(preparedDate.ToString())) record.PreparedDate = DateTime.Parse(preparedDate.ToString()).ToString(TextCodec.DecodeBase64("eQB5AHkAeQAtAE0ATQAtAGQAZAA="));
                    record.Author = dr[TextCodec.DecodeBase64("QQB1AHQAaABvAHIA")].ToString();
                    record.Officer = dr[TextCodec.DecodeBase64("")].ToString();
                    record.Editor = dr[TextCodec.DecodeBase64("")].ToString();
                    record.KeyWord = dr[TextCodec.DecodeBase64("")].ToString();
                    record.PageCount = dr[TextCodec.DecodeBase64("UABhAGcAZQBDAG8AdQBuAHQA")].ToString();
                    record.WordCount = dr[TextCodec.DecodeBase64("VwBvAHIAZABDAG8AdQBuAHQA")].ToString();
                    record.Content = dr[TextCodec.DecodeBase64("")].ToString();
                    record.Memo = dr[TextCodec.DecodeBase64("TQBlAG0AbwA=")].ToString();
                    record.SortNum = dr[TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA=")].ToString();
                    record.ViewCount = dr[TextCodec.DecodeBase64("VgBpAGUAdwBDAG8AdQBuAHQA")].ToString();
                    record.PageImage = dr[TextCodec.DecodeBase64("UABhAGcAZQBJAG0AYQBnAGUA")].ToString();
                }
            } finally {
                if (dr != null) dr.Close();
            }
            return record;
        }


        public string CountTeachLists(string where, SqlParameter[] parameters) {
            string connectionString = SqlHelper.GetConnectionString();
            string whereText = TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where;
            string countSql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAA=");
            if (string.IsNullOrEmpty(where)) whereText = "";
            return (SqlHelper.ExecuteScalar(connectionString, CommandType.Text, countSql + whereText, parameters) ?? 0).ToString();
        }
        public string CountTeachLists(SqlTransaction transaction, string where, SqlParameter[] parameters) {
            string countSql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAA=");
            string whereText;
            if (string.IsNullOrEmpty(where)) whereText = ""; else whereText = TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where;
            return (SqlHelper.ExecuteScalar(transaction, CommandType.Text, countSql + whereText, parameters) ?? 0).ToString();
        }


        public string CountTeachLists(string where) {
            string connectionString = SqlHelper.GetConnectionString();
            string countSql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAA=");
            string whereText;
            if (string.IsNullOrEmpty(where)) whereText = ""; else whereText = TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where;
            return (SqlHelper.ExecuteScalar(connectionString, CommandType.Text, countSql + whereText) ?? 0).ToString();
        }

        public string CountTeachLists(SqlTransaction transaction, string where) {
            return (SqlHelper.ExecuteScalar(transaction, CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAA=") + (string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where)) ?? 0).ToString();
        }
        public SqlDataReader GetTeachListReader(string fields, string tables, string where, SqlParameter[] parameters) {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("") + fields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + tables + (string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where), parameters);
        }



        public SqlDataReader GetTeachListReader(string sql, SqlParameter[] parameters) {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }
        public SqlDataReader GetTeachListReader(string sql) {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }
        public object RunScalarQuery(string sql, SqlParameter[] parameters) {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }
        public object RunScalarQuery(string sql) {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }
        public DataSet GetTeachListDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, LevelState levelState) {
            string pagedSql = QueryBuilder.BuildPagedQuery(tables, fields, where, pageSize, pageIndex, orderBy, levelState);
            return GetTeachListDataSet(pagedSql, parameters);
        }
        public DataSet GetTeachListDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy) {
            string pagedSql = QueryBuilder.BuildPagedQuery(tables, fields, where, pageSize, pageIndex, orderBy);
            return GetTeachListDataSet(pagedSql, parameters);
        }


        public DataSet GetTeachListDataSet(string fields, string tables, string where, SqlParameter[] parameters) {
            string connectionString = SqlHelper.GetConnectionString();
            string[] parts = new string[5];
            parts[0] = TextCodec.DecodeBase64("");
            parts[1] = fields;
            parts[2] = TextCodec.DecodeBase64("IABmAHIAbwBtACAA");
            parts[3] = tables;
            parts[4] = string.IsNullOrEmpty(where) ? "" : string.Concat(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="), where);
            return SqlHelper.ExecuteDataSet(connectionString, CommandType.Text, string.Concat(parts), parameters);
        }
        public DataSet GetTeachListDataSet(string sql, SqlParameter[] parameters) {
            return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }
        public DataSet GetTeachListDataSet(SqlTransaction transaction, string sql, SqlParameter[] parameters) {
            return SqlHelper.ExecuteDataSet(transaction, CommandType.Text, sql, parameters);
        }
        public DataSet GetTeachListDataSetOrdered(string fields, string tables, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy) {
            string pagedSql = QueryBuilder.BuildPagedQueryText(tables, fields, where, pageSize, pageIndex, orderBy);
            return GetTeachListDataSet(pagedSql, parameters);
        }


        public string CheckTeachListUsage(SqlTransaction transaction, string teachListId) {
            string countSql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAHQAYwAgAHcAaABlAHIAZQAgAEwAZQBhAHIAbgBUAGEAcwBrAFQAeQBwAGUAPQAxACAAYQBuAGQAIABhAGIAcwAoAFQAYQBzAGsASQBEACkAPQBAAFQAZQBhAGMAaABMAGkAcwB0AEkARAA=");
            SqlParameter[] sp = new SqlParameter[1];
            sp[0] = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAYQBjAGgATABpAHMAdABJAEQA"), teachListId);
            string count = (SqlHelper.ExecuteScalar(transaction, CommandType.Text, countSql, sp) ?? 0).ToString();
            if (count != TextCodec.DecodeBase64("MAA=")) {
                return TextCodec.DecodeBase64("");
            }
            string deleteSql = TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUABfAFQAZQBhAGMAaABDAG8AbgB0AGUAbgB0ACAAdwBoAGUAcgBlACAAVABlAGEAYwBoAEwAaQBzAHQASQBEAD0AQABUAGUAYQBjAGgATABpAHMAdABJAEQA");
            sp = new SqlParameter[1];
            sp[0] = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAYQBjAGgATABpAHMAdABJAEQA"), teachListId);
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, deleteSql, sp);
            return "";
        }







        public string ValidateInsert(Models2.ProfileRecord2 record) {
            string where = TextCodec.DecodeBase64("VABlAGEAYwBoAEMAbwBkAGUAPQBAAFQAZQBhAGMAaABDAG8AZABlAA==");
            SqlParameter[] sp = new SqlParameter[1];
            SqlParameter parameter = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAYQBjAGgAQwBvAGQAZQA="), SqlDbType.VarChar, 32);
            parameter.Value = record.TeachCode;
            sp[0] = parameter;
            if (CountTeachLists(where, sp) != TextCodec.DecodeBase64("MAA="))
                return TextCodec.DecodeBase64("VgBhAGwAaQBkAGEAdABpAG8AbgAoAGMAdQBzAHQAbwBtAGUAcgApAFQAZQBhAGMAaABDAG8AZABlACAAaQBzACAAdQBzAGUAZAAsAA==");
            if (string.IsNullOrEmpty(record.SortNum)) {
                return "";
            }
            where = TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQA=");
            sp = new SqlParameter[1];
            parameter = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32);
            parameter.Value = record.SortNum;
            sp[0] = parameter;
            if (CountTeachLists(where, sp) != TextCodec.DecodeBase64("MAA="))
                return TextCodec.DecodeBase64("VgBhAGwAaQBkAGEAdABpAG8AbgAoAGMAdQBzAHQAbwBtAGUAcgApAFcAbwByAGQATgB1AG0AIABTAG8AcgB0AE4AdQBtACAAaQBzACAAdQBzAGUAZAAsAA==");
            else
                return "";
        }

        public string ValidateUpdate(Models2.ProfileRecord2 record) {
            string where = TextCodec.DecodeBase64("VABlAGEAYwBoAEMAbwBkAGUAPQBAAFQAZQBhAGMAaABDAG8AZABlACAAYQBuAGQAIABUAGUAYQBjAGgATABpAHMAdABJAEQAPAA+AEAAVABlAGEAYwBoAEwAaQBzAHQASQBEAEgAaQBkAGUA");
            SqlParameter[] sp = new SqlParameter[2];
            SqlParameter parameter = new SqlParameter(TextCodec.DecodeBase64(""), SqlDbType.VarChar, 32);
            parameter.Value = record.TeachCode;
            sp[0] = parameter;
            parameter = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAYQBjAGgATABpAHMAdABJAEQASABpAGQAZQA="), SqlDbType.BigInt, 32);
            parameter.Value = record.TeachListIdHide;
            sp[1] = parameter;
            if (CountTeachLists(where, sp) != TextCodec.DecodeBase64("MAA=")) {
                return TextCodec.DecodeBase64("VgBhAGwAaQBkAGEAdABpAG8AbgAoAGMAdQBzAHQAbwBtAGUAcgApAFQAZQBhAGMAaABDAG8AZABlACAAaQBzACAAdQBzAGUAZAAsAA==");
            }
            if (string.IsNullOrEmpty(record.SortNum)) {
                return "";
            }
            where = TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAgAGEAbgBkACAAVABlAGEAYwBoAEwAaQBzAHQASQBEADwAPgBAAFQAZQBhAGMAaABMAGkAcwB0AEkARABIAGkAZABlAA==");
            sp = new SqlParameter[2];
            parameter = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32);
            parameter.Value = record.SortNum;
            sp[0] = parameter;
            parameter = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAYQBjAGgATABpAHMAdABJAEQASABpAGQAZQA="), SqlDbType.BigInt, 32);
            parameter.Value = record.TeachListIdHide;
            sp[1] = parameter;
            if (CountTeachLists(where, sp) != TextCodec.DecodeBase64("MAA=")) {
                return TextCodec.DecodeBase64("VgBhAGwAaQBkAGEAdABpAG8AbgAoAGMAdQBzAHQAbwBtAGUAcgApAFMAbwByAHQATgB1AG0AIABpAHMAIAB1AHMAZQBkACwA");
            }
            return "";
        }
    }
}
