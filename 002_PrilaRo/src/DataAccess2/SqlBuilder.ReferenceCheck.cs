/*
 * Guards the deletion of a user. Inside a transaction supplied by the caller, it runs a fixed
 * sequence of parameterized queries, each bound to the UserID argument, and only when all of them
 * come back clear does it run four further statements. The query texts, the parameter name and
 * most messages are stored encoded and passed through TextDecoder.Decode just before use.
 * DeleteUserData returns the message of the first check that matches, or the empty string literal
 * once the four statements have run. Committing or rolling back the transaction is left to whoever
 * supplied it.
 */
using System.Data;
using System.Data.SqlClient;


namespace DataAccess2
{
    public partial class SqlBuilder
    {
        #region 关系判断
        /// <summary>
        /// The checks run strictly in order, and the method stops at the first one whose scalar
        /// result is not "0". It returns that check's message without running any later check or
        /// any statement that changes data. Only when every check yields "0" does it reach the four
        /// ExecuteNonQuery calls.
        /// </summary>
        public string DeleteUserData(SqlTransaction trans, string UserID)
        {
            // Each check calls ExecuteScalar on the shared transaction and compares the ToString()
            // text of the result with "0". For example, a result of 3 gives "3", which is not "0",
            // so the message below is returned. A null scalar result throws NullReferenceException
            // at ToString() and ends the method before any later check.
            if (DataLayer.SqlHelper.ExecuteScalar(trans, CommandType.Text, TextDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAAgAHcAaABlAHIAZQAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAA="), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) }).ToString() != "0")
            {
                // This message is a plain literal rather than a decoded one, and it tells the
                // caller that the user has already been set up as a student (学员).
                return "该用户已被创建为学员。";
            }

            // This check follows the same pattern with a different encoded query. Because the
            // checks are sequential, a user matched by both this check and the one before it only
            // ever receives the earlier message.
            if (DataLayer.SqlHelper.ExecuteScalar(trans, CommandType.Text, TextDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUARQBkAGkAdABVAHMAZQByACAAcgB0AGUAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQA"), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) }).ToString() != "0")
            {
                // Messages are decoded at return time, so Decode runs only on the path that
                // actually returns.
                return TextDecoder.Decode("WWVQZ6F7BnQodTdiWFsoVxVfKHUM/w1O/YAgUmSW5YtwZW5j");
            }

            // A SqlParameter can belong to only one command's parameter collection at a time, so
            // every check creates its own new instance instead of sharing one across calls.
            if (DataLayer.SqlHelper.ExecuteScalar(trans, CommandType.Text, TextDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUAVgBpAGUAdwBVAHMAZQByACAAcgB0AHYAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQA"), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) }).ToString() != "0")
            {
                return TextDecoder.Decode("WWVQZ09tyIkodTdiWFsoVxVfKHUM/w1O/YAgUmSW5YtwZW5j");
            }

            if (DataLayer.SqlHelper.ExecuteScalar(trans, CommandType.Text, TextDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEUAZABpAHQAVQBzAGUAcgAgAHIAYwBlACAAdwBoAGUAcgBlACAAVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEAA=="), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) }).ToString() != "0")
            {
                return TextDecoder.Decode("");
            }

            if (DataLayer.SqlHelper.ExecuteScalar(trans, CommandType.Text, TextDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAFYAaQBlAHcAVQBzAGUAcgAgAHIAYwB2ACAAdwBoAGUAcgBlACAAVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEAA=="), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) }).ToString() != "0")
            {
                return TextDecoder.Decode("/ov2Tk9tyIkodTdiWFsoVxVfKHUM/w1O/YAgUmSW5YtwZW5j");
            }

            // Moving a check earlier or later changes which message the caller sees for a user
            // matched by several queries. It does not change whether the later statements are
            // reached.
            if (DataLayer.SqlHelper.ExecuteScalar(trans, CommandType.Text, TextDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBDAG8AdQByAHMAZQBMAGkAcwB0ACAAYwBsACAAdwBoAGUAcgBlACAAVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEAA=="), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) }).ToString() != "0")
            {
                return TextDecoder.Decode("NXVQW/6L9k6hewZ0WFsoVxVfKHUM/w1O/YAgUmSW5YtwZW5j");
            }

            if (DataLayer.SqlHelper.ExecuteScalar(trans, CommandType.Text, TextDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGwAdAAgAHcAaABlAHIAZQAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAA="), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) }).ToString() != "0")
            {
                return TextDecoder.Decode("");
            }

            if (DataLayer.SqlHelper.ExecuteScalar(trans, CommandType.Text, TextDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQA"), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) }).ToString() != "0")
            {
                return TextDecoder.Decode("");
            }

            if (DataLayer.SqlHelper.ExecuteScalar(trans, CommandType.Text, TextDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAIAByAHMAdgAgAHcAaABlAHIAZQAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAA="), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) }).ToString() != "0")
            {
                return TextDecoder.Decode("0Xnudu9TT23IiSh1N2JYWyhXFV8odQz/DU79gCBSZJbli3BlbmM=");
            }

            // A query that throws propagates straight out of the method: no message is returned
            // and none of the later statements run.
            if (DataLayer.SqlHelper.ExecuteScalar(trans, CommandType.Text, TextDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAIAByAHMAZQAgAHcAaABlAHIAZQAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAA="), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) }).ToString() != "0")
            {
                return TextDecoder.Decode("0Xnudu9TFn+Rjyh1N2JYWyhXFV8odQz/DU79gCBSZJbli3BlbmM=");
            }

            if (DataLayer.SqlHelper.ExecuteScalar(trans, CommandType.Text, TextDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBQAGEAcABlAHIATABpAHMAdAAgAHAAbAAgAHcAaABlAHIAZQAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAA="), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) }).ToString() != "0")
            {
                return TextDecoder.Decode("1Yt3UxdSaIhYWyhXFV8odQz/DU79gCBSZJbli3BlbmM=");
            }

            if (DataLayer.SqlHelper.ExecuteScalar(trans, CommandType.Text, TextDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQA"), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) }).ToString() != "0")
            {
                return TextDecoder.Decode("A4DVi7CLVV9YWyhXFV8odQz/DU79gCBSZJbli3BlbmM=");
            }

            if (DataLayer.SqlHelper.ExecuteScalar(trans, CommandType.Text, TextDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAGUAYQBjAGgAQwBvAG4AdABlAG4AdAAgAHQAYwAgAHcAaABlAHIAZQAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAA="), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) }).ToString() != "0")
            {
                return TextDecoder.Decode("NXVQW1llUGeFUblbWFsoVxVfKHUM/w1O/YAgUmSW5YtwZW5j");
            }

            if (DataLayer.SqlHelper.ExecuteScalar(trans, CommandType.Text, TextDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABFAGQAaQB0AFUAcwBlAHIAIAByAGYAZQAgAHcAaABlAHIAZQAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAA="), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) }).ToString() != "0")
            {
                return TextDecoder.Decode("Y2hIaKF7BnQodTdiWFsoVxVfKHUM/w1O/YAgUmSW5YtwZW5j");
            }

            if (DataLayer.SqlHelper.ExecuteScalar(trans, CommandType.Text, TextDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABWAGkAZQB3AFUAcwBlAHIAIAByAGYAdgAgAHcAaABlAHIAZQAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAA="), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) }).ToString() != "0")
            {
                return TextDecoder.Decode("");
            }

            if (DataLayer.SqlHelper.ExecuteScalar(trans, CommandType.Text, TextDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAHkAcABlAGQARQB4AGEAbQBVAHMAZQByACAAdABlAHUAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQA"), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) }).ToString() != "0")
            {
                return TextDecoder.Decode("");
            }

            // This check's query is encoded, but its message is a plain literal. It reports that
            // the user is already an examinee (考生) and cannot be deleted.
            if (DataLayer.SqlHelper.ExecuteScalar(trans, CommandType.Text, TextDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQA"), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) }).ToString() != "0")
            {
                return "该用户已经是考生，不能删除。";
            }

            if (DataLayer.SqlHelper.ExecuteScalar(trans, CommandType.Text, TextDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQA"), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) }).ToString() != "0")
            {
                return TextDecoder.Decode("");
            }

            // This is the last check. Getting past it means every query above produced "0" within
            // the same transaction.
            if (DataLayer.SqlHelper.ExecuteScalar(trans, CommandType.Text, TextDecoder.Decode("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFIAZQBsAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByACAAcgB0AHAAeQAgAHcAaABlAHIAZQAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAA="), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) }).ToString() != "0")
            {
                return TextDecoder.Decode("");
            }

            // The four statements run in the same transaction as the checks, so they see the same
            // data the checks saw, and they are committed or rolled back together by the caller.
            // Their affected-row counts are ignored.
            DataLayer.SqlHelper.ExecuteNonQuery(trans, CommandType.Text, TextDecoder.Decode("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAEkAbgBHAHIAbwB1AHAAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQA"), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) });
            // If any statement in this group throws, the earlier ones have already executed inside
            // the transaction, so undoing them depends on the caller rolling back.
            DataLayer.SqlHelper.ExecuteNonQuery(trans, CommandType.Text, TextDecoder.Decode("ZABlAGwAZQB0AGUAIABTAE4ATABfAFUAcwBlAHIATABvAGcAaQBuAEwAbwBnACAAdwBoAGUAcgBlACAAVQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEAA=="), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) });
            DataLayer.SqlHelper.ExecuteNonQuery(trans, CommandType.Text, TextDecoder.Decode("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAEkAbgBKAG8AYgAgAHcAaABlAHIAZQAgAFUAcwBlAHIASQBEAD0AQABVAHMAZQByAEkARAA="), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) });
            DataLayer.SqlHelper.ExecuteNonQuery(trans, CommandType.Text, TextDecoder.Decode("ZABlAGwAZQB0AGUAIABTAE4AUgBlAGwAXwBVAHMAZQByAE0AYQByAGsAaQBuAGcAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQA"), new SqlParameter[] { new SqlParameter(TextDecoder.Decode("QABVAHMAZQByAEkARAA="), UserID) });
            // This empty string literal is returned only after all four statements have executed
            // without throwing.
            return "";
        }
        #endregion
    }
}
