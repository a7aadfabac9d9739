using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using App.Data2;
using Models2;

namespace UserDataAccess {
	public partial class TaskRepository {
		public Models.UserContext CurrentUser;
		public  bool UseTablePrefix {
			get { return useTablePrefix; }
            set {useTablePrefix = value;tablePrefix=value ? StringUtil.FromBase64Text("UwBOAEUAXwA=") : "";}
		}
        private bool useTablePrefix;
        private string tablePrefix;

		#region 变量定义
        private string[] configValues;

        #endregion

        public void SetConfigValues(string[] values)
        {
            configValues = values;
        }

		public string GetNextPaperSortNumber() {
			string strSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAGUAdQA=");
			return (SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, strSql)).ToString();
		}

		/// <summary>
		/// 获得最大考号
		/// </summary>
		/// <returns></returns>
		public string GetNextExamUserId() {
			string strSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgARQB4AGEAbQBVAHMAZQByAEkARAApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAGUAdQA=");
			return (SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, strSql)).ToString();
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string InsertExamUser(ReportFilter model) {
			SqlConnection conn = SqlHelper.CreateConnection();
			try {
				conn.Open();
				return Add(null, conn, model);
			} catch (System.Exception ex) {
				return StringUtil.FromBase64Text("") + ex.Message;
			} finally {
				conn.Close();
			}
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(SqlTransaction trans, SqlConnection conn, ReportFilter model) {
			System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            System.Text.StringBuilder strValues = new System.Text.StringBuilder();
			strSql.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
			strSql.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAKAA="));
			strValues.Append(StringUtil.FromBase64Text(""));
			SqlParameter[] parameters = new SqlParameter[16];
			int index = 0;
			if (!string.IsNullOrEmpty(model.ExamStateID)) {
				strSql.Append(StringUtil.FromBase64Text("RQB4AGEAbQBTAHQAYQB0AGUASQBEACwA"));
				strValues.Append(StringUtil.FromBase64Text("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQALAA="));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQA"), model.ExamStateID);
				index++;
			}
			if (!string.IsNullOrEmpty(model.UserID)) {
				strSql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
				strValues.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), model.UserID);
				index++;
			}
			if (!string.IsNullOrEmpty(model.ExamUserPaperID)) {
				strSql.Append(StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQALAA="));
				strValues.Append(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAAsAA=="));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA="), model.ExamUserPaperID);
				index++;
			}
			if (!string.IsNullOrEmpty(model.PaperListID)) {
				strSql.Append(StringUtil.FromBase64Text("UABhAHAAZQByAEwAaQBzAHQASQBEACwA"));
				strValues.Append(StringUtil.FromBase64Text("QABQAGEAcABlAHIATABpAHMAdABJAEQALAA="));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), model.PaperListID);
				index++;
			}
			if (!string.IsNullOrEmpty(model.PaperName)) {
				strSql.Append(StringUtil.FromBase64Text("UABhAHAAZQByAE4AYQBtAGUALAA="));
				strValues.Append(StringUtil.FromBase64Text("QABQAGEAcABlAHIATgBhAG0AZQAsAA=="));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIATgBhAG0AZQA="), model.PaperName);
				index++;
			}
			if (!string.IsNullOrEmpty(model.StartTime)) {
				strSql.Append(StringUtil.FromBase64Text("UwB0AGEAcgB0AFQAaQBtAGUALAA="));
				strValues.Append(StringUtil.FromBase64Text("QABTAHQAYQByAHQAVABpAG0AZQAsAA=="));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQByAHQAVABpAG0AZQA="), model.StartTime);
				index++;
			}
			if (!string.IsNullOrEmpty(model.LastSubmitTime)) {
				strSql.Append(StringUtil.FromBase64Text(""));
				strValues.Append(StringUtil.FromBase64Text("QABMAGEAcwB0AFMAdQBiAG0AaQB0AFQAaQBtAGUALAA="));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABMAGEAcwB0AFMAdQBiAG0AaQB0AFQAaQBtAGUA"), model.LastSubmitTime);
				index++;
			}
			if (!string.IsNullOrEmpty(model.ExamTimeLength)) {
				strSql.Append(StringUtil.FromBase64Text(""));
				strValues.Append(StringUtil.FromBase64Text(""));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text(""), model.ExamTimeLength);
				index++;
			}
			if (!string.IsNullOrEmpty(model.IsSubmit)) {
				strSql.Append(StringUtil.FromBase64Text("SQBzAFMAdQBiAG0AaQB0ACwA"));
				strValues.Append(StringUtil.FromBase64Text("QABJAHMAUwB1AGIAbQBpAHQALAA="));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAHMAUwB1AGIAbQBpAHQA"), model.IsSubmit);
				index++;
			}
			if (!string.IsNullOrEmpty(model.Score))
            {
                strSql.Append(StringUtil.FromBase64Text("UwBjAG8AcgBlAA=="));
                strValues.Append(StringUtil.FromBase64Text("QABTAGMAbwByAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAGMAbwByAGUA"), model.Score);
                index++;
            }
			if (!string.IsNullOrEmpty(model.LastLoginIP))
			{
			    strSql.Append(StringUtil.FromBase64Text("TABhAHMAdABMAG8AZwBpAG4ASQBQAA=="));
                strValues.Append(StringUtil.FromBase64Text("QABMAGEAcwB0AEwAbwBnAGkAbgBJAFAALAA="));
			    parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABMAGEAcwB0AEwAbwBnAGkAbgBJAFAA"), model.LastLoginIP);
			    index++;
			}
            if (!string.IsNullOrEmpty(model.IsStart)) {
                strSql.Append(StringUtil.FromBase64Text("SQBzAFMAdABhAHIAdAAsAA=="));
                strValues.Append(StringUtil.FromBase64Text("QABJAHMAUwB0AGEAcgB0ACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAHMAUwB0AGEAcgB0AA=="), model.IsStart);
                index++;
            }
			if (!string.IsNullOrEmpty(model.IsRestart)) {
				strSql.Append(StringUtil.FromBase64Text("SQBzAFIAZQBzAHQAYQByAHQALAA="));
				strValues.Append(StringUtil.FromBase64Text("QABJAHMAUgBlAHMAdABhAHIAdAAsAA=="));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAHMAUgBlAHMAdABhAHIAdAA="), model.IsRestart);
				index++;
			}
			if (!string.IsNullOrEmpty(model.ExamCount)) {
				strSql.Append(StringUtil.FromBase64Text("RQB4AGEAbQBDAG8AdQBuAHQALAA="));
				strValues.Append(StringUtil.FromBase64Text("QABFAHgAYQBtAEMAbwB1AG4AdAAsAA=="));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAEMAbwB1AG4AdAA="), model.ExamCount);
				index++;
			}
			if (!string.IsNullOrEmpty(model.RandomString)) {
				strSql.Append(StringUtil.FromBase64Text("UgBhAG4AZABvAG0AUwB0AHIAaQBuAGcALAA="));
				strValues.Append(StringUtil.FromBase64Text("QABSAGEAbgBkAG8AbQBTAHQAcgBpAG4AZwAsAA=="));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABSAGEAbgBkAG8AbQBTAHQAcgBpAG4AZwA="), model.RandomString);
				index++;
			}
			strSql.Remove(strSql.Length - 1, 1);
			strValues.Remove(strValues.Length - 1, 1);
			strSql.Append(StringUtil.FromBase64Text("KQA="));
            strValues.Append(StringUtil.FromBase64Text("KQA="));
            strValues.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
            string result;
            if (trans != null)
            {
                result = SqlHelper.ExecuteScalar(trans, CommandType.Text, strSql.ToString() + strValues.ToString(), parameters).ToString();
            }
            else if (conn != null)
            {
                result = SqlHelper.ExecuteScalar(conn, CommandType.Text, strSql.ToString() + strValues.ToString(), parameters).ToString();
            }
            else
            {
                result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, strSql.ToString() + strValues.ToString(), parameters).ToString();
            }
            if (!PasswordHasher.IsNumberAtMost(result, 0)) {
                return result;
            }
            return StringUtil.FromBase64Text("");
		}
		

		/// <summary>
		/// 修改一条数据
		/// </summary>
		public string UpdateExamUser(ReportFilter model) {
			SqlConnection conn = SqlHelper.CreateConnection();
			try {
				conn.Open();
				return Modify(null, conn, model);
			} catch (System.Exception ex) {
				return ex.Message;
			} finally {
				conn.Close();
			}
		}

		/// <summary>
		/// 修改一条数据
		/// </summary>
		public string Modify(SqlTransaction trans, SqlConnection conn, ReportFilter model) {
			System.Text.StringBuilder strSql = new System.Text.StringBuilder();
			SqlParameter[] parameters = new SqlParameter[16];
			strSql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAA"));
			int index = 0;
			if (null != model.ExamStateID) {
				strSql.Append(StringUtil.FromBase64Text("RQB4AGEAbQBTAHQAYQB0AGUASQBEAD0AQABFAHgAYQBtAFMAdABhAHQAZQBJAEQALAA="));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQA"), model.ExamStateID);
				index++;
            }
			if (null != model.UserID) {
				strSql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), model.UserID);
				index++;
            }
			if (null != model.ExamUserPaperID) {
				strSql.Append(StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQAPQBAAEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIASQBEACwA"));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA="), model.ExamUserPaperID);
				index++;
            }
			if (null != model.PaperListID) {
				strSql.Append(StringUtil.FromBase64Text("UABhAHAAZQByAEwAaQBzAHQASQBEAD0AQABQAGEAcABlAHIATABpAHMAdABJAEQALAA="));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), model.PaperListID);
				index++;
            }
            if (null != model.PaperName) {
                strSql.Append(StringUtil.FromBase64Text("UABhAHAAZQByAE4AYQBtAGUAPQBAAFAAYQBwAGUAcgBOAGEAbQBlACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIATgBhAG0AZQA="), model.PaperName);
                index++;
            }
			if (null != model.StartTime) {
				strSql.Append(StringUtil.FromBase64Text("UwB0AGEAcgB0AFQAaQBtAGUAPQBAAFMAdABhAHIAdABUAGkAbQBlACwA"));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQByAHQAVABpAG0AZQA="), model.StartTime);
				index++;
            }
            if (null != model.LastSubmitTime) {
                strSql.Append(StringUtil.FromBase64Text("TABhAHMAdABTAHUAYgBtAGkAdABUAGkAbQBlAD0AQABMAGEAcwB0AFMAdQBiAG0AaQB0AFQAaQBtAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABMAGEAcwB0AFMAdQBiAG0AaQB0AFQAaQBtAGUA"), model.LastSubmitTime);
                index++;
            }
            if (null != model.ExamTimeLength) {
                strSql.Append(StringUtil.FromBase64Text("RQB4AGEAbQBUAGkAbQBlAEwAZQBuAGcAdABoAD0AQABFAHgAYQBtAFQAaQBtAGUATABlAG4AZwB0AGgALABJAHMAUwB1AGIAbQBpAHQAPQBAAEkAcwBTAHUAYgBtAGkAdAAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFQAaQBtAGUATABlAG4AZwB0AGgA"), model.ExamTimeLength);
                index++;
            }
			if (null != model.IsSubmit) {
				strSql.Append(StringUtil.FromBase64Text("SQBzAFMAdQBiAG0AaQB0AD0AQABJAHMAUwB1AGIAbQBpAHQALAA="));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAHMAUwB1AGIAbQBpAHQA"), model.IsSubmit);
				index++;
            }
			if (null != model.Score) {
				strSql.Append(StringUtil.FromBase64Text("UwBjAG8AcgBlAD0AQABTAGMAbwByAGUALAA="));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAGMAbwByAGUA"), model.Score);
				index++;
            }
			if (null != model.LastLoginIP) {
				strSql.Append(StringUtil.FromBase64Text("TABhAHMAdABMAG8AZwBpAG4ASQBQAD0AQABMAGEAcwB0AEwAbwBnAGkAbgBJAFAALAA="));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABMAGEAcwB0AEwAbwBnAGkAbgBJAFAA"), model.LastLoginIP);
				index++;
            }
			if (null != model.IsStart) {
				strSql.Append(StringUtil.FromBase64Text("SQBzAFMAdABhAHIAdAA9AEAASQBzAFMAdABhAHIAdAAsAA=="));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAHMAUwB0AGEAcgB0AA=="), model.IsStart);
				index++;
            }
			if (null != model.IsRestart) {
				strSql.Append(StringUtil.FromBase64Text("SQBzAFIAZQBzAHQAYQByAHQAPQBAAEkAcwBSAGUAcwB0AGEAcgB0ACwA"));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAHMAUgBlAHMAdABhAHIAdAA="), model.IsRestart);
				index++;
            }
			if (null != model.ExamCount) {
				strSql.Append(StringUtil.FromBase64Text("RQB4AGEAbQBDAG8AdQBuAHQAPQBAAEUAeABhAG0AQwBvAHUAbgB0ACwA"));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAEMAbwB1AG4AdAA="), model.ExamCount);
				index++;
            }
			if (null != model.RandomString) {
				strSql.Append(StringUtil.FromBase64Text(""));
				parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABSAGEAbgBkAG8AbQBTAHQAcgBpAG4AZwA="), model.RandomString);
				index++;
            }
			strSql.Remove(strSql.Length - 1, 1);
			strSql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
			strSql.Append(StringUtil.FromBase64Text("IABFAHgAYQBtAFUAcwBlAHIASQBEAD0AQABFAHgAYQBtAFUAcwBlAHIASQBEAEgAaQBkAGUA"));
			parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIASQBEAEgAaQBkAGUA"), model.ExamUserIDHide);
			index++;
			int rows;
			if (null != trans) {
				rows = SqlHelper.ExecuteNonQuery(trans, CommandType.Text, strSql.ToString(), parameters);
			} else if (null != conn) {
				rows = SqlHelper.ExecuteNonQuery(conn, CommandType.Text, strSql.ToString(), parameters);
			} else {
				rows = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text, strSql.ToString(), parameters);
			}
			if (rows == 1) {
				return "";
			}
			return StringUtil.FromBase64Text("");
		}
		
        public string SetExamUserId(SqlTransaction trans, string examUserId, string examUserIdHide) {
            SqlHelper.ExecuteNonQuery(trans, CommandType.Text, StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8ARQB4AGEAbQBVAHMAZQByAEEAbgBzAHcAZQByACAAcwBlAHQAIABFAHgAYQBtAFUAcwBlAHIASQBEAD0AQABFAHgAYQBtAFUAcwBlAHIASQBEACAAdwBoAGUAcgBlACAARQB4AGEAbQBVAHMAZQByAEkARAA9AEAARQB4AGEAbQBVAHMAZQByAEkARABIAGkAZABlAA=="), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), examUserId),
                new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIASQBEAEgAaQBkAGUA"), examUserIdHide) });
            return "";
        }

		public string DeleteExamUser(string examUserId) {
			SqlConnection sqlconn1 = SqlHelper.CreateConnection();
            SqlTransaction trans = null;
			try {
				sqlconn1.Open();

				trans = sqlconn1.BeginTransaction();
				string ret = DeleteExamUser(trans, examUserId);

				if(string.IsNullOrEmpty(ret)){
					trans.Commit();
				}else{
					trans.Rollback();
				}
				return ret;
			} catch (System.Exception ex) {
				if (trans != null) trans.Rollback();
			    return ex.Message;
			} finally {
				sqlconn1.Close();
			}
		}

        public string DeleteExamUser(System.Data.SqlClient.SqlTransaction trans, string examUserId)
        {
            string ret = GetExamUserAnswerCount(trans, examUserId);
            if (!string.IsNullOrEmpty(ret))
            {
                return ret;
            }
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            SqlParameter[] parameters = new SqlParameter[1];
            strSql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBAAEUAeABhAG0AVQBzAGUAcgBJAEQAIAA="));
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), examUserId);
            if (strSql.Length > 1)
            {
                strSql.Remove(0, 4);
            }
            strSql.Insert(0, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHcAaABlAHIAZQAgAA=="));
            SqlHelper.ExecuteNonQuery(trans, System.Data.CommandType.Text, strSql.ToString(), parameters);
            SaveExamUserAnswer(trans, examUserId, null, null);
            return "";
        }

		public string UpdateExamUserOrder(System.Data.SqlClient.SqlTransaction trans, string examUserId, string value) {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAAcwB0AGEAdABlAGkAZAA9AHMAdABhAHQAZQBpAGQAKwAoAA==") + value + StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA=="));
            SqlParameter[] parameters = new SqlParameter[1];
            int number = int.Parse(value);
            if (number < 0)
            {
                strSql.Append(string.Concat(new object[] { StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"), -number, StringUtil.FromBase64Text("KQA9AA=="), -number }));
            }
            else
            {
                strSql.Append(string.Concat(new object[] { StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="), number, StringUtil.FromBase64Text("KQA8AD4A"), number }));
            }
            strSql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBAAEUAeABhAG0AVQBzAGUAcgBJAEQA"));
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), examUserId);

            SqlHelper.ExecuteNonQuery(trans, System.Data.CommandType.Text, strSql.ToString(), parameters);
			return "";
		}

        public string ModifyRandomString(SqlTransaction trans, SqlConnection conn, ReportFilter model)
        {
        	System.Text.StringBuilder strSql = new System.Text.StringBuilder();
        	SqlParameter[] parameters = new SqlParameter[4];
        	strSql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARQBfAA==") + tablePrefix + StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByACAAcwBlAHQAIAA="));
			int index = 0;
			if(null!=model.RandomString){
                strSql.Append(StringUtil.FromBase64Text(""));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABSAGEAbgBkAG8AbQBTAHQAcgBpAG4AZwA="), model.RandomString);
				index++;
            }
			strSql.Remove(strSql.Length - 1, 1);
			strSql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
			strSql.Append(StringUtil.FromBase64Text("IABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQAIABhAG4AZAAgAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA9AEAAUABhAHAAZQByAEwAaQBzAHQASQBEAA=="));
			parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), model.UserID);
			index++;
			parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), model.PaperListID);
			int rows;
            if (trans != null) {
				rows = SqlHelper.ExecuteNonQuery(trans, CommandType.Text, strSql.ToString(), parameters);
            } else if (conn != null) {
				rows = SqlHelper.ExecuteNonQuery(conn, CommandType.Text, strSql.ToString(), parameters);
            } else {
				rows = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text, strSql.ToString(), parameters);
            }
            if (rows == 1) {
                return "";
            }
            return StringUtil.FromBase64Text("");
        }
		
		
        /// <summary>
        /// 根据UserID和PaperListID获取一个对象实体
        /// </summary>
        public ReportFilter GetModelByUserExamID(string userId, string paperListId) {
            string strSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABFAHgAYQBtAFUAcwBlAHIASQBEACAAZgByAG8AbQAgAFMATgBFAF8A") + tablePrefix + StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByACAAZQB1ACAAdwBoAGUAcgBlACAAVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACAAYQBuAGQAIABQAGEAcABlAHIATABpAHMAdABJAEQAPQBAAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA=");
            SqlParameter[] parameters= {
				                       new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId),
				                       new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), paperListId)};
			object ge = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, strSql, parameters);
			if (ge == null) {
				return new ReportFilter();
			} else {
				return LoadExamUserModel(ge.ToString());
			}
		}

        /// <summary>
        /// 查询ExamUserID对应的对象实体
        /// </summary>
        public ReportFilter LoadExamUserModel(string examUserId) {
            string[] strSql = new string[5];
            strSql[0] = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABFAHgAYQBtAFUAcwBlAHIASQBEACwARQB4AGEAbQBTAHQAYQB0AGUASQBEACwAVQBzAGUAcgBJAEQALABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAAsAGUAdQAuAFAAYQBwAGUAcgBMAGkAcwB0AEkARAAsAFAAYQBwAGUAcgBOAGEAbQBlACwAUwB0AGEAcgB0AFQAaQBtAGUALABMAGEAcwB0AFMAdQBiAG0AaQB0AFQAaQBtAGUALABFAHgAYQBtAFQAaQBtAGUATABlAG4AZwB0AGgALABJAHMAUwB1AGIAbQBpAHQALABTAGMAbwByAGUALABMAGEAcwB0AEwAbwBnAGkAbgBJAFAALABJAHMAUwB0AGEAcgB0ACwASQBzAFIAZQBzAHQAYQByAHQALABUAGkAbQBlAEwAZQBuAGcAdABoACwARQB4AGEAbQBDAG8AdQBuAHQALABSAGEAbgBkAG8AbQBTAHQAcgBpAG4AZwAsAHMAbAAuAFMAYwBvAHIAZQBMAGUAdgBlAGwATgBhAG0AZQAsACcARQB4AGEAbQBDAG8AdQBuAHQAJwBlACAAIABmAHIAbwBtACAAUwBOAEUAXwA=");
			strSql[1] = tablePrefix;
			strSql[2] = StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByACAAZQB1ACAAbABlAGYAdAAgAGoAbwBpAG4AIABTAE4ARQBfAA==");
			strSql[3] = tablePrefix;
			strSql[4] = StringUtil.FromBase64Text("UwBjAG8AcgBlAEwAZQB2AGUAbAAgAHMAbAAgAG8AbgAgAGUAdQAuAFMAYwBvAHIAZQBMAGUAdgBlAGwASQBEAD0AcwBsAC4AUwBjAG8AcgBlAEwAZQB2AGUAbABJAEQAIAB3AGgAZQByAGUAIABlAHgAYQBtAFUAcwBlAHIASQBEAD0AQABFAHgAYQBtAFUAcwBlAHIASQBEAA==");
			SqlParameter[] parameters = {
					new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), examUserId)};
			ReportFilter model = new ReportFilter();
			using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, string.Concat(strSql), parameters)) {
				if (reader.Read()) {
                    model.ExamUserID = reader[StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAEkARAA=")].ToString();
                    model.ExamStateID = reader[StringUtil.FromBase64Text("RQB4AGEAbQBTAHQAYQB0AGUASQBEAA==")].ToString();
					model.UserID = reader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
					model.ExamUserIDHide = reader[StringUtil.FromBase64Text("ZQA=")].ToString() + StringUtil.FromBase64Text("PQAxACwA");
					model.ExamUserPaperID = reader[StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQA")].ToString();
                    model.PaperListID = reader[StringUtil.FromBase64Text("UABhAHAAZQByAEwAaQBzAHQASQBEAA==")].ToString();
                    model.PaperName = reader[StringUtil.FromBase64Text("UABhAHAAZQByAE4AYQBtAGUA")].ToString();
                    string startTime = reader[StringUtil.FromBase64Text("cwB0AGEAcgB0AFQAaQBtAGUA")].ToString();
					if (!string.IsNullOrEmpty(startTime)) model.StartTime = DateTime.Parse(startTime).ToString(StringUtil.FromBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
                    string lastSubmitTime = reader[StringUtil.FromBase64Text("")].ToString();
					if (!string.IsNullOrEmpty(lastSubmitTime)) model.LastSubmitTime = DateTime.Parse(lastSubmitTime).ToString("");
                    model.ExamTimeLength = reader[StringUtil.FromBase64Text("RQB4AGEAbQBUAGkAbQBlAEwAZQBuAGcAdABoAA==")].ToString();
                    model.IsSubmit = reader[StringUtil.FromBase64Text("SQBzAFMAdQBiAG0AaQB0AA==")].ToString();
					model.Score = reader[StringUtil.FromBase64Text("UwBjAG8AcgBlAA==")].ToString();
                    model.LastLoginIP = reader[StringUtil.FromBase64Text("TABhAHMAdABMAG8AZwBpAG4ASQBQAA==")].ToString();
                    model.IsStart = reader[StringUtil.FromBase64Text("SQBzAFMAdABhAHIAdAA=")].ToString();
					model.IsRestart = reader[StringUtil.FromBase64Text("SQBzAFIAZQBzAHQAYQByAHQA")].ToString();
                    model.TimeLength = reader[StringUtil.FromBase64Text("VABpAG0AZQBMAGUAbgBnAHQAaAA=")].ToString();
					model.ExamCount = reader[StringUtil.FromBase64Text("RQB4AGEAbQBDAG8AdQBuAHQA")].ToString();
                    model.ScoreLevelName = reader[StringUtil.FromBase64Text("UwBjAG8AcgBlAEwAZQB2AGUAbABOAGEAbQBlAA==")].ToString();
                    model.RandomString = reader[StringUtil.FromBase64Text("")].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 查询ExamUserID对应的对象实体
        /// </summary>
        public ReportFilter LoadExamUserModel(SqlTransaction trans, string examUserId) {
            string strSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABFAHgAYQBtAFUAcwBlAHIASQBEACwARQB4AGEAbQBTAHQAYQB0AGUASQBEACwAVQBzAGUAcgBJAEQALABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAAsAFAAYQBwAGUAcgBMAGkAcwB0AEkARAAsAFAAYQBwAGUAcgBOAGEAbQBlACwAUwB0AGEAcgB0AFQAaQBtAGUALABMAGEAcwB0AFMAdQBiAG0AaQB0AFQAaQBtAGUALABFAHgAYQBtAFQAaQBtAGUATABlAG4AZwB0AGgALABJAHMAUwB1AGIAbQBpAHQALABTAGMAbwByAGUALABMAGEAcwB0AEwAbwBnAGkAbgBJAFAALABJAHMAUwB0AGEAcgB0ACwASQBzAFIAZQBzAHQAYQByAHQALABUAGkAbQBlAEwAZQBuAGcAdABoACwARQB4AGEAbQBDAG8AdQBuAHQALABSAGEAbgBkAG8AbQBTAHQAcgBpAG4AZwAsACcARQB4AGEAbQBDAG8AdQBuAHQAJwBlACAAZgByAG8AbQAgAFMATgBFAF8A") + tablePrefix + StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByACAAZQB1ACAAdwBoAGUAcgBlACAAZQB4AGEAbQBVAHMAZQByAEkARAA9AEAARQB4AGEAbQBVAHMAZQByAEkARAA=");
            SqlParameter[] parameters = {
								    new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), examUserId)};
            ReportFilter model = new ReportFilter();
            using (SqlDataReader reader = SqlHelper.ExecuteReader(trans, CommandType.Text, strSql, parameters)) {
                if (reader.Read()) {
                    model.ExamUserID = reader[StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAEkARAA=")].ToString();
                    model.ExamStateID = reader[StringUtil.FromBase64Text("RQB4AGEAbQBTAHQAYQB0AGUASQBEAA==")].ToString();
                    model.UserID = reader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                    model.ExamUserPaperID = reader[StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQA")].ToString();
                    model.PaperListID = reader[StringUtil.FromBase64Text("UABhAHAAZQByAEwAaQBzAHQASQBEAA==")].ToString();
                    model.ExamUserIDHide = reader[StringUtil.FromBase64Text("ZQA=")].ToString() + StringUtil.FromBase64Text("PQAxACwA");
                    model.PaperName = reader[StringUtil.FromBase64Text("UABhAHAAZQByAE4AYQBtAGUA")].ToString();
                    string startTime = reader[StringUtil.FromBase64Text("cwB0AGEAcgB0AFQAaQBtAGUA")].ToString();
                    if (string.IsNullOrEmpty(startTime) == false) model.StartTime = DateTime.Parse(startTime).ToString(StringUtil.FromBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
                    string lastSubmitTime = reader[StringUtil.FromBase64Text("")].ToString();
                    if (string.IsNullOrEmpty(lastSubmitTime) == false) {
                        model.LastSubmitTime = DateTime.Parse(lastSubmitTime).ToString("");
                    }
                    model.ExamTimeLength = reader[StringUtil.FromBase64Text("RQB4AGEAbQBUAGkAbQBlAEwAZQBuAGcAdABoAA==")].ToString();
                    model.IsSubmit = reader[StringUtil.FromBase64Text("SQBzAFMAdQBiAG0AaQB0AA==")].ToString();
                    model.Score = reader[StringUtil.FromBase64Text("UwBjAG8AcgBlAA==")].ToString();
                    model.LastLoginIP = reader[StringUtil.FromBase64Text("TABhAHMAdABMAG8AZwBpAG4ASQBQAA==")].ToString();
                    model.IsStart = reader[StringUtil.FromBase64Text("SQBzAFMAdABhAHIAdAA=")].ToString();
                    model.IsRestart = reader[StringUtil.FromBase64Text("SQBzAFIAZQBzAHQAYQByAHQA")].ToString();
                    model.TimeLength = reader[StringUtil.FromBase64Text("VABpAG0AZQBMAGUAbgBnAHQAaAA=")].ToString();
                    model.ExamCount = reader[StringUtil.FromBase64Text("RQB4AGEAbQBDAG8AdQBuAHQA")].ToString();
                    model.RandomString = reader[StringUtil.FromBase64Text("")].ToString();
                }
            }
            return model;
        }

        #region  扩展方法
		/// <summary>
		/// 根据条件计算记录数<br/>
		/// 
		/// </summary>
		public string CountExamUsers(string where, SqlParameter[] parameters) {
			object ge = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAcwBuAHMAXwB1AHMAZQByACAAdQBzACAAbwBuACAAZQB1AC4AdQBzAGUAcgBpAGQAPQB1AHMALgB1AHMAZQByAGkAZAAgAA==") + (string.IsNullOrEmpty(where) == false ? StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where : ""), parameters);
			return ge == null ? "0" : ge.ToString();
		}

        /// <summary>
        /// 根据条件计算记录数<br/>
        /// 
        /// </summary>
        public string CountExamUsers(SqlTransaction trans, string where, SqlParameter[] parameters) {
        	return SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAcwBuAHMAXwB1AHMAZQByACAAdQBzACAAbwBuACAAZQB1AC4AdQBzAGUAcgBpAGQAPQB1AHMALgB1AHMAZQByAGkAZAAgAA==") + (string.IsNullOrEmpty(where) == false ? StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where : ""), parameters).ToString();
		}
		/// <summary>
		/// 根据条件计算记录数<br/>
		/// 
		/// </summary>
		public string CountExamUsers(string where) {
			return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAcwBuAHMAXwB1AHMAZQByACAAdQBzACAAbwBuACAAZQB1AC4AdQBzAGUAcgBpAGQAPQB1AHMALgB1AHMAZQByAGkAZAAgAA==") + (string.IsNullOrEmpty(where) == false ? StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where : "")).ToString();
		}

		/// <summary>
		/// 根据条件计算记录数<br/>
		/// 
		/// </summary>
		public string CountExamUsers(SqlTransaction trans, string where) {
			return SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAcwBuAHMAXwB1AHMAZQByACAAdQBzACAAbwBuACAAZQB1AC4AdQBzAGUAcgBpAGQAPQB1AHMALgB1AHMAZQByAGkAZAAgAA==") + (string.IsNullOrEmpty(where) == false ? StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where : "")).ToString();
		}

        public string SaveExamUserPaper(System.Data.SqlClient.SqlTransaction trans, string examUserId) {
            int ret;
            if (trans == null) {
                ret = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAASQBzAFMAdABhAHIAdAA9ADEALABJAHMAUwB1AGIAbQBpAHQAPQAxACwARQB4AGEAbQBTAHQAYQB0AGUASQBEAD0AYwBhAHMAZQAgAHcAaABlAG4AIABJAHMAUwB0AGEAcgB0AD0AMQAgAHQAaABlAG4AIAAxACAAdwBoAGUAbgAgAGkAcwBzAHQAYQByAHQAPQAwACAAdABoAGUAbgAgADAAIABlAGwAcwBlACAANAAgAGUAbgBkACAAdwBoAGUAcgBlACAASQBzAFMAdQBiAG0AaQB0ADwAPgAxACAAYQBuAGQAIABlAHgAYQBtAFUAcwBlAHIASQBEAD0A") + "@ExamUserID", new SqlParameter[] { new SqlParameter("@ExamUserID", examUserId) });
            }
            else {
                ret = SqlHelper.ExecuteNonQuery(trans, CommandType.Text, StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAASQBzAFMAdABhAHIAdAA9ADEALABJAHMAUwB1AGIAbQBpAHQAPQAxACwARQB4AGEAbQBTAHQAYQB0AGUASQBEAD0AYwBhAHMAZQAgAHcAaABlAG4AIABJAHMAUwB0AGEAcgB0AD0AMQAgAHQAaABlAG4AIAAxACAAdwBoAGUAbgAgAGkAcwBzAHQAYQByAHQAPQAwACAAdABoAGUAbgAgADAAIABlAGwAcwBlACAANAAgAGUAbgBkACAAdwBoAGUAcgBlACAASQBzAFMAdQBiAG0AaQB0ADwAPgAxACAAYQBuAGQAIABlAHgAYQBtAFUAcwBlAHIASQBEAD0A") + "@ExamUserID", new SqlParameter[] { new SqlParameter("@ExamUserID", examUserId) });
            }
            if (ret == 1) {
                ProcessExamUserPaper(trans, examUserId, StringUtil.FromBase64Text("TQBhAHIAawBQAGEAcABlAHIA"));
                return "";
            }
            return null;
        }

        public string ClearExamUserPaper(System.Data.SqlClient.SqlTransaction trans, string examUserId) {
			DeleteExamUserPaper(trans, examUserId);
			SqlHelper.ExecuteNonQuery(trans, CommandType.Text, StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAARQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQAPQAwACAAdwBoAGUAcgBlACAAZQB4AGEAbQBVAHMAZQByAEkARAA9AA==") + "@ExamUserID", new SqlParameter[] { new SqlParameter("@ExamUserID", examUserId) });
            return "";
		}

        public void DeleteExamUserPaper(System.Data.SqlClient.SqlTransaction trans, string examUserId) {
            string[] strSql = new string[5];
            strSql[0] = StringUtil.FromBase64Text("ZABlAGMAbABhAHIAZQAgAEAAZQBpAGQAIABpAG4AdAA7AHMAZQBsAGUAYwB0ACAAQABlAGkAZAA9AEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIASQBEACAAZgByAG8AbQAgAFMATgBFAF8ARQB4AGEAbQBVAHMAZQByACAAdwBoAGUAcgBlACAAZQB4AGEAbQBVAHMAZQByAEkARAA9AA==");
            strSql[1] = "@ExamUserID";
            strSql[2] = StringUtil.FromBase64Text("OwBkAGUAbABlAHQAZQAgAFMATgBFAF8ARQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgAgAHcAaABlAHIAZQAgAEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIASQBEAD0AQABlAGkAZAAgAGEAbgBkACAAbgBvAHQAIABlAHgAaQBzAHQAcwAoAHMAZQBsAGUAYwB0ACAAMQAgAGYAcgBvAG0AIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHcAaABlAHIAZQAgAEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIASQBEAD0AQABlAGkAZAAgAGEAbgBkACAAZQB4AGEAbQBVAHMAZQByAEkARAA8AD4A");
            strSql[3] = "@ExamUserID";
            strSql[4] = StringUtil.FromBase64Text("KQA=");
            SqlHelper.ExecuteNonQuery(trans, CommandType.Text, string.Concat(strSql), new SqlParameter[] { new SqlParameter("@ExamUserID", examUserId) });
        }

        public string CheckAndRemoveExamUser(System.Data.SqlClient.SqlTransaction trans, string examUserId) {
            int ret = SqlHelper.ExecuteNonQuery(trans, CommandType.Text, StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAASQBzAFMAdABhAHIAdAA9ADAALABTAGMAbwByAGUAPQAwACwASQBzAFMAdQBiAG0AaQB0AD0AMAAsAEkAcwBSAGUAcwB0AGEAcgB0AD0AMQAsAEUAeABhAG0AUwB0AGEAdABlAEkARAA9ADAALABQAGEAcABlAHIAUwB0AGEAdABlAEkARAA9ADAAIAB3AGgAZQByAGUAIABJAHMAUwB0AGEAcgB0ADwAPgAwACAAYQBuAGQAIABlAHgAYQBtAFUAcwBlAHIASQBEAD0A") + "@ExamUserID", new SqlParameter[] { new SqlParameter("@ExamUserID", examUserId) });
            SaveExamUserAnswer(trans, examUserId, null, null);
            DeleteExamUserAnswer(trans, examUserId);
            if (ret == 0) {
                return null;
            }
            return "";
        }

        public string SaveExamUserAnswer(System.Data.SqlClient.SqlTransaction trans, string examUserIds, string paperListId, string userId) {
            if (string.IsNullOrEmpty(examUserIds)) {
                SqlParameter[] parameters = new SqlParameter[2];
                parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), paperListId);
                parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId);
                if (trans != null) {
                    SqlHelper.ExecuteNonQuery(trans, CommandType.Text, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgBWAGkAZQB3AEYAaQBsAGUAIAB3AGgAZQByAGUAIAB1AHMAZQByAGkAZAA9AEAAVQBzAGUAcgBJAEQAIABhAG4AZAAgAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA9AEAAUABhAHAAZQByAEwAaQBzAHQASQBEAA=="), parameters);
                } else {
                    SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgBWAGkAZQB3AEYAaQBsAGUAIAB3AGgAZQByAGUAIAB1AHMAZQByAGkAZAA9AEAAVQBzAGUAcgBJAEQAIABhAG4AZAAgAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA9AEAAUABhAHAAZQByAEwAaQBzAHQASQBEAA=="), parameters);
                }
                return "";
            }
            DataTable table;
            SqlParameter[] idParameters;
            string idList = BuildExamUserIdList(examUserIds, out idParameters);
            if (trans == null) {
                table = SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, string.Concat(StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIAB1AHMAZQByAGkAZAAsAHAAYQBwAGUAcgBsAGkAcwB0AGkAZAAgAGYAcgBvAG0AIABzAG4AZQBfAGUAeABhAG0AdQBzAGUAcgAgAHcAaABlAHIAZQAgAGUAeABhAG0AdQBzAGUAcgBpAGQAIABpAG4AKAA="), idList, StringUtil.FromBase64Text("KQA=")), idParameters).Tables[0];
            } else {
                table = SqlHelper.ExecuteDataset(trans, CommandType.Text, string.Concat(StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIAB1AHMAZQByAGkAZAAsAHAAYQBwAGUAcgBsAGkAcwB0AGkAZAAgAGYAcgBvAG0AIABzAG4AZQBfAGUAeABhAG0AdQBzAGUAcgAgAHcAaABlAHIAZQAgAGUAeABhAG0AdQBzAGUAcgBpAGQAIABpAG4AKAA="), idList, StringUtil.FromBase64Text("KQA=")), idParameters).Tables[0];
            }
            SqlParameter[] rowParameters = new SqlParameter[2];
            rowParameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), SqlDbType.BigInt);
            rowParameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), SqlDbType.BigInt);
            for (int i = 0; i < table.Rows.Count; i++) {
                rowParameters[0].Value = table.Rows[i][StringUtil.FromBase64Text("")].ToString();
                rowParameters[1].Value = table.Rows[i][StringUtil.FromBase64Text("")].ToString();
                if (trans == null) {
                    SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgBWAGkAZQB3AEYAaQBsAGUAIAB3AGgAZQByAGUAIAB1AHMAZQByAGkAZAA9AEAAVQBzAGUAcgBJAEQAIABhAG4AZAAgAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA9AEAAUABhAHAAZQByAEwAaQBzAHQASQBEAA=="), rowParameters);
                } else {
                    SqlHelper.ExecuteNonQuery(trans, CommandType.Text, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgBWAGkAZQB3AEYAaQBsAGUAIAB3AGgAZQByAGUAIAB1AHMAZQByAGkAZAA9AEAAVQBzAGUAcgBJAEQAIABhAG4AZAAgAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA9AEAAUABhAHAAZQByAEwAaQBzAHQASQBEAA=="), rowParameters);
                }
            }
            return "";
        }

        private static string BuildExamUserIdList(string examUserIds, out SqlParameter[] parameters) {
            string[] items = examUserIds.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            parameters = new SqlParameter[items.Length];
            StringBuilder names = new StringBuilder();
            for (int i = 0; i < items.Length; i++) {
                string name = "@ExamUserID" + i;
                if (i > 0) names.Append(',');
                names.Append(name);
                parameters[i] = new SqlParameter(name, items[i].Trim());
            }
            return names.ToString();
        }

		public void DeleteExamUserAnswer(System.Data.SqlClient.SqlTransaction trans, string examUserId) {
			SqlHelper.ExecuteNonQuery(trans, CommandType.Text, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgBBAG4AcwB3AGUAcgAgAHcAaABlAHIAZQAgAGUAeABhAG0AVQBzAGUAcgBJAEQAPQA=") + "@ExamUserID", new SqlParameter[] { new SqlParameter("@ExamUserID", examUserId) });
		}
		#endregion

		public string GenerateExamUserPaper(SqlTransaction trans, string paperListId, string userId, string mustGenerate) {
			SqlParameter[] parameters = new SqlParameter[5];
			parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), paperListId);
			parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId);
			parameters[2] = new SqlParameter(StringUtil.FromBase64Text("QABNAHUAcwB0AEcAZQBuAGUAcgBhAHQAZQA="), mustGenerate);
			parameters[3] = new SqlParameter(StringUtil.FromBase64Text("QABDAHUAcgByAGUAbgB0AFUAcwBlAHIASQBEAA=="), CurrentUser.UserID);
			parameters[4] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAdAB1AHIAbgBWAGEAbAB1AGUA"), System.Data.SqlDbType.VarChar, 32);
			parameters[4].Direction = System.Data.ParameterDirection.Output;
            
			SqlHelper.ExecuteNonQuery(trans, CommandType.StoredProcedure, StringUtil.FromBase64Text("RwBlAG4AZQByAGEAdABlAFUAcwBlAHIAUABhAHAAZQByAA=="), parameters);
			return parameters[4].Value.ToString();
		}

        public string GetExamUserQuestionList(System.Data.SqlClient.SqlTransaction trans, string paperListId, string userId, TaskRecord record)
        {
            string strSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABFAHgAYQBtAFUAcwBlAHIASQBEACAAZgByAG8AbQAgAFMATgBFAF8ARQB4AGEAbQBVAHMAZQByACAAdwBoAGUAcgBlACAAcABhAHAAZQByAEwAaQBzAHQASQBEAD0AQABwAGEAcABlAHIATABpAHMAdABJAEQAIABhAG4AZAAgAHUAcwBlAHIASQBEAD0AQAB1AHMAZQByAEkARAA=");
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABwAGEAcABlAHIATABpAHMAdABJAEQA"), paperListId);
            parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QAB1AHMAZQByAEkARAA="), userId);
            DataTable table = SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, strSql, parameters).Tables[0];
            if (table.Rows.Count > 1)
            {
                return StringUtil.FromBase64Text("");
            }
            if (table.Rows.Count == 0)
            {
                return StringUtil.FromBase64Text("");
            }
            string examUserId = table.Rows[0][0].ToString();

            string[] strSqlArray = new string[7];
            strSqlArray[0] = StringUtil.FromBase64Text("aQBmACAAbgBvAHQAIABlAHgAaQBzAHQAcwAoAHMAZQBsAGUAYwB0ACAAMQAgAGYAcgBvAG0AIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgBBAG4AcwB3AGUAcgAgAHcAaABlAHIAZQAgAGUAeABhAG0AVQBzAGUAcgBJAEQAPQA=");
            strSqlArray[1] = "@ExamUserID";
            strSqlArray[2] = StringUtil.FromBase64Text("KQBpAG4AcwBlAHIAdAAgAGkAbgB0AG8AIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgBBAG4AcwB3AGUAcgAoAEUAeABhAG0AVQBzAGUAcgBJAEQALABNAGEAcgBrAGkAbgBnAFUAcwBlAHIALABNAGEAcgBrAGkAbgBnAEMAdQByAHIAZQBuAHQAKQB2AGEAbAB1AGUAcwAoAA==");
            strSqlArray[3] = "@ExamUserID";
            strSqlArray[4] = StringUtil.FromBase64Text("LAAnAA==");
            strSqlArray[5] = PasswordHasher.JoinInts(new int[record.QuestionIds.Split(new char[] { ',' }).Length], PasswordHasher.IntToAsciiChar(27));
            strSqlArray[6] = StringUtil.FromBase64Text("JwAsADAAKQAgAA==");

            SqlHelper.ExecuteNonQuery(trans, CommandType.Text, string.Concat(strSqlArray), new SqlParameter[] { new SqlParameter("@ExamUserID", examUserId) });
            return "";
        }

        public SqlDataReader ReadExamUsers(string fields, string table, string where, SqlParameter[] parameters) {
            string[] strSql = new string[5];
            strSql[0] = StringUtil.FromBase64Text("");
            strSql[1] = fields;
            strSql[2] = StringUtil.FromBase64Text("IABmAHIAbwBtACAA");
            strSql[3] = table;
            strSql[4] = string.IsNullOrEmpty(where) ? "" : string.Concat(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="), where);
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, string.Concat(strSql), parameters);
        }

        public SqlDataReader ReadExamUsers(string strSql, SqlParameter[] parameters) {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, strSql, parameters);
        }

        public SqlDataReader ReadExamUsers(string strSql) {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, strSql);
        }

        public object ExecuteScalarQuery(string strSql, SqlParameter[] parameters) {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, strSql, parameters);
        }

        public object ExecuteScalarQuery(string strSql) {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, strSql);
        }

        public DataSet QueryDataSet(string fields, string table, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, Level level) {
            string strSql = QueryScripts.BuildSortedPagedQuery(table, fields, where, pageSize, pageIndex, orderBy, level);
            return QueryDataSet(strSql, parameters);
        }

        public DataSet QueryDataSet(string fields, string table, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy) {
            string strSql = QueryScripts.BuildPagedQuery(table, fields, where, pageSize, pageIndex, orderBy);
            return QueryDataSet(strSql, parameters);
        }

        public DataSet QueryDataSet(string fields, string table, string where, SqlParameter[] parameters) {
            string[] strSql = new string[5];
            strSql[0] = StringUtil.FromBase64Text("");
            strSql[1] = fields;
            strSql[2] = StringUtil.FromBase64Text("IABmAHIAbwBtACAA");
            strSql[3] = table;
            strSql[4] = string.IsNullOrEmpty(where) ? "" : string.Concat(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="), where);
            return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, string.Concat(strSql), parameters);
        }

        public DataSet QueryDataSet(string strSql, SqlParameter[] parameters) {
            return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, strSql, parameters);
        }

        public DataSet QueryDataSet(SqlTransaction trans, string strSql, SqlParameter[] parameters) {
            return SqlHelper.ExecuteDataset(trans, CommandType.Text, strSql, parameters);
        }

        public DataSet QueryDataSetPaged(string fields, string table, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string keyField) {
            string strSql = QueryScripts.BuildSearchQuery(table, fields, where, pageSize, pageIndex, keyField);
            return QueryDataSet(strSql, parameters);
        }

        public string GetExamUserAnswerCount(SqlTransaction trans, string examUserId) {
            bool removeAnswers = configValues[69] == StringUtil.FromBase64Text("MQA=");
            if (removeAnswers) {
                DeleteExamUserAnswer(trans, examUserId);
                DeleteExamUserPaper(trans, examUserId);
                return "";
            }
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), examUserId);
            if (SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQAgAHcAaABlAHIAZQAgAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBAAEUAeABhAG0AVQBzAGUAcgBJAEQA"), parameters).ToString() != StringUtil.FromBase64Text("MAA=")) {
                return StringUtil.FromBase64Text("");
            }
            return "";
        }

        public string GetInsertSqlFragment(ReportFilter model)
       {
        	return "";
        }

        public string GetUpdateSqlFragment(ReportFilter model) {
		    return "";
        }

        public string ExecuteExamUserProcedure(System.Data.SqlClient.SqlTransaction trans, System.Data.SqlClient.SqlConnection conn, string userId, string keyId, string creditValue, int updateType, string extraValue) {
            if (decimal.Parse(creditValue) == new decimal(0)) {
                return "";
            }
            SqlParameter[] parameters = new SqlParameter[6];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), SqlDbType.BigInt);
            parameters[0].Value = userId;
            parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABLAGUAeQBJAEQA"), SqlDbType.BigInt);
            parameters[1].Value = keyId;
            parameters[2] = new SqlParameter(StringUtil.FromBase64Text("QABDAHIAZQBkAGkAdABHAGUAdAA="), SqlDbType.VarChar, 32);
            parameters[2].Value = creditValue;
            parameters[3] = new SqlParameter(StringUtil.FromBase64Text("QABVAHAAZABhAHQAZQBUAHkAcABlAA=="), SqlDbType.Int);
            parameters[3].Value = updateType;
            parameters[4] = new SqlParameter(StringUtil.FromBase64Text(""), SqlDbType.VarChar);
            parameters[4].Value = extraValue;
            parameters[5] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAdAB1AHIAbgBWAGEAbAB1AGUA"), SqlDbType.VarChar, 64);
            parameters[5].Direction = ParameterDirection.Output;

            if (trans != null)
            {
                SqlHelper.ExecuteNonQuery(trans, CommandType.StoredProcedure, StringUtil.FromBase64Text("VQBzAGUAcgBDAHIAZQBkAGkAdABHAGUAdAA="), parameters);
            }
            else if (conn != null)
            {
                SqlHelper.ExecuteNonQuery(conn, CommandType.StoredProcedure, StringUtil.FromBase64Text("VQBzAGUAcgBDAHIAZQBkAGkAdABHAGUAdAA="), parameters);
            }
            else
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.StoredProcedure, StringUtil.FromBase64Text("VQBzAGUAcgBDAHIAZQBkAGkAdABHAGUAdAA="), parameters);
            }

            if ((parameters[5]).Value.ToString() != "") {
                return (parameters[5]).Value.ToString();
            }
            return "";
        }

        public string GetExamUserStatus(System.Data.SqlClient.SqlConnection conn, string examUserId) {
			SqlParameter [] parameters = new SqlParameter[3];
			parameters[0] = new SqlParameter(StringUtil.FromBase64Text(""), SqlDbType.VarChar, 16);
			parameters[0].Value = StringUtil.FromBase64Text("");
			parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABlAHgAYQBtAFUAcwBlAHIASQBEAA=="), SqlDbType.Int);
			parameters[1].Value = examUserId;
			parameters[2] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAdAB1AHIAbgBWAGEAbAB1AGUA"), SqlDbType.VarChar, 64);
			parameters[2].Direction = ParameterDirection.Output;
            if (conn != null)
            {
			    SqlHelper.ExecuteNonQuery(conn, CommandType.StoredProcedure, StringUtil.FromBase64Text("RQB4AGEAbQBQAGEAcABlAHIA"), parameters);
            }
            else
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.StoredProcedure, StringUtil.FromBase64Text("RQB4AGEAbQBQAGEAcABlAHIA"), parameters);
            }
            if ((parameters[2]).Value.ToString() != "") {
                return (parameters[2]).Value.ToString();
			}
			return "";
        }

        public string GetExamUserId(string examUserId) {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), SqlDbType.Int);
            parameters[0].Value = examUserId;
            object ret = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABVAHMAZQByAEkARAAgAGYAcgBvAG0AIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHcAaABlAHIAZQAgAEUAeABhAG0AVQBzAGUAcgBJAEQAPQBAAEUAeABhAG0AVQBzAGUAcgBJAEQA"), parameters);
            if (ret == null) {
                return "";
            }
            return ret.ToString();
        }

		public string GetQuestionTypeList(string userId) {
			string strSql =StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcwBnACAAdwBoAGUAcgBlACAAVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEAA==");
			SqlParameter[] parameters = {
					new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId)};
			SqlDataReader reader = null;
			try {
				reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, strSql, parameters);
				StringBuilder builder = new StringBuilder();
				int count = 0;
				while (reader.Read()) {
					if (count != 0) {
						builder.Append(StringUtil.FromBase64Text("LAA=") + reader[StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA==")].ToString());
					} else {
						builder.Append(reader[StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA==")].ToString());
						count = 1;
					}
				}
                return builder.ToString();
			} finally {
				if (reader != null) reader.Close();
			}
		}

        public bool CheckFileBoxPermission(string fileBoxId) {

            string strSql =  
                    StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABFAGQAaQB0AFUAcwBlAHIAIAB3AGgAZQByAGUAIABmAGkAbABlAGIAbwB4AGkAZAA9AEAAZgBpAGwAZQBCAG8AeABJAEQAIABhAG4AZAAgACgAVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACAAbwByACAAVQBzAGUAcgBJAEQAPQAxACkA");
            SqlParameter[] parameters = {
				                  new SqlParameter(StringUtil.FromBase64Text(""), fileBoxId),new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), CurrentUser.UserID)};

            if ((SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, strSql, parameters)).ToString() == StringUtil.FromBase64Text("MAA=")) {
                return false;
            }
            return true;
        }

        public string CallExamUserProcedure(SqlTransaction trans, string examUserId, string fileBoxId, string userId) {
            SqlParameter[] parameters = new SqlParameter[4];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text(""), SqlDbType.VarChar, 32);
            parameters[0].Value = userId;
            parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABlAHgAYQBtAFUAcwBlAHIASQBEAA=="), SqlDbType.Int);
            parameters[1].Value = examUserId;
            parameters[2] = new SqlParameter(StringUtil.FromBase64Text(""), SqlDbType.Int);
            parameters[2].Value = fileBoxId;
            parameters[3] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAdAB1AHIAbgBWAGEAbAB1AGUA"), SqlDbType.VarChar, 64);
            parameters[3].Direction = ParameterDirection.Output;
            string ret = null;
            bool ownTransaction = false;
            SqlConnection conn = null;
            try {
                if (trans == null) {
                    ownTransaction = true;
                    conn = SqlHelper.CreateConnection();
                    conn.Open();
                    trans = conn.BeginTransaction();
                }
                SqlHelper.ExecuteNonQuery(trans, CommandType.StoredProcedure, StringUtil.FromBase64Text(""), parameters);
                ret = (parameters[3]).Value.ToString();
                if (ownTransaction) {
                    if (string.IsNullOrEmpty(ret)) {
                        trans.Commit();
                    } else {
                        trans.Rollback();
                    }
                }
            } catch (Exception ex) {
                if (ownTransaction && trans != null) {
                    trans.Rollback();
                }
                return (StringUtil.FromBase64Text("") + ex.Message);
            } finally {
                if (ownTransaction) {
                    if (conn != null) conn.Close();
                }
            }
            if (ret != "") {
                return ret;
            }
            return "";
        }

        public DataSet BuildExamUserTable(string where, SqlParameter[] parameters) {
            string fields = StringUtil.FromBase64Text("dQBzAC4AVQBzAGUAcgBOAGEAbQBlACAAA4AfddNZDVQsAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAgAMZRA4DBi/dTLAB1AG4ALgB1AG4AaQB0AE4AYQBtAGUAIABAYihX6JDolSwAZQB1AC4AUABhAHAAZQByAE4AYQBtAGUAIADVi3dTDVTweSwAZQB1AC4AcwBjAG8AcgBlACAAO2AGUiwAZQB1AGEALgBBAG4AcwB3AGUAcgBzACwAZQB1AHAALgBxAHUAZQBzAHQAaQBvAG4AcwA=");
            string[] tables = new string[7];
            tables[0] = StringUtil.FromBase64Text("UwBOAEUAXwA=");
            tables[1] = tablePrefix;
            tables[2] = StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByACAAZQB1ACAAbABlAGYAdAAgAGoAbwBpAG4AIABTAE4ARQBfAA==");
            tables[3] = tablePrefix;
            tables[4] = StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgAgAGUAdQBwACAAbwBuACAAZQB1AC4ARQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQAPQBlAHUAcAAuAEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBFAF8A");
            tables[5] = tablePrefix;
            tables[6] = StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAEEAbgBzAHcAZQByACAAZQB1AGEAIABvAG4AIABlAHUALgBFAHgAYQBtAFUAcwBlAHIASQBEAD0AZQB1AGEALgBFAHgAYQBtAFUAcwBlAHIASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAGUAdQAuAFUAcwBlAHIASQBEAD0AdQBzAC4AVQBzAGUAcgBJAEQAIABsAGUAZgB0ACAAagBvAGkAbgAgAHMAbgBzAF8AdQBuAGkAdAAgAHUAbgAgAG8AbgAgAHUAcwAuAHUAbgBpAHQAYwBvAGQAZQA9AHUAbgAuAHUAbgBpAHQAYwBvAGQAZQA=");
            string[] strSql = new string[5];
            strSql[0] = StringUtil.FromBase64Text("");
            strSql[1] = fields;
            strSql[2] = StringUtil.FromBase64Text("IABmAHIAbwBtACAA");
            strSql[3] = string.Concat(tables);
            strSql[4] = string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where;
            DataSet ds = SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, string.Concat(strSql), parameters);
            DataTable table = ds.Tables[0];
            int fixedColumns = 5;
            int columnCount = table.Columns.Count;
            int rowCount = table.Rows.Count;
            for (int row = 0; row < rowCount; row++) {
                string answers = table.Rows[row][StringUtil.FromBase64Text("QQBuAHMAdwBlAHIAcwA=")].ToString();
                string questions = table.Rows[row][StringUtil.FromBase64Text("cQB1AGUAcwB0AGkAbwBuAHMA")].ToString();
                if (questions == "") {
                    continue;
                }
                string[] answerItems = answers.Split(string.Concat(PasswordHasher.IntToAsciiChar(27), PasswordHasher.IntToAsciiChar(127)).ToCharArray());
                string[] questionItems = questions.Split(string.Concat(PasswordHasher.IntToAsciiChar(27), PasswordHasher.IntToAsciiChar(127)).ToCharArray());
                int questionCount = questionItems.Length;
                int column = 0;
                for (int i = 0; i < answerItems.Length; i++) {
                    if (columnCount <= fixedColumns + column) {
                        table.Columns.Add(StringUtil.FromBase64Text("") + column);
                        columnCount++;
                    }
                    if (questionCount > i + 1 && int.Parse(questionItems[i + 1]) < 0 && int.Parse(questionItems[i]) > 0) {
                        continue;
                    }
                    table.Rows[row][fixedColumns + column] = answerItems[i].Replace(StringUtil.FromBase64Text("CAA="), StringUtil.FromBase64Text("ATA="));
                    column++;
                }
            }
            for (int i = fixedColumns; i < columnCount; i++) {
                table.Columns[i].ColumnName = StringUtil.FromBase64Text("LHs=") + (i - fixedColumns + 1).ToString() + StringUtil.FromBase64Text("mJg=");
            }
            return ds;
        }
            /// <summary>
        /// Runs the exam paper procedure with an action for the exam user (the procedure GetExamUserStatus
        /// runs with its own action) in the caller's transaction, or on a connection of its own when there
        /// is none. Returns the procedure's message: "" when it succeeded.
        /// </summary>
        public string ProcessExamUserPaper(SqlTransaction trans, string examUserId, string action) {
            SqlParameter[] parameters = new SqlParameter[3];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text(""), SqlDbType.VarChar, 16);
            parameters[0].Value = action;
            parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABlAHgAYQBtAFUAcwBlAHIASQBEAA=="), SqlDbType.Int);
            parameters[1].Value = examUserId;
            parameters[2] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAdAB1AHIAbgBWAGEAbAB1AGUA"), SqlDbType.VarChar, 64);
            parameters[2].Direction = ParameterDirection.Output;
            if (trans != null) {
                SqlHelper.ExecuteNonQuery(trans, CommandType.StoredProcedure, StringUtil.FromBase64Text("RQB4AGEAbQBQAGEAcABlAHIA"), parameters);
            } else {
                SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.StoredProcedure, StringUtil.FromBase64Text("RQB4AGEAbQBQAGEAcABlAHIA"), parameters);
            }
            if ((parameters[2]).Value.ToString() != "") {
                return (parameters[2]).Value.ToString();
            }
            return "";
        }

        #region The names the ExamMarking classes call these members by
        /// <summary>The signed-in user the calls run for (CurrentUser).</summary>
        public Models.UserContext Context {
            get { return CurrentUser; }
            set { CurrentUser = value; }
        }
        /// <summary>Whether the tables carry the prefix (UseTablePrefix).</summary>
        public bool NeedAutoIncrement {
            get { return UseTablePrefix; }
            set { UseTablePrefix = value; }
        }
        public string GetNewId() { return GetNextExamUserId(); }
        public string ValidateInsert(ReportFilter model) { return GetInsertSqlFragment(model); }
        public string ValidateUpdate(ReportFilter model) { return GetUpdateSqlFragment(model); }
        public void SetAliases(string[] values) { SetConfigValues(values); }
        public string Delete(string examUserId) { return DeleteExamUser(examUserId); }
        public string GetFieldValue(SqlTransaction trans, string examUserId, string action) { return ProcessExamUserPaper(trans, examUserId, action); }
        public string CheckAction(SqlTransaction trans, string examUserId, string action) { return ProcessExamUserPaper(trans, examUserId, action); }
        public string GetAnswerState(SqlTransaction trans, string examUserId) { return SaveExamUserPaper(trans, examUserId); }
        public ReportFilter GetModelByUserID(string examUserId) { return LoadExamUserModel(examUserId); }
        public ReportFilter Load(string examUserId) { return LoadExamUserModel(examUserId); }
        public ReportFilter Load(SqlTransaction trans, string examUserId) { return LoadExamUserModel(trans, examUserId); }
        public string GetStatus(SqlConnection conn, string examUserId) { return GetExamUserStatus(conn, examUserId); }
        public string ResetAnswers(SqlTransaction trans, string examUserId) { return ClearExamUserPaper(trans, examUserId); }
        public string PrepareTask(SqlTransaction trans, string paperListId, string userId, TaskRecord record) { return GetExamUserQuestionList(trans, paperListId, userId, record); }
        public string UpdateState(SqlTransaction trans, string paperListId, string userId, string mustGenerate) { return GenerateExamUserPaper(trans, paperListId, userId, mustGenerate); }
        public string ResetState(SqlTransaction trans, string paperListId, string userId, string mustGenerate) { return GenerateExamUserPaper(trans, paperListId, userId, mustGenerate); }
        public string QueryText(SqlTransaction trans, string examUserIds, string paperListId, string userId) { return SaveExamUserAnswer(trans, examUserIds, paperListId, userId); }
        public string Count(string where, SqlParameter[] parameters) { return CountExamUsers(where, parameters); }
        public DataSet GetDataSet(string fields, string table, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, Level level) { return QueryDataSet(fields, table, where, parameters, pageSize, pageIndex, orderBy, level); }
        public DataSet GetDataSet(string fields, string table, string where, SqlParameter[] parameters) { return QueryDataSet(fields, table, where, parameters); }
        public DataSet GetFilteredDataSet(string fields, string table, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string keyField) { return QueryDataSetPaged(fields, table, where, parameters, pageSize, pageIndex, keyField); }
        public DataSet GetUserExamDataSetById(string where, SqlParameter[] parameters) { return BuildExamUserTable(where, parameters); }
        public string AddCredit(SqlTransaction trans, SqlConnection conn, string userId, string keyId, string creditValue, int updateType, string extraValue) { return ExecuteExamUserProcedure(trans, conn, userId, keyId, creditValue, updateType, extraValue); }
        public string SaveTask(SqlTransaction trans, SqlConnection conn, string userId, string keyId, string creditValue, int updateType, string extraValue) { return ExecuteExamUserProcedure(trans, conn, userId, keyId, creditValue, updateType, extraValue); }
        public string JoinSelectedValues(SqlTransaction trans, string examUserId, string fileBoxId, string userId) { return CallExamUserProcedure(trans, examUserId, fileBoxId, userId); }
        public string ExportItem(SqlTransaction trans, string examUserId, string fileBoxId, string userId) { return CallExamUserProcedure(trans, examUserId, fileBoxId, userId); }
        public bool IsBlank(string fileBoxId) { return CheckFileBoxPermission(fileBoxId); }
        public bool IsExportable(string fileBoxId) { return CheckFileBoxPermission(fileBoxId); }
        #endregion
    }
}
