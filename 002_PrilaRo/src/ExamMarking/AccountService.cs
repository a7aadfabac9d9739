using System.Data;
using System.Data.SqlClient;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
	/// <summary>
	/// The check of a user's password that the version update page asks before it lets the update run:
	/// the user code and password are looked up in SNS_User, as the sign-in page does.
	/// </summary>
	public class AccountService
	{
		/// <summary>"" when the user with that code has that password, else the message.</summary>
		public string RegisterUser(string userCode, string password)
		{
			object count = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text,
				"select count(*) from SNS_User where UserCode=@UserCode and UserPass=@UserPass",
				new SqlParameter("@UserCode", userCode), new SqlParameter("@UserPass", password));
			return count != null && count.ToString() != "0" ? "" : "密码错误";
		}
	}
}
