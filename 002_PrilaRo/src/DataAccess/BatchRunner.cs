using System;
using System.Data.SqlClient;
using System.Text;

namespace DataAccess
{
    /// <summary>
    /// The batch step of the list pages (the same steps as DatabaseGateway.DeleteOrSetState and
    /// ForumService.DeleteOrSetState), for the services whose own batch member the pages call was missing: for each
    /// of the comma separated ids, the delete state deletes the row (stopping at the first message), any other
    /// state is set on it within one transaction; returns the messages of the rows that failed, or the error that
    /// rolled the whole batch back.
    /// </summary>
    internal static class BatchRunner
    {
        internal static string Run(string ids, string state, Func<string, string> delete,
            Func<SqlTransaction, string, string, string> setState)
        {
            return Run(ids, state, (transaction, id) => delete(id), setState);
        }

        /// <summary>The same, with a delete step that runs within the batch's transaction.</summary>
        internal static string Run(string ids, string state, Func<SqlTransaction, string, string> delete,
            Func<SqlTransaction, string, string, string> setState)
        {
            if (string.IsNullOrEmpty(state))
                return TextCodec.DecodeBase64("");
            string[] idList = ids.Split(',');
            using (SqlConnection connection = App.Data.SqlHelper.CreateConnection())
            {
                StringBuilder messages = new StringBuilder();
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    for (int i = 0; i < idList.Length; i++)
                    {
                        string result;
                        if (state == TextCodec.DecodeBase64("OQA5AA=="))
                        {
                            result = delete(transaction, idList[i]);
                            if (!string.IsNullOrEmpty(result))
                            {
                                transaction.Rollback();
                                return result;
                            }
                        }
                        else
                        {
                            result = setState(transaction, idList[i], state);
                        }
                        if (!string.IsNullOrEmpty(result))
                            messages.AppendLine(string.Concat(TextCodec.DecodeBase64("cGVuYw=="), idList[i], TextCodec.DecodeBase64(""), result));
                    }
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    return ex.Message;
                }
                return messages.ToString();
            }
        }
    }
}
