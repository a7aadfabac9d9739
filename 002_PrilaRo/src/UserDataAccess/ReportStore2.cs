namespace UserDataAccess {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using App.Data2;
    using Models2;

    public partial class ReportStore2 {
        public string RunScalarQuery(SqlTransaction tran) {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4AUABfAFIAZQBtAG8AdABlAFQAZQBhAGMAaABpAG4AZwAgAHIAdAA=");
            object val;
            if (tran == null) {
                string cnn = SqlHelper.GetConnectionString();
                val = SqlHelper.ExecuteScalar(cnn, CommandType.Text, sql);
            }
            else {
                val = SqlHelper.ExecuteScalar(tran, CommandType.Text, sql);
            }
            return val.ToString();
        }
        public string RunScalarDefaultQuery(SqlTransaction tran) {
            string sql = "";
            object val;
            if (tran == null) {
                string cnn = SqlHelper.GetConnectionString();
                val = SqlHelper.ExecuteScalar(cnn, CommandType.Text, sql);
            }
            else {
                val = SqlHelper.ExecuteScalar(tran, CommandType.Text, sql);
            }
            return val.ToString();
        }
        public string SaveRecord(SqlTransaction tran, SqlConnection conn, RemoteTeachingInfo ri) {
            StringBuilder sb = new StringBuilder();
            StringBuilder sbValues = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();

            sb.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcAKAA="));
            sbValues.Append(StringUtil.FromBase64Text(""));
            if (!string.IsNullOrEmpty(ri.RemoteTeachingID)) {
                sb.Append(StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAAsAA=="));
                sbValues.Append(StringUtil.FromBase64Text(""));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAA=="), ri.RemoteTeachingID));
            }
            if (!string.IsNullOrEmpty(ri.UserID)) {
                sb.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
                sbValues.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), ri.UserID));
            }
            if (!string.IsNullOrEmpty(ri.LogoUrl)) {
                sb.Append(StringUtil.FromBase64Text("TABvAGcAbwBVAHIAbAAsAA=="));
                sbValues.Append(StringUtil.FromBase64Text(""));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text(""), ri.LogoUrl));
            }
            if (!string.IsNullOrEmpty(ri.Title)) {
                sb.Append(StringUtil.FromBase64Text(""));
                sbValues.Append(StringUtil.FromBase64Text("QABUAGkAdABsAGUALAA="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text(""), ri.Title));
            }
            if (!string.IsNullOrEmpty(ri.RoomName)) {
                sb.Append(StringUtil.FromBase64Text(""));
                sbValues.Append(StringUtil.FromBase64Text("QABSAG8AbwBtAE4AYQBtAGUALAA="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABSAG8AbwBtAE4AYQBtAGUA"), ri.RoomName));
            }
            if (!string.IsNullOrEmpty(ri.ServerUrl)) {
                sb.Append(StringUtil.FromBase64Text("UwBlAHIAdgBlAHIAVQByAGwALAA="));
                sbValues.Append(StringUtil.FromBase64Text("QABTAGUAcgB2AGUAcgBVAHIAbAAsAA=="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABTAGUAcgB2AGUAcgBVAHIAbAA="), ri.ServerUrl));
            }
            if (!string.IsNullOrEmpty(ri.ServerPwd)) {
                sb.Append(StringUtil.FromBase64Text("UwBlAHIAdgBlAHIAUAB3AGQALAA="));
                sbValues.Append(StringUtil.FromBase64Text("QABTAGUAcgB2AGUAcgBQAHcAZAAsAA=="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABTAGUAcgB2AGUAcgBQAHcAZAA="), ri.ServerPwd));
            }
            if (!string.IsNullOrEmpty(ri.ParaValue)) {
                sb.Append(StringUtil.FromBase64Text("UABhAHIAYQBWAGEAbAB1AGUALAA="));
                sbValues.Append(StringUtil.FromBase64Text("QABQAGEAcgBhAFYAYQBsAHUAZQAsAA=="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcgBhAFYAYQBsAHUAZQA="), ri.ParaValue));
            }
            if (!string.IsNullOrEmpty(ri.AllowIP)) {
                sb.Append(StringUtil.FromBase64Text(""));
                sbValues.Append(StringUtil.FromBase64Text(""));
                parameters.Add(new SqlParameter("@AllowIP", ri.AllowIP));
            }
            if (!string.IsNullOrEmpty(ri.ForbidIP)) {
                sb.Append(StringUtil.FromBase64Text(""));
                sbValues.Append(StringUtil.FromBase64Text("QABGAG8AcgBiAGkAZABJAFAALAA="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABGAG8AcgBiAGkAZABJAFAA"), ri.ForbidIP));
            }
            if (!string.IsNullOrEmpty(ri.TimeLength)) {
                sb.Append(StringUtil.FromBase64Text("VABpAG0AZQBMAGUAbgBnAHQAaAAsAA=="));
                sbValues.Append(StringUtil.FromBase64Text(""));
                parameters.Add(new SqlParameter("@TimeLength", ri.TimeLength));
            }
            if (!string.IsNullOrEmpty(ri.PeriodStart)) {
                sb.Append(StringUtil.FromBase64Text(""));
                sbValues.Append(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABTAHQAYQByAHQALAA="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABTAHQAYQByAHQA"), ri.PeriodStart));
            }
            if (!string.IsNullOrEmpty(ri.PeriodEnd)) {
                sb.Append(StringUtil.FromBase64Text("UABlAHIAaQBvAGQARQBuAGQALAA="));
                sbValues.Append(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABFAG4AZAAsAA=="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABFAG4AZAA="), ri.PeriodEnd));
            }
            if (!string.IsNullOrEmpty(ri.CostNetMoney)) {
                sb.Append(StringUtil.FromBase64Text("QwBvAHMAdABOAGUAdABNAG8AbgBlAHkALAA="));
                sbValues.Append(StringUtil.FromBase64Text("QABDAG8AcwB0AE4AZQB0AE0AbwBuAGUAeQAsAA=="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABDAG8AcwB0AE4AZQB0AE0AbwBuAGUAeQA="), ri.CostNetMoney));
            }
            if (!string.IsNullOrEmpty(ri.EditTime)) {
                sb.Append(StringUtil.FromBase64Text(""));
                sbValues.Append(StringUtil.FromBase64Text("QABFAGQAaQB0AFQAaQBtAGUALAA="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABFAGQAaQB0AFQAaQBtAGUA"), ri.EditTime));
            }
            else {
                sb.Append(StringUtil.FromBase64Text(""));
                sbValues.Append(StringUtil.FromBase64Text("RwBFAFQARABBAFQARQAoACkALAA="));
            }
            if (!string.IsNullOrEmpty(ri.InTime)) {
                sb.Append(StringUtil.FromBase64Text("SQBuAFQAaQBtAGUALAA="));
                sbValues.Append(StringUtil.FromBase64Text("QABJAG4AVABpAG0AZQAsAA=="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABJAG4AVABpAG0AZQA="), ri.InTime));
            }
            else {
                sb.Append(StringUtil.FromBase64Text("SQBuAFQAaQBtAGUALAA="));
                sbValues.Append(StringUtil.FromBase64Text("RwBFAFQARABBAFQARQAoACkALAA="));
            }
            if (!string.IsNullOrEmpty(ri.CreditGet)) {
                sb.Append(StringUtil.FromBase64Text("QwByAGUAZABpAHQARwBlAHQALAA="));
                sbValues.Append(StringUtil.FromBase64Text("QABDAHIAZQBkAGkAdABHAGUAdAAsAA=="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABDAHIAZQBkAGkAdABHAGUAdAA="), ri.CreditGet));
            }
            if (!string.IsNullOrEmpty(ri.TeachUsers)) {
                sb.Append(StringUtil.FromBase64Text("VABlAGEAYwBoAFUAcwBlAHIAcwAsAA=="));
                sbValues.Append(StringUtil.FromBase64Text(""));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABUAGUAYQBjAGgAVQBzAGUAcgBzAA=="), ri.TeachUsers));
            }
            if (!string.IsNullOrEmpty(ri.TeachUserCurrent)) {
                sb.Append(StringUtil.FromBase64Text("VABlAGEAYwBoAFUAcwBlAHIAQwB1AHIAcgBlAG4AdAAsAA=="));
                sbValues.Append(StringUtil.FromBase64Text("QABUAGUAYQBjAGgAVQBzAGUAcgBDAHUAcgByAGUAbgB0ACwA"));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABUAGUAYQBjAGgAVQBzAGUAcgBDAHUAcgByAGUAbgB0AA=="), ri.TeachUserCurrent));
            }
            if (!string.IsNullOrEmpty(ri.RandomString)) {
                sb.Append(StringUtil.FromBase64Text("UgBhAG4AZABvAG0AUwB0AHIAaQBuAGcALAA="));
                sbValues.Append(StringUtil.FromBase64Text("QABSAGEAbgBkAG8AbQBTAHQAcgBpAG4AZwAsAA=="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABSAGEAbgBkAG8AbQBTAHQAcgBpAG4AZwA="), ri.RandomString));
            }

            sb.Remove(sb.Length - 1, 1);
            sbValues.Remove(sbValues.Length - 1, 1);
            sb.Append(StringUtil.FromBase64Text("KQA="));
            sbValues.Append(StringUtil.FromBase64Text("KQA="));
            sbValues.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

            string id;
            if (tran != null) {
                id = SqlHelper.ExecuteScalar(
                    tran,
                    CommandType.Text,
                    sb.ToString() + sbValues.ToString(),
                    parameters.ToArray()).ToString();
            }
            else if (conn != null) {
                id = SqlHelper.ExecuteScalar(
                    conn,
                    CommandType.Text,
                    sb.ToString() + sbValues.ToString(),
                    parameters.ToArray()).ToString();
            }
            else {
                string cnn = SqlHelper.GetConnectionString();
                id = SqlHelper.ExecuteScalar(
                    cnn,
                    CommandType.Text,
                    sb.ToString() + sbValues.ToString(),
                    parameters.ToArray()).ToString();
            }

            if (!PasswordHasher.IsNumberAtMost(id, 0)) {
                return id;
            }
            return StringUtil.FromBase64Text("");
        }
        public string UpdateRecord(SqlTransaction tran, SqlConnection conn, RemoteTeachingInfo ri) {
            StringBuilder sb = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();

            sb.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUABfAFIAZQBtAG8AdABlAFQAZQBhAGMAaABpAG4AZwAgAHMAZQB0ACAA"));
            if (ri.UserID != null) {
                sb.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), ri.UserID));
            }
            if (ri.LogoUrl != null) {
                sb.Append(StringUtil.FromBase64Text("TABvAGcAbwBVAHIAbAA9AEAATABvAGcAbwBVAHIAbAAsAA=="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text(""), ri.LogoUrl));
            }
            if (ri.Title != null) {
                sb.Append(StringUtil.FromBase64Text("VABpAHQAbABlAD0AQABUAGkAdABsAGUALAA="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text(""), ri.Title));
            }
            if (ri.RoomName != null) {
                sb.Append(StringUtil.FromBase64Text("UgBvAG8AbQBOAGEAbQBlAD0AQABSAG8AbwBtAE4AYQBtAGUALAA="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABSAG8AbwBtAE4AYQBtAGUA"), ri.RoomName));
            }
            if (ri.ServerUrl != null) {
                sb.Append(StringUtil.FromBase64Text("UwBlAHIAdgBlAHIAVQByAGwAPQBAAFMAZQByAHYAZQByAFUAcgBsACwA"));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABTAGUAcgB2AGUAcgBVAHIAbAA="), ri.ServerUrl));
            }
            if (ri.ServerPwd != null) {
                sb.Append(StringUtil.FromBase64Text("UwBlAHIAdgBlAHIAUAB3AGQAPQBAAFMAZQByAHYAZQByAFAAdwBkACwA"));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABTAGUAcgB2AGUAcgBQAHcAZAA="), ri.ServerPwd));
            }
            if (ri.ParaValue != null) {
                sb.Append(StringUtil.FromBase64Text("UABhAHIAYQBWAGEAbAB1AGUAPQBAAFAAYQByAGEAVgBhAGwAdQBlACwA"));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcgBhAFYAYQBsAHUAZQA="), ri.ParaValue));
            }
            if (ri.AllowIP != null) {
                sb.Append(StringUtil.FromBase64Text(""));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text(""), ri.AllowIP));
            }
            if (ri.ForbidIP != null) {
                sb.Append(StringUtil.FromBase64Text("RgBvAHIAYgBpAGQASQBQAD0AQABGAG8AcgBiAGkAZABJAFAALAA="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABGAG8AcgBiAGkAZABJAFAA"), ri.ForbidIP));
            }
            if (ri.TimeLength != null) {
                sb.Append(StringUtil.FromBase64Text("VABpAG0AZQBMAGUAbgBnAHQAaAA9AEAAVABpAG0AZQBMAGUAbgBnAHQAaAAsAA=="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text(""), ri.TimeLength));
            }
            if (ri.PeriodStart != null) {
                sb.Append(StringUtil.FromBase64Text("UABlAHIAaQBvAGQAUwB0AGEAcgB0AD0AQABQAGUAcgBpAG8AZABTAHQAYQByAHQALAA="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABTAHQAYQByAHQA"), ri.PeriodStart));
            }
            if (ri.PeriodEnd != null) {
                sb.Append(StringUtil.FromBase64Text("UABlAHIAaQBvAGQARQBuAGQAPQBAAFAAZQByAGkAbwBkAEUAbgBkACwA"));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABFAG4AZAA="), ri.PeriodEnd));
            }
            if (ri.CostNetMoney != null) {
                sb.Append(StringUtil.FromBase64Text("QwBvAHMAdABOAGUAdABNAG8AbgBlAHkAPQBAAEMAbwBzAHQATgBlAHQATQBvAG4AZQB5ACwA"));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABDAG8AcwB0AE4AZQB0AE0AbwBuAGUAeQA="), ri.CostNetMoney));
            }
            if (ri.EditTime != null) {
                sb.Append(StringUtil.FromBase64Text("RQBkAGkAdABUAGkAbQBlAD0AQABFAGQAaQB0AFQAaQBtAGUALAA="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABFAGQAaQB0AFQAaQBtAGUA"), ri.EditTime));
            }
            if (ri.CreditGet != null) {
                sb.Append(StringUtil.FromBase64Text("QwByAGUAZABpAHQARwBlAHQAPQBAAEMAcgBlAGQAaQB0AEcAZQB0ACwA"));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABDAHIAZQBkAGkAdABHAGUAdAA="), ri.CreditGet));
            }
            if (ri.TeachUsers != null) {
                sb.Append(StringUtil.FromBase64Text("VABlAGEAYwBoAFUAcwBlAHIAcwA9AEAAVABlAGEAYwBoAFUAcwBlAHIAcwAsAA=="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABUAGUAYQBjAGgAVQBzAGUAcgBzAA=="), ri.TeachUsers));
            }
            if (ri.TeachUserCurrent != null) {
                sb.Append(StringUtil.FromBase64Text("VABlAGEAYwBoAFUAcwBlAHIAQwB1AHIAcgBlAG4AdAA9AEAAVABlAGEAYwBoAFUAcwBlAHIAQwB1AHIAcgBlAG4AdAAsAA=="));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABUAGUAYQBjAGgAVQBzAGUAcgBDAHUAcgByAGUAbgB0AA=="), ri.TeachUserCurrent));
            }
            if (ri.RandomString != null) {
                sb.Append(StringUtil.FromBase64Text(""));
                parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABSAGEAbgBkAG8AbQBTAHQAcgBpAG4AZwA="), ri.RandomString));
            }

            sb.Remove(sb.Length - 1, 1);
            sb.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            sb.Append(StringUtil.FromBase64Text("IABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAD0AQABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAEgAaQBkAGUA"));
            parameters.Add(new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAEgAaQBkAGUA"), ri.RemoteTeachingIDHide));

            int count;
            if (tran != null) {
                count = SqlHelper.ExecuteNonQuery(
                    tran,
                    CommandType.Text,
                    sb.ToString(),
                    parameters.ToArray());
            }
            else if (conn != null) {
                count = SqlHelper.ExecuteNonQuery(
                    conn,
                    CommandType.Text,
                    sb.ToString(),
                    parameters.ToArray());
            }
            else {
                string cnn = SqlHelper.GetConnectionString();
                count = SqlHelper.ExecuteNonQuery(
                    cnn,
                    CommandType.Text,
                    sb.ToString(),
                    parameters.ToArray());
            }

            if (count != 1) {
                return StringUtil.FromBase64Text("");
            }
            return "";
        }
        public string UpdateRecordIdentifier(SqlTransaction tran, string remoteTeachingId, string remoteTeachingIdHide) {
            if (tran == null) {
                throw new ArgumentNullException("");
            }
            SqlParameter[] cmdParams = { new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAA=="), remoteTeachingId), new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAEgAaQBkAGUA"), remoteTeachingIdHide) };
            SqlHelper.ExecuteNonQuery(tran, CommandType.Text, StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBQAF8AUgBlAG0AbwB0AGUAVABlAGEAYwBoAEkAbgBmAG8AIABzAGUAdAAgAFIAZQBtAG8AdABlAFQAZQBhAGMAaABpAG4AZwBJAEQAPQBAAFIAZQBtAG8AdABlAFQAZQBhAGMAaABpAG4AZwBJAEQAIAB3AGgAZQByAGUAIABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAD0AQABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAEgAaQBkAGUA")
            , cmdParams);
            SqlParameter[] cmdParams1 = { new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAA=="), remoteTeachingId), new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAEgAaQBkAGUA"), remoteTeachingIdHide) };
            SqlHelper.ExecuteNonQuery(tran, CommandType.Text,
            StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBQAF8AUgBlAG0AbwB0AGUAVABlAGEAYwBoAFUAcwBlAHIAIABzAGUAdAAgAFIAZQBtAG8AdABlAFQAZQBhAGMAaABpAG4AZwBJAEQAPQBAAFIAZQBtAG8AdABlAFQAZQBhAGMAaABpAG4AZwBJAEQAIAB3AGgAZQByAGUAIABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAD0AQABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAEgAaQBkAGUA")
            , cmdParams1);
            return "";
        }
        public string RunInNewTransaction(string remoteTeachingId) {
            SqlConnection cnn = SqlHelper.GetConnection();
            SqlTransaction batchTran = null;
            try {
                cnn.Open();
                batchTran = cnn.BeginTransaction();
                string rtn = RunInTransaction(batchTran, remoteTeachingId);
                if (string.IsNullOrEmpty(rtn)) {
                    batchTran.Commit();
                }
                else {
                    batchTran.Rollback();
                }
                return rtn;
            } catch (Exception ex) {
                if (batchTran != null) {
                    batchTran.Rollback();
                }
                return ex.Message;
            } finally {
                cnn.Close();
            }
        }
        public string RunInTransaction(SqlTransaction tran, string remoteTeachingId) {
            if (tran == null) {
                throw new ArgumentNullException(StringUtil.FromBase64Text(""));
            }
            string rtn = CheckRecordUsage(tran, remoteTeachingId);
            if (!string.IsNullOrEmpty(rtn)) {
                return rtn;
            }
            StringBuilder sb = new StringBuilder();
            SqlParameter[] cmdParams = new SqlParameter[1];
            sb.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAFIAZQBtAG8AdABlAFQAZQBhAGMAaABpAG4AZwBJAEQAPQBAAFIAZQBtAG8AdABlAFQAZQBhAGMAaABpAG4AZwBJAEQAIAA="));
            cmdParams[0] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAA=="), remoteTeachingId);
            if (sb.Length > 1) {
                sb.Remove(0, 4);
            }
            sb.Insert(0, StringUtil.FromBase64Text(""));
            int i = SqlHelper.ExecuteNonQuery(tran, CommandType.Text, sb.ToString(), cmdParams);
            return "";
        }
        public string ExecuteNestedTransaction(string remoteTeachingId, string statusId) {
            using (SqlConnection cnn = SqlHelper.GetConnection()) {
                cnn.Open();
                SqlTransaction batchTran = cnn.BeginTransaction();
                try {
                    string rtn = ExecuteNestedTransaction(batchTran, remoteTeachingId, statusId, remoteTeachingId);
                    if (string.IsNullOrEmpty(rtn)) {
                        batchTran.Commit();
                    }
                    else {
                        batchTran.Rollback();
                    }
                    return rtn;
                } catch (Exception ex) {
                    batchTran.Rollback();
                    return "更新作弊Log栏位失败:" + ex.Message;
                } finally {
                    cnn.Close();
                }
            }
        }
        public string DeleteRecordById(SqlTransaction tran, string remoteTeachingId) {
            SqlParameter[] cmdParams = { new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAA=="), remoteTeachingId) };
            int i = SqlHelper.ExecuteNonQuery(tran, CommandType.Text, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4AUABfAFIAZQBtAG8AdABlAFQAZQBhAGMAaABJAG4AZgBvACAAdwBoAGUAcgBlACAAUgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA9AA==") + StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAA=="), cmdParams);
            return "";
        }
        public string SaveRecordBatch(SqlTransaction tran, string remoteTeachingId, QueryRequest14[] items, string previousId) {
            string rtn = DeleteRecordById(tran, previousId);
            if (!string.IsNullOrEmpty(rtn)) {
                return rtn;
            }
            SqlAccessor accessor = new SqlAccessor();
            for (int i = 0; i < items.Length; i++) {
                items[i].RemoteTeachingID = remoteTeachingId;
                accessor.SaveInfo(tran, null, items[i]);
            }
            return "";
        }
        public string DeleteRecordLinks(SqlTransaction tran, string remoteTeachingId) {
            SqlParameter[] cmdParams = { new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAA=="), remoteTeachingId) };
            int i = SqlHelper.ExecuteNonQuery(tran, CommandType.Text, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4AUABfAFIAZQBtAG8AdABlAFQAZQBhAGMAaABVAHMAZQByACAAdwBoAGUAcgBlACAAUgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA9AA==") + StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAA=="), cmdParams);
            return "";
        }
        public string UpdateRecordState(SqlTransaction tran, string remoteTeachingId, string state) {
            StringBuilder sb = new StringBuilder();
            int stateValue = int.Parse(state);
            sb.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUABfAFIAZQBtAG8AdABlAFQAZQBhAGMAaABpAG4AZwAgAHMAZQB0ACAAcwB0AGEAdABlAGkAZAA9AHMAdABhAHQAZQBpAGQAKwAoAA==") + stateValue + StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA=="));
            SqlParameter[] cmdParams = new SqlParameter[1];
            if (stateValue >= 0) {
                sb.Append(StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==") + stateValue + StringUtil.FromBase64Text("KQA8AD4A") + stateValue);
            }
            else {
                sb.Append(StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA") + (-stateValue) + StringUtil.FromBase64Text("KQA9AA==") + (-stateValue));
            }
            sb.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAFIAZQBtAG8AdABlAFQAZQBhAGMAaABpAG4AZwBJAEQAPQBAAFIAZQBtAG8AdABlAFQAZQBhAGMAaABpAG4AZwBJAEQA"));
            cmdParams[0] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAA=="), remoteTeachingId);

            int count;
            if (tran == null) {
                string cnn = SqlHelper.GetConnectionString();
                count = SqlHelper.ExecuteNonQuery(cnn, CommandType.Text, sb.ToString(), cmdParams);
            }
            else {
                count = SqlHelper.ExecuteNonQuery(tran, CommandType.Text, sb.ToString(), cmdParams);
            }
            return "";
        }
        public Models.RemoteTeachingInfo LoadRecord(SqlTransaction tran, string remoteTeachingId) {
            string cmd = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEACwAVQBzAGUAcgBJAEQALABMAG8AZwBvAFUAcgBsACwAVABpAHQAbABlACwAUgBvAG8AbQBOAGEAbQBlACwAUwBlAHIAdgBlAHIAVQByAGwALABTAGUAcgB2AGUAcgBQAHcAZAAsAFAAYQByAGEAVgBhAGwAdQBlACwAQQBsAGwAbwB3AEkAUAAsAEYAbwByAGIAaQBkAEkAUAAsAFQAaQBtAGUATABlAG4AZwB0AGgALABQAGUAcgBpAG8AZABTAHQAYQByAHQALABQAGUAcgBpAG8AZABFAG4AZAAsAEMAbwBzAHQATgBlAHQATQBvAG4AZQB5ACwARQBkAGkAdABUAGkAbQBlACwASQBuAFQAaQBtAGUALABDAHIAZQBkAGkAdABHAGUAdAAsAFQAZQBhAGMAaABVAHMAZQByAHMALABUAGUAYQBjAGgAVQBzAGUAcgBDAHUAcgByAGUAbgB0ACwAUgBhAG4AZABvAG0AUwB0AHIAaQBuAGcAIABmAHIAbwBtACAAUwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcAIAByAHQAIAB3AGgAZQByAGUAIAByAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAD0AQABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAA==");
            SqlParameter[] cmdParams = new SqlParameter[1];
            cmdParams[0] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAA=="), remoteTeachingId);
            SqlDataReader dr = null;
            Models.RemoteTeachingInfo ri = new Models.RemoteTeachingInfo();
            try {
                if (tran == null) {
                    dr = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, cmd, cmdParams);
                }
                else
                    dr = SqlHelper.ExecuteReader(tran, CommandType.Text, cmd, cmdParams);
                if (dr.Read()) {
                    ri.RemoteTeachingID = dr[StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA=")].ToString();
                    ri.UserID = dr[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                    ri.LogoUrl = dr[StringUtil.FromBase64Text("TABvAGcAbwBVAHIAbAA=")].ToString();
                    ri.Title = dr["Title"].ToString();
                    ri.RoomName = dr[StringUtil.FromBase64Text("UgBvAG8AbQBOAGEAbQBlAA==")].ToString();
                    ri.ServerUrl = dr["ServerUrl"].ToString();
                    ri.ServerPwd = dr[StringUtil.FromBase64Text("UwBlAHIAdgBlAHIAUAB3AGQA")].ToString();
                    ri.ParaValue = dr[StringUtil.FromBase64Text("UABhAHIAYQBWAGEAbAB1AGUA")].ToString();
                    ri.AllowIP = dr["AllowIP"].ToString();
                    ri.ForbidIP = dr[StringUtil.FromBase64Text("RgBvAHIAYgBpAGQASQBQAA==")].ToString();
                    ri.TimeLength = dr[StringUtil.FromBase64Text("VABpAG0AZQBMAGUAbgBnAHQAaAA=")].ToString();
                    string periodStart = dr[StringUtil.FromBase64Text("cABlAHIAaQBvAGQAUwB0AGEAcgB0AA==")].ToString();
                    if (string.IsNullOrEmpty(periodStart) == false) {
                        DateTime dts = DateTime.Parse(periodStart);
                        ri.PeriodStart = dts.ToString(StringUtil.FromBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
                    }
                    string periodEnd = dr[StringUtil.FromBase64Text("cABlAHIAaQBvAGQARQBuAGQA")].ToString();
                    if (string.IsNullOrEmpty(periodEnd) == false) {
                        DateTime dts = DateTime.Parse(periodEnd);
                        ri.PeriodEnd = dts.ToString(StringUtil.FromBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
                    }
                    ri.CostNetMoney = dr[StringUtil.FromBase64Text("")].ToString();
                    string editTime = dr["EditTime"].ToString();
                    if (string.IsNullOrEmpty(editTime) == false) {
                        DateTime dts = DateTime.Parse(editTime);
                        ri.EditTime = dts.ToString("");
                    }
                    string inTime = dr["InTime"].ToString();
                    if (string.IsNullOrEmpty(inTime) == false) {
                        DateTime dts = DateTime.Parse(inTime);
                        ri.InTime = dts.ToString("");
                    }
                    ri.CreditGet = dr["CreditGet"].ToString();
                    ri.TeachUsers = dr[StringUtil.FromBase64Text("VABlAGEAYwBoAFUAcwBlAHIAcwA=")].ToString();
                    ri.TeachUserCurrent = dr[StringUtil.FromBase64Text("VABlAGEAYwBoAFUAcwBlAHIAQwB1AHIAcgBlAG4AdAA=")].ToString();
                    ri.RandomString = dr["RandomString"].ToString();
                }
            } finally {
                if (dr != null) dr.Close();
            }
            return ri;
        }
        public string CountRecordsWithParameters(SqlTransaction tran, string sWhere, SqlParameter[] cmdParams) {
            if (tran != null) return (SqlHelper.ExecuteScalar(tran, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcAIAByAHQA") + (string.IsNullOrEmpty(sWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + sWhere), cmdParams) ?? 0).ToString(); else return (SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcAIAByAHQA") + (string.IsNullOrEmpty(sWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + sWhere), cmdParams) ?? 0).ToString();
        }
        public string CountRecords(SqlTransaction tran, string sWhere) {
            if (tran != null) return (SqlHelper.ExecuteScalar(tran, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcAIAByAHQA") + (string.IsNullOrEmpty(sWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + sWhere)) ?? 0).ToString(); else return (SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcAIAByAHQA") + (string.IsNullOrEmpty(sWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + sWhere)) ?? 0).ToString();
        }
        public SqlDataReader OpenFilteredReader(SqlTransaction tran, string fields, string table, string sWhere, SqlParameter[] cmdParams) {
            string sql = StringUtil.FromBase64Text("") + fields + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + table + (string.IsNullOrEmpty(sWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + sWhere);
            if (tran == null) {
                return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, cmdParams);
            }
            return SqlHelper.ExecuteReader(tran, CommandType.Text, sql, cmdParams);
        }
        public SqlDataReader OpenReaderWithParameters(SqlTransaction tran, string sql, SqlParameter[] cmdParams) {
            if (tran == null) {
                return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, cmdParams);
            }
            return SqlHelper.ExecuteReader(tran, CommandType.Text, sql, cmdParams);
        }
        public SqlDataReader OpenReaderForQuery(SqlTransaction tran, string sql) {
            if (tran == null) {
                return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql);
            }
            return SqlHelper.ExecuteReader(tran, CommandType.Text, sql);
        }
        public object ExecuteScalarQuery(SqlTransaction tran, string sql, SqlParameter[] cmdParams) {
            if (tran != null) return SqlHelper.ExecuteScalar(tran, CommandType.Text, sql, cmdParams); else return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql, cmdParams);
        }
        public object ExecuteScalarSimple(SqlTransaction tran, string sql) {
            if (tran != null) return SqlHelper.ExecuteScalar(tran, CommandType.Text, sql); else return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }
        public DataSet FillPagedDataSet(SqlTransaction tran, string fields, string table, string sWhere, SqlParameter[] cmdParams, int pageIndex, int pageSize, string orderBy, Level level) {
            string sql = QueryScripts.BuildSortedPagedQuery(table, fields, sWhere, pageIndex, pageSize, orderBy, level);
            return FillDataSet(tran, sql, cmdParams);
        }
        public DataSet FillPagedDataSetByQuery(SqlTransaction tran, string fields, string table, string sWhere, SqlParameter[] cmdParams, int pageIndex, int pageSize, string orderBy) {
            string sql = QueryScripts.BuildPagedQuery(table, fields, sWhere, pageIndex, pageSize, orderBy);
            return FillDataSet(tran, sql, cmdParams);
        }
        public DataSet FillDataSet(SqlTransaction tran, string fields, string table, string sWhere, SqlParameter[] cmdParams) {
            string sql = StringUtil.FromBase64Text("") + fields + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + table + (string.IsNullOrEmpty(sWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + sWhere);
            if (tran == null) {
                return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, sql, cmdParams);
            }
            return SqlHelper.ExecuteDataset(tran, CommandType.Text, sql, cmdParams);
        }
        public DataSet FillDataSet(SqlTransaction tran, string sql, SqlParameter[] cmdParams) {
            if (tran == null) {
                return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, sql, cmdParams);
            }
            return SqlHelper.ExecuteDataset(tran, CommandType.Text, sql, cmdParams);
        }
        public DataSet FillDataSetWithOrder(SqlTransaction tran, string fields, string table, string sWhere, SqlParameter[] cmdParams, string orderBy) {
            string sql = StringUtil.FromBase64Text("") + fields + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + table
                + (string.IsNullOrEmpty(sWhere) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + sWhere)
                + (string.IsNullOrEmpty(orderBy) ? "" : StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderBy);
            if (tran == null) {
                return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, sql, cmdParams);
            }
            return SqlHelper.ExecuteDataset(tran, CommandType.Text, sql, cmdParams);
        }
        public DataSet FillDataSetWithFilter(SqlTransaction tran, string sql, SqlParameter[] cmdParams, string orderBy) {
            string order = string.IsNullOrEmpty(orderBy) ? "" : StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderBy;
            if (tran == null) {
                return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, sql + order, cmdParams);
            }
            return SqlHelper.ExecuteDataset(tran, CommandType.Text, sql + order, cmdParams);
        }
        public DataSet FillPagedDataSetByCommand(SqlTransaction tran, string fields, string table, string sWhere, SqlParameter[] cmdParams, int pageIndex, int pageSize, string orderBy) {
            string sql = QueryScripts.BuildSearchQuery(table, fields, sWhere, pageIndex, pageSize, orderBy);
            return FillDataSet(tran, sql, cmdParams);
        }
        public string GetUserIdList(string remoteTeachingId) {
            string cmd = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABVAHMAZQByAEkARAAgAGYAcgBvAG0AIABTAE4AUABfAFIAZQBtAG8AdABlAFQAZQBhAGMAaABVAHMAZQByACAAcwBnACAAdwBoAGUAcgBlACAAUgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA9AEAAUgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA=");
            SqlParameter[] cmdParams = new SqlParameter[1];
            cmdParams[0] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAA=="), remoteTeachingId);
            SqlDataReader dr = null;
            try {
                dr = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, cmd, cmdParams);
                StringBuilder sb = new StringBuilder();
                int count = 0;
                while (dr.Read()) {
                    if (count == 0) {
                        sb.Append(dr[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString());
                        count = 1;
                    }
                    else {
                        sb.Append(StringUtil.FromBase64Text("LAA=") + dr[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString());
                    }
                }
                return sb.ToString();
            } finally {
                if (dr != null) dr.Close();
            }
        }
        public string CheckRecordUsage(SqlTransaction tran, string remoteTeachingId) {
            SqlParameter[] cmdParams = new SqlParameter[1];
            cmdParams[0] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAA=="), remoteTeachingId);
            object val = SqlHelper.ExecuteScalar(tran, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgASQBuAGYAbwAgAHIAdABpACAAdwBoAGUAcgBlACAAUgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA9AEAAUgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA="), cmdParams);
            if (val.ToString() != StringUtil.FromBase64Text("MAA=")) {
                return StringUtil.FromBase64Text("");
            }
            cmdParams = new SqlParameter[1];
            cmdParams[0] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAA=="), remoteTeachingId);
            val = SqlHelper.ExecuteScalar(tran, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAVQBzAGUAcgAgAHIAdAB1ACAAdwBoAGUAcgBlACAAUgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA9AEAAUgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA="), cmdParams);
            if (val.ToString() != StringUtil.FromBase64Text("MAA=")) {
                return StringUtil.FromBase64Text("w35gTi0A3I8LelllZlsodTdiWFsoVxVfKHUM/w1O/YAgUmSW5YtwZW5j");
            }
            return "";
        }
        public string ValidateRecord(SqlTransaction tran, RemoteTeachingInfo ri) {
            return "";
        }
        public string ValidateRecordUpdate(SqlTransaction tran, RemoteTeachingInfo ri) {
            return "";
        }
            /// <summary>
        /// Replaces the users of remote teaching previousId by the comma separated userIds, given to
        /// remoteTeachingId, in the caller's transaction (the steps of the other user lists).
        /// </summary>
        public string ExecuteNestedTransaction(SqlTransaction tran, string remoteTeachingId, string userIds, string previousId) {
            string rtn = DeleteRecordLinks(tran, previousId);
            if (!string.IsNullOrEmpty(rtn)) {
                return rtn;
            }
            if (string.IsNullOrEmpty(userIds)) {
                return "";
            }
            foreach (string userId in userIds.Split(',')) {
                if (userId.Length == 0) continue;
                SqlParameter[] cmdParams = { new SqlParameter("@RemoteTeachingID", remoteTeachingId), new SqlParameter("@UserID", userId) };
                SqlHelper.ExecuteNonQuery(tran, CommandType.Text, "insert into SNP_RemoteTeachUser(RemoteTeachingID, UserID) values(@RemoteTeachingID, @UserID)", cmdParams);
            }
            return "";
        }

        #region The names the ExamMarking classes call these members by
        public string GetStoredValue(SqlTransaction tran) { return RunScalarDefaultQuery(tran); }
        public string ValidateInsert(SqlTransaction tran, RemoteTeachingInfo ri) { return ValidateRecord(tran, ri); }
        public string ValidateUpdate(SqlTransaction tran, RemoteTeachingInfo ri) { return ValidateRecordUpdate(tran, ri); }
        public string Insert(SqlTransaction tran, SqlParameter[] cmdParams, RemoteTeachingInfo ri) { return SaveRecord(tran, null, ri); }
        public string Update(SqlTransaction tran, SqlParameter[] cmdParams, RemoteTeachingInfo ri) { return UpdateRecord(tran, null, ri); }
        public string ReplaceUsers(SqlTransaction tran, string remoteTeachingId, string userIds, string previousId) { return ExecuteNestedTransaction(tran, remoteTeachingId, userIds, previousId); }
        public string ReplaceUsers(string remoteTeachingId, string userIds) { return ExecuteNestedTransaction(remoteTeachingId, userIds); }
        public string InsertItems(SqlTransaction tran, string remoteTeachingId, QueryRequest14[] items, string previousId) { return SaveRecordBatch(tran, remoteTeachingId, items, previousId); }
        public string ChangeId(SqlTransaction tran, string remoteTeachingId, string remoteTeachingIdHide) { return UpdateRecordIdentifier(tran, remoteTeachingId, remoteTeachingIdHide); }
        public string Delete(string remoteTeachingId) { return RunInNewTransaction(remoteTeachingId); }
        public Models.RemoteTeachingInfo Load(SqlTransaction tran, string remoteTeachingId) { return LoadRecord(tran, remoteTeachingId); }
        public string Count(SqlTransaction tran, string sWhere, SqlParameter[] cmdParams) { return CountRecordsWithParameters(tran, sWhere, cmdParams); }
        public DataSet Query(SqlTransaction tran, string fields, string table, string sWhere, SqlParameter[] cmdParams, int pageIndex, int pageSize, string orderBy, Level level) { return FillPagedDataSet(tran, fields, table, sWhere, cmdParams, pageIndex, pageSize, orderBy, level); }
        public DataSet Query(SqlTransaction tran, string fields, string table, string sWhere, SqlParameter[] cmdParams) { return FillDataSet(tran, fields, table, sWhere, cmdParams); }
        public DataSet Query(SqlTransaction tran, string fields, string table, string sWhere, SqlParameter[] cmdParams, string orderBy) { return FillDataSetWithOrder(tran, fields, table, sWhere, cmdParams, orderBy); }
        public DataSet Query(SqlTransaction tran, string sql, SqlParameter[] cmdParams) { return FillDataSet(tran, sql, cmdParams); }
        public DataSet QueryPageSorted(SqlTransaction tran, string fields, string table, string sWhere, SqlParameter[] cmdParams, int pageIndex, int pageSize, string orderBy) { return FillPagedDataSetByCommand(tran, fields, table, sWhere, cmdParams, pageIndex, pageSize, orderBy); }
        public string GetUserIds(string remoteTeachingId) { return GetUserIdList(remoteTeachingId); }
        #endregion
    }
}
