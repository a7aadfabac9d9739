/*
 * Provides user-record operations to callers by wrapping a RecordRepository: saving, loading,
 * counting and paged or unpaged DataSet queries. Most query methods read one fixed table, whose
 * name is kept as an encoded string and decoded through TextCodec on each call, and pass a filter
 * context from BuildContext to the repository. The two save methods open their own SqlConnection
 * from SqlHelper and close it in a finally block. An empty or null message from the repository
 * counts as success; any other text is returned to the caller as the error. The constructor chosen
 * sets levelState, which fixes the sign of the step sent by WriteLog and the level used by the
 * default paged query.
 */
using System;
using System.Data.SqlClient;
using System.Data;

using Models2;
using DataAccess2;
using App.Data;

namespace DataAccess
{
    public class UserManager
    {
        private string[] fieldNames;

        /// <summary>
        /// Used only to fill RecordInfo.DatabaseName when the caller left it empty, so SaveUser and
        /// SaveUserInTransaction need an instance built with a ConfigurationRecord in that case.
        /// </summary>
        private ConfigurationRecord configuration;

        /// <summary>
        /// Created here for every constructor; the ConfigurationRecord constructor replaces it with
        /// another new instance.
        /// </summary>
        private RecordRepository repository = new RecordRepository();

        /// <summary>
        /// Stays High unless the ConfigurationRecord-only constructor sets it to WebAPI, since
        /// readonly fields can change only in a constructor.
        /// </summary>
        private readonly LevelState levelState = LevelState.High;

        public readonly int Flags = 0;

        public UserManager(string[] fieldnames)
        {
            fieldNames = fieldnames;
        }

        public UserManager(ConfigurationRecord config)
        {
            repository = new RecordRepository();
            levelState = LevelState.WebAPI;
            Flags = 0;
            configuration = config;
        }

        public UserManager(string[] fieldnames, ConfigurationRecord config)
        {
            fieldNames = fieldnames;
            configuration = config;
        }

        public UserManager()
        {
        }

        public string GetConnectionString()
        {
            return repository.RunEmptyScalar();
        }

        /// <summary>
        /// Shifts the sort number of the row keyed by id; in High mode the step is passed as given,
        /// otherwise negated, so step 3 becomes 3 or -3.
        /// </summary>
        public void WriteLog(string id, int step, string condition)
        {
            String table = TextCodec.Decode("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUAVgBpAGUAdwBVAHMAZQByACAAcgB0AHYA");
            String keyField = TextCodec.Decode("SQBEAA==");
            String sortField = TextCodec.Decode("cwBvAHIAdABOAHUAbQA=");

            if (levelState == LevelState.High)
            {
                QueryBuilder.UpdateSortNumber(table, keyField, id, sortField, step, condition);
            }
            else
            {
                QueryBuilder.UpdateSortNumber(table, keyField, id, sortField, -step, condition);
            }
        }

        /// <summary>
        /// Works like the condition overload, but takes the filter text and parameters from the
        /// context built for the record.
        /// </summary>
        public void WriteLog(string id, int step, RecordInfo record)
        {
            SqlCommandContext context = BuildContext(record);
            String table = TextCodec.Decode("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUAVgBpAGUAdwBVAHMAZQByACAAcgB0AHYA");
            String keyField = TextCodec.Decode("SQBEAA==");
            String sortField = TextCodec.Decode("cwBvAHIAdABOAHUAbQA=");

            if (levelState == LevelState.High)
            {
                QueryBuilder.UpdateSortNumber(table, keyField, id, sortField, step, context.Where, context.Parameters);
            }
            else
            {
                QueryBuilder.UpdateSortNumber(table, keyField, id, sortField, -step, context.Where, context.Parameters);
            }
        }

