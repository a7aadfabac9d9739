namespace UserDataAccess {
    public class SqlHelper : App.Data2.SqlHelper {
        public SqlHelper() {
        }
        static SqlHelper() {
        }
        public string GetNextSortNum() {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ARABfAFMAdABhAHQAZQAgAHMAdAA=");
            return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql).ToString();
        }
        public string GetNextStateId() {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwB0AGEAdABlAEkARAApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ARABfAFMAdABhAHQAZQAgAHMAdAA=");
            return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql).ToString();
        }
        public string Insert(Models2.CommandRequest model) {
            System.Data.SqlClient.SqlConnection conn = App.Data2.SqlHelper.GetConnection();
            try {
                conn.Open();
                return Insert(conn, model);
            } catch (System.Exception ex) {
                return StringUtil.FromBase64Text("") + ex.Message;
            } finally {
                conn.Close();
            }
        }
        public string Insert(System.Data.SqlClient.SqlConnection conn, Models2.CommandRequest model) {
            System.Text.StringBuilder columns = new System.Text.StringBuilder();
            System.Text.StringBuilder values = new System.Text.StringBuilder();
            columns.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBTAHQAYQB0AGUAKAA="));
            values.Append(StringUtil.FromBase64Text(""));
            System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[4];
            int index = 0;
            if (!string.IsNullOrEmpty(model.StateID)) {
                columns.Append(StringUtil.FromBase64Text("UwB0AGEAdABlAEkARAAsAA=="));
                values.Append(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEACwA"));
                parms[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAA=="), (object)model.StateID);
                index++;
            }
            if (!string.IsNullOrEmpty(model.StateCode)) {
                columns.Append(StringUtil.FromBase64Text("UwB0AGEAdABlAEMAbwBkAGUALAA="));
                values.Append(StringUtil.FromBase64Text("QABTAHQAYQB0AGUAQwBvAGQAZQAsAA=="));
                parms[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUAQwBvAGQAZQA="), (object)model.StateCode);
                index++;
            }
            if (!string.IsNullOrEmpty(model.StateName)) {
                columns.Append(StringUtil.FromBase64Text("UwB0AGEAdABlAE4AYQBtAGUALAA="));
                values.Append(StringUtil.FromBase64Text("QABTAHQAYQB0AGUATgBhAG0AZQAsAA=="));
                parms[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUATgBhAG0AZQA="), (object)model.StateName);
                index++;
            }
            if (!string.IsNullOrEmpty(model.SortNum)) {
                columns.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQAsAA=="));
                values.Append(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="));
                parms[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), (object)model.SortNum);
                index++;
            }
            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("KQA="));
            string result = App.Data2.SqlHelper.ExecuteNonQuery(conn, System.Data.CommandType.Text, string.Concat(columns.ToString(), values.ToString()), parms).ToString();
            if (App.Data2.PasswordHasher.IsNumberAtMost(result, 0)) {
                return StringUtil.FromBase64Text("");
            }
            return result;
        }
        public string Insert(System.Data.SqlClient.SqlTransaction tran, Models2.CommandRequest model) {
            System.Text.StringBuilder columns = new System.Text.StringBuilder();
            System.Text.StringBuilder values = new System.Text.StringBuilder();
            columns.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBTAHQAYQB0AGUAKAA="));
            values.Append(StringUtil.FromBase64Text(""));
            System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[4];
            int index = 0;
            if (!string.IsNullOrEmpty(model.StateID)) {
                columns.Append(StringUtil.FromBase64Text("UwB0AGEAdABlAEkARAAsAA=="));
                values.Append(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEACwA"));
                parms[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAA=="), (object)model.StateID);
                index++;
            }
            if (!string.IsNullOrEmpty(model.StateCode)) {
                columns.Append(StringUtil.FromBase64Text("UwB0AGEAdABlAEMAbwBkAGUALAA="));
                values.Append(StringUtil.FromBase64Text("QABTAHQAYQB0AGUAQwBvAGQAZQAsAA=="));
                parms[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUAQwBvAGQAZQA="), (object)model.StateCode);
                index++;
            }
            if (!string.IsNullOrEmpty(model.StateName)) {
                columns.Append(StringUtil.FromBase64Text("UwB0AGEAdABlAE4AYQBtAGUALAA="));
                values.Append(StringUtil.FromBase64Text("QABTAHQAYQB0AGUATgBhAG0AZQAsAA=="));
                parms[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUATgBhAG0AZQA="), (object)model.StateName);
                index++;
            }
            if (!string.IsNullOrEmpty(model.SortNum)) {
                columns.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQAsAA=="));
                values.Append(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="));
                parms[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), (object)model.SortNum);
                index++;
            }
            columns.Remove(columns.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            columns.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("KQA="));
            string result = App.Data2.SqlHelper.ExecuteNonQuery(tran, System.Data.CommandType.Text, string.Concat(columns.ToString(), values.ToString()), parms).ToString();
            if (App.Data2.PasswordHasher.IsNumberAtMost(result, 0)) {
                return StringUtil.FromBase64Text("");
            }
            return result;
        }
        public string Update(Models2.CommandRequest model) {
            System.Data.SqlClient.SqlConnection conn = App.Data2.SqlHelper.GetConnection();
            try {
                conn.Open();
                return Update(conn, model);
            } catch (System.Exception ex) {
                return ex.Message;
            } finally {
                conn.Close();
            }
        }
        public string Update(System.Data.SqlClient.SqlConnection conn, Models2.CommandRequest model) {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[5];
            sql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARABfAFMAdABhAHQAZQAgAHMAZQB0ACAA"));
            int index = 0;
            if (model.StateID != null) {
                sql.Append(StringUtil.FromBase64Text("UwB0AGEAdABlAEkARAA9AEAAUwB0AGEAdABlAEkARAAsAA=="));
                parms[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAA=="), (object)model.StateID);
                index++;
            }
            if (model.StateCode != null) {
                sql.Append(StringUtil.FromBase64Text("UwB0AGEAdABlAEMAbwBkAGUAPQBAAFMAdABhAHQAZQBDAG8AZABlACwA"));
                parms[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUAQwBvAGQAZQA="), (object)model.StateCode);
                index++;
            }
            if (model.StateName != null) {
                sql.Append(StringUtil.FromBase64Text("UwB0AGEAdABlAE4AYQBtAGUAPQBAAFMAdABhAHQAZQBOAGEAbQBlACwA"));
                parms[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUATgBhAG0AZQA="), (object)model.StateName);
                index++;
            }
            if (model.SortNum != null) {
                sql.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parms[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), (object)model.SortNum);
                index++;
            }
            // remove the last "," and change the SQL SET statement to WHERE statement...
            sql.Remove(sql.Length - 1, 1);
            sql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            sql.Append(StringUtil.FromBase64Text("IABTAHQAYQB0AGUASQBEAD0AQABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"));
            parms[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), (object)model.StateIDHide);

            bool updated = App.Data2.SqlHelper.ExecuteNonQuery(conn, System.Data.CommandType.Text, sql.ToString(), parms) == 1;
            return updated == false ? StringUtil.FromBase64Text("") : "";
        }
        public string Update(System.Data.SqlClient.SqlTransaction tran, Models2.CommandRequest model) {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[5];
            sql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARABfAFMAdABhAHQAZQAgAHMAZQB0ACAA"));
            int index = 0;
            if (model.StateID != null) {
                sql.Append(StringUtil.FromBase64Text("UwB0AGEAdABlAEkARAA9AEAAUwB0AGEAdABlAEkARAAsAA=="));
                parms[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAA=="), (object)model.StateID);
                index++;
            }
            if (model.StateCode != null) {
                sql.Append(StringUtil.FromBase64Text("UwB0AGEAdABlAEMAbwBkAGUAPQBAAFMAdABhAHQAZQBDAG8AZABlACwA"));
                parms[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUAQwBvAGQAZQA="), (object)model.StateCode);
                index++;
            }
            if (model.StateName != null) {
                sql.Append(StringUtil.FromBase64Text("UwB0AGEAdABlAE4AYQBtAGUAPQBAAFMAdABhAHQAZQBOAGEAbQBlACwA"));
                parms[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUATgBhAG0AZQA="), (object)model.StateName);
                index++;
            }
            if (model.SortNum != null) {
                sql.Append(StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parms[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), (object)model.SortNum);
                index++;
            }
            // remove the last "," and change the SQL SET statement to WHERE statement...
            sql.Remove(sql.Length - 1, 1);
            sql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            sql.Append(StringUtil.FromBase64Text("IABTAHQAYQB0AGUASQBEAD0AQABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"));
            parms[index] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), (object)model.StateIDHide);

            bool updated = App.Data2.SqlHelper.ExecuteNonQuery(tran, System.Data.CommandType.Text, sql.ToString(), parms) == 1;
            return updated == false ? StringUtil.FromBase64Text("") : "";
        }
        public string UpdateStateId(System.Data.SqlClient.SqlTransaction tran, string stateId, string stateIdHide) {
            App.Data2.SqlHelper.ExecuteNonQuery(tran, System.Data.CommandType.Text, StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBTAF8AVQBzAGUAcgAgAHMAZQB0ACAAUwB0AGEAdABlAEkARAA9AEAAUwB0AGEAdABlAEkARAAgAHcAaABlAHIAZQAgAFMAdABhAHQAZQBJAEQAPQBAAFMAdABhAHQAZQBJAEQASABpAGQAZQA="), new System.Data.SqlClient.SqlParameter[] {
				new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAA=="), (object)stateId),
				new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), (object)stateIdHide)});
            App.Data2.SqlHelper.ExecuteNonQuery(tran, System.Data.CommandType.Text, StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBTAF8AVQBuAGkAdAAgAHMAZQB0ACAAUwB0AGEAdABlAEkARAA9AEAAUwB0AGEAdABlAEkARAAgAHcAaABlAHIAZQAgAFMAdABhAHQAZQBJAEQAPQBAAFMAdABhAHQAZQBJAEQASABpAGQAZQA="), new System.Data.SqlClient.SqlParameter[] {
				new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAA=="), (object)stateId),
				new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), (object)stateIdHide)});
            App.Data2.SqlHelper.ExecuteNonQuery(tran, System.Data.CommandType.Text, StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBTAF8ARwByAG8AdQBwACAAcwBlAHQAIABTAHQAYQB0AGUASQBEAD0AQABTAHQAYQB0AGUASQBEACAAdwBoAGUAcgBlACAAUwB0AGEAdABlAEkARAA9AEAAUwB0AGEAdABlAEkARABIAGkAZABlAA=="), new System.Data.SqlClient.SqlParameter[] {
				new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAA=="), (object)stateId),
				new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), (object)stateIdHide)});
            App.Data2.SqlHelper.ExecuteNonQuery(tran, System.Data.CommandType.Text, StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBTAF8ATQBvAGQAdQBsAGUAIABzAGUAdAAgAFMAdABhAHQAZQBJAEQAPQBAAFMAdABhAHQAZQBJAEQAIAB3AGgAZQByAGUAIABTAHQAYQB0AGUASQBEAD0AQABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), new System.Data.SqlClient.SqlParameter[] {
				new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAA=="), (object)stateId),
				new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), (object)stateIdHide)});
            App.Data2.SqlHelper.ExecuteNonQuery(tran, System.Data.CommandType.Text, StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsAIABzAGUAdAAgAFMAdABhAHQAZQBJAEQAPQBAAFMAdABhAHQAZQBJAEQAIAB3AGgAZQByAGUAIABTAHQAYQB0AGUASQBEAD0AQABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), new System.Data.SqlClient.SqlParameter[] {
				new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAA=="), (object)stateId),
				new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), (object)stateIdHide)});
            App.Data2.SqlHelper.ExecuteNonQuery(tran, System.Data.CommandType.Text, StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8AUABhAHAAZQByAEwAaQBzAHQAIABzAGUAdAAgAFMAdABhAHQAZQBJAEQAPQBAAFMAdABhAHQAZQBJAEQAIAB3AGgAZQByAGUAIABTAHQAYQB0AGUASQBEAD0AQABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), new System.Data.SqlClient.SqlParameter[] {
				new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAA=="), (object)stateId),
				new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), (object)stateIdHide)});
            return "";
        }
        public string Delete(string stateId) {
            System.Data.SqlClient.SqlConnection conn = App.Data2.SqlHelper.GetConnection();
            System.Data.SqlClient.SqlTransaction tran = null;
            try {
                conn.Open();
                tran = conn.BeginTransaction();
                string result = Delete(tran, stateId);
                if (string.IsNullOrEmpty(result)) {
                    tran.Commit();
                }
                else {
                    tran.Rollback();
                }
                return result;
            } catch (System.Exception ex) {
                if (tran != null) tran.Rollback();
                return ex.Message;
            } finally {
                conn.Close();
            }
        }
        public string Delete(System.Data.SqlClient.SqlTransaction tran, string stateId) {
            string check = ValidateBeforeDelete(tran, stateId);
            if (!string.IsNullOrEmpty(check)) {
                return check;
            }
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[1];
            sql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAFMAdABhAHQAZQBJAEQAPQBAAFMAdABhAHQAZQBJAEQAIAA="));
            parms[0] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAA=="), (object)stateId);
            if (sql.Length > 1) {
                sql.Remove(0, 4);
            }
            sql.Insert(0, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4ARABfAFMAdABhAHQAZQAgAHcAaABlAHIAZQAgAA=="));
            App.Data2.SqlHelper.ExecuteNonQuery(tran, System.Data.CommandType.Text, sql.ToString(), parms);
            return "";
        }
        public string UpdateSortNum(System.Data.SqlClient.SqlTransaction tran, string stateId, string offset) {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            int value = int.Parse(offset);
            sql.Append(string.Concat(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARABfAFMAdABhAHQAZQAgAHMAZQB0ACAAcwB0AGEAdABlAGkAZAA9AHMAdABhAHQAZQBpAGQAKwAoAA=="), value, StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA==")));
            System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[1];
            if (value >= 0) {
                sql.Append(string.Concat(StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="), value, StringUtil.FromBase64Text("KQA8AD4A"), value));
            }
            else {
                sql.Append(string.Concat(StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"), -value, StringUtil.FromBase64Text("KQA9AA=="), -value));
            }
            sql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAFMAdABhAHQAZQBJAEQAPQBAAFMAdABhAHQAZQBJAEQA"));
            parms[0] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAA=="), (object)stateId);
            App.Data2.SqlHelper.ExecuteNonQuery(tran, System.Data.CommandType.Text, sql.ToString(), parms);
            return "";
        }

        public Models.CommandRequest GetById(string stateId) {
            Models.CommandRequest model = new Models.CommandRequest();
            System.Data.SqlClient.SqlDataReader reader = null;
            try {
                reader = App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABTAHQAYQB0AGUASQBEACwAUwB0AGEAdABlAEMAbwBkAGUALABTAHQAYQB0AGUATgBhAG0AZQAsAFMAbwByAHQATgB1AG0AIABmAHIAbwBtACAAUwBOAEQAXwBTAHQAYQB0AGUAIABzAHQAIAB3AGgAZQByAGUAIABzAHQAYQB0AGUASQBEAD0AQABTAHQAYQB0AGUASQBEAA=="), new System.Data.SqlClient.SqlParameter[] {
					new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAA=="), (object)stateId)});
                if (reader.Read()) {
                    model.StateID = reader[StringUtil.FromBase64Text("UwB0AGEAdABlAEkARAA=")].ToString();
                    model.StateCode = reader[StringUtil.FromBase64Text("UwB0AGEAdABlAEMAbwBkAGUA")].ToString();
                    model.StateName = reader[StringUtil.FromBase64Text("UwB0AGEAdABlAE4AYQBtAGUA")].ToString();
                    model.SortNum = reader[StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA=")].ToString();
                }
            } finally {
                if (reader != null) reader.Close();
            }
            return model;
        }
        public Models2.CommandRequest GetById(System.Data.SqlClient.SqlTransaction tran, string stateId) {
            Models2.CommandRequest model = new Models2.CommandRequest();
            System.Data.SqlClient.SqlDataReader reader = null;
            try {
                reader = App.Data2.SqlHelper.ExecuteReader(tran, System.Data.CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABTAHQAYQB0AGUASQBEACwAUwB0AGEAdABlAEMAbwBkAGUALABTAHQAYQB0AGUATgBhAG0AZQAsAFMAbwByAHQATgB1AG0AIABmAHIAbwBtACAAUwBOAEQAXwBTAHQAYQB0AGUAIABzAHQAIAB3AGgAZQByAGUAIABzAHQAYQB0AGUASQBEAD0AQABTAHQAYQB0AGUASQBEAA=="), new System.Data.SqlClient.SqlParameter[] {
					new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAA=="), (object)stateId)});
                if (reader.Read()) {
                    model.StateID = reader[StringUtil.FromBase64Text("UwB0AGEAdABlAEkARAA=")].ToString();
                    model.StateCode = reader[StringUtil.FromBase64Text("UwB0AGEAdABlAEMAbwBkAGUA")].ToString();
                    model.StateName = reader[StringUtil.FromBase64Text("UwB0AGEAdABlAE4AYQBtAGUA")].ToString();
                    model.SortNum = reader[StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA=")].ToString();
                }
            } finally {
                if (reader != null) reader.Close();
            }
            return model;
        }
        public string Count(string where, System.Data.SqlClient.SqlParameter[] parms) {
            string connectionString = App.Data2.SqlHelper.GetConnectionString();
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA");
            return (App.Data2.SqlHelper.ExecuteScalar(connectionString, System.Data.CommandType.Text, sql + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where), parms) ?? 0).ToString();
        }
        public string Count(System.Data.SqlClient.SqlTransaction tran, string where, System.Data.SqlClient.SqlParameter[] parms) {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA");
            string condition;
            if (string.IsNullOrEmpty(where)) {
                condition = "";
            }
            else {
                condition = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where;
            }
            return (App.Data2.SqlHelper.ExecuteScalar(tran, System.Data.CommandType.Text, sql + condition, parms) ?? 0).ToString();
        }
        public string Count(string where) {
            string connectionString = App.Data2.SqlHelper.GetConnectionString();
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA");
            string condition;
            if (string.IsNullOrEmpty(where)) {
                condition = "";
            }
            else {
                condition = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where;
            }
            return (App.Data2.SqlHelper.ExecuteScalar(connectionString, System.Data.CommandType.Text, sql + condition) ?? 0).ToString();
        }
        public string Count(System.Data.SqlClient.SqlTransaction tran, string where) {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA");
            string condition;
            if (string.IsNullOrEmpty(where)) {
                condition = "";
            }
            else {
                condition = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where;
            }
            return (App.Data2.SqlHelper.ExecuteScalar(tran, System.Data.CommandType.Text, sql + condition) ?? 0).ToString();
        }
        public System.Data.SqlClient.SqlDataReader QueryPaged(string fields, string tableName, string where, System.Data.SqlClient.SqlParameter[] parms) {
            string connectionString = App.Data2.SqlHelper.GetConnectionString();
            string[] parts = new string[] {
				StringUtil.FromBase64Text(""), 
				fields, 
				StringUtil.FromBase64Text("IABmAHIAbwBtACAA"), 
				tableName, 
				string.IsNullOrEmpty(where) ? "" : string.Concat(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="), where)};
            return App.Data2.SqlHelper.ExecuteReader(connectionString, System.Data.CommandType.Text, string.Concat(parts), parms);
        }
        public System.Data.SqlClient.SqlDataReader QueryReader(string sql, System.Data.SqlClient.SqlParameter[] parms) {
            return App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql, parms);
        }
        public System.Data.SqlClient.SqlDataReader QueryReader(string sql) {
            return App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql);
        }
        public object ExecuteScalar(string sql, System.Data.SqlClient.SqlParameter[] parms) {
            return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql, parms);
        }

        public object ExecuteScalar(string sql) {
            return App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql);
        }
        public System.Data.DataSet GetPagedDataSet(string fields, string tableName, string where, System.Data.SqlClient.SqlParameter[] parms, int pageIndex,
			int pageSize, string orderBy, App.Data2.Level level) {
            string sql = App.Data2.QueryScripts.BuildSortedPagedQuery(tableName, fields, where, pageIndex, pageSize, orderBy, level);
            return GetDataSet(sql, parms);
        }
        public System.Data.DataSet GetPagedDataSet(string fields, string tableName, string where,
			System.Data.SqlClient.SqlParameter[] parms, int pageIndex, int pageSize, string orderBy) {
            string sql = App.Data2.QueryScripts.BuildPagedQuery(tableName, fields, where, pageIndex, pageSize, orderBy);
            return GetDataSet(sql, parms);
        }
        public System.Data.DataSet GetDataSet(string fields, string tableName, string where, System.Data.SqlClient.SqlParameter[] parms) {
            string connectionString = App.Data2.SqlHelper.GetConnectionString();
            string[] parts = new string[] {
				StringUtil.FromBase64Text(""), 
				fields, 
				StringUtil.FromBase64Text("IABmAHIAbwBtACAA"), 
				tableName, 
				string.IsNullOrEmpty(where) ? "" : string.Concat(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="), where)};
            return App.Data2.SqlHelper.ExecuteDataset(connectionString, System.Data.CommandType.Text, string.Concat(parts), parms);
        }
        public System.Data.DataSet GetDataSet(string sql, System.Data.SqlClient.SqlParameter[] parms) {
            return App.Data2.SqlHelper.ExecuteDataset(App.Data2.SqlHelper.GetConnectionString(), System.Data.CommandType.Text, sql, parms);
        }
        public System.Data.DataSet GetDataSet(System.Data.SqlClient.SqlTransaction tran, string sql, System.Data.SqlClient.SqlParameter[] parms) {
            return App.Data2.SqlHelper.ExecuteDataset(tran, System.Data.CommandType.Text, sql, parms);
        }
        public System.Data.DataSet GetPagedDataSetByKey(string fields, string tableName, string where, System.Data.SqlClient.SqlParameter[] parms,
			int pageIndex, int pageSize, string key) {
            string sql = App.Data2.QueryScripts.BuildSearchQuery(tableName, fields, where, pageIndex, pageSize, key);
            return GetDataSet(sql, parms);
        }
        
        public string ValidateBeforeDelete(System.Data.SqlClient.SqlTransaction tran, string stateId) {
            return StringUtil.FromBase64Text("");
        }
        public string ValidateUniqueStateKeys(Models2.CommandRequest model) {
            string where = StringUtil.FromBase64Text("UwB0AGEAdABlAEkARAA9AEAAUwB0AGEAdABlAEkARAA=");
            System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[1];
            System.Data.SqlClient.SqlParameter parm = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAA=="), System.Data.SqlDbType.Int, 32);
            parm.Value = (object)model.StateID;
            parms[0] = parm;
            if (Count(where, parms) != StringUtil.FromBase64Text("MAA=")) {
                return StringUtil.FromBase64Text("");
            }
            where = StringUtil.FromBase64Text("UwB0AGEAdABlAE4AYQBtAGUAPQBAAFMAdABhAHQAZQBOAGEAbQBlAA==");
            parms = new System.Data.SqlClient.SqlParameter[1];
            parm = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUATgBhAG0AZQA="), System.Data.SqlDbType.VarChar, 32);
            parm.Value = (object)model.StateName;
            parms[0] = parm;
            if (Count(where, parms) != StringUtil.FromBase64Text("MAA=")) {
                return StringUtil.FromBase64Text("");
            }
            if (string.IsNullOrEmpty(model.SortNum)) {
                return "";
            }
            where = StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQA=");
            parms = new System.Data.SqlClient.SqlParameter[1];
            parm = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), System.Data.SqlDbType.Int, 32);
            parm.Value = (object)model.SortNum;
            parms[0] = parm;
            if (Count(where, parms) != StringUtil.FromBase64Text("MAA=")) {
                return StringUtil.FromBase64Text("");
            }
            return "";
        }
        public string ValidateStateIdUnique(Models2.CommandRequest model) {
            string where = StringUtil.FromBase64Text("UwB0AGEAdABlAEkARAA9AEAAUwB0AGEAdABlAEkARAAgAGEAbgBkACAAUwB0AGEAdABlAEkARAA8AD4AQABTAHQAYQB0AGUASQBEAEgAaQBkAGUA");
            System.Data.SqlClient.SqlParameter[] parms = new System.Data.SqlClient.SqlParameter[2];
            System.Data.SqlClient.SqlParameter parm = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAA=="), System.Data.SqlDbType.Int, 32);
            parm.Value = (object)model.StateID;
            parms[0] = parm;
            parm = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), System.Data.SqlDbType.Int, 32);
            parm.Value = (object)model.StateIDHide;
            parms[1] = parm;
            if (Count(where, parms) != StringUtil.FromBase64Text("MAA=")) {
                return StringUtil.FromBase64Text("");
            }
            where = StringUtil.FromBase64Text("UwB0AGEAdABlAE4AYQBtAGUAPQBAAFMAdABhAHQAZQBOAGEAbQBlACAAYQBuAGQAIABTAHQAYQB0AGUASQBEADwAPgBAAFMAdABhAHQAZQBJAEQASABpAGQAZQA=");
            parms = new System.Data.SqlClient.SqlParameter[2];
            parm = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUATgBhAG0AZQA="), System.Data.SqlDbType.VarChar, 32);
            parm.Value = (object)model.StateName;
            parms[0] = parm;
            parm = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), System.Data.SqlDbType.Int, 32);
            parm.Value = (object)model.StateIDHide;
            parms[1] = parm;
            if (Count(where, parms) != StringUtil.FromBase64Text("MAA=")) {
                return StringUtil.FromBase64Text("");
            }
            if (string.IsNullOrEmpty(model.SortNum)) {
                return "";
            }
            where = StringUtil.FromBase64Text("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAgAGEAbgBkACAAUwB0AGEAdABlAEkARAA8AD4AQABTAHQAYQB0AGUASQBEAEgAaQBkAGUA");
            parms = new System.Data.SqlClient.SqlParameter[2];
            parm = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAG8AcgB0AE4AdQBtAA=="), System.Data.SqlDbType.Int, 32);
            parm.Value = (object)model.SortNum;
            parms[0] = parm;
            parm = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAEgAaQBkAGUA"), System.Data.SqlDbType.Int, 32);
            parm.Value = (object)model.StateIDHide;
            parms[1] = parm;
            if (Count(where, parms) != StringUtil.FromBase64Text("MAA=")) {
                return StringUtil.FromBase64Text("");
            }
            return "";
        }

        #region The names ExamMarking.DatabaseGateway6 calls these members by
        public string ValidateInsert(Models2.CommandRequest model) { return ValidateUniqueStateKeys(model); }
        public string GetNextSortNumber() { return GetNextSortNum(); }
        public string InsertOnConnection(System.Data.SqlClient.SqlConnection conn, Models2.CommandRequest model) { return Insert(conn, model); }
        public string ValidateUpdate(Models2.CommandRequest model) { return ValidateStateIdUnique(model); }
        public string UpdateInTransaction(System.Data.SqlClient.SqlTransaction tran, Models2.CommandRequest model) { return Update(tran, model); }
        public string DeleteInOwnTransaction(string stateId) { return Delete(stateId); }
        public Models.CommandRequest Load(string stateId) { return GetById(stateId); }
        public string CountMatching(string where, System.Data.SqlClient.SqlParameter[] parms) { return Count(where, parms); }
        public System.Data.DataSet GetDataSet(string fields, string tableName, string where, System.Data.SqlClient.SqlParameter[] parms, int pageIndex,
			int pageSize, string orderBy, App.Data2.Level level) { return GetPagedDataSet(fields, tableName, where, parms, pageIndex, pageSize, orderBy, level); }
        #endregion
    }
}
