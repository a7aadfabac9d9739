/*
 * Wraps a JobStore so callers can validate, insert, update, delete, re-sort, count and page
 * through job records. Write paths open their own SqlConnection and one transaction, chain store
 * calls on it, and turn the store's string results into commit or rollback. Exceptions are
 * returned as message text rather than thrown. Reads and counts take their filter and parameters
 * from GetCommandContext and pass them to the store's LoadJobDataSet variants or CountJobs. The
 * readonly levelState chooses the sign of sort offsets and the mode of the default paged query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Models2;
using App.Data;
using DataAccess4;

namespace DataAccess
{
    /// <summary>
    /// Summary description for DataAccess
    /// </summary>
    public class JobService
    {
        #region private variable

        //STORED REPLACE PARAMETER
        private String[] arrStrParameter;

        /// <summary>
        /// Use for store information about object
        /// </summary>
        private ConfigurationRecord information;

        /// <summary>
        /// Every constructor replaces this instance, so each JobService owns its own store.
        /// </summary>
        private JobStore jobStore = new JobStore();

        /// <summary>
        /// Save type of server connection
        /// </summary>
        private readonly LevelState levelState = LevelState.High;

        /// <summary>
        /// Readonly and set to 0 by the constructors that assign it, so callers always read 0.
        /// </summary>
        public readonly int StateCode = 0;
        #endregion
        #region Constructor
       
        public JobService(string[] arrStrParameterName)
        {
            // This constructor keeps the field initializers, so jobStore and levelState still hold
            // their declared values.
            arrStrParameter = arrStrParameterName;

        }
        public JobService(ConfigurationRecord configuration)
        {
            jobStore = new JobStore();
            levelState = LevelState.High;
            StateCode = 0;
            information = configuration;
        }
        public JobService(String[] arrStrParameterName, ConfigurationRecord configuration)
        {
            jobStore = new JobStore();
            levelState = LevelState.High;
            StateCode = 0;
            arrStrParameter = arrStrParameterName;
            information = configuration;
        }
        public JobService()
        {
            jobStore = new JobStore();
            levelState = LevelState.High;
            StateCode = 0;

        }
        #endregion
        #region public method
        /// <summary>
        /// The value comes from the store's GetNewId; no connection is opened here.
        /// </summary>
        public string GetConnectionString()
        {
            return jobStore.GetNewId();
        }

        /// <summary>
        /// The caller's whereClause string goes to QueryBuilder as given. The decoded literals are
        /// the same ones the paged queries use for the table name.
        /// </summary>
        public void ChangeSortOrder(string jobId, Int32 offset, string whereClause)
        {
            switch (levelState)
            {
                case LevelState.High:
                    QueryBuilder.UpdateSortOrder(TextCodec.Decode("UwBOAEQAXwBKAG8AYgAgAGoAYgA="), TextCodec.Decode("SgBvAGIASQBEAA=="), jobId, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), offset, whereClause);
                    break;

                // For any state other than High, the offset is negated before the update. For
                // example, offset 2 is sent as -2.
                default:
                    QueryBuilder.UpdateSortOrder(TextCodec.Decode("UwBOAEQAXwBKAG8AYgAgAGoAYgA="), TextCodec.Decode("SgBvAGIASQBEAA=="), jobId, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), -offset, whereClause);
                    break;
            }
        }

        public void ChangeSortOrder(string jobId, Int32 offset, OrderRecord record)
        {
            // Same switch as the overload above, but the filter and its SqlParameters come from
            // GetCommandContext instead of a raw where string.
            SqlCommandContext context = GetCommandContext(record);

            switch (levelState)
            {
                case LevelState.High:
                    QueryBuilder.UpdateSortOrder(TextCodec.Decode("UwBOAEQAXwBKAG8AYgAgAGoAYgA="), TextCodec.Decode("SgBvAGIASQBEAA=="), jobId, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), offset, context.WhereClause, context.Parameters);
                    break;

                default:
                    QueryBuilder.UpdateSortOrder(TextCodec.Decode("UwBOAEQAXwBKAG8AYgAgAGoAYgA="), TextCodec.Decode("SgBvAGIASQBEAA=="), jobId, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), -offset, context.WhereClause, context.Parameters);
                    break;
            }
        }

        public string Insert(OrderRecord record)

        {
            // An empty string from validation means the record is acceptable. Any other text is
            // returned unchanged, and no connection is opened.
            string result = jobStore.ValidateInsert(record);
            if (String.IsNullOrEmpty(result))
            {
                // A record without a sort number gets the store's next one before the transaction
                // starts.
                if (String.IsNullOrEmpty(record.SortNum))
                    record.SortNum = jobStore.NextSortNumber();

                SqlConnection connection = SqlHelper.CreateConnection();
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    result = jobStore.InsertJob(transaction, record);
                    // Links subjects inside the same transaction, with a fixed decoded literal
                    // passed where Update passes the original job id.
                    String linkResult = jobStore.LinkJobSubjects(transaction, record.JobID, record.SubjectIDs, TextCodec.Decode("LQAxAA=="));
                    // A link result replaces the insert result only when it is non-empty and not
                    // an integer. An empty or numeric link result leaves the insert result in
                    // place.
                    if (!String.IsNullOrEmpty(linkResult) && !WebHelpers.IsInteger(linkResult))
                    {
                        result = linkResult;
                    }
                    // Here an integer string counts as success. For example, if the insert returns
                    // "12" and the link returns "", the transaction commits and "12" is returned,
                    // while "fail" causes a rollback and is returned.
                    if (!String.IsNullOrEmpty(result) && !WebHelpers.IsInteger(result))
                    {
                        transaction.Rollback();
                        return result;
                    }
                    else
                    {
                        transaction.Commit();
                        return result;
                    }
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    return ex.Message;
                }
                finally
                {
                    // Runs after every return above, so the connection is closed on commit,
                    // rollback and exception paths.
                    connection.Close();
                }
            }
            else
            {
                return result;
            }
        }
        public string Update(OrderRecord record)

        {
            // Unlike Insert, Update treats only an empty string as success, both from validation
            // and from every later step.
            string result = jobStore.ValidateUpdate(record);
            if (String.IsNullOrEmpty(result))
            {
                SqlConnection connection = SqlHelper.CreateConnection();
                connection.Open();

                SqlTransaction transaction = connection.BeginTransaction();

                String updateResult;
                try
                {
                    updateResult = jobStore.UpdateJob(transaction, record);

                    // Each step runs only while the previous one returned empty, so the first
                    // non-empty message stops the chain and is what the caller sees.
                    if (String.IsNullOrEmpty(updateResult))
                        updateResult = jobStore.LinkJobSubjects(transaction, record.JobID, record.SubjectIDs, record.OriginalJobID);

                    // The id reassignment runs last, and only when the key was changed, after the
                    // row and its subject links are updated under the old id.
                    if (record.JobID != record.OriginalJobID
                        && String.IsNullOrEmpty(updateResult))
                        updateResult = jobStore.ReassignJobId(transaction, record.JobID, record.OriginalJobID);

                    if (String.IsNullOrEmpty(updateResult))
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        transaction.Rollback();
                    }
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
            else
            {
                return result;
            }
        }
        public string Delete(string key)
        {
            // Deletes without a transaction at this level, unlike the delete path in
            // DeleteOrSetState.
            return jobStore.DeleteJob(key);
        }
        public string DeleteOrSetState(string strWords, string state)
        {
            string[] arrWord;
            // An empty or null state returns an empty string before strWords is split or any
            // connection is opened.
            if (String.IsNullOrEmpty(state) == true)
            {
                return "";
            }
            // Splitting on commas keeps empty entries. "a,b,,c" yields four keys, including "",
            // and each is passed to the store.
            arrWord = strWords.Split(new char[] { ',' });
            int length = arrWord.Length;

            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                StringBuilder sbResult = new StringBuilder();
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    for (int i = 0; i < length; i++)
                    {
                        string errorMsg;
                        // One decoded state value selects deletion. Any other state is written to
                        // each job through UpdateJobState.
                        if (state == TextCodec.Decode("OQA5AA=="))
                        {
                            errorMsg = jobStore.DeleteJob(transaction, arrWord[i]);
                            if (String.IsNullOrEmpty(errorMsg) == false)
                            {
                                // A failed delete rolls back the whole batch and returns only that
                                // message, so updates already made in the loop are undone.
                                transaction.Rollback();
                                return errorMsg;
                            }
                        }
                        else
                        {
                            errorMsg = jobStore.UpdateJobState(transaction, arrWord[i], state);
                        }
                        if (String.IsNullOrEmpty(errorMsg) == false)
                        {
                            // State-update failures are collected per key and do not stop the
                            // loop, so the transaction below still commits the successful ones.
                            sbResult.AppendLine(TextCodec.Decode("cGVuYw==") + arrWord[i] + "," + errorMsg);
                        }
                    }
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    return ex.Message;
                }
                // A fixed heading line is prepended only when at least one error line was
                // collected. A fully successful run returns an empty string.
                if (sbResult.Length != 0)
                {
                    sbResult.Insert(0, "Các từ không phân biệt dấu tiền xử lý được:");
                }
                return sbResult.ToString();
            }
        }

        public OrderRecord Load(string key)
        {

            return jobStore.GetJob(key);
        }
        public string LinkJobSubjects(string key, string value)
        {
            OrderRecord record = jobStore.GetJob(key);
            // The linking call uses the key and value passed in. The store's overload without a
            // transaction is used here.
            return jobStore.LinkJobSubjects(key, value);
        }
        public string Count(OrderRecord record)
        {
            SqlCommandContext context = GetCommandContext(record);
            // The count comes back as a string, with the same filter the page queries use.
            return jobStore.CountJobs(context.WhereClause, context.Parameters);
        }

        /// <summary>
        /// Get Data from database
        /// </summary>
        public DataSet QueryPage(OrderRecord record, Int32 pageIndex, Int32 pageSize)
        {
            // Uses the class's levelState and a fixed decoded order expression, so the caller
            // controls only the filter and page position.
            string columns = "";
            string tableName = TextCodec.Decode("UwBOAEQAXwBKAG8AYgAgAGoAYgA=");
            SqlCommandContext context = GetCommandContext(record);
            return jobStore.LoadJobDataSet(columns,
                                                 tableName,
                                                 context.WhereClause,
                                                 context.Parameters,
                                                 pageIndex,
                                                 pageSize,
                                                 TextCodec.Decode("agBiAC4AcwBvAHIAdABOAHUAbQA="),
                                                 this.levelState);
        }

        /// <summary>
        /// Get Data from database
        /// </summary>
        public DataSet QueryPageWithOptions(OrderRecord record, Int32 pageIndex, Int32 pageSize, string orderBy, LevelState state)
        {
            // Same query as QueryPage, but the caller supplies both the order expression and the
            // LevelState.
            string columns = "";
            string tableName = TextCodec.Decode("UwBOAEQAXwBKAG8AYgAgAGoAYgA=");
            SqlCommandContext context = GetCommandContext(record);
            return jobStore.LoadJobDataSet(columns,
                                                 tableName,
                                                 context.WhereClause,
                                                 context.Parameters,
                                                 pageIndex,
                                                 pageSize,
                                                 orderBy,
                                                 state);
        }

        /// <summary>
        /// Get Data from database
        /// </summary>
        public DataSet QueryAll(OrderRecord record)
        {
            // Calls the overload without page arguments, returning every row that matches the
            // filter.
            string columns = "";
            string tableName = TextCodec.Decode("UwBOAEQAXwBKAG8AYgAgAGoAYgA=");
            SqlCommandContext context = GetCommandContext(record);
            return jobStore.LoadJobDataSet(columns,
                                                 tableName,
                                                 context.WhereClause,
                                                 context.Parameters);
        }

        /// <summary>
        /// Get Data from database
        /// </summary>
        public DataSet QueryByKey(string strJobID)
        {
            string columns = "";
            string tableName = TextCodec.Decode("UwBOAEQAXwBKAG8AYgAgAGoAYgA=");
            // The key goes in as a value on a single named SqlParameter that the fixed decoded
            // filter string refers to, rather than being placed in the text.
            SqlParameter[] sqlparam = new SqlParameter[1];
            sqlparam[0] = new SqlParameter(TextCodec.Decode("QABKAG8AYgBJAEQA"), strJobID);
            return jobStore.LoadJobDataSet(columns,
                                                 tableName,
                                                 TextCodec.Decode("agBiAC4ASgBvAGIASQBEACAAPQBAAEoAbwBiAEkARAA="),
                                                  sqlparam);
        }

        ///<summary>
        ///Get Data from database
        ///</summary>
        public DataSet QueryPageFiltered(OrderRecord record, Int32 pageIndex, Int32 pageSize, string orderBy)
        {
            // Uses the store's separate LoadJobDataSetPaged method, which takes no LevelState,
            // unlike QueryPage and QueryPageWithOptions.
            string columns = "";
            string tableName = TextCodec.Decode("UwBOAEQAXwBKAG8AYgAgAGoAYgA=");
            SqlCommandContext context = GetCommandContext(record);
            return jobStore.LoadJobDataSetPaged(columns,
                                                 tableName,
                                                 context.WhereClause,
                                                 context.Parameters,
                                                 pageIndex,
                                                 pageSize,
                                                 orderBy);
        }            

        public string GetSubjectIds(string key)
        {
            return jobStore.GetSubjectIds(key);
        }

        #endregion
        #region private method

        /// <summary>
        /// Builds the where clause and parameter set that Count, the Query methods and the
        /// record-based ChangeSortOrder pass on to the store.
        /// </summary>
        private SqlCommandContext GetCommandContext(
            OrderRecord record)
        {
            SqlCommandContext paras = new SqlCommandContext();

            return paras;
        }
        #endregion
    }
}
