/*
 * Wraps record persistence and querying behind string-returning methods, where an empty or null
 * string means success and any other text is the message to show. Writes open their own connection
 * from the shared SQL helper: inserts run untransacted, while updates and bulk deletes or state
 * changes run inside one transaction that is rolled back on the first reported error or exception.
 * Reads and counts build a filter context from the record and hand it, with fixed source and key
 * strings, to the helper's fill and count methods. The fixed level state decides both the sign of
 * sort shifts and the default paging order.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DataAccess
{
public class DatabaseGateway3
{
    private string[] fields;
    private Models2.ConfigurationRecord configuration;
    private DataAccess2.DatabaseHelper helper = new DataAccess2.DatabaseHelper();
    private readonly App.Data.LevelState levelState = App.Data.LevelState.High;
    public readonly int RetryCount = 0;

    public DatabaseGateway3()
    {
    }
    public DatabaseGateway3(string[] fields)
    {
        this.fields = fields;
    }
    public DatabaseGateway3(Models2.ConfigurationRecord configuration)
    {
        this.configuration = configuration;
    }
    public DatabaseGateway3(string[] fields, Models2.ConfigurationRecord configuration)
    {
        this.fields = fields;
        this.configuration = configuration;
    }

    public string GetNextSortNumber()
    {
       return helper.GetNextSortNumber();
    }

    /// <summary>
    /// Shifts the sort column of the row with this id by offset, restricted by the raw condition
    /// text. With Low the offset passes through unchanged; any other state passes it negated, so an
    /// offset of 2 becomes -2.
    /// </summary>
    public void ChangeSortOrder(string id, int offset, string condition)
    {
        switch (levelState)
        {
            case App.Data.LevelState.Low:
                App.Data.QueryBuilder.ShiftSortOrder(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByACAAcgB0AHAAeQA="), TextCodec.DecodeBase64("SQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), offset, condition);
                break;
            default:
                App.Data.QueryBuilder.ShiftSortOrder(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByACAAcgB0AHAAeQA="), TextCodec.DecodeBase64("SQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -offset, condition);
                break;
        }
    }
    /// <summary>
    /// Same shift as the condition overload, except the filter and its parameters come from the
    /// context built from the record.
    /// </summary>
    public void ChangeSortOrder(string id, int offset, Models2.SummaryRecord record)
    {
        App.Data.SqlCommandContext context = BuildContext(record);
        switch (levelState)
        {
            case App.Data.LevelState.Low:
                App.Data.QueryBuilder.ShiftSortOrder(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByACAAcgB0AHAAeQA="), TextCodec.DecodeBase64("SQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), offset, context.WhereClause, context.Parameters);
                break;
            default:
                App.Data.QueryBuilder.ShiftSortOrder(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByACAAcgB0AHAAeQA="), TextCodec.DecodeBase64("SQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -offset, context.WhereClause, context.Parameters);
                break;
        }
    }
    /// <summary>
    /// Validation runs before any connection is opened, so a rejected record costs no database
    /// round trip and its message is returned as is. An empty ScopeCode is filled from the
    /// configuration before saving, which changes the caller's record object. Any exception from
    /// the helper's insert is returned as its message rather than thrown.
    /// </summary>
    public string Insert(Models2.SummaryRecord record)
    {
        string result = helper.ValidateInsert(record);
        if (!string.IsNullOrEmpty(result)) return result;
        if (string.IsNullOrEmpty(record.ScopeCode))
            record.ScopeCode = configuration.ScopeCode;
        using (SqlConnection connection = App.Data.SqlHelper.CreateConnection())
		{
            connection.Open();
            try
            {
                return helper.Insert(connection, record);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                connection.Close();
            }
        }
    }
    /// <summary>
    /// Validates first, then updates and renames inside one transaction so both steps succeed or
    /// neither does.
    /// </summary>
    public string Update(Models2.SummaryRecord record)
	{
        string result = helper.ValidateUpdate(record);
		if (!string.IsNullOrEmpty(result)) return result;
        if (string.IsNullOrEmpty(record.ScopeCode))
            record.ScopeCode = configuration.ScopeCode;
        using (SqlConnection connection = App.Data.SqlHelper.CreateConnection())
		{
            connection.Open();
            using (SqlTransaction transaction = connection.BeginTransaction())
            {
                try
                {
                    // The id change runs only when the codes differ and the update reported no
                    // error; for example OldCode "A" and NewCode "B" with an empty update result
                    // triggers ChangeId, and a non-empty result from either step rolls everything
                    // back.
                    string updateResult = helper.Update(transaction, record);
                    if (record.OldCode != record.NewCode && string.IsNullOrEmpty(updateResult))
                         updateResult = helper.ChangeId(transaction, record.OldCode, record.NewCode);
                    if (!string.IsNullOrEmpty(updateResult))
                        transaction.Rollback();
                    else
                        transaction.Commit();
                    return updateResult;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    return ex.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
        }
    }

    public string Delete(string id)
    {
        return helper.Delete(id);
    }

    /// <summary>
    /// An empty or null state does nothing and returns an empty string. The ids are comma
    /// separated, so "3,7" yields two entries, each handled in the same transaction.
    /// </summary>
    public string DeleteOrSetState(string ids, string state)
    {
        if (string.IsNullOrEmpty(state))
            return "";
        string[] idList = ids.Split(new char[1] { ',' });
        int count = idList.Length;
        using(SqlConnection connection =  App.Data.SqlHelper.CreateConnection())
		{
            System.Text.StringBuilder messages = new System.Text.StringBuilder();
            connection.Open();
            using (SqlTransaction transaction = connection.BeginTransaction())
            {
                try
                {
                    for (int i = 0; i < count; i++)
                    {
                        string result;
                        // For this state each id is deleted, and the first delete that reports an
                        // error rolls back the whole batch and returns that message alone.
                        if (state == TextCodec.DecodeBase64("OQA5AA=="))
                        {
                            result = helper.Delete(transaction, idList[i]);
                            if (!string.IsNullOrEmpty(result))
                            {
                                transaction.Rollback();
                                return result;
                            }
                        }
                        else
                        {
                            // For any other state, per-id failures do not stop the batch; they are
                            // collected below and the transaction still commits.
                            result = helper.UpdateRecordState(transaction, idList[i], state);
                        }
                        // Only state-update failures reach this point, since a failing delete has
                        // already returned.
                        if (!string.IsNullOrEmpty(result))
                        {
                            messages.AppendLine(TextCodec.DecodeBase64("cGVuYw==") + idList[i] + ": " + result);
                        }
                    }
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    return ex.Message;
                }
            }
            // A leading line break is added only when at least one message was collected, so full
            // success still returns an empty string.
            if (messages.Length > 0)
                messages.Insert(0, "<br />");
            return messages.ToString();
        }
    }

    public Models2.SummaryRecord Load(string id)
    {
        return helper.Load(id);
    }

    public string Count(Models2.SummaryRecord record)
    {
        App.Data.SqlCommandContext context = BuildContext(record);
        return helper.Count(context.WhereClause, context.Parameters);
    }

    /// <summary>
    /// Pages with a fixed order field and the class's level state as the order direction.
    /// </summary>
    public DataSet FetchDataSet(Models2.SummaryRecord record, int pageIndex, int pageSize)
    {
        return FetchDataSet(record, pageIndex, pageSize, TextCodec.DecodeBase64("SQBEAA=="), levelState);
	}

    public DataSet FetchDataSet(Models2.SummaryRecord record, int pageIndex, int pageSize, string orderField, App.Data.LevelState orderState)
    {
        App.Data.SqlCommandContext context = BuildContext(record);
        string whereClause = context.WhereClause;
        SqlParameter[] parameters = context.Parameters;
        return helper.FillPage(TextCodec.DecodeBase64("cgB0AHAAeQAuAEkARAA="), TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByACAAcgB0AHAAeQA="), whereClause, parameters, pageIndex, pageSize, orderField, orderState);
    }

    public DataSet FetchDataSet(Models2.SummaryRecord record)
    {
        App.Data.SqlCommandContext context = BuildContext(record);
        return helper.FillDataSet(TextCodec.DecodeBase64("cgB0AHAAeQAuAEkARAA="), TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByACAAcgB0AHAAeQA="), context.WhereClause, context.Parameters);
    }

    /// <summary>
    /// Filters on a single named parameter bound to the given id, so the id value is never spliced
    /// into the SQL text.
    /// </summary>
    public DataSet FetchById(string id)
    {
            return helper.FillDataSet(TextCodec.DecodeBase64("cgB0AHAAeQAuAEkARAA="), TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByACAAcgB0AHAAeQA="), TextCodec.DecodeBase64("cgB0AHAAeQAuAEkARAAgAD0AQABJAEQA"), new SqlParameter[1] {
                        new SqlParameter(TextCodec.DecodeBase64("QABJAEQA"), id) });
    }

    /// <summary>
    /// Unlike the other paging overload, the ordering is passed as the caller's orderBy text rather
    /// than as a field and level state pair.
    /// </summary>
    public DataSet FetchPagedDataSet(Models2.SummaryRecord record, int pageIndex, int pageSize, string orderBy)
    {
        App.Data.SqlCommandContext context = BuildContext(record);
        return helper.FillPageOrdered(TextCodec.DecodeBase64("cgB0AHAAeQAuAEkARAA="), TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByACAAcgB0AHAAeQA="), context.WhereClause, context.Parameters, pageIndex, pageSize, orderBy);
    }

    private App.Data.SqlCommandContext BuildContext(Models2.SummaryRecord record)
    {
        var context = new App.Data.SqlCommandContext();
        return context;
	}

}
}