        public string SaveUser(RecordInfo record)
        {
            // A non-empty message from the id check ends the save before any connection is opened.
            String strMsg = repository.CheckIdUnused(record);
            if (!string.IsNullOrEmpty(strMsg)) return strMsg;

            if (string.IsNullOrEmpty(record.DatabaseName))
                record.DatabaseName = configuration.DatabaseName;

            SqlConnection connection = SqlHelper.CreateConnection();
            // Open runs before the try, so a failure to connect reaches the caller as an exception
            // rather than as a returned message.
            connection.Open();
            try
            {
                return repository.SaveRecord(connection, record);
            }
            catch (Exception ex)
            {
                // Errors raised while saving are turned into their message text; the finally block
                // still closes the connection.
                return ex.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        public string SaveUserInTransaction(RecordInfo record)
        {
            // The unique-key check runs outside the transaction, and any message it returns ends
            // the call before a connection is opened.
            String strMsg = repository.ValidateUniqueKeys(record);
            if (!string.IsNullOrEmpty(strMsg)) return strMsg;

            if (string.IsNullOrEmpty(record.DatabaseName))
                record.DatabaseName = configuration.DatabaseName;

            SqlTransaction transaction = null;
            SqlConnection connection = SqlHelper.CreateConnection();
            connection.Open();
            transaction = connection.BeginTransaction();
            try
            {
                strMsg = repository.UpdateRecord(transaction, record);
                // The slot check runs only when the id was changed and the update reported no
                // error, and it uses the same transaction.
                if (record.OriginalId != record.Id && string.IsNullOrEmpty(strMsg))
                {
                    strMsg = repository.ValidateSlot(transaction, record.OriginalId, record.Id);
                }

                // Commit happens only when every step returned an empty message; any message rolls
                // back the update as well.
                if (string.IsNullOrEmpty(strMsg))
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                }

                return strMsg;
            }
            catch (Exception ex)
            {
                // An exception also rolls back the whole transaction, and its message is returned
                // in place of a result.
                transaction.Rollback();
                return ex.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        public string GetUserName(string id)
        {
            string result = repository.DeleteRecord(id);
            return result;
        }

        public RecordInfo FindUser(string id)
        {
            return repository.LoadRecord(id);
        }

        public string ExecuteCommand(RecordInfo record)
        {
            SqlCommandContext context = BuildContext(record);
            // The count comes back as the string the repository produces, not as a number.
            return repository.CountRecords(context.Where, context.Parameters);
        }

        /// <summary>
        /// Uses a fixed sort key and this instance's levelState; the overload below lets the caller
        /// pick both.
        /// </summary>
        public DataSet GetDataSet(RecordInfo record, int start, int pageSize)
        {
            String fields = TextCodec.Decode("yVEYuCQZFm0LUtWIwUgUGmzc");
            String table = TextCodec.Decode("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUAVgBpAGUAdwBVAHMAZQByACAAcgB0AHYA");

            SqlCommandContext context = BuildContext(record);
            return repository.QueryDataSet(fields, table, context.Where, context.Parameters, start, pageSize, TextCodec.Decode("SQBEAA=="), levelState);
        }

        public DataSet GetDataSet(RecordInfo record, int start, int pageSize, String sortField, LevelState level)
        {
            String fields = TextCodec.Decode("");
            String table = TextCodec.Decode("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUAVgBpAGUAdwBVAHMAZQByACAAcgB0AHYA");

            SqlCommandContext context = BuildContext(record);

            return repository.QueryDataSet(fields, table, context.Where, context.Parameters, start, pageSize, sortField, level);
        }

        /// <summary>
        /// Same filter as the paged overloads, with no paging arguments.
        /// </summary>
        public DataSet GetDataSet(RecordInfo record)
        {
            String fields = TextCodec.Decode("");
            String table = TextCodec.Decode("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUAVgBpAGUAdwBVAHMAZQByACAAcgB0AHYA");
            SqlCommandContext context = BuildContext(record);
            return repository.QueryDataSet(fields, table, context.Where, context.Parameters);
        }

        public DataSet GetUserByCode(string id)
        {
            String fields = TextCodec.Decode("");
            String table = TextCodec.Decode("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUAVgBpAGUAdwBVAHMAZQByACAAcgB0AHYA");
            RecordRepository repo = repository;

            // 参数列表
            SqlParameter[] parameters = new SqlParameter[]{new SqlParameter(TextCodec.Decode("QABJAEQA"), (object)id
                    )};
            // The id is bound as a SqlParameter rather than concatenated into the filter text.
            return repo.QueryDataSet(fields, table, TextCodec.Decode("cgB0AHYALgBJAEQAIAA9AEAASQBEAA=="), parameters);
        }

        public DataSet GetPagedData(RecordInfo record, int start, int pageSize, string sortField)
        {
            // This encoded field expression is passed through as given and feeds the repository's
            // paged query, not QueryDataSet.
            String fields = TextCodec.Decode("SABJAEcASABMAEkARwBIAFQAIABzAHQAYQB0AC4AUABJAEQALAAgAHMAdABhAHQALgBLAGUAeQBXAG8AcgBkACwAIABjAG8AdQBuAHQAKABiAHAALgBJAEQAKQAgAEEAUwAgAEMAbwB1AG4AdAAsACAAbQBpAG4AKAByAHQAdgAuAEkARAApACAAQQBzACAAUgBUAFYASQBEACAARgByAG8AbQAgAFIARABWAGEAbAB1AGUAIAByAHQAdgAsACAAQgBQAFAAIABiAHAAIABXAGgAZQByAGUAIAByAHQAdgAuAEkARAA9AGIAcAAuAEkARAAgAEEATgBEACAAYgBwAC4ASQBEAD0AQABJAEQAIABhAG4AZAAgAGIAcAAuAEkARAA8AD4AMAAgAGEAbgBkACAAcgB0AHYALgBTAHQAYQB0AGUAPgAxACAAQgBZACAAKABzAHQAYQB0AC4ASwBlAHkAVwBvAHIAZAAgAHUAcwBpAG4AZwAgAHMAcAAuAEkAdABlAG0AcwAoACcAQwBoAG8AaQBjAGUAUwB0AHIAaQBuAGcAcwAnACkAIAB3AGgAZQByAGUAIABOAGEAdgBpAGcAYQB0AGUAVgBhAGwAdQBlAD0AUgBUAFYAQQBuAHMAdwBlAHIAKQA=");
            String table = TextCodec.Decode("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUAVgBpAGUAdwBVAHMAZQByACAAcgB0AHYA");
            SqlCommandContext context = BuildContext(record);

            return repository.QueryPagedDataSet(fields, table, context.Where, context.Parameters, start, pageSize, sortField);
        }

        private SqlCommandContext BuildContext(RecordInfo record)
        {
            SqlCommandContext context = new SqlCommandContext();
            return context;
        }
    }
}
