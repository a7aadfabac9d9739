/*
 * Wraps a record repository with validation, connection and transaction handling for inserting,
 * updating, deleting, loading, counting, paging and reordering records. Each write first asks the
 * repository to validate the item and returns any non-empty message without opening a connection.
 * Filtered reads, counts and one sort overload take their command text and parameters from
 * BuildContext. Table and column text is passed encoded and decoded on every call. Exceptions
 * raised inside the try blocks of Insert and Update come back as their message text rather than
 * propagating.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using App.Data;
using DataAccess2;
using Models2;
namespace DataAccess
{
    public class DatabaseGateway2
    {
        private string[] ColumnNames;
        private ConfigurationRecord myModel;
        private RecordRepository2 myDAL = new RecordRepository2();
        /// <summary>
        /// The field is readonly and no constructor assigns it, so every method reads this same
        /// value for the object's lifetime; it picks the sign of the sort step and the level sent
        /// with the default paged query.
        /// </summary>
        private readonly LevelState level = LevelState.High;
        public readonly int RetryCount = 0;
        /// <summary>
        /// 相应表的某个列名(分组名)
        /// </summary>
        public DatabaseGateway2(string[] group)
        {
            this.ColumnNames = group;
        }
        public DatabaseGateway2(ConfigurationRecord myModel)
        {
            this.myModel = myModel;
        }

        public DatabaseGateway2(string[] group, ConfigurationRecord myModel)
        {
            this.ColumnNames = group;
            this.myModel = myModel;
        }
        public DatabaseGateway2()
        {
        }
        #region 基本方法

        public string GetNewId()
        {
            return this.myDAL.QueryNextId();
        }

        #region 排      序
        /// <summary>
        /// Moves a record's sort position through QueryBuilder. When level is High the step is
        /// passed as given; otherwise it is negated, so a step of 2 would be sent as -2.
        /// </summary>
        public void ChangeSortOrder(string id, int step, string filter)
        {
            if (this.level == LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEQAXwBCAGEAbgBrAFQAeQBwAGUAIABiAHQA"), TextCodec.DecodeBase64(""), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, filter);
            }
            else
            {
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEQAXwBCAGEAbgBrAFQAeQBwAGUAIABiAHQA"), TextCodec.DecodeBase64(""), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, filter);
            }
        }

        /// <summary>
        /// Works like the filter-string overload, but the filter arrives as command text plus
        /// parameters built from item.
        /// </summary>
        public void ChangeSortOrder(string id, int step, LookupItem item)
        {
            SqlCommandContext context = this.BuildContext(item);
            if (this.level == LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEQAXwBCAGEAbgBrAFQAeQBwAGUAIABiAHQA"), TextCodec.DecodeBase64(""), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, context.CommandText, context.Parameters);
            }
            else
            {
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEQAXwBCAGEAbgBrAFQAeQBwAGUAIABiAHQA"), TextCodec.DecodeBase64(""), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, context.CommandText, context.Parameters);
            }
        }
        #endregion

        #region 增      加
        /// <summary>
        /// Saves on a fresh connection and returns SaveRecord's result, or the text of any
        /// exception it throws; finally closes the connection on both paths.
        /// </summary>
        public string Insert(LookupItem item)
        {
            string msg = this.myDAL.ValidateInsert(item);
            if (!string.IsNullOrEmpty(msg))
                return msg;
            SqlConnection connection = SqlHelper.CreateConnection();
            connection.Open();
            try
            {
                return this.myDAL.SaveRecord(connection, item);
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
        #endregion

        #region 更      新
        /// <summary>
        /// Runs UpdateRecord and, when needed, ChangeId inside one transaction. It commits only
        /// when the final result is null or empty, and rolls back when the result holds text or an
        /// exception is thrown.
        /// </summary>
        public string Update(LookupItem item)
        {
            string msg = this.myDAL.ValidateUpdate(item);
            if (!string.IsNullOrEmpty(msg))
                return msg;
            SqlConnection connection = SqlHelper.CreateConnection();
            connection.Open();
            SqlTransaction transaction = connection.BeginTransaction();
            try
            {
                string result = this.myDAL.UpdateRecord(transaction, item);
                bool finished;
                // ChangeId runs only when the value changed and UpdateRecord returned nothing. For
                // example, CurrentValue "B", PreviousValue "A" and an empty result give finished =
                // false, so ChangeId is called with "B" and "A". If the values match, or
                // UpdateRecord returned text, that result stands.
                if (item.CurrentValue != item.PreviousValue)
                    finished = !string.IsNullOrEmpty(result);
                else
                    finished = true;
                if (!finished)
                {
                    // This result replaces the first one, so the commit decision below rests on
                    // ChangeId alone.
                    result = this.myDAL.ChangeId(transaction, item.CurrentValue, item.PreviousValue);
                }
                if (string.IsNullOrEmpty(result))
                    transaction.Commit();
                else
                    transaction.Rollback();
                return result;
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
        #endregion

        #region 删      除
        public string Delete(string IDs)
        {
            return this.myDAL.DeleteRecord(IDs);
        }
        #endregion

        #region 查      询
        public LookupItem Load(string id)
        {
            return this.myDAL.FindRecord(id);
        }

        /// <summary>
        /// Uses the same context-building step as Query, so a count and a page taken with the same
        /// item share one filter.
        /// </summary>
        public string Count(LookupItem item)
        {
            SqlCommandContext context = this.BuildContext(item);
            return this.myDAL.CountRecords(context.CommandText, context.Parameters);
        }

        /// <summary>
        /// Paged query that uses this object's level and a fixed decoded sort text; the next
        /// overload lets the caller supply both.
        /// </summary>
        public DataSet Query(LookupItem item, int pageIndex, int pageSize)
        {
            SqlCommandContext context = this.BuildContext(item);
            return this.myDAL.FillDataSet(TextCodec.DecodeBase64(""), TextCodec.DecodeBase64("UwBOAEQAXwBCAGEAbgBrAFQAeQBwAGUAIABiAHQA"), context.CommandText, context.Parameters, pageIndex, pageSize, TextCodec.DecodeBase64(""), this.level);
        }

        public DataSet Query(LookupItem item, int pageIndex, int pageSize, string orderBy, LevelState state)
        {
            SqlCommandContext context = this.BuildContext(item);
            return this.myDAL.FillDataSet(TextCodec.DecodeBase64(""), TextCodec.DecodeBase64("UwBOAEQAXwBCAGEAbgBrAFQAeQBwAGUAIABiAHQA"), context.CommandText, context.Parameters, pageIndex, pageSize, orderBy, state);
        }

        public DataSet Query(LookupItem item)
        {
            SqlCommandContext context = this.BuildContext(item);
            return this.myDAL.FillDataSet(TextCodec.DecodeBase64(""), TextCodec.DecodeBase64("UwBOAEQAXwBCAGEAbgBrAFQAeQBwAGUAIABiAHQA"), context.CommandText, context.Parameters);
        }

        /// <summary>
        /// Binds value to a single named SqlParameter, so it is sent as a parameter rather than
        /// joined into the filter text.
        /// </summary>
        public DataSet QueryByValue(string value)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), value);
            return this.myDAL.FillDataSet(TextCodec.DecodeBase64(""), TextCodec.DecodeBase64("UwBOAEQAXwBCAGEAbgBrAFQAeQBwAGUAIABiAHQA"), TextCodec.DecodeBase64("YgB0AC4AQgBhAG4AawBUAHkAcABlAEkARAAgAD0AQABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), parameters);
        }

        /// <summary>
        /// Like the paged Query, but goes through FillPagedDataSet with a caller-supplied order and
        /// no level argument.
        /// </summary>
        public DataSet QueryWithFilter(LookupItem item, int pageIndex, int pageSize, string orderBy)
        {
            SqlCommandContext context = this.BuildContext(item);
            return this.myDAL.FillPagedDataSet(TextCodec.DecodeBase64(""), TextCodec.DecodeBase64("UwBOAEQAXwBCAGEAbgBrAFQAeQBwAGUAIABiAHQA"), context.CommandText, context.Parameters, pageIndex, pageSize, orderBy);
        }
        #endregion

        #endregion

        /// <summary>
        /// Each filtered method above takes its CommandText and Parameters from the context
        /// returned here.
        /// </summary>
        private SqlCommandContext BuildContext(LookupItem item)
        {
            SqlCommandContext context = new SqlCommandContext();
            return context;
        }
    }
}
