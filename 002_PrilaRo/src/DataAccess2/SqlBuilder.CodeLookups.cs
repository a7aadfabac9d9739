/*
 * User lookups and exam registration built on SqlBuilder helpers and DataLayer.SqlHelper. Every
 * SQL fragment and parameter name is passed through TextDecoder.Decode before use. Methods that
 * take a SqlTransaction run their commands on it when it is non-null and otherwise use the
 * connection string from GetConnectionString. GetUserNames builds its filter from caller text, and
 * FormatIdList rewrites that text first.
 */
namespace DataAccess2
{
	public partial class SqlBuilder
	{
		/// <summary>
		/// Counts the users that match a condition on a single VarChar(32) parameter bound to
		/// user.UserCode, then compares that count with a decoded constant.
		/// </summary>
		public string SaveUserCodeParameter(System.Data.SqlClient.SqlTransaction transaction,Models3.UserInfo user)
		{
			string condition =TextDecoder.Decode("VQBzAGUAcgBDAG8AZABlAD0AQABVAHMAZQByAEMAbwBkAGUA");
			System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
			parameters[0]=new System.Data.SqlClient.SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEMAbwBkAGUA"),System.Data.SqlDbType.VarChar,32);
			parameters[0].Value=user.UserCode;

			string count;
			// A non-null transaction routes the count through CountUsersInTransaction, so it runs
			// inside the caller's unit of work; a null one falls back to CountUsers.
			if(transaction!=null)
				count = CountUsersInTransaction(transaction,condition,parameters);
			else
				count = CountUsers(condition,parameters);

			// The count is compared as a string, using ordinal string equality rather than a
			// numeric test.
			if(count != TextDecoder.Decode("MAA="))
				return TextDecoder.Decode("");

			return "";			
		}

		/// <summary>
		/// Same count check, but with two parameters: the code as VarChar(32) and user.UserId as
		/// Int. It always uses CountUsers, outside any transaction.
		/// </summary>
		public string LookupUserByCodeAndId(Models3.UserInfo user)
		{
			string condition=TextDecoder.Decode("VQBzAGUAcgBDAG8AZABlAD0AQABVAHMAZQByAEMAbwBkAGUAIABhAG4AZAAgAFUAcwBlAHIASQBEADwAPgBAAFUAcwBlAHIASQBEAEgAaQBkAGUA");
			System.Data.SqlClient.SqlParameter[] parameters=new System.Data.SqlClient.SqlParameter[2];
			System.Data.SqlClient.SqlParameter parameter;
			
			parameter=new System.Data.SqlClient.SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEMAbwBkAGUA"),System.Data.SqlDbType.VarChar,32);
			parameter.Value=user.UserCode;

			parameters[0]=parameter;

			parameter=new System.Data.SqlClient.SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARABIAGkAZABlAA=="),System.Data.SqlDbType.Int,32);
			parameter.Value=user.UserId;

			parameters[1]=parameter;

			if(CountUsers(condition,parameters) != TextDecoder.Decode("MAA="))
				return TextDecoder.Decode("");

			return "";
		}


		public string [] GetUserNames(string userIds)
		{
			string table=TextDecoder.Decode("UwBOAFMAXwBVAHMAZQByACAAdQBzAA==");

			// The ids are spliced into the condition text rather than bound as parameters.
			// FormatIdList's reparse therefore decides what reaches the SQL.
			string condition=TextDecoder.Decode("dQBzAGUAcgBpAGQAIABpAG4AKAA=")+FormatIdList(userIds)+TextDecoder.Decode("KQA=");
			System.Data.DataSet dataSet=QueryFilteredDataSet(TextDecoder.Decode("dQBzAC4AVQBzAGUAcgBOAGEAbQBlAA=="),table,condition,null);

			// The result array has one slot per returned row, in the order the query returned
			// them.
			int rowCount=dataSet.Tables[0].Rows.Count;

			string [] names=new string[rowCount];

			for(int i=0;i<rowCount;i++)
			{
				// A database NULL arrives as DBNull.Value, which is not null, so it passes this
				// check and DBNull.ToString turns it into an empty string.
				if(dataSet.Tables[0].Rows[i][0] != null)
				{
					names[i]=dataSet.Tables[0].Rows[i][0].ToString();
				}
			}
			return names;
		}

