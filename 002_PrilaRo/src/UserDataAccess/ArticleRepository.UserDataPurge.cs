using System.Data;
using System.Data.SqlClient;
using App.Data2;
namespace UserDataAccess
{
	public partial class ArticleRepository
	{
		public string PurgeUserData(SqlTransaction trans, string userId)
		{
			string text = "";
			if (SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAAgAHcAaABlAHIAZQAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAA="), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) }).ToString() != StringUtil.FromBase64Text("MAA="))
			{
				text = StringUtil.FromBase64Text("181HooK40ann8W9ashbdeVFfKHUM/w1O/YAgUmSW5YtwZW5j");
			}
			else if (SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQA"), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) }).ToString() != StringUtil.FromBase64Text("MAA="))
			{
				text = StringUtil.FromBase64Text("WWVQZ6F7BnQodTdiWFsoVxVfKHUM/w1O/YAgUmSW5YtwZW5j");
			}
			else if (SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUAVgBpAGUAdwBVAHMAZQByACAAcgB0AHYAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQA"), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) }).ToString() != StringUtil.FromBase64Text("MAA="))
			{
				text = StringUtil.FromBase64Text("WWVQZ09tyIkodTdiWFsoVxVfKHUM/w1O/YAgUmSW5YtwZW5j");
			}
			else if (SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEUAZABpAHQAVQBzAGUAcgAgAHIAYwBlACAAdwBoAGUAcgBlACAAVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEAA=="), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) }).ToString() != StringUtil.FromBase64Text("MAA="))
			{
				text = StringUtil.FromBase64Text("ch8AeYl3UxdS/ov2Tk9tyIkodTdiWFsoVxVfKHUM/w1O/YAgUmSW5YtwZW5j");
			}
			else if (SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAFYAaQBlAHcAVQBzAGUAcgAgAHIAYwB2ACAAdwBoAGUAcgBlACAAVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEAA=="), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) }).ToString() != StringUtil.FromBase64Text("MAA="))
			{
				text = StringUtil.FromBase64Text("/ov2Tk9tyIkodTdiWFsoVxVfKHUM/w1O/YAgUmSW5YtwZW5j");
			}
			else if (SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsACAAdwBoAGUAcgBlACAAVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEAA=="), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) }).ToString() != StringUtil.FromBase64Text("MAA="))
			{
				text = StringUtil.FromBase64Text("NXVQW/6L9k6hewZ0WFsoVxVfKHUM/w1O/YAgUmSW5YtwZW5j");
			}
			else if (SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGwAdAAgAHcAaABlAHIAZQAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAA="), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) }).ToString() != StringUtil.FromBase64Text("MAA="))
			{
				text = StringUtil.FromBase64Text("NXVQW1llUGeFUblbWFsoVxVfKHUM/w1O/YAgUmSW5YtwZW5j");
			}
			else if (SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQA"), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) }).ToString() != StringUtil.FromBase64Text("MAA="))
			{
				text = StringUtil.FromBase64Text("NXVQW/6L9k6haZW519WCVzNPK18ZiUt5/ov2Tk9tyIkodTdiWFsoVxVfKHUM/w1O/YAgUmSW5YtwZW5j");
			}
			else if (SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAIAByAHMAdgAgAHcAaABlAHIAZQAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAA="), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) }).ToString() != StringUtil.FromBase64Text("MAA="))
			{
				text = StringUtil.FromBase64Text("0Xnudu9TT23IiSh1N2JYWyhXFV8odQz/DU79gCBSZJbli3BlbmM=");
			}
			else if (SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAIAByAHMAZQAgAHcAaABlAHIAZQAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAA="), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) }).ToString() != StringUtil.FromBase64Text("MAA="))
			{
				text = StringUtil.FromBase64Text("0Xnudu9TFn+Rjyh1N2JYWyhXFV8odQz/DU79gCBSZJbli3BlbmM=");
			}
			else if (SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBQAGEAcABlAHIATABpAHMAdAAgAHAAbAAgAHcAaABlAHIAZQAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAA="), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) }).ToString() != StringUtil.FromBase64Text("MAA="))
			{
				text = StringUtil.FromBase64Text("1Yt3UxdSaIhYWyhXFV8odQz/DU79gCBSZJbli3BlbmM=");
			}
			else if (SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQA"), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) }).ToString() != StringUtil.FromBase64Text("MAA="))
			{
				text = StringUtil.FromBase64Text("A4DVi7CLVV9YWyhXFV8odQz/DU79gCBSZJbli3BlbmM=");
			}
			else if (SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAGUAYQBjAGgAQwBvAG4AdABlAG4AdAAgAHQAYwAgAHcAaABlAHIAZQAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAA="), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) }).ToString() != StringUtil.FromBase64Text("MAA="))
			{
				text = StringUtil.FromBase64Text("NXVQW1llUGeFUblbWFsoVxVfKHUM/w1O/YAgUmSW5YtwZW5j");
			}
			else if (SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABFAGQAaQB0AFUAcwBlAHIAIAByAGYAZQAgAHcAaABlAHIAZQAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAA="), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) }).ToString() != StringUtil.FromBase64Text("MAA="))
			{
				text = StringUtil.FromBase64Text("Y2hIaKF7BnQodTdiWFsoVxVfKHUM/w1O/YAgUmSW5YtwZW5j");
			}
			else if (SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABWAGkAZQB3AFUAcwBlAHIAIAByAGYAdgAgAHcAaABlAHIAZQAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAA="), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) }).ToString() != StringUtil.FromBase64Text("MAA="))
			{
				text = StringUtil.FromBase64Text("dYt3Ul9OPTr/ov2Tk9tyIkodTdiWFsoVxVfKHUM/w1O/YAgUmSW5YtwZW5j");
			}
			else if (SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByACAAdABlAHUAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQA"), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) }).ToString() != StringUtil.FromBase64Text("MAA="))
			{
				text = StringUtil.FromBase64Text("1Yt3uxdS0ZxYWyhXFV8odQz/DU79gCBSZJbli3BlbmM=");
			}
			else if (SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQA"), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) }).ToString() != StringUtil.FromBase64Text("MAA="))
			{
				text = StringUtil.FromBase64Text("181HooK40ann8W9ashbdeVFfKHUM/w1O/YAgUmSW5YtwZW5j");
			}
			else if (SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQA"), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) }).ToString() != StringUtil.FromBase64Text("MAA="))
			{
				text = StringUtil.FromBase64Text("1IFnZwZC9v+daoXWGfaDg4plm2m4UlM=");
			}
			else if (SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByACAAcgB0AHAAeQAgAHcAaABlAHIAZQAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAA="), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) }).ToString() != StringUtil.FromBase64Text("MAA="))
			{
				text = StringUtil.FromBase64Text("0nX8ZphVnt6EeYdYWyhXFV8odQz/DU79gCBSZJbli3BlbmM=");
			}
			else
			{
				SqlHelper.ExecuteNonQuery(trans, CommandType.Text, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAEkAbgBHAHIAbwB1AHAAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQA"), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) });
				SqlHelper.ExecuteNonQuery(trans, CommandType.Text, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4ATABfAFUAcwBlAHIATABvAGcAaQBuAEwAbwBnACAAdwBoAGUAcgBlACAAVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEAA=="), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) });
				SqlHelper.ExecuteNonQuery(trans, CommandType.Text, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAEkAbgBKAG8AYgAgAHcAaABlAHIAZQAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAA="), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId) });
				SqlParameter[] array = new SqlParameter[1];
				array[0] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), userId);
				SqlHelper.ExecuteNonQuery(trans, CommandType.Text, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAE0AYQByAGsAaQBuAGcAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQA"), array);
				text = "";
			}
			return text;
		}
	}
}
