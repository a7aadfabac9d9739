using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using App.Data2;
using Models2;

namespace UserDataAccess
{
	public class SqlHelpStore
	{
		public string ExecuteDefaultScalar()
		{
			string query = StringUtil.FromBase64Text("");
			return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, query).ToString();
		}

		public string ExecuteScalarFallback()
		{
			string query = StringUtil.FromBase64Text("");
			object obj = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, query);
			return obj.ToString();
		}

		public string SaveHelp(HelpInfo help)
		{
			SqlConnection sqlConnection = SqlHelper.CreateConnection();
			try
			{
				sqlConnection.Open();
				return SaveHelpOnConnection(sqlConnection, help);
			}
			catch (Exception ex)
			{
				return StringUtil.FromBase64Text("") + ex.Message;
			}
			finally
			{
				sqlConnection.Close();
			}
		}

		public string SaveHelpOnConnection(SqlConnection connection, HelpInfo help)
		{
			StringBuilder stringBuilder = new StringBuilder();
			StringBuilder stringBuilder2 = new StringBuilder();
			stringBuilder.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEkAXwBIAGUAbABwAEwAaQBzAHQAKAA="));
			stringBuilder2.Append(StringUtil.FromBase64Text(""));
			SqlParameter[] array = new SqlParameter[8];
			int index = 0;
			if (!string.IsNullOrEmpty(help.HelpTitle))
			{
				stringBuilder.Append(StringUtil.FromBase64Text(""));
				stringBuilder2.Append(StringUtil.FromBase64Text("QABIAGUAbABwAFQAaQB0AGwAZQAsAA=="));
				array[index] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAFQAaQB0AGwAZQA="), help.HelpTitle);
				index++;
			}
			stringBuilder.Append(StringUtil.FromBase64Text(""));
			stringBuilder2.Append(StringUtil.FromBase64Text("QABIAGUAbABwAFQAaQBtAGUALAA="));
			array[index] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAFQAaQBtAGUA"), DateTime.Now);
			index++;
			if (!string.IsNullOrEmpty(help.HelpContent))
			{
				stringBuilder.Append(StringUtil.FromBase64Text(""));
				stringBuilder2.Append(StringUtil.FromBase64Text("QABIAGUAbABwAEMAbwBuAHQAZQBuAHQALAA="));
				array[index] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAEMAbwBuAHQAZQBuAHQA"), help.HelpContent);
				index++;
			}
			stringBuilder.Append(StringUtil.FromBase64Text(""));
			stringBuilder2.Append(StringUtil.FromBase64Text("QABIAGUAbABwAFUAcwBlAHIALAA="));
			array[index] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAFUAcwBlAHIA"), help.HelpUser);
			index++;
			if (!string.IsNullOrEmpty(help.IsViewed))
			{
				stringBuilder.Append(StringUtil.FromBase64Text(""));
				stringBuilder2.Append(StringUtil.FromBase64Text("QABJAHMAVgBpAGUAdwBlAGQALAA="));
				array[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAHMAVgBpAGUAdwBlAGQA"), help.IsViewed);
				index++;
			}
			stringBuilder.Append(StringUtil.FromBase64Text("SABlAGwAcABUAG8AVQBzAGUAcgAsAA=="));
			stringBuilder2.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
			stringBuilder.Remove(stringBuilder.Length - 1, 1);
			stringBuilder2.Remove(stringBuilder2.Length - 1, 1);
			stringBuilder.Append(StringUtil.FromBase64Text("KQA="));
			int count = 0;
			array[index] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEMAbwBkAGUA"), help.HelpToUser);
			if (!string.IsNullOrEmpty(help.HelpToUser))
			{
				count = SqlHelper.ExecuteNonQuery(connection, CommandType.Text, string.Concat(stringBuilder.ToString(), stringBuilder2.ToString(), StringUtil.FromBase64Text("IABmAHIAbwBtACAAcwBuAHMAXwB1AHMAZQByACAAdwBoAGUAcgBlACAAdQBzAGUAcgBpAGQAPgA5ACAAYQBuAGQAIAB1AHMAZQByAGkAZAA8AD4AQABIAGUAbABwAFUAcwBlAHIAIABhAG4AZAAgAHUAcwBlAHIAYwBvAGQAZQA9AEAAVQBzAGUAcgBDAG8AZABlAA==")), array);
			}
			if (!string.IsNullOrEmpty(help.UserLevelIds))
			{
				string levelIds = ToIdList(help.UserLevelIds);
				if (string.IsNullOrEmpty(levelIds))
				{
					return count.ToString();
				}
				string[] parts = new string[5];
				parts[0] = stringBuilder.ToString();
				parts[1] = stringBuilder2.ToString();
				parts[2] = StringUtil.FromBase64Text("IABmAHIAbwBtACAAcwBuAHMAXwB1AHMAZQByACAAdwBoAGUAcgBlACAAdQBzAGUAcgBpAGQAPgA5ACAAYQBuAGQAIAB1AHMAZQByAGkAZAA8AD4AQABIAGUAbABwAFUAcwBlAHIAIABhAG4AZAAgAHUAcwBlAHIAQwBvAGQAZQA8AD4AQABVAHMAZQByAEMAbwBkAGUAIABhAG4AZAAgAFUAcwBlAHIATABlAHYAZQBsAEkARAAgAGkAbgAoAA==");
				parts[3] = levelIds;
				parts[4] = StringUtil.FromBase64Text("KQA=");
				count += SqlHelper.ExecuteNonQuery(connection, CommandType.Text, string.Concat(parts), array);
			}
			return count.ToString();
		}

		private static string ToIdList(string ids)
		{
			List<string> parts = new List<string>();
			foreach (string part in ids.Split(','))
			{
				int id;
				if (int.TryParse(part.Trim(), out id))
				{
					parts.Add(id.ToString());
				}
			}
			return string.Join(",", parts.ToArray());
		}

		public string SaveHelpInTransaction(SqlTransaction transaction, HelpInfo help)
		{
			StringBuilder stringBuilder = new StringBuilder();
			StringBuilder stringBuilder2 = new StringBuilder();
			stringBuilder.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
			stringBuilder.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEkAXwBIAGUAbABwAEwAaQBzAHQAKAA="));
			stringBuilder2.Append(StringUtil.FromBase64Text(""));
			SqlParameter[] array = new SqlParameter[7];
			int index = 0;
			if (!string.IsNullOrEmpty(help.HelpTitle))
			{
				stringBuilder.Append(StringUtil.FromBase64Text(""));
				stringBuilder2.Append(StringUtil.FromBase64Text("QABIAGUAbABwAFQAaQB0AGwAZQAsAA=="));
				array[index] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAFQAaQB0AGwAZQA="), help.HelpTitle);
				index++;
			}
			if (!string.IsNullOrEmpty(help.HelpTime))
			{
				stringBuilder.Append(StringUtil.FromBase64Text(""));
				stringBuilder2.Append(StringUtil.FromBase64Text("QABIAGUAbABwAFQAaQBtAGUALAA="));
				array[index] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAFQAaQBtAGUA"), help.HelpTime);
				index++;
			}
			if (!string.IsNullOrEmpty(help.HelpContent))
			{
				stringBuilder.Append(StringUtil.FromBase64Text(""));
				stringBuilder2.Append(StringUtil.FromBase64Text("QABIAGUAbABwAEMAbwBuAHQAZQBuAHQALAA="));
				array[index] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAEMAbwBuAHQAZQBuAHQA"), help.HelpContent);
				index++;
			}
			if (!string.IsNullOrEmpty(help.HelpUser))
			{
				stringBuilder.Append(StringUtil.FromBase64Text(""));
				stringBuilder2.Append(StringUtil.FromBase64Text("QABIAGUAbABwAFUAcwBlAHIALAA="));
				array[index] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAFUAcwBlAHIA"), help.HelpUser);
				index++;
			}
			if (!string.IsNullOrEmpty(help.HelpToUser))
			{
				stringBuilder.Append(StringUtil.FromBase64Text("SABlAGwAcABUAG8AVQBzAGUAcgAsAA=="));
				stringBuilder2.Append(StringUtil.FromBase64Text("QABIAGUAbABwAFQAbwBVAHMAZQByACwA"));
				array[index] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAFQAbwBVAHMAZQByAA=="), help.HelpToUser);
				index++;
			}
			if (!string.IsNullOrEmpty(help.IsViewed))
			{
				stringBuilder.Append(StringUtil.FromBase64Text(""));
				stringBuilder2.Append(StringUtil.FromBase64Text("QABJAHMAVgBpAGUAdwBlAGQALAA="));
				array[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAHMAVgBpAGUAdwBlAGQA"), help.IsViewed);
				index++;
			}
			stringBuilder.Remove(stringBuilder.Length - 1, 1);
			stringBuilder2.Remove(stringBuilder2.Length - 1, 1);
			stringBuilder.Append(StringUtil.FromBase64Text("KQA="));
			stringBuilder2.Append(StringUtil.FromBase64Text("KQA="));
			stringBuilder2.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
			string text = SqlHelper.ExecuteScalar(transaction, CommandType.Text, stringBuilder.ToString() + stringBuilder2.ToString(), array).ToString();
			if (PasswordHasher.IsNumberAtMost(text, 0))
			{
				return StringUtil.FromBase64Text("");
			}
			return text;
		}

		public string UpdateHelp(HelpInfo help)
		{
			SqlConnection sqlConnection = SqlHelper.CreateConnection();
			try
			{
				sqlConnection.Open();
				return UpdateHelpOnConnection(sqlConnection, help);
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
			finally
			{
				sqlConnection.Close();
			}
		}

		public string UpdateHelpOnConnection(SqlConnection connection, HelpInfo help)
		{
			StringBuilder stringBuilder = new StringBuilder();
			SqlParameter[] array = new SqlParameter[7];
			stringBuilder.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ASQBfAEgAZQBsAHAATABpAHMAdAAgAHMAZQB0ACAA"));
			int index = 0;
			if (!string.IsNullOrEmpty(help.HelpTitle))
			{
				stringBuilder.Append(StringUtil.FromBase64Text(""));
				array[index] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAFQAaQB0AGwAZQA="), help.HelpTitle);
				index++;
			}
			if (!string.IsNullOrEmpty(help.HelpTime))
			{
				stringBuilder.Append(StringUtil.FromBase64Text(""));
				array[index] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAFQAaQBtAGUA"), help.HelpTime);
				index++;
			}
			if (!string.IsNullOrEmpty(help.HelpContent))
			{
				stringBuilder.Append(StringUtil.FromBase64Text("SABlAGwAcABDAG8AbgB0AGUAbgB0AD0AQABIAGUAbABwAEMAbwBuAHQAZQBuAHQALAA="));
				array[index] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAEMAbwBuAHQAZQBuAHQA"), help.HelpContent);
				index++;
			}
			if (!string.IsNullOrEmpty(help.HelpUser))
			{
				stringBuilder.Append(StringUtil.FromBase64Text("SABlAGwAcABVAHMAZQByAD0AQABIAGUAbABwAFUAcwBlAHIALAA="));
				array[index] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAFUAcwBlAHIA"), help.HelpUser);
				index++;
			}
			if (!string.IsNullOrEmpty(help.HelpToUser))
			{
				stringBuilder.Append(StringUtil.FromBase64Text("SABlAGwAcABUAG8AVQBzAGUAcgA9AEAASABlAGwAcABUAG8AVQBzAGUAcgAsAA=="));
				array[index] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAFQAbwBVAHMAZQByAA=="), help.HelpToUser);
				index++;
			}
			if (!string.IsNullOrEmpty(help.IsViewed))
			{
				stringBuilder.Append(StringUtil.FromBase64Text(""));
				array[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAHMAVgBpAGUAdwBlAGQA"), help.IsViewed);
				index++;
			}
			stringBuilder.Remove(stringBuilder.Length - 1, 1);
			stringBuilder.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
			stringBuilder.Append(StringUtil.FromBase64Text("IABIAGUAbABwAEwAaQBzAHQASQBEAD0AQABIAGUAbABwAEwAaQBzAHQASQBEAEgAaQBkAGUA"));
			array[index] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAEwAaQBzAHQASQBEAEgAaQBkAGUA"), help.HelpListIdHide);
			index++;
			int count = SqlHelper.ExecuteNonQuery(connection, CommandType.Text, stringBuilder.ToString(), array);
			if (count != 1)
			{
				return StringUtil.FromBase64Text("");
			}
			return "";
		}

		public string UpdateHelpInTransaction(SqlTransaction transaction, HelpInfo help)
		{
			StringBuilder stringBuilder = new StringBuilder();
			SqlParameter[] array = new SqlParameter[7];
			stringBuilder.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ASQBfAEgAZQBsAHAATABpAHMAdAAgAHMAZQB0ACAA"));
			int index = 0;
			if (!string.IsNullOrEmpty(help.HelpTitle))
			{
				stringBuilder.Append(StringUtil.FromBase64Text(""));
				array[index] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAFQAaQB0AGwAZQA="), help.HelpTitle);
				index++;
			}
			if (!string.IsNullOrEmpty(help.HelpTime))
			{
				stringBuilder.Append(StringUtil.FromBase64Text(""));
				array[index] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAFQAaQBtAGUA"), help.HelpTime);
				index++;
			}
			if (!string.IsNullOrEmpty(help.HelpContent))
			{
				stringBuilder.Append(StringUtil.FromBase64Text("SABlAGwAcABDAG8AbgB0AGUAbgB0AD0AQABIAGUAbABwAEMAbwBuAHQAZQBuAHQALAA="));
				array[index] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAEMAbwBuAHQAZQBuAHQA"), help.HelpContent);
				index++;
			}
			if (!string.IsNullOrEmpty(help.HelpUser))
			{
				stringBuilder.Append(StringUtil.FromBase64Text("SABlAGwAcABVAHMAZQByAD0AQABIAGUAbABwAFUAcwBlAHIALAA="));
				array[index] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAFUAcwBlAHIA"), help.HelpUser);
				index++;
			}
			if (!string.IsNullOrEmpty(help.HelpToUser))
			{
				stringBuilder.Append(StringUtil.FromBase64Text("SABlAGwAcABUAG8AVQBzAGUAcgA9AEAASABlAGwAcABUAG8AVQBzAGUAcgAsAA=="));
				array[index] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAFQAbwBVAHMAZQByAA=="), help.HelpToUser);
				index++;
			}
			if (!string.IsNullOrEmpty(help.IsViewed))
			{
				stringBuilder.Append(StringUtil.FromBase64Text(""));
				array[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAHMAVgBpAGUAdwBlAGQA"), help.IsViewed);
				index++;
			}
			stringBuilder.Remove(stringBuilder.Length - 1, 1);
			stringBuilder.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
			stringBuilder.Append(StringUtil.FromBase64Text("IABIAGUAbABwAEwAaQBzAHQASQBEAD0AQABIAGUAbABwAEwAaQBzAHQASQBEAEgAaQBkAGUA"));
			array[index] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAEwAaQBzAHQASQBEAEgAaQBkAGUA"), help.HelpListIdHide);
			index++;
			int count = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, stringBuilder.ToString(), array);
			if (count != 1)
			{
				return StringUtil.FromBase64Text("");
			}
			return "";
		}

		public string ChangeId(SqlTransaction transaction, string helpListId, string value)
		{
			return "";
		}

		public string DeleteHelp(string helpListId)
		{
			SqlConnection sqlConnection = SqlHelper.CreateConnection();
			SqlTransaction sqlTransaction = null;
			string text2;
			try
			{
				sqlConnection.Open();
				sqlTransaction = sqlConnection.BeginTransaction();
				string text = DeleteHelpInTransaction(sqlTransaction, helpListId);
				if (string.IsNullOrEmpty(text))
				{
					sqlTransaction.Commit();
				}
				else
				{
					sqlTransaction.Rollback();
				}
				text2 = text;
			}
			catch (Exception ex)
			{
				if (sqlTransaction != null)
				{
					sqlTransaction.Rollback();
				}
				text2 = ex.Message;
			}
			finally
			{
				sqlConnection.Close();
			}
			return text2;
		}

		public string DeleteHelpInTransaction(SqlTransaction transaction, string helpListId)
		{
			string text = GetHelpStatus(transaction, helpListId);
			if (!string.IsNullOrEmpty(text))
			{
				return text;
			}
			StringBuilder stringBuilder = new StringBuilder();
			SqlParameter[] array = new SqlParameter[1];
			stringBuilder.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEgAZQBsAHAATABpAHMAdABJAEQAPQBAAEgAZQBsAHAATABpAHMAdABJAEQAIAA="));
			array[0] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAEwAaQBzAHQASQBEAA=="), helpListId);
			if (stringBuilder.Length > 1)
			{
				stringBuilder.Remove(0, 4);
			}
			stringBuilder.Insert(0, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4ASQBfAEgAZQBsAHAATABpAHMAdAAgAHcAaABlAHIAZQAgAA=="));
			SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, stringBuilder.ToString(), array);
			return "";
		}

		public string UpdateHelpStatus(SqlTransaction transaction, string helpListId, string status)
		{
			StringBuilder stringBuilder = new StringBuilder();
			string b = StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ASQBfAEgAZQBsAHAATABpAHMAdAAgAHMAZQB0ACAAcwB0AGEAdABlAGkAZAA9AHMAdABhAHQAZQBpAGQAKwAoAA==");
			string b2 = status;
			string b3 = StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA==");
			stringBuilder.Append(string.Concat(b, b2, b3));
			SqlParameter[] array = new SqlParameter[1];
			int num = int.Parse(status);
			object[] array2 = new object[4];
			if (num < 0)
			{
				array2[0] = StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA");
				array2[1] = -num;
				array2[2] = StringUtil.FromBase64Text("KQA9AA==");
				array2[3] = -num;
			}
			else
			{
				array2[0] = StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==");
				array2[1] = num;
				array2[2] = StringUtil.FromBase64Text("KQA8AD4A");
				array2[3] = num;
			}
			stringBuilder.Append(string.Concat(array2));
			stringBuilder.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEgAZQBsAHAATABpAHMAdABJAEQAPQBAAEgAZQBsAHAATABpAHMAdABJAEQA"));
			array[0] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAEwAaQBzAHQASQBEAA=="), helpListId);
			SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, stringBuilder.ToString(), array);
			return "";
		}

		public HelpInfo GetHelp(string helpListId)
		{
			string str = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABIAGUAbABwAEwAaQBzAHQASQBEACwASABlAGwAcABUAGkAdABsAGUALABIAGUAbABwAFQAaQBtAGUALABIAGUAbABwAEMAbwBuAHQAZQBuAHQALABIAGUAbABwAFUAcwBlAHIALABIAGUAbABwAFQAbwBVAHMAZQByACwASQBzAFYAaQBlAHcAZQBkACAAZgByAG8AbQAgAFMATgBJAF8ASABlAGwAcABMAGkAcwB0ACAAaABsACAAdwBoAGUAcgBlACAAaABlAGwAcABMAGkAcwB0AEkARAA9AEAASABlAGwAcABMAGkAcwB0AEkARAA=");
			SqlParameter[] array = new SqlParameter[1];
			array[0] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAEwAaQBzAHQASQBEAA=="), helpListId);
			HelpInfo help = new HelpInfo();
			SqlDataReader sqlDataReader = null;
			try
			{
				sqlDataReader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, str, array);
				if (sqlDataReader.Read())
				{
					help.HelpListId = sqlDataReader[StringUtil.FromBase64Text("")].ToString();
					help.HelpTitle = sqlDataReader[StringUtil.FromBase64Text("")].ToString();
					string time = sqlDataReader[StringUtil.FromBase64Text("")].ToString();
					if (!string.IsNullOrEmpty(time))
					{
						help.HelpTime = DateTime.Parse(time).ToString(StringUtil.FromBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
					}
					help.HelpContent = sqlDataReader[StringUtil.FromBase64Text("SABlAGwAcABDAG8AbgB0AGUAbgB0AA==")].ToString();
					help.HelpUser = sqlDataReader[StringUtil.FromBase64Text("SABlAGwAcABVAHMAZQByAA==")].ToString();
					help.HelpToUser = sqlDataReader[StringUtil.FromBase64Text("SABlAGwAcABUAG8AVQBzAGUAcgA=")].ToString();
					help.IsViewed = sqlDataReader[StringUtil.FromBase64Text("")].ToString();
				}
			}
			finally
			{
				if (sqlDataReader != null)
				{
					sqlDataReader.Close();
				}
			}
			return help;
		}

		public HelpInfo GetHelpInTransaction(SqlTransaction transaction, string helpListId)
		{
			string str = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABIAGUAbABwAEwAaQBzAHQASQBEACwASABlAGwAcABUAGkAdABsAGUALABIAGUAbABwAFQAaQBtAGUALABIAGUAbABwAEMAbwBuAHQAZQBuAHQALABIAGUAbABwAFUAcwBlAHIALABIAGUAbABwAFQAbwBVAHMAZQByACwASQBzAFYAaQBlAHcAZQBkACAAZgByAG8AbQAgAFMATgBJAF8ASABlAGwAcABMAGkAcwB0ACAAaABsACAAdwBoAGUAcgBlACAAaABlAGwAcABMAGkAcwB0AEkARAA9AEAASABlAGwAcABMAGkAcwB0AEkARAA=");
			SqlParameter[] array = new SqlParameter[1];
			array[0] = new SqlParameter(StringUtil.FromBase64Text("QABIAGUAbABwAEwAaQBzAHQASQBEAA=="), helpListId);
			SqlDataReader sqlDataReader = null;
			HelpInfo help = new HelpInfo();
			try
			{
				sqlDataReader = SqlHelper.ExecuteReader(transaction, CommandType.Text, str, array);
				if (sqlDataReader.Read())
				{
					help.HelpListId = sqlDataReader[StringUtil.FromBase64Text("")].ToString();
					help.HelpTitle = sqlDataReader[StringUtil.FromBase64Text("")].ToString();
					string time = sqlDataReader[StringUtil.FromBase64Text("")].ToString();
					if (!string.IsNullOrEmpty(time))
					{
						DateTime dateTime = DateTime.Parse(time);
						help.HelpTime = dateTime.ToString(StringUtil.FromBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAA="));
					}
					help.HelpContent = sqlDataReader[StringUtil.FromBase64Text("SABlAGwAcABDAG8AbgB0AGUAbgB0AA==")].ToString();
					help.HelpUser = sqlDataReader[StringUtil.FromBase64Text("SABlAGwAcABVAHMAZQByAA==")].ToString();
					help.HelpToUser = sqlDataReader[StringUtil.FromBase64Text("SABlAGwAcABUAG8AVQBzAGUAcgA=")].ToString();
					help.IsViewed = sqlDataReader[StringUtil.FromBase64Text("")].ToString();
				}
			}
			finally
			{
				if (sqlDataReader != null)
				{
					sqlDataReader.Close();
				}
			}
			return help;
		}

		public string Count(string where, SqlParameter[] parameters)
		{
			string text = SqlHelper.GetConnectionString();
			string text2;
			if (!string.IsNullOrEmpty(where))
			{
				text2 = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where;
			}
			else
			{
				text2 = "";
			}
			return SqlHelper.ExecuteScalar(text, CommandType.Text, StringUtil.FromBase64Text("") + text2, parameters).ToString();
		}

		public string Count(SqlTransaction transaction, string where, SqlParameter[] parameters)
		{
			SqlTransaction sqlTransaction = transaction;
			string text = StringUtil.FromBase64Text("");
			string text2;
			if (!string.IsNullOrEmpty(where))
			{
				text2 = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where;
			}
			else
			{
				text2 = "";
			}
			return SqlHelper.ExecuteScalar(sqlTransaction, CommandType.Text, text + text2, parameters).ToString();
		}

		public string Count(string where)
		{
			string text = StringUtil.FromBase64Text("");
			string text2;
			if (!string.IsNullOrEmpty(where))
			{
				text2 = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where;
			}
			else
			{
				text2 = "";
			}
			string text3 = text + text2;
			return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, text3).ToString();
		}

		public string Count(SqlTransaction transaction, string where)
		{
			SqlTransaction sqlTransaction = transaction;
			string text = StringUtil.FromBase64Text("");
			string text2;
			if (!string.IsNullOrEmpty(where))
			{
				text2 = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where;
			}
			else
			{
				text2 = "";
			}
			return SqlHelper.ExecuteScalar(sqlTransaction, CommandType.Text, text + text2).ToString();
		}

		public SqlDataReader OpenFilteredHelpReader(string fields, string table, string where, SqlParameter[] parameters)
		{
			string text = SqlHelper.GetConnectionString();
			string[] array = new string[5];
			array[0] = StringUtil.FromBase64Text("");
			array[1] = fields;
			array[2] = StringUtil.FromBase64Text("IABmAHIAbwBtACAA");
			array[3] = table;
			string text3;
			if (string.IsNullOrEmpty(where))
			{
				text3 = "";
			}
			else
			{
				text3 = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where;
			}
			array[4] = text3;
			string text4 = string.Concat(array);
			return SqlHelper.ExecuteReader(text, CommandType.Text, text4, parameters);
		}

		public SqlDataReader OpenHelpReaderWithParameters(string sql, SqlParameter[] parameters)
		{
			return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
		}

		public SqlDataReader OpenHelpReader(string sql)
		{
			return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql);
		}

		public DataSet FillPagedHelpDataSet(string fields, string table, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
		{
			string query = QueryScripts.BuildRowNumberQuery(table, fields, where, pageIndex, pageSize, StringUtil.FromBase64Text("SQBzAFYAaQBlAHcAZQBkACAAYQBzAGMALABIAGUAbABwAEwAaQBzAHQASQBEACAAZABlAHMAYwA="));
			return FillHelpDataSetFromQuery(query, parameters);
		}

		public DataSet FillPagedHelpDataSetByQuery(string fields, string table, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
		{
			string query = QueryScripts.BuildPagedQuery(table, fields, where, pageIndex, pageSize, orderBy);
			return FillHelpDataSetFromQuery(query, parameters);
		}

		public DataSet FillHelpDataSet(string fields, string table, string where, SqlParameter[] parameters)
		{
			string text = SqlHelper.GetConnectionString();
			string[] array = new string[5];
			array[0] = StringUtil.FromBase64Text("");
			array[1] = fields;
			array[2] = StringUtil.FromBase64Text("IABmAHIAbwBtACAA");
			array[3] = table;
			string text2;
			if (string.IsNullOrEmpty(where))
			{
				text2 = "";
			}
			else
			{
				text2 = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where;
			}
			array[4] = text2;
			string text3 = string.Concat(array);
			return SqlHelper.ExecuteDataset(text, CommandType.Text, text3, parameters);
		}

		public DataSet FillHelpDataSetFromQuery(string sql, SqlParameter[] parameters)
		{
			return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
		}

		public DataSet FillHelpDataSetInTransaction(SqlTransaction transaction, string sql, SqlParameter[] parameters)
		{
			return SqlHelper.ExecuteDataset(transaction, CommandType.Text, sql, parameters);
		}

		public DataSet GetPagedHelpDataSet(string fields, string table, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
		{
			string query = QueryScripts.BuildSearchQuery(table, fields, where, pageIndex, pageSize, orderBy);
			return FillHelpDataSetFromQuery(query, parameters);
		}

		public string GetHelpStatus(SqlTransaction transaction, string helpListId)
		{
			return "";
		}

		public string ValidateHelp(HelpInfo help)
		{
			return "";
		}

		public string CheckHelp(HelpInfo help)
		{
			return "";
		}
	}
}