		/// <summary>
		/// Returns null or empty input unchanged. Otherwise it parses each comma-separated piece as
		/// a long in the invariant culture and writes it back. For example, " 7,+12" becomes
		/// "7,12", because NumberStyles.Integer allows surrounding white space and a leading sign.
		/// An empty piece, as in "1,,2", throws FormatException, and a value outside the long range
		/// throws OverflowException.
		/// </summary>
		private static string FormatIdList(string ids)
		{
			if(string.IsNullOrEmpty(ids))
				return ids;

			string[] parts=ids.Split(',');
			for(int i=0;i<parts.Length;i++)
			{
				parts[i]=long.Parse(parts[i],System.Globalization.NumberStyles.Integer,System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			return string.Join(",",parts);
		}

		public string GetUserIdByCode(System.Data.SqlClient.SqlTransaction transaction,string userCode)
		{
			System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];

			// This overload infers the parameter type from the string value, unlike the sized
			// VarChar parameters above.
			parameters[0] = new System.Data.SqlClient.SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEMAbwBkAGUA"),userCode);

			string sql=TextDecoder.Decode("cwBlAGwAZQBjAHQAIAB1AHMAZQByAGkAZAAgAGYAcgBvAG0AIABzAG4AcwBfAHUAcwBlAHIAIAB3AGgAZQByAGUAIAB1AHMAZQByAEMAbwBkAGUAPQBAAFUAcwBlAHIAQwBvAGQAZQA=");

			object result;
			if(transaction!=null)
				result=DataLayer.SqlHelper.ExecuteScalar(transaction,System.Data.CommandType.Text,sql,parameters);
			else
				result=DataLayer.SqlHelper.ExecuteScalar(DataLayer.SqlHelper.GetConnectionString(),System.Data.CommandType.Text,sql,parameters);

			// ExecuteScalar yields null when no row comes back, so a missing code returns null. A
			// NULL column returns an empty string instead.
			if(result==null)
				return null;
			else
				return result.ToString();
		}

		/// <summary>
		/// Runs two non-query statements in order, sharing one parameters array that holds userId.
		/// </summary>
		public string RegisterExamUser(System.Data.SqlClient.SqlTransaction transaction, string userId)
		{
			System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
			parameters[0] = new System.Data.SqlClient.SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="),userId);
			
			string sql;

			sql = TextDecoder.Decode("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAKABFAHgAYQBtAFMAdABhAHQAZQBJAEQALABVAHMAZQByAEkARAAsAEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIASQBEACwAUABhAHAAZQByAEwAaQBzAHQASQBEACwAUABhAHAAZQByAE4AYQBtAGUALABFAHgAYQBtAFQAaQBtAGUATABlAG4AZwB0AGgALABJAHMAUwB1AGIAbQBpAHQALABTAGMAbwByAGUALABJAHMAUwB0AGEAcgB0ACwASQBzAFIAZQBzAHQAYQByAHQALABUAGkAbQBlAEwAZQBuAGcAdABoACwAUwBjAG8AcgBlAEwAZQB2AGUAbABJAEQALABQAGEAcABlAHIAUwB0AGEAdABlAEkARAApAA==");
			// The statement is built by joining two decoded fragments directly, with no separator
			// added between them.
			sql += TextDecoder.Decode("cwBlAGwAZQBjAHQAIAAwACwAQABVAHMAZQByAEkARAAsADAALABwAGwALgBQAGEAcABlAHIATABpAHMAdABJAEQALABwAGwALgBQAGEAcABlAHIATgBhAG0AZQAsADAALAAwACwAMAAsADAALAAwACwAcABsAC4AVABpAG0AZQBMAGUAbgBnAHQAaAAsADAALAAwACAAZgByAG8AbQAgAFMATgBFAF8AUABhAHAAZQByAEwAaQBzAHQAIABwAGwAIABsAGUAZgB0ACAAagBvAGkAbgAgAHMAbgBlAF8AZQB4AGEAbQB1AHMAZQByACAAZQB1ACAAbwBuACAAcABsAC4AcABhAHAAZQByAGwAaQBzAHQAaQBkAD0AZQB1AC4AcABhAHAAZQByAGwAaQBzAHQAaQBkACAAYQBuAGQAIABlAHUALgB1AHMAZQByAGkAZAA9AEAAdQBzAGUAcgBpAGQAIAB3AGgAZQByAGUAIABnAGUAdABkAGEAdABlACgAKQAgAGIAZQB0AHcAZQBlAG4AIABQAGUAcgBpAG8AZABTAHQAYQByAHQAIABhAG4AZAAgAFAAZQByAGkAbwBkAEUAbgBkACAAYQBuAGQAIABMAGEAdABlAFIAZQBnAEEAZABkAD0AMQAgAGEAbgBkACAAZQB1AC4ARQB4AGEAbQBVAHMAZQByAEkARAAgAGkAcwAgAG4AdQBsAGwA");
			if(transaction!=null)
				DataLayer.SqlHelper.ExecuteNonQuery(transaction,System.Data.CommandType.Text,sql,parameters);
			else
				DataLayer.SqlHelper.ExecuteNonQuery(DataLayer.SqlHelper.GetConnectionString(),System.Data.CommandType.Text,sql,parameters);


			// Runs only after the first statement has finished. Without a transaction, each call
			// opens its own connection, so the two writes are not atomic: if this one fails, the
			// first statement's rows stay.
			sql = TextDecoder.Decode("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAVQBzAGUAcgAoAFUAcwBlAHIASQBEACwAUgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAApAA0ACgBzAGUAbABlAGMAdAAgAEAAVQBzAGUAcgBJAEQALAByAHQALgBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEACAAZgByAG8AbQAgAFMATgBQAF8AUgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnACAAcgB0AA0ACgAgAHcAaABlAHIAZQAgAGUAeABpAHMAdABzACgAcwBlAGwAZQBjAHQAIAAqACAAZgByAG8AbQAgAFMATgBQAF8AUgBlAG0AbwB0AGUAVABlAGEAYwBoAFUAcwBlAHIAIAByAHQAdQAgAHcAaABlAHIAZQAgAHIAdAB1AC4AVQBzAGUAcgBJAEQAPQAxACAAYQBuAGQAIAByAHQAdQAuAFIAZQBtAG8AdABlAFQAZQBhAGMAaABpAG4AZwBJAEQAPQByAHQALgBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEACkA");
			if(transaction!=null)
				DataLayer.SqlHelper.ExecuteNonQuery(transaction,System.Data.CommandType.Text,sql,parameters);
			else
				DataLayer.SqlHelper.ExecuteNonQuery(DataLayer.SqlHelper.GetConnectionString(),System.Data.CommandType.Text,sql,parameters);

			// Returns an empty string whatever the row counts; exceptions from either statement
			// propagate to the caller.
			return "";
		}
	}
}
